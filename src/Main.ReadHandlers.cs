/*
 * Handles reply frames from a serially connected device, one data word per reply, for menu,
 * parameter, name, serial-number, EEPROM, register, emergency-timing and dimming-curve reads, plus
 * UV-parameter write acknowledgements. Each handler checks the echoed command byte rev[9] and an
 * address in rev[10..11] against the current cmd/addr table slot at cmdptr, then takes the two
 * data bytes at rev[12] and rev[13]. On a match it fills controls or shared fields, advances
 * cmdptr and clears ErrorCount and count with mode 0. When cmdptr reaches cmdtotal it resets to
 * cmdptr 0, mode 4 and comok 100, which every verify failure also sets. Some completions start
 * further work: another read, a chart redraw or a curve save.
 */
namespace SydaLia
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class Main : Form
    {
        /// <summary>
        /// Walks the menu header word by word: slot 2 gives the menu byte count, slot 3 the
        /// parameter count, and later slots hold per-parameter records whose ranges are shown and
        /// whose current values are fetched by reusing the slot.
        /// </summary>
        private void FullMenuHeaderHandle()
        {
            // The reply counts only if rev[9] is the sent command with bit 0x80 set, rev[10] is
            // zero and rev[11] equals the one-byte address; any mismatch goes to the error branch.
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && ((this.rev[10] == 0) && (this.rev[11] == this.addr[this.cmdptr])))
            {
                // Only the low data byte is used for the two counts, so each is limited to 0..255.
                int headerCount = this.rev[13] & 0xff;
                // MenuDataTotal is set here at slot 2, and the test below reads it; cmdtotal is
                // recomputed only once it exceeds 8.
                if (this.cmdptr == 2)
                {
                    this.MenuDataTotal = headerCount;
                }
                if (this.cmdptr == 3)
                {
                    this.ModelParaCount = headerCount;
                    // The four parameter arrays are sized by ModelParaCount, so CurrentParaIndex
                    // has to stay below that count when records are stored.
                    this.ParaRelativeAddr = new byte[this.ModelParaCount];
                    this.ParaSectionLength = new byte[this.ModelParaCount];
                    this.ParaMinValue = new int[this.ModelParaCount];
                    this.ParaMaxValue = new int[this.ModelParaCount];
                    this.ParaCreated_Flag = true;
                }
                if (this.MenuDataTotal > 8)
                {
                    // The table runs in words, so the byte count is halved: 40 menu bytes give
                    // cmdtotal 20, and at cmdptr 10 the bar shows 10 * 90 / 20 = 45.
                    this.cmdtotal = this.MenuDataTotal / 2;
                    this.progressBarM.Value = (this.cmdptr * 90) / this.cmdtotal;
                    // Each parameter record starts at slot 5 + TMLength: that word holds the
                    // relative address and section length, slot 7 the minimum and slot 8 the
                    // maximum.
                    if (this.cmdptr == (5 + this.TMLength))
                    {
                        this.ParaRelativeAddr[this.CurrentParaIndex] = this.rev[12];
                        this.ParaSectionLength[this.CurrentParaIndex] = this.rev[13];
                        this.DeltaLength = this.rev[13];
                    }
                    if (this.cmdptr == (7 + this.TMLength))
                    {
                        // Minimum and maximum are big-endian 16-bit values, for example rev[12]
                        // 0x01 and rev[13] 0x2C give 300.
                        this.ParaMinValue[this.CurrentParaIndex] = (this.rev[12] << 8) + (this.rev[13] & 0xff);
                    }
                    if (this.cmdptr == (8 + this.TMLength))
                    {
                        this.ParaMaxValue[this.CurrentParaIndex] = (this.rev[12] << 8) + (this.rev[13] & 0xff);
                        // After the maximum the record is complete, so the index moves on and
                        // TMLength grows by the record's word count: with TMLength 0 and
                        // DeltaLength 8 the next record is read at slots 9, 11 and 12.
                        this.CurrentParaIndex++;
                        this.TMLength += this.DeltaLength / 2;
                        // The relative address of the just-finished record picks which control
                        // group is enabled and filled.
                        switch (this.ParaRelativeAddr[this.CurrentParaIndex - 1])
                        {
                            case 7:
                                this.groupBoxCurrent.Enabled = true;
                                this.MinCurrent_Ad.Text = this.ParaMinValue[this.CurrentParaIndex - 1].ToString();
                                this.MaxCurrent_Ad.Text = this.ParaMaxValue[this.CurrentParaIndex - 1].ToString();
                                this.R_Iset_Min = this.ParaMinValue[this.CurrentParaIndex - 1];
                                this.R_Iset_Max = this.ParaMaxValue[this.CurrentParaIndex - 1];
                                // The current slot is rewritten as a command 3 read of the
                                // parameter's own address; since cmdptr is decremented here and
                                // incremented after the switch, the same slot is sent again with
                                // this new request.
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 7;
                                this.cmdptr--;
                                // buttype is switched to the matching read type for the injected
                                // request.
                                this.buttype = Main.ButType.Item_ReadCurrent_Type;
                                break;

                            case 0x10:
                                this.groupBoxVoltage.Enabled = true;
                                this.MinVoltage_Ad.Text = this.ParaMinValue[this.CurrentParaIndex - 1].ToString();
                                this.MaxVoltage_Ad.Text = this.ParaMaxValue[this.CurrentParaIndex - 1].ToString();
                                this.R_Vset_Min = this.ParaMinValue[this.CurrentParaIndex - 1];
                                this.R_Vset_Max = this.ParaMaxValue[this.CurrentParaIndex - 1];
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 0x10;
                                this.cmdptr--;
                                this.buttype = Main.ButType.Item_ReadVoltage_Type;
                                break;

                            case 0x16:
                                this.groupBoxDIM.Enabled = true;
                                // Dimming ranges are shown as "min-max" in one box, for example
                                // "10-100".
                                this.Percent_Ad.Text = this.ParaMinValue[this.CurrentParaIndex - 1].ToString() + "-" + this.ParaMaxValue[this.CurrentParaIndex - 1].ToString();
                                this.R_MinDim_Min = this.ParaMinValue[this.CurrentParaIndex - 1];
                                this.R_MinDim_Max = this.ParaMaxValue[this.CurrentParaIndex - 1];
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 0x16;
                                this.cmdptr--;
                                this.buttype = Main.ButType.Item_ReadMinDim_Type;
                                break;

                            case 0x15:
                                this.Dimming_Curve_Ad.Enabled = true;
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 0x15;
                                this.cmdptr--;
                                this.buttype = Main.ButType.Item_ReadDimCurve_Type;
                                break;

                            case 0x17:
                                this.groupBoxDMX.Enabled = true;
                                this.DmxAddress_Ad.Enabled = true;
                                this.DmxAddress_Ad.Text = this.ParaMinValue[this.CurrentParaIndex - 1].ToString() + "-" + this.ParaMaxValue[this.CurrentParaIndex - 1].ToString();
                                this.R_DMXaddress_Min = this.ParaMinValue[this.CurrentParaIndex - 1];
                                this.R_DMXaddress_Max = this.ParaMaxValue[this.CurrentParaIndex - 1];
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 0x17;
                                this.cmdptr--;
                                this.buttype = Main.ButType.Item_ReadDMXAddress_Type;
                                break;

                            case 0x18:
                                this.groupBoxDMX.Enabled = true;
                                this.Terminal_Yes.Enabled = true;
                                this.Terminal_No.Enabled = true;
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 0x18;
                                this.cmdptr--;
                                this.buttype = Main.ButType.Item_ReadDMXTermRes_Type;
                                break;

                            case 0x19:
                                this.groupBoxDALI.Enabled = true;
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 0x19;
                                this.cmdptr--;
                                this.buttype = Main.ButType.Item_ReadDALIAddress_Type;
                                break;

                            case 0x1b:
                                this.DimToOff_Check.Enabled = true;
                                this.cmd[this.cmdptr] = 3;
                                this.addr[this.cmdptr] = 0x1b;
                                this.cmdptr--;
                                this.buttype = Main.ButType.Item_ReadDimToOff;
                                break;

                            // Unknown relative addresses still decrement cmdptr, but cmd and addr
                            // at that slot are left as they were.
                            default:
                                this.cmdptr--;
                                break;
                        }
                    }
                    // The two extra reads apply only to type names such as "WHCC-60W"; a name
                    // without the hyphen, such as "WHCC60", does not match.
                    if (Regex.IsMatch(this.textBoxLbDUTTYPE.Text.Trim(), @"^(THCC|WHCC|WHSG)\-[\w\-]+"))
                    {
                        // The extra reads reuse the last slot of the table, so they happen after
                        // all menu words have been read.
                        if (this.cmdptr == (this.cmdtotal - 1))
                        {
                            // ExtraCmd counts the extra reads: 0 injects the read of address 0x20,
                            // 1 the read of 0x21, and from 2 on nothing more is added.
                            if (this.ExtraCmd < 2)
                            {
                                if (this.ExtraCmd == 0)
                                {
                                    this.cmd[this.cmdptr] = 3;
                                    this.addr[this.cmdptr] = 0x20;
                                    this.cmdptr--;
                                    this.buttype = Main.ButType.Item_ReadMaxPower;
                                }
                                else if (this.ExtraCmd == 1)
                                {
                                    this.cmd[this.cmdptr] = 3;
                                    this.addr[this.cmdptr] = 0x21;
                                    this.cmdptr--;
                                    this.buttype = Main.ButType.Item_ReadAUXVoltage;
                                }
                                this.ExtraCmd++;
                            }
                        }
                    }
                }
                // The status shows cmdptr before the increment, so it names the word just handled.
                this.Program1_Status.Text = "Read Menu Data buffer length " + this.cmdptr.ToString() + " words.";
                this.cmdptr++;
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                // Completion is judged against cmdtotal, which only changes here once
                // MenuDataTotal is above 8.
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.ErrorCount = 0;
                    this.count = 0;
                    this.comok = 100;
                    this.buttype = Main.ButType.Bu_no_type;
                    this.progressBarM.Visible = false;
                    this.Program1_Status.Text = "Read menu " + this.MenuDataTotal.ToString() + " bytes and " + this.ModelParaCount.ToString() + " params success!";
                    this.stop_busy_status();
                    // One comma-separated log line records type name, serial number and the
                    // current setting boxes, ending with the DMX address.
                    LogFile.SaveData("Read," + this.textBoxLbDUTTYPE.Text + "," + this.textBoxLbSNID.Text + "," + this.Current_Ad.Text + "," + this.Voltage_Ad.Text + "," + this.Percent_Ad.Text + "," + this.Dimming_Curve_Ad.SelectedIndex.ToString() + "," + this.DALIAdd_Ad.Text + "," + this.DmxAddress_Ad.Text);
                    // The custom-curve question is asked only when Flag_FullMenu_Read_CustomCurve
                    // is set, and the flag is cleared afterwards whatever the answer.
                    if (this.Flag_FullMenu_Read_CustomCurve && (MessageBox.Show("Do you want to READ out the Customized Dimming Curve data?", "Save Curve", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        // comok was just set to 100, so this test passes whenever the port is
                        // open; comok is then raised to 0x65.
                        if (this.serialPort1.IsOpen && (this.comok > 99))
                        {
                            this.comok = 0x65;
                            this.buttype = Main.ButType.Bu_ReadCustomCurve_type;
                            this.progressBarM.Visible = true;
                            this.progressBarM.Value = 2;
                            // All 16 slots get command 99 for the curve read.
                            for (int j = 0; j < 0x10; j++)
                            {
                                this.cmd[j] = 99;
                            }
                            // Sixteen word addresses from 0x40b0 to 0x40ce in steps of 2 cover 32
                            // bytes, the 32 points ReadCustomDimCurveData stores.
                            this.addr[0] = 0x40b0;
                            this.addr[1] = 0x40b2;
                            this.addr[2] = 0x40b4;
                            this.addr[3] = 0x40b6;
                            this.addr[4] = 0x40b8;
                            this.addr[5] = 0x40ba;
                            this.addr[6] = 0x40bc;
                            this.addr[7] = 0x40be;
                            this.addr[8] = 0x40c0;
                            this.addr[9] = 0x40c2;
                            this.addr[10] = 0x40c4;
                            this.addr[11] = 0x40c6;
                            this.addr[12] = 0x40c8;
                            this.addr[13] = 0x40ca;
                            this.addr[14] = 0x40cc;
                            this.addr[15] = 0x40ce;
                            // The table is reset to 16 words starting at slot 0, and the progress
                            // bar starts at 2.
                            this.cmdtotal = 0x10;
                            this.cmdptr = 0;
                            this.mode = 0;
                            this.lastmode = 0;
                            this.start_busy_status();
                        }
                        else
                        {
                            this.stop_busy_status();
                            MessageBox.Show("ERROR: COM port communication error!", "COM ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    // Cleared outside the prompt so a later full-menu read does not ask again
                    // unless the flag is set anew.
                    this.Flag_FullMenu_Read_CustomCurve = false;
                }
            }
            else
            {
                // A verify failure abandons the whole menu read: pointer reset, busy status
                // stopped and an error box shown.
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Counts the acknowledgements for a UV-parameter write, one per word, and re-enables the
        /// UV input controls when the write finishes or a reply fails to verify.
        /// </summary>
        private void UVparaWriteHandle()
        {
            string str = "UVPARA";
            // Here the address is little-endian: rev[11] is the high byte and rev[10] the low
            // byte, for example 0x00 and 0x40 match address 0x4000.
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && (((this.rev[11] * 0x100) + this.rev[10]) == this.addr[this.cmdptr]))
            {
                this.ErrorCount = 0;
                this.count = 0;
                this.cmdptr++;
                // Progress and status update only for the Bu_ProgUVprar write; other types just
                // advance the pointer.
                if (this.buttype == Main.ButType.Bu_ProgUVprar)
                {
                    // Each word adds 6, so the total has to stay within the bar's Maximum, since
                    // ProgressBar.Value throws when set outside Minimum..Maximum.
                    this.progressBarUVpara.Value += 6;
                    str = "UV-PARA";
                    this.Program1_Status.Text = "Program remote DUT " + str + " buffer " + this.cmdptr.ToString() + " words.";
                }
                this.mode = 0;
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    // Controls are re-enabled and the success box shown only for Bu_ProgUVprar;
                    // for other types completion just resets pointer, mode and comok.
                    if (this.buttype == Main.ButType.Bu_ProgUVprar)
                    {
                        this.buttonUVpropara.Enabled = true;
                        this.textBoxUVdrivertype.Enabled = true;
                        this.textBoxUVPreheatFrequeny.Enabled = true;
                        this.textBoxUVpreheatTime.Enabled = true;
                        this.textBoxUVminFrequency.Enabled = true;
                        this.textBoxUVSweepFreOverTime.Enabled = true;
                        this.textBoxUVMaxvoltage.Enabled = true;
                        this.textBoxUVNormal_frequency.Enabled = true;
                        this.textBoxUVNormalcurrent.Enabled = true;
                        this.textBoxUVMinCurrent.Enabled = true;
                        this.textBoxUVMaxEol.Enabled = true;
                        this.textBoxUVMinEOL.Enabled = true;
                        // The bar is set to 0x63 (99) before it is hidden.
                        this.progressBarUVpara.Value = 0x63;
                        this.buttype = Main.ButType.Bu_no_type;
                        MessageBox.Show("Program current " + str + " success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.progressBarUVpara.Visible = false;
                        this.progressBarUVpara.Enabled = true;
                        this.stop_busy_status();
                    }
                }
            }
            else
            {
                // On a failed reply every UV input and the program button are re-enabled, whatever
                // buttype was active.
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.textBoxUVdrivertype.Enabled = true;
                this.textBoxUVPreheatFrequeny.Enabled = true;
                this.textBoxUVpreheatTime.Enabled = true;
                this.textBoxUVminFrequency.Enabled = true;
                this.textBoxUVSweepFreOverTime.Enabled = true;
                this.textBoxUVMaxvoltage.Enabled = true;
                this.textBoxUVNormal_frequency.Enabled = true;
                this.textBoxUVNormalcurrent.Enabled = true;
                this.textBoxUVMinCurrent.Enabled = true;
                this.textBoxUVMaxEol.Enabled = true;
                this.textBoxUVMinEOL.Enabled = true;
                this.buttonUVpropara.Enabled = true;
                this.stop_busy_status();
                this.progressBarUVpara.Visible = false;
                this.buttype = Main.ButType.Bu_no_type;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads the UV parameter block one word per slot: slots 11 to 14 hold driver-type text,
        /// and the other slots hold 16-bit numbers placed into fixed text boxes by slot index.
        /// </summary>
        private void ReadEEPROM_UVPARA()
        {
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && (((this.rev[11] * 0x100) + this.rev[10]) == this.addr[this.cmdptr]))
            {
                // Four text words give up to eight characters of driver type.
                if ((this.cmdptr >= 11) && (this.cmdptr < 15))
                {
                    int low = this.rev[12] & 0xff;
                    int high = this.rev[13] & 0xff;
                    // Only bytes from 0x21 to 0x7A are kept, so spaces, control bytes and bytes
                    // above 0x7A are dropped.
                    if ((high > 0x20) && (high < 0x7b))
                    {
                        // The high byte (rev[13]) is appended before the low byte; the text is
                        // appended, so anything already in the box stays in front.
                        this.textBoxUVdrivertype.Text = this.textBoxUVdrivertype.Text + Convert.ToChar(high).ToString();
                    }
                    if ((low > 0x20) && (low < 0x7b))
                    {
                        this.textBoxUVdrivertype.Text = this.textBoxUVdrivertype.Text + Convert.ToChar(low).ToString();
                    }
                }
                else
                {
                    // Numbers are little-endian: rev[12] 0x10 and rev[13] 0x27 give 0x2710, shown
                    // as 10000.
                    int value = (this.rev[13] << 8) + (this.rev[12] & 0xff);
                    switch (this.cmdptr)
                    {
                        case 0:
                            this.textBoxUVPreheatFrequeny.Text = value.ToString();
                            break;

                        case 1:
                            this.textBoxUVpreheatTime.Text = value.ToString();
                            break;

                        case 2:
                            this.textBoxUVminFrequency.Text = value.ToString();
                            break;

                        case 3:
                            this.textBoxUVSweepFreOverTime.Text = value.ToString();
                            break;

                        case 4:
                            this.textBoxUVMaxvoltage.Text = value.ToString();
                            break;

                        case 5:
                            this.textBoxUVNormal_frequency.Text = value.ToString();
                            break;

                        case 6:
                            this.textBoxUVNormalcurrent.Text = value.ToString();
                            break;

                        case 7:
                            this.textBoxUVMinCurrent.Text = value.ToString();
                            break;

                        case 8:
                            this.textBoxUVMaxEol.Text = value.ToString();
                            break;

                        case 9:
                            this.textBoxUVMinEOL.Text = value.ToString();
                            break;

                        default:
                            // Slots 10 and 15 are handled in this nested switch; any other slot
                            // number writes nothing.
                            switch (this.cmdptr)
                            {
                                case 10:
                                    this.textBoxUVCurrentCoefficient.Text = value.ToString();
                                    break;

                                case 15:
                                    this.textBoxUVVersion.Text = value.ToString();
                                    break;
                            }
                            break;
                    }
                }
                this.Program1_Status.Text = "Read UV Parameter " + this.cmdptr.ToString() + " words.";
                this.cmdptr++;
                // The bar shows 6 plus 5 per word done: after 16 words that is 86, then it is set
                // to 100 on completion.
                this.progressBarUVpara.Value = 6 + (this.cmdptr * 5);
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    this.progressBarUVpara.Value = 100;
                    this.Program1_Status.Text = "Read UV Parameter data success! ";
                    this.progressBarUVpara.Visible = false;
                    this.progressBarUVpara.Enabled = true;
                    this.buttype = Main.ButType.Bu_no_type;
                    this.stop_busy_status();
                    // Success is reported through the f2 form rather than a message box.
                    this.f2.settext("Read UV data success!");
                    this.f2.OkErr("OK");
                    this.form2show();
                }
            }
            else
            {
                // A failed reply ends the read; text already put into the boxes stays.
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds the DUT type name from two bytes per reply and, once all words are in, goes
        /// straight on to the serial-number read.
        /// </summary>
        private void ReadDUTTypeNameHandle()
        {
            // The address test is separate from the command test: a wrong address is a verify
            // error, but a wrong command echo only skips that word's characters.
            if ((this.rev[10] == 0) && (this.rev[11] == this.addr[this.cmdptr]))
            {
                if (this.rev[9] == (this.cmd[this.cmdptr] | 0x80))
                {
                    int high = this.rev[12] & 0xff;
                    int low = this.rev[13] & 0xff;
                    // Bytes equal to 0x23 ('#') are dropped; every other byte, printable or not,
                    // is appended, high byte first.
                    if (high != 0x23)
                    {
                        this.textBoxLbDUTTYPE.Text = this.textBoxLbDUTTYPE.Text + Convert.ToChar(high).ToString();
                    }
                    if (low != 0x23)
                    {
                        this.textBoxLbDUTTYPE.Text = this.textBoxLbDUTTYPE.Text + Convert.ToChar(low).ToString();
                    }
                    this.Program1_Status.Text = "Read DUT Type Name buffer " + this.cmdptr.ToString() + " words.";
                }
                // The pointer advances even when the command echo did not match, so that word is
                // lost without an error.
                this.cmdptr++;
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    this.buttype = Main.ButType.Bu_no_type;
                    this.Program1_Status.Text = "Read DUT Type Name buffer success! ";
                    // Busy status is left on here because ReadDUTSNID_Start continues the
                    // sequence; textBoxLbDUTTYPE, filled here, is read later for the menu regex
                    // and the log line.
                    this.ReadDUTSNID_Start();
                }
            }
            else
            {
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads serial-number text into textBoxLbSNID, two characters per word, and continues to
        /// the menu read when started as part of the SNID sequence.
        /// </summary>
        private void ReadEEPROMDataHandle()
        {
            // The address is big-endian: rev[10] is the high byte and rev[11] the low byte.
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && (((this.rev[10] * 0x100) + this.rev[11]) == this.addr[this.cmdptr]))
            {
                int high = this.rev[12] & 0xff;
                int low = this.rev[13] & 0xff;
                // As in the UV driver-type read, only bytes from 0x21 to 0x7A are appended, here
                // high byte first.
                if ((high > 0x20) && (high < 0x7b))
                {
                    this.textBoxLbSNID.Text = this.textBoxLbSNID.Text + Convert.ToChar(high).ToString();
                }
                if ((low > 0x20) && (low < 0x7b))
                {
                    this.textBoxLbSNID.Text = this.textBoxLbSNID.Text + Convert.ToChar(low).ToString();
                }
                this.Program1_Status.Text = "Read remote DUT EEPROM buffer " + this.cmdptr.ToString() + " words.";
                this.cmdptr++;
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    this.Program1_Status.Text = "Read remote DUT EEPROM buffer data success! ";
                    // For Bu_ReadSNID_type the sequence continues into ReadGetMenuData, keeping
                    // buttype and busy status as they are.
                    if (this.buttype == Main.ButType.Bu_ReadSNID_type)
                    {
                        this.ReadGetMenuData();
                    }
                    else
                    {
                        // Any other read type just returns buttype to Bu_no_type.
                        this.buttype = Main.ButType.Bu_no_type;
                    }
                }
            }
            else
            {
                // A failed reply stops the whole chain, so ReadGetMenuData is not reached.
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Dumps EEPROM words into richTextBoxProbe as hex, eight words per line.
        /// </summary>
        private void ReadEEPROM64BHandle()
        {
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && (((this.rev[10] * 0x100) + this.rev[11]) == this.addr[this.cmdptr]))
            {
                int high = this.rev[12] & 0xff;
                int low = this.rev[13] & 0xff;
                // Each word is printed as four hex digits plus two spaces: high 0x0A and low 0x03
                // give "0A03  ".
                this.richTextBoxProbe.AppendText(high.ToString("X").PadLeft(2, '0') + low.ToString("X").PadLeft(2, '0') + "  ");
                this.Program1_Status.Text = "Read remote DUT EEPROM buffer " + this.cmdptr.ToString() + " words.";
                this.cmdptr++;
                // After every eighth word a newline and a ':' start the next row, so a row is 16
                // bytes.
                if ((this.cmdptr % 8) == 0)
                {
                    this.richTextBoxProbe.AppendText("\n");
                    this.EEPROM_Probe_Str = ":";
                    this.richTextBoxProbe.AppendText(this.EEPROM_Probe_Str);
                }
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                // On completion buttonProbeRead is re-enabled, as it also is in the error branch.
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    this.Program1_Status.Text = "Read remote DUT EEPROM data 64 Bytes success! ";
                    this.buttype = Main.ButType.Bu_no_type;
                    this.stop_busy_status();
                    this.buttonProbeRead.Enabled = true;
                }
            }
            else
            {
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                this.buttonProbeRead.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Lists each watched register with its address, hex value and decimal value in
        /// richTextBoxWatch.
        /// </summary>
        private void ReadWatchRegsHandle()
        {
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && (((this.rev[10] * 0x100) + this.rev[11]) == this.addr[this.cmdptr]))
            {
                int high = this.rev[12] & 0xff;
                int low = this.rev[13] & 0xff;
                int value = (high * 0x100) + low;
                // Example: address 0x40B0 with bytes 0x01 and 0x2C gives the line "@40B0: 012C
                // Dec: 300".
                this.richTextBoxWatch.AppendText("@" + this.addr[this.cmdptr].ToString("X").PadLeft(4, '0') + ": " + high.ToString("X").PadLeft(2, '0') + low.ToString("X").PadLeft(2, '0') + "  Dec: " + value.ToString() + "  \n");
                this.Program1_Status.Text = "Read remote DUT EEPROM buffer " + this.cmdptr.ToString() + " words.";
                this.cmdptr++;
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                // The completion status text is shared with the 64-byte dump.
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    this.Program1_Status.Text = "Read remote DUT EEPROM data 64 Bytes success! ";
                    this.buttype = Main.ButType.Bu_no_type;
                    this.stop_busy_status();
                }
            }
            else
            {
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Assembles the emergency time and cycle count from the data words, then shows them
        /// through textBoxEMTime, textBoxEMCycles and the f2 form.
        /// </summary>
        private void ReadEEPROM_EM4B_Handle()
        {
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && (((this.rev[10] * 0x100) + this.rev[11]) == this.addr[this.cmdptr]))
            {
                int high = this.rev[12] & 0xff;
                int low = this.rev[13] & 0xff;
                // The first word gives the top 16 bits of the time.
                if (this.cmdptr == 0)
                {
                    this.EM_Time = (high * 0x100) + low;
                }
                else
                {
                    // Each later word shifts the time left by a byte, adds its high byte and takes
                    // its low byte as the cycle count: words 0x000E then 0x1005 give 14 * 256 +
                    // 0x10 = 3600 and 5 cycles.
                    this.EM_Time = (this.EM_Time * 0x100) + high;
                    this.EM_Cycle = low;
                }
                this.cmdptr++;
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    // From 60 up the time is divided by 60 and shown without decimals, so 3600
                    // shows as 60 and EM_Time itself now holds 60.
                    if (this.EM_Time >= 60)
                    {
                        this.EM_Time /= 60;
                        this.textBoxEMTime.Text = this.EM_Time.ToString("N0");
                    }
                    else
                    {
                        // Below 60 the value is shown with one decimal, so 30 shows as 0.5.
                        this.textBoxEMTime.Text = (this.EM_Time / 60f).ToString("F1");
                    }
                    this.textBoxEMCycles.Text = this.EM_Cycle.ToString("D");
                    // f2 is coloured green before it is shown with the OK result.
                    this.f2.BackColor = Color.Green;
                    this.f2.settext("Read Emergency Time");
                    this.f2.OkErr("OK");
                    this.form2show();
                    this.Program1_Status.Text = "Read remote DUT EM Time 2 Params success! ";
                    this.buttype = Main.ButType.Bu_no_type;
                    this.stop_busy_status();
                }
            }
            else
            {
                // A failed reply ends the read without showing f2.
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Collects the 32 custom dimming-curve points read by the 16-word table, then either
        /// matches them to a saved curve in CurveData.ini or offers to save them under a new name.
        /// </summary>
        private void ReadCustomDimCurveData()
        {
            bool saveCurve = true;
            bool matched = false;
            // The address is big-endian here, as in the other EEPROM reads.
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && (((this.rev[10] * 0x100) + this.rev[11]) == this.addr[this.cmdptr]))
            {
                int high = this.rev[12] & 0xff;
                int low = this.rev[13] & 0xff;
                // Word n fills points 2n and 2n+1, high byte first, so slot 15 fills points 30 and
                // 31.
                GlobalVar.ypos[this.cmdptr * 2] = high;
                GlobalVar.ypos[(this.cmdptr * 2) + 1] = low;
                this.Program1_Status.Text = "Read Custom Dimming Curve data " + this.cmdptr.ToString() + " words.";
                // Starting from 2 with 6 per word, 16 words bring the bar to 98.
                this.progressBarM.Value += 6;
                this.cmdptr++;
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    this.Program1_Status.Text = "Read remote DUT EEPROM buffer data success! ";
                    this.buttype = Main.ButType.Bu_no_type;
                    this.progressBarM.Visible = false;
                    this.stop_busy_status();
                    // The log line lists all 32 points joined with '-', including a trailing '-'.
                    string str = "";
                    for (int i = 0; i < 0x20; i++)
                    {
                        str = str + Convert.ToString(GlobalVar.ypos[i]) + "-";
                    }
                    LogFile.SaveData("(Continued) Read out Cust. Dim. Curve Data ," + str);
                    string appLocalPath = GlobalVar.AppLocalPath;
                    // The file path is built from GlobalVar.AppLocalPath, and the same file is
                    // opened again for saving below.
                    IniFile iniFile = new IniFile(appLocalPath + @"\CurveData.ini");
                    if (iniFile.ExistINIFile())
                    {
                        string[] sectionNames = iniFile.GetSectionNames();
                        for (int j = 0; j < sectionNames.Length; j++)
                        {
                            matched = true;
                            // All 32 points are compared. The first matching section wins.
                            for (int k = 0; k < 0x20; k++)
                            {
                                // Each point is compared with key dataN of the section, where N
                                // runs 0 to 31.
                                if (GlobalVar.ypos[k] != iniFile.IniReadValue(sectionNames[j], "data" + k.ToString()))
                                {
                                    matched = false;
                                }
                            }
                            if (matched)
                            {
                                if (MessageBox.Show("The read out Curve Data match existing saved data!", "Read success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                {
                                    // f4 is shown once before the index is set and hidden again,
                                    // because ShowDialog fails on a form that is already visible.
                                    this.f4.Hide();
                                    this.f4.Show();
                                    // The section's position j in GetSectionNames is used as the
                                    // combo box index, so both lists have to be in the same order.
                                    this.f4.comboBoxCurveLists.SelectedIndex = j;
                                    this.f4.Hide();
                                    // The curve picture is shown only when f4 closes with OK.
                                    if (this.f4.ShowDialog() == DialogResult.OK)
                                    {
                                        this.pictureBoxCurve.Visible = true;
                                    }
                                    else
                                    {
                                        this.pictureBoxCurve.Visible = false;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // matched is false here when the file is absent, has no sections, or no section
                    // matched.
                    if (!matched)
                    {
                        // No match: the user is asked for a name, and nothing is saved if that
                        // dialog is not closed with OK.
                        FormSaveName name = new FormSaveName();
                        if (name.ShowDialog() == DialogResult.OK)
                        {
                            // Section names are read afresh to look for the chosen name before
                            // writing.
                            IniFile curveFile = new IniFile(appLocalPath + @"\CurveData.ini");
                            string[] curveNames = curveFile.GetSectionNames();
                            for (int m = 0; m < curveNames.Length; m++)
                            {
                                // saveCurve stays true when the name is new. It only turns false when
                                // the user declines to overwrite an existing name.
                                if (GlobalVar.SettingDataName == curveNames[m])
                                {
                                    if (MessageBox.Show("This dimming curve name [" + GlobalVar.SettingDataName + "] already exists. Are you sure to overwrite?", "Overwrite Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                    {
                                        saveCurve = true;
                                    }
                                    else
                                    {
                                        saveCurve = false;
                                    }
                                    break;
                                }
                            }
                            if (saveCurve)
                            {
                                // The curve is written as keys data0 to data31 under the chosen
                                // name, replacing any existing values under that section.
                                for (int n = 0; n < 0x20; n++)
                                {
                                    curveFile.IniWriteValue(GlobalVar.SettingDataName, "data" + n.ToString(), Convert.ToString(GlobalVar.ypos[n]));
                                }
                                MessageBox.Show("Save curve data success!", "Save success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.f4.Hide();
                                // f4 is shown modally, and the last list entry is selected only
                                // after it closes.
                                this.f4.ShowDialog();
                                this.f4.comboBoxCurveLists.SelectedIndex = this.f4.comboBoxCurveLists.Items.Count - 1;
                            }
                        }
                    }
                }
            }
            else
            {
                // A failed reply keeps the points stored so far in GlobalVar.ypos, but nothing is
                // logged or saved.
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Draws the thermal fold-back line through four points: full output from 20 up to the OTP2
        /// temperature, a straight fall to the OTP3 level at OTP1, then flat to 140.
        /// </summary>
        private void ReDrawChartOTP()
        {
            int[] yValues = new int[4];
            // Convert.ToInt16 throws on empty or non-numeric text and on values outside
            // -32768..32767, so all three OTP boxes need valid numbers.
            int[] xValues = new int[] { 20, Convert.ToInt16(this.textBoxOTP2.Text), Convert.ToInt16(this.textBoxOTP1.Text), 140 };
            yValues[0] = 100;
            yValues[1] = 100;
            yValues[2] = Convert.ToInt16(this.textBoxOTP3.Text);
            yValues[3] = Convert.ToInt16(this.textBoxOTP3.Text);
            // Example: OTP2 85, OTP1 105 and OTP3 50 give the points (20,100), (85,100), (105,50)
            // and (140,50).
            this.chartOTP.Series["Series1"].Points.DataBindXY(xValues, yValues);
        }

        /// <summary>
        /// Draws the NTC curve from the three NTC boxes: output stays at the NTC3 level up to NTC2
        /// and reaches 100 at NTC1, with a straight step for narrow gaps and an exponential curve
        /// otherwise.
        /// </summary>
        private void ReDrawChartNTC()
        {
            float ntc1;
            float ntc2;
            float ntc3;
            // TryParse leaves 0 for a box that does not parse.
            float.TryParse(this.textBoxNTC1.Text, out ntc1);
            float.TryParse(this.textBoxNTC2.Text, out ntc2);
            float.TryParse(this.textBoxNTC3.Text, out ntc3);
            // NTC2 must be below NTC1; otherwise nothing is drawn and an error box is shown.
            if (ntc2 >= ntc1)
            {
                MessageBox.Show("ERROR: input data caculation error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // With a gap under 2 only four integer points are drawn, and the fractions of the
            // three values are cut off.
            if ((ntc1 - ntc2) < 2f)
            {
                int[] yValues = new int[4];
                int[] xValues = new int[4];
                xValues[0] = 0;
                xValues[1] = (int) ntc2;
                xValues[2] = (int) ntc1;
                // The x axis ends at 51 in both branches.
                xValues[3] = 0x33;
                yValues[0] = (int) ntc3;
                yValues[1] = (int) ntc3;
                yValues[2] = 100;
                yValues[3] = 100;
                this.chartNTC.Series["Series1"].Points.DataBindXY(xValues, yValues);
            }
            else
            {
                int index;
                // The wide-gap curve uses 14 points: 0, NTC2, ten points in between, NTC1 and 51.
                double[] xValues = new double[14];
                double[] yValues = new double[14];
                xValues[0] = 0.0;
                xValues[1] = ntc2;
                for (index = 2; index < 12; index++)
                {
                    // Points 1 to 12 split the range into 11 equal steps: NTC2 10 and NTC1 32 give
                    // x = 10, 12, ..., 32.
                    xValues[index] = ntc2 + (((ntc1 - ntc2) / 11f) * (index - 1));
                }
                xValues[12] = ntc1;
                xValues[13] = 51.0;
                yValues[0] = ntc3;
                yValues[1] = ntc3;
                // The base is chosen so that y equals NTC3 at x = NTC2: there the exponent is
                // -(NTC1 - NTC2) / 2, and base to that power is 100 - NTC3.
                double curveBase = Math.Pow(1f / (100f - ntc3), 2f / (ntc1 - ntc2));
                for (index = 2; index < 12; index++)
                {
                    // The exponent is x minus the midpoint of NTC1 and NTC2, so y is 99 at the
                    // midpoint and 100 - 1 / (100 - NTC3) at NTC1; with NTC3 20 that is 20 at NTC2
                    // and 99.9875 at NTC1.
                    yValues[index] = 100.0 - Math.Pow(curveBase, (xValues[index] - (ntc1 / 2f)) - (ntc2 / 2f));
                }
                yValues[12] = 100.0;
                yValues[13] = 100.0;
                this.chartNTC.Series["Series1"].Points.DataBindXY(xValues, yValues);
            }
        }

        /// <summary>
        /// Reads the three OTP fold-back settings into their text boxes and redraws the OTP chart
        /// once all words are in.
        /// </summary>
        private void ReadOTPDataHandle()
        {
            // As in the menu read, the address is one byte in rev[11] and rev[10] must be zero.
            if ((this.rev[9] == (this.cmd[this.cmdptr] | 0x80)) && ((this.rev[10] == 0) && (this.rev[11] == this.addr[this.cmdptr])))
            {
                // Values are big-endian 16-bit, so rev[12] 0x00 and rev[13] 0x5A give 90.
                int value = (this.rev[12] << 8) + (this.rev[13] & 0xff);
                // The box is picked by address, not by slot: 0x13 goes to OTP1, 0x12 to OTP2 and
                // 20 (0x14) to OTP3, and any other address is read but not shown.
                if (this.addr[this.cmdptr] == 0x13)
                {
                    this.textBoxOTP1.Text = value.ToString();
                }
                if (this.addr[this.cmdptr] == 0x12)
                {
                    this.textBoxOTP2.Text = value.ToString();
                }
                if (this.addr[this.cmdptr] == 20)
                {
                    this.textBoxOTP3.Text = value.ToString();
                }
                this.cmdptr++;
                this.ErrorCount = 0;
                this.count = 0;
                this.mode = 0;
                if (this.cmdptr >= this.cmdtotal)
                {
                    this.cmdptr = 0;
                    this.mode = 4;
                    this.comok = 100;
                    this.buttype = Main.ButType.Bu_no_type;
                    // The redraw parses the three boxes filled here, which is why it waits until
                    // the last word has been read.
                    this.ReDrawChartOTP();
                    this.Program1_Status.Text = "Read thermal protection current fold back OTP data success! ";
                    this.buttonOTPRead.Enabled = true;
                    MessageBox.Show("Read thermal protection OTP data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // The OTP read does not set the busy status, so only buttonOTPRead is re-enabled,
                // as on success.
                this.cmdptr = 0;
                this.mode = 4;
                this.comok = 100;
                this.buttype = Main.ButType.Bu_no_type;
                this.buttonOTPRead.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
