/*
 * This code builds register request frames for a serial port and handles the replies for several
 * operations: OTP and NTC thermal settings, emergency settings, full parameter programming, SNID
 * with a zero current, and a runtime readout. The shared arrays cmd, addr and write hold a list of
 * cmdtotal entries. Mode0Ctrl sends the entry at cmdptr as an 8-byte frame ending in a CRC and
 * sets mode to 1 or 2. A handler then checks the command and address echoed in rev, advances
 * cmdptr and sets mode back to 0. When the list runs out, or a reply does not match, handlers set
 * mode to 4, comok to 100 and buttype to Bu_no_type, and report the result. The runtime data is
 * read in two steps and drawn as a bar chart by TempDataHandle and ShowZhiFang.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Drawing2D;

namespace SydaLia
{
    public partial class Main : Form
    {
        /// <summary>
        /// Checks the reply to the OTP entry at cmdptr. On a match it moves to the next entry, and
        /// after the last one it reports success and redraws the OTP chart. On a mismatch it ends
        /// the sequence at once with an error box.
        /// </summary>
        private void ProgOTPDataHandle()
        {
            // A reply matches only when rev[9] echoes the command with its top bit set (0x06 must
            // come back as 0x86), rev[10] is 0 and rev[11] equals the address. Only addresses
            // below 256 can match this test; ReadTimeCtrl compares both address bytes instead.
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])
            {
                // On each good reply the counters are cleared and mode returns to 0. Mode0Ctrl,
                // when called while cmdptr is still below cmdtotal, sends the next entry.
                ErrorCount = 0;
                count = 0;       //everytimes if right, quit
                cmdptr++;
                mode = 0;
                //Send next comand
                if (cmdptr >= cmdtotal)
                {
                    // Past the last entry the sequence ends: cmdptr is rewound, mode becomes 4,
                    // comok 100 and buttype is cleared. The other handlers here end the same way.
                    cmdptr = 0;
                    mode = 4;
                    comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Program thermal protection current fold back OTP data success! ";
                    MessageBox.Show("Program thermal protection OTP data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    buttonOTPProg.Enabled = true;
                    ReDrawChartOTP();
                }
            }
            else
            {
                // A failed check also cuts cmdtotal to 1, as well as rewinding cmdptr and ending
                // the sequence.
                cmdtotal = 1;
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                buttonOTPProg.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// Reads the external NTC registers one reply at a time and fills the matching text box
        /// from each. After the last entry it redraws the NTC chart and re-enables the read button.
        /// </summary>
        private void ReadNTCDataHandle()
        {
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])
            {
                int temp;
                // The two data bytes form a big-endian 16-bit value; for example 0x03 and 0x55
                // give 853.
                temp=(rev[12] << 8) + (rev[13] & 0xff);
                // Registers 3 and 4 hold tenths, so 853 is shown as "85.3".
                if (addr[cmdptr]==3)
                {
                    textBoxNTC1.Text = (temp / 10f).ToString("f1");
                }
                if (addr[cmdptr] == 4)
                {
                    textBoxNTC2.Text = (temp / 10f).ToString("f1");
                }
                // Register 2 is shown as the raw integer, with no scaling.
                if (addr[cmdptr] == 2)
                {
                    textBoxNTC3.Text = temp.ToString();
                }
                cmdptr++;
                ErrorCount = 0;
                count = 0;
                mode = 0;
                //Send next comand
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0;
                    mode = 4;
                    comok = 100;
                    buttype = ButType.Bu_no_type;
                    ReDrawChartNTC();
                    Program1_Status.Text = "Read External NTC Thermal Protection data success! ";
                    stop_busy_status();
                    buttonNTCRead.Enabled = true;
                    MessageBox.Show("Read External NTC Thermal Protection OTP data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Unlike the OTP and NTC programming handlers, a failed read leaves cmdtotal
                // unchanged and only rewinds cmdptr.
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                buttonNTCRead.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same match, advance and finish pattern as ProgOTPDataHandle. It also clears
        /// the busy status and re-enables the NTC program button on both success and failure.
        /// </summary>
        private void ProgNTCDataHandle()
        {
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])
            {
                ErrorCount = 0;
                count = 0;       //everytimes if right, quit
                cmdptr++;
                mode = 0;
                //Send next comand
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0;
                    mode = 4;
                    comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Program External NTC Thermal Protection data success! ";
                    MessageBox.Show("Program External NTC Thermal Protection data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    stop_busy_status();
                    buttonNTCProg.Enabled = true;
                }
            }
            else
            {
                // As in the OTP handler, a mismatch cuts cmdtotal to 1 before the sequence ends.
                cmdtotal = 1;
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                buttonNTCProg.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// Handles the emergency-settings read, which mixes register reads (0x03) with model-name
        /// reads (0x23). Register values fill the EM controls and their status icons. The name
        /// replies build DUTName two characters at a time.
        /// </summary>
        private void ReadEMDataHandle()
        {
            int temp;
            // Only the first two bytes are used: one character from rev[12] and one from rev[13].
            byte[] model_code = new byte[3];
            int tt;
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])
            {
                if (cmd[cmdptr] == 0x03)      //Read mode
                {
                    temp = (rev[12] << 8) + (rev[13] & 0xff);
                    if (addr[cmdptr] == 6)
                    {
                        // Only 0 and 1 are valid and select the matching combo index. Any other
                        // value shows the alert icon and ends the whole sequence through the f2
                        // dialog. The return skips the cmdptr advance below.
                        if (temp == 1)
                        {
                            comboBoxEMSelfD.SelectedIndex = 1;
                            this.picEM2.Image = SydaLia.Properties.Resources.Yes_16px;
                        }
                        else if(temp == 0)
                        {
                            comboBoxEMSelfD.SelectedIndex = 0;
                            this.picEM2.Image = SydaLia.Properties.Resources.Yes_16px;
                        }
                        else
                        { 
                            this.picEM2.Image = SydaLia.Properties.Resources.Alert_16px;
                            cmdptr = 0;
                            mode = 4;
                            comok = 100;
                            buttype = ButType.Bu_no_type;
                            stop_busy_status();
                            buttonEMRead.Enabled = true;
                            buttonEMProg.Enabled = true;
                            f2.settext("Received EM data error!");
                            f2.OkErr("ERROR");
                            form2show();
                            return;
                        }
                    }
                    else if (addr[cmdptr] == 8)
                    {
                        // "N0" adds group separators with no decimals, so 1500 shows as "1,500"
                        // under an English culture.
                        textBoxEMPower.Text = temp.ToString("N0");
                        this.picEM1.Image = SydaLia.Properties.Resources.Yes_16px;
                    }
                    else if (addr[cmdptr] == 26)
                    {
                        // Register 26 is judged on the low byte rev[13] alone; the high byte is
                        // ignored. As with register 6, any value other than 0 or 1 aborts the
                        // sequence.
                        if (rev[13] == 0)
                        {
                            comboBoxType.SelectedIndex = 0;
                            this.picEM3.Image = SydaLia.Properties.Resources.Yes_16px;
                        }
                        else if (rev[13] == 1)
                        {
                            comboBoxType.SelectedIndex = 1;
                            this.picEM3.Image = SydaLia.Properties.Resources.Yes_16px;
                        }
                        else
                        { 
                            this.picEM3.Image = SydaLia.Properties.Resources.Alert_16px;
                            cmdptr = 0;
                            mode = 4;
                            comok = 100;
                            buttype = ButType.Bu_no_type;
                            stop_busy_status();
                            buttonEMRead.Enabled = true;
                            buttonEMProg.Enabled = true;
                            f2.settext("Received EM data error!");
                            f2.OkErr("ERROR");
                            form2show();
                            return;
                        }
                    }

                }
                else if (cmd[cmdptr] == 0x23)    //model
                {
                    tt = rev[12] & 0xff;
                    model_code[0]= (byte)tt;
                    tt = rev[13] & 0xff;
                    model_code[1] = (byte)tt;  
                    // Only the DUTName reset is governed by this if, whatever the indentation
                    // suggests. The two appends and the cmdptr == 13 test run for every 0x23
                    // reply, so the name restarts at entry 2 and grows with each later name reply.
                    if (cmdptr == 2) 
                        DUTName=""; 
                        // '#' is dropped as filler, so a reply of 'A' and '#' adds only "A".
                        if(model_code[0]!='#')
                            DUTName+=Convert.ToChar(model_code[0]).ToString();
                        if(model_code[1]!='#')
                            DUTName+=Convert.ToChar(model_code[1]).ToString();
                        // At entry 13 the name is checked for the model string. If it is absent,
                        // cmdptr is set to cmdtotal, so the increment below pushes it past the
                        // end. The sequence then finishes at once, skipping the remaining entries,
                        // and the type controls are hidden.
                        if(cmdptr==13)
                        {
                            if(DUTName.IndexOf("FHSAC1-UNV-70S")==-1) 
                            {
                                cmdptr=cmdtotal;
                                this.labelType.Visible = false;
                                this.comboBoxType.Visible = false;
                                this.picEM3.Visible = false;
                            }
                            else
                            {
                                this.labelType.Visible = true;
                                this.comboBoxType.Visible = true;
                                this.picEM3.Visible = true;
                            }
                        }
                }
                // Every matching reply of either kind reaches this advance, including register
                // addresses the branches above do not handle.
                cmdptr++;
                ErrorCount = 0; 
                count = 0;
                mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0;
                    mode = 4;
                    comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Read emergency data success! ";
                    stop_busy_status();
                    buttonEMRead.Enabled = true;
                    buttonEMProg.Enabled = true;
                    f2.settext("Read EM data success!");
                    f2.OkErr("OK");
                    form2show();
                }
            }
            else
            {
                // A frame that fails the echo check ends the sequence, but the EM icons keep their
                // current images.
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                buttonEMRead.Enabled = true;
                buttonEMProg.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks each EM write and marks the icon for registers 8, 6 or 26 with a tick or an
        /// alert. Outside the dimming toggle (lastmode 1), a failed reply does not stop the
        /// sequence: the entry is marked and the next one is still sent.
        /// </summary>
        private void ProgEMDataHandle()
        {
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])
            {
                if(addr[cmdptr]==8)
                {
                    this.picEM1.Image = SydaLia.Properties.Resources.Yes_16px;
                }
                else if(addr[cmdptr]==6)
                {
                    this.picEM2.Image = SydaLia.Properties.Resources.Yes_16px;
                }
                else if (addr[cmdptr] == 26)
                {
                    this.picEM3.Image = SydaLia.Properties.Resources.Yes_16px;
                }
            }
            else
            {
                // With lastmode 1 a mismatch aborts everything. cmdtotal is cut to 1, and the
                // return skips both the advance and the lastmode reset.
                if (lastmode == 1)//Dimming Switch
                {
                    cmdtotal = 1;
                    cmdptr=0;
                    mode = 4;
                    comok = 100;
                    buttype = ButType.Bu_no_type;
                    stop_busy_status();
                    buttonEMProg.Enabled = true;
                    buttonEMRead.Enabled = true;
                    MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Otherwise only the failed register's icon changes, and control falls through
                    // to the shared advance.
                    if (addr[cmdptr] == 8)
                    {
                        this.picEM1.Image = SydaLia.Properties.Resources.Alert_16px;
                    }
                    else if (addr[cmdptr] == 6)
                    {
                        this.picEM2.Image = SydaLia.Properties.Resources.Alert_16px;
                    }
                    else if (addr[cmdptr] == 26)
                    {
                        this.picEM3.Image = SydaLia.Properties.Resources.Alert_16px;
                    }
                }
                
            }
            //Send next command
            ErrorCount = 0;
            // Reached after a matched reply and after a tolerated mismatch, so each entry is tried
            // exactly once.
            count = 0;
            cmdptr++;
            mode = 0;
            if (cmdptr >= cmdtotal)
            {
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                // lastmode chooses the success text and is cleared here, so a later EM programming
                // run reports as a normal parameter write.
                if (lastmode == 1)
                {
                    lastmode = 0;
                    Program1_Status.Text = "Toggle Dimming Mode Success! ";
                    f2.settext("Toggle Dimming success!");
                    f2.OkErr("OK");
                    form2show();
                }
                else
                {
                    Program1_Status.Text = "Program EM parameters data success! ";
                    f2.settext("Program EM data success!");
                    f2.OkErr("OK");
                    form2show();
                }
                buttonEMProg.Enabled = true;
                buttonEMRead.Enabled = true;
            }
        }
                                 
        /// <summary>
        /// Steps through the full parameter write list. After the last entry it appends one row to
        /// the log and reports success. In auto mode it returns to mode 3 for the next unit instead
        /// of ending with mode 4.
        /// </summary>
        private void FullParaProgHandle()
        {
            string strwrt;
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])	//yes no error
            {
                ErrorCount = 0;
                count = 0;       //everytimes if right, quit
                cmdptr++;
                mode = 0;
                if (cmdptr >= cmdtotal)		//finish all prog
                {
                    cmdptr = 0;
                    mode = 4;
                    // In auto mode comok and buttype are left untouched, so the auto button type
                    // stays active.
                    if(Auto_Full_Prog_Flag==false)
                    {
                        comok = 100;
                        buttype = ButType.Bu_no_type;
                    }
                    Program1_Status.Text = "Program all " + cmdtotal.ToString() + " setting parameters success! ";
              
                    strwrt = "";
                    string cur_str;
                    // The custom curve points are logged only for curve index 2 while the curve
                    // picture is visible. All 32 values are each followed by "-", as in
                    // "0-3-7-...-".
                    if(Dimming_Curve_Ad.SelectedIndex==2 && pictureBoxCurve.Visible==true)
				    {
					    for(int i=0;i<32;i++)
					    {
                            strwrt += Convert.ToString(GlobalVar.ypos[i]) + "-";
					    }
				    }
                    // A disabled DMX field is emptied first, so its log column is blank rather
                    // than holding a stale value.
                    if (DmxAddress_Ad.Enabled == false)
                    {
                        DmxAddress_Ad.Text = "";
                    }
                    int curcur;
                    // If Current_Ad is not an integer, TryParse leaves curcur at 0 and that value
                    // is printed.
                    int.TryParse(Current_Ad.Text, out curcur);
                    Label_CurrentSet_Print(curcur);
                    if (Auto_Full_Prog_Flag == true)
                    {
                        cur_str = "Auto Prog";
                    }
                    else
                    {
                        cur_str = "Prog";
                        Print_Button_Flag = false;
                    }
                    int mm = Dimming_Curve_Ad.SelectedIndex; 
                    // The comma-separated row holds, in order: run kind, DUT type, SN, current,
                    // voltage, percent, curve index, DALI address, DMX address, curve name and the
                    // curve points.
                    LogFile.SaveData(cur_str + "," + textBoxLbDUTTYPE.Text + "," + textBoxLbSNID.Text + "," +
                        Current_Ad.Text + "," + Voltage_Ad.Text + "," + Percent_Ad.Text + "," +
                        mm.ToString() + "," + DALIAdd_Ad.Text + ","
                        + DmxAddress_Ad.Text + "," + GlobalVar.CustomDimCurveName + "," + strwrt);
                    if (Auto_Full_Prog_Flag == true)
                    {
                        connect = lastconnect = 1;
                        // AutoCount counts successful automatic runs and is shown in both the
                        // status bar and the dialog.
                        AutoCount++;
                        Program1_Status.Text = "Program all parameters OK(" + AutoCount.ToString() + ")";
                        f2.settext("Program all parameters OK(" + AutoCount.ToString() + ")");
                        f2.OkErr("OK");
                        form2show();
                        stop_busy_status();
                        Full_Program_Flag = false;

                        // This overrides the mode 4 set above and clears the counters. Mode0Ctrl
                        // does the same for the auto button types once its list is exhausted.
                        mode = 3;
                        count = 0;
                        ErrorCount = 0;
                    }
                    else
                    {
                        // Full_Program_Flag only chooses whether the success text mentions the
                        // custom dimming curve. It is cleared afterwards in both branches.
                        if (Full_Program_Flag == true)
                        {
                            MessageBox.Show("Program all " + cmdtotal.ToString() + " setting parameters and custom dimming curve data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Program all " + cmdtotal.ToString() + " setting parameters success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        stop_busy_status();
                        Full_Program_Flag = false;
                    }
                    
                }
            }
            else
            {
                // A mismatch ends the sequence and resets comok and buttype even in auto mode.
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Steps through the SNID and zero-current writes. After the last one, or on any failed
        /// check, it resets the SNID entry controls so the next serial number can be typed at once.
        /// </summary>
        private void ProgCurrentDefaultZero()
        {
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])	//yes no error
            {
                ErrorCount = 0;
                count = 0;       //everytimes if right, quit
                cmdptr++;
                mode = 0;
                if (cmdptr >= cmdtotal)		//finish all prog
                {
                    cmdptr = 0;
                    mode = 4;
                    comok = 100;
                    buttype = ButType.Bu_no_type;
                    MessageBox.Show("Program SNID and Default Zero Current success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The progress bar is hidden, the button re-enabled and the SN box cleared and
                    // focused; the failure branch does the same.
                    progressBarSNID.Visible = false;
                    buttonWriteSNID.Enabled = true;
                    textBoxSNwrt.Text = "";
                    textBoxSNwrt.Focus();
                    stop_busy_status();
                }
            }
            else
            {
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                progressBarSNID.Visible = false;
                buttonWriteSNID.Enabled = true;
                textBoxSNwrt.Text = "";
                textBoxSNwrt.Focus();
                stop_busy_status();
                MessageBox.Show("ERROR: The 0 current value can not be written into DUT driver!", "WRITE ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
            
        /// <summary>
        /// Turns the words read into TempData into 32-bit runtimes per temperature zone. It then
        /// picks the chart scale from the largest one.
        /// </summary>
        void TempDataHandle()
        {
            // The first TempZoneTotal*2 words are the low and high temperature bounds of each
            // zone. The runtimes start after them.
            TempDataPtr = (ushort)(TempZoneTotal * 2);
            int xEnd = 0;
            for (int i = 0; i < TempZoneTotal; i++)
            {
                // Each runtime is a high word times 65536 plus a low word; for example 0x0001 and
                // 0x86A0 give 65536 + 34464 = 100000.
                TempZone[i] = TempData[TempDataPtr++];
                TempZone[i] *= 65536;
                TempZone[i] += TempData[TempDataPtr++];
                if (xEnd < TempZone[i])
                {
                    xEnd = TempZone[i];
                }
            }
            // Each threshold equals 10*ydiv, the value that fills the chart's ten grid steps.
            // yunit/ydiv is always 1/60 for minutes or 1/3600 for hours. For example, xEnd 5000
            // picks yunit 10 and ydiv 600: the grid runs 0 to 100 minutes, and 5000 plots as
            // 5000*10/600 = 83.3.
            if (xEnd < 600)
            {
                yunit = 1;
                ydiv = 60;
                u = "minutes";
            }
            else if (xEnd < 6000)
            {
                yunit = 10;
                ydiv = 600;
                u = "minutes";
            }
            else if (xEnd < 36000)
            {
                yunit = 1;
                ydiv = 3600;
                u = "hours";
            }
            else if (xEnd < 360000)
            {
                yunit = 10;
                ydiv = 36000;
                u = "hours";
            }
            else if (xEnd < 3600000)
            {
                yunit = 100;
                ydiv = 360000;
                u = "hours";
            }
            else if (xEnd < 36000000)
            {
                yunit = 1000;
                ydiv = 3600000;
                u = "hours";
            }
            else
            {
                yunit = 10000;
                ydiv = 36000000;
                u = "hours";
            }
        }

        /// <summary>
        /// Draws the runtime histogram straight onto Runtime_Total. Before TempDataOk is set by
        /// ReadTimeCtrl, only the empty frame is drawn.
        /// </summary>
        private void ShowZhiFang()
        {
            int i, t;
            int x, y, xEnd, xunit, yline;
            Graphics g = Runtime_Total.CreateGraphics();
            Pen p = new Pen(Color.Blue);
            x = this.Width*15/100;

            // The frame sits 15% in from the left and 25 pixels down, and is 80% of the form's
            // width and 50% of its height.
            cR = new Rectangle(x, 25, this.Width * 8 / 10, this.Height*5/10);
            g.DrawRectangle(p, cR);
            if (TempDataOk == 0)
            {
                p.Dispose();
                g.Dispose();
                return;
            }
            // Each of the ten grid steps is a tenth of the frame's height.
            y =cR.Height/10;
            xunit = y;
            yline = cR.Bottom;
            xEnd = cR.Right;
            t = 0;
            SolidBrush sb = new SolidBrush(Color.Blue);
            // Eleven lines, from the bottom edge up to the top, are labelled 0 to 10*yunit in the
            // unit from TempDataHandle. The labels sit 70 pixels left of the frame.
            for (i = 0; i < 11; i++)
            {
                g.DrawLine(p, cR.Left, yline, xEnd, yline);
                t = i *this.yunit;
                g.DrawString(t.ToString()+this.u, this.Font, sb, cR.Left-70, yline-5);
                yline -= xunit;
            }
            // Bar width uses integer division, so any pixels left over stay empty at the frame's
            // right side.
            y = cR.Width / TempZoneTotal;
            x = cR.Left;
            xEnd = cR.Bottom;
            for (i = 0; i < TempZoneTotal; i++)
            {
                // The bar height scales runtime so that 10*ydiv fills the frame; the
                // multiplication happens before the division, which keeps precision, in 64 bits
                // so that long runtimes do not overflow.
                t = (int)((long)TempZone[i] * cR.Height/this.ydiv/10);
                // The colour moves from green to red by zone index; with 4 zones, zone 0 is
                // (0,255,0) and zone 1 is (63,191,0).
                Color c = Color.FromArgb((i * 255/TempZoneTotal), ((TempZoneTotal - i) * 255 /TempZoneTotal), 0);
                SolidBrush sbb = new SolidBrush(c);
                Rectangle rb = new Rectangle(x, cR.Bottom-t, y, t);
                g.FillRectangle(sbb, rb);
                sbb.Dispose();
                g.DrawRectangle(p, rb);
                // Every bar except the first gets a tick and its zone's lower bound,
                // TempData[i*2], at its left edge.
                if (i != 0)
                {
                    t = TempData[i * 2];
                    g.DrawLine(p, x, cR.Bottom, x, cR.Bottom + 5);
                    g.DrawString(t.ToString() + "℃", this.Font, sb, x - 10, cR.Bottom + 15);
                }
                x += y;

            }
            sb.Dispose();
            p.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Reads runtime data in two steps. Step 0 reads a fixed list of header registers. Step 1
        /// then reads the zone table one register at a time, starting at the address the header
        /// gives. Once the table is complete it fills both charts, the runtime and temperature
        /// labels, and ends at step 2.
        /// </summary>
        private void ReadTimeCtrl()
        {
            // Here the address is checked in full, high byte in rev[10] and low byte in rev[11],
            // because the table address can exceed 255.
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == (addr[cmdptr] >> 8) && rev[11] == (addr[cmdptr] & 0xff))	//yes no error
            {
                if (step == 0)
                {
                    int temp = (rev[12] << 8) + (rev[13] & 0xff);
                    read[cmdptr] = temp;
                    cmdptr++;
                    ErrorCount = 0;
                    count = 0;
                    mode = 0;
                    if (cmdptr >= cmdtotal)
                    {
                        cmdptr = 0;
                        // The header gives two 32-bit times as high and low word pairs, followed
                        // by the zone count, the table's start register, a unit word and the
                        // current temperature.
                        WorkTime = read[0] * 65536 + read[1] ;
                        OutputTime = read[2] * 65536 + read[3];
                        TempZoneTotal = read[4];
                        TempDataReg = (ushort)read[5];
                        TempDataUnit = (ushort)read[6];
                        CurrentTemp = read[7];
                        step = 1;
                        // Entry 0 of cmd and addr is reused with cmdtotal 1, so each later table
                        // read is a single 0x03 request. mode stays 0 from above, so the next
                        // request can follow straight away.
                        cmd[0] = 3;
                        addr[0] = TempDataReg;
                        cmdtotal = 1;
                        cmdptr = 0;
                        TempDataPtr = 0;
                        // Each zone takes four words: its two temperature bounds and its two
                        // runtime words.
                        TempDataTotal = (ushort)(TempZoneTotal * 4);
                    }
                }
                else if (step == 1)
                {
                    // Each reply adds one word. Until all TempDataTotal words have arrived, the
                    // else branch below points entry 0 at the next register.
                    TempData[TempDataPtr] = (ushort)((rev[12] << 8) + (rev[13] & 0xff));
                    TempDataPtr++;
                    if (TempDataPtr >= TempDataTotal)
                    {
                        TempDataHandle();

                        double[] chartxd = new double[TempZoneTotal];
                        string[] ls = new string[TempZoneTotal];
                        for (int k = 0; k < TempZoneTotal; k++)
                        {
                            chartxd[k] = TempZone[k];
                            chartxd[k] *= yunit;
                            chartxd[k] /= ydiv;
                            if (k == 0)
                            {
                                // The first zone shows as below its upper bound plus one, the last
                                // as above its lower bound, and the rest as a range. For example,
                                // a first upper bound of 39 gives "<40℃".
                                ls[k] = "<" + (TempData[k * 2 + 1] + 1).ToString()+"℃";
                            }
                            else if(k== TempZoneTotal-1)
                            {
                                ls[k]= ">" + TempData[k * 2 ].ToString() + "℃"; 
                            }
                            else
                            {
                                ls[k] = TempData[k * 2].ToString() + "-" + TempData[k * 2 + 1].ToString() + "℃";
                            }
                        }
                        this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 20;
                        this.chart1.ChartAreas[0].AxisX.MinorGrid.Interval = 20;
                        this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval = 655375000;
                        this.chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 655375000;
                        this.chart1.ChartAreas[0].AxisY.Title = "Runtime ( " + u + " )";
                        this.chart1.Series["Series1"].Points.DataBindXY(ls, chartxd);
                        this.FORM_RTINFO.chartRT.ChartAreas[0].AxisX.MajorGrid.Interval = 20;
                        this.FORM_RTINFO.chartRT.ChartAreas[0].AxisX.MinorGrid.Interval = 20;
                        this.FORM_RTINFO.chartRT.ChartAreas[0].AxisY.MajorGrid.Interval = 655375000;
                        this.FORM_RTINFO.chartRT.ChartAreas[0].AxisY.MinorGrid.Interval = 655375000;
                        this.FORM_RTINFO.chartRT.ChartAreas[0].AxisY.Title = "Runtime ( " + u + " )";
                        this.FORM_RTINFO.chartRT.Series["Series1"].Points.DataBindXY(ls, chartxd);

                        float dd = 0.0f;
                        // The run and output times use the same yunit/ydiv scale as the chart, so
                        // they share its unit text.
                        dd = (WorkTime * (float)yunit) / ydiv;
                        Runtime_Rt.Text = dd.ToString("f1");
                        dd = (OutputTime * (float)yunit) / ydiv;
                        Runtime_Ot.Text = dd.ToString("f1");
                        Time_Unit.Text = u;
                        Time_Unit2.Text = u;
                        // Values above 256 are read as negative: 65526 % 256 = 246, and 256 - 246
                        // = 10 shows "-10C". 0 to 130 shows Celsius with Fahrenheit (25 gives
                        // 77F). 131 to 256 shows ERROR.
                        if (CurrentTemp > 256)
                        {
                            int tc = 256 - CurrentTemp % 256;
                            this.labelCurrentTemp.Text = "DUT Realtime Temperature: Negtive Temp., -" + Convert.ToString(tc) + "C";
                        }
                        else if (CurrentTemp <= 130)
                        {
                            this.labelCurrentTemp.Text = "DUT Realtime Temperature: " + Convert.ToString(CurrentTemp) + "C / " + (CurrentTemp * 9.0f/5.0f+32.0f).ToString("f0") + "F";
                        }else
                        {
                            this.labelCurrentTemp.Text = "DUT Realtime Temperature: ERROR!";
                        }
                        FORM_RTINFO.strRT = Runtime_Rt.Text;
                        FORM_RTINFO.strUNIT = u;
                        FORM_RTINFO.labelRT.Text = "DUT Total Runtime: " + FORM_RTINFO.strRT + " " + FORM_RTINFO.strUNIT + ".";
                        Program1_Status.Text = "Read RunTime OK!";
                        f2.BackColor = Color.Green;
                        f2.settext("Read RunTime");
                        f2.OkErr("OK");
                        form2show();
                        // Setting TempDataOk lets ShowZhiFang draw the bars, and Invalidate asks
                        // Runtime_Total to repaint.
                        TempDataOk = 1;
                        stop_busy_status();
                        Runtime_Total.Invalidate();
                        step = 2;
                        mode = lastmode = 0;
                    }
                    else
                    {
                        // The next word's register is the table start plus the number of words
                        // already stored.
                        cmd[0] = 3;
                        addr[0] = (ushort)(TempDataReg + TempDataPtr);
                        cmdtotal = 1;
                        cmdptr = 0;
                        ErrorCount = 0;
                        count = 0;
                        mode = 0;
                    }
                }
            }
            else
            {
                // Failure sets cmdtotal to 0. The error text shows the failing cmdptr before it is
                // rewound.
                cmdtotal = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error=" + cmdptr.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmdptr = 0;
            }
        }

        /// <summary>
        /// Sends the entry at cmdptr as an 8-byte frame: 0x7E, the command, the address high and
        /// low bytes, two data bytes, and the CRC of the first six bytes, low byte first. Once the
        /// list is exhausted it either returns to mode 3 for the auto button types or sets comok to
        /// 100.
        /// </summary>
        private void Mode0Ctrl()
        {
            ushort dataToCRC;
            if (cmdptr < cmdtotal)
            {
                // The read commands carry zero data and leave mode at 1. A command code outside
                // both lists sends nothing and leaves mode unchanged.
                if (cmd[cmdptr] == 0x03 || cmd[cmdptr] == 0x63 || cmd[cmdptr] == 0x23 || cmd[cmdptr] == 0x33)   //read
                {
                    send[0] = 0x7e;
                    send[1] = cmd[cmdptr];
                    send[2] = (byte)(addr[cmdptr] >> 8);
                    send[3] = (byte)(addr[cmdptr] & 0xff);
                    send[4] = 0;
                    send[5] = 0;
                    dataToCRC = GetCrc16(send, 6);
                    send[6] = (byte)(dataToCRC);
                    send[7] = (byte)(dataToCRC >> 8);
                    serialPort1.Write(send, 0, 8);
                    mode = 1;
                    revptr = 0;
                }
                else if (cmd[cmdptr] == 0x06 || cmd[cmdptr] == 0x59)//write
                {
                    send[0] = 0x7e;
                    send[1] = cmd[cmdptr];
                    send[2] = (byte)(addr[cmdptr] >> 8);
                    send[3] = (byte)(addr[cmdptr] & 0xff);
                    send[4] = (byte)(write[cmdptr] >> 8);
                    send[5] = (byte)(write[cmdptr] & 0xff);
                    dataToCRC = GetCrc16(send, 6);
                    send[6] = (byte)(dataToCRC);
                    send[7] = (byte)(dataToCRC >> 8);
                    serialPort1.Write(send, 0, 8);
                    mode = 2;
                    revptr = 0;
                }
            }
            else
            {
                // The three auto button types restart at mode 3 with cleared counters. Every other
                // type just sets comok to 100.
                if (buttype == ButType.Bu_AutoCurrent_type || buttype == ButType.Bu_AutoVoltage_type || buttype == ButType.Bu_AutoFull_type)
                {
                    mode = 3;
                    count = 0;
                    ErrorCount = 0;
                }
                else
                {
                    comok = 100;
                }
            }
        }     
    }
}
