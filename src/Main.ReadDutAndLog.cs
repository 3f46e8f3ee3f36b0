/*
 * Button, menu and timer handlers of the main form that prepare serial transfers to a connected
 * device and manage the local action log. Most operations send no bytes themselves. They validate
 * form input, fill the shared cmd, addr and write arrays entry by entry, set cmdtotal and buttype,
 * and reset cmdptr, mode, lastmode and the counters, leaving the transfer to code that reads this
 * shared state. The comok field gates starts: several entry points refuse to begin unless it is
 * above 99, and operations set it to 101 as they begin. start_busy_status disables the action
 * buttons and arms timerOT, stop_busy_status undoes both, and timerOT_Tick resets the transfer
 * state if nothing disarms the timer first; the jump-to-boot path alone writes a CRC-framed packet
 * straight to the port.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using System.Xml.XPath;

namespace SydaLia
{
    public partial class Main : Form
    {
        //========Global Buttons Functions below========================
        private void buttonOTPProg_Click(object sender, EventArgs e)
        {
            // Reads the high limit, low limit and fold-back ratio, rejects bad input, asks for
            // confirmation, then queues three single-register writes. All three boxes must parse
            // as integers, and any failure below clears all three so the whole set is typed again.
            int high, low, offratio;
            if(int.TryParse(textBoxOTP1.Text, out high) == true && int.TryParse(textBoxOTP2.Text, out low) == true && int.TryParse(textBoxOTP3.Text, out offratio) == true)
            {  //=========anti input mistakes==============
                // Accepted temperatures are 30 to 149 inclusive for both limits: 149 passes, 150
                // is rejected here.
                if (high > 149 || low > 149) 
                {
                    MessageBox.Show("The maximum temperature limit can not exceed 150℃, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);   textBoxOTP1.Text = "";
                    textBoxOTP2.Text = "";
                    textBoxOTP3.Text = "";
                    return;
                }
                if (high < 30 || low < 30)
                {
                    MessageBox.Show("The minimum temperature limit can not be lower than 30℃, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); textBoxOTP1.Text = "";
                    textBoxOTP2.Text = "";
                    textBoxOTP3.Text = "";
                    return;
                }
                // Only an upper bound of 100 is checked for the ratio.
                if (offratio > 100)
                {
                    MessageBox.Show("The current fold back ratio can not exceed 100%, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); textBoxOTP1.Text = "";
                    textBoxOTP2.Text = "";
                    textBoxOTP3.Text = "";
                    return;
                }
                // Equal limits are rejected too: high 80 with low 80 fails, high 85 with low 70
                // passes.
                if (low >= high)
                {
                    MessageBox.Show("Low Limit can not be larger than High Limit, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
           
                    textBoxOTP1.Text = "";
                    textBoxOTP2.Text = "";
                    textBoxOTP3.Text = "";
                    return;
                }
            }
            else
            {
                MessageBox.Show("Input editbox data invalid, please check the numbers!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Warning);  textBoxOTP1.Text = "";
                textBoxOTP2.Text = "";
                textBoxOTP3.Text = "";
                return;
            }
            // Confirmation comes after validation, so the dialog appears only for a usable set;
            // answering No leaves the boxes as typed.
            if (MessageBox.Show("Are you sure to program these OTP parameters into DUT?", "Programming Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
            { return; }
            // The port must be open and comok above 99; timerOT_Tick leaves comok at 100, so a
            // timed-out operation does not block this one.
            if (serialPort1.IsOpen == false || comok <= 99) { MessageBox.Show("COM port communication failed!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            comok = 101;
            buttype = ButType.Bu_ProgOTPData;
            // Only this button is disabled; start_busy_status is not called, so timerOT is not
            // armed for this operation.
            buttonOTPProg.Enabled = false;
            cmd[0] = 0x06;  //slave ID
            cmd[1] = 0x06;
            cmd[2] = 0x06;
            // Index i of cmd, addr and write forms one queued command: index 0 pairs high with
            // address 19, index 1 low with 18, index 2 the ratio with 20.
            write[0] = high;   //value
            write[1] = low;
            write[2] = offratio;
            addr[0] = 19;
            addr[1] = 18;
            addr[2] = 20;
            // cmdtotal bounds the queue; entries at index 3 and above keep whatever earlier
            // operations left there and are not counted.
            cmdtotal = 3;   //total write command is 3
            cmdptr = 0;
            mode = 0;   //state0, start transmitting
            lastmode = 0;
            count = 0;
            ErrorCount = 0;
            return;
        }

        private void buttonMRD_Click(object sender, EventArgs e)
        {      
            // Both result boxes are cleared so stale values are not shown if the read fails; busy
            // status is set here, and ReadDUTType_Start releases it when the port is closed.
            this.textBoxLbDUTTYPE.Text = "";
            this.textBoxLbSNID.Text = "";
            start_busy_status();
            ReadDUTType_Start();
            return;
        }

        private void ReadDUTType_Start()
        {
            this.textBoxLbDUTTYPE.Text = "";
            // The busy status is released here because the caller set it through
            // start_busy_status.
            if (serialPort1.IsOpen == false) { MessageBox.Show("COM port communication failed! Please check the TPSB-100 setting controller connection.", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return; }
            // Only the port state is checked above, not comok, so this read can start while comok
            // is at or below 99.
            comok = 101;
            buttype = ButType.Bu_ReadDUTTypeName;
            progressBarM.Visible = true; progressBarM.Value = 3;
            // Twelve identical commands cover the even addresses 0 through 22, one per address,
            // with nothing placed in write.
            cmd[0] = 0x23;
            cmd[1] = 0x23;
            cmd[2] = 0x23;
            cmd[3] = 0x23;
            cmd[4] = 0x23;
            cmd[5] = 0x23;
            cmd[6] = 0x23;
            cmd[7] = 0x23;
            cmd[8] = 0x23;
            cmd[9] = 0x23;
            cmd[10] = 0x23;
            cmd[11] = 0x23;
            addr[0] = 0;
            addr[1] = 2;
            addr[2] = 4;
            addr[3] = 6;
            addr[4] = 8;
            addr[5] = 10;
            addr[6] = 12;
            addr[7] = 14;
            addr[8] = 16;
            addr[9] = 18;
            addr[10] = 20;
            addr[11] = 22;
            cmdtotal = 12;
            cmdptr = 0;
            mode = 0;
            lastmode = 0;
            count = 0;
            ErrorCount = 0;
            return;
        }
  
        private void WriteDUTSNID()
        {
            char[] snstr;
            int snlen;
            // This check runs before start_busy_status, so a refusal leaves the buttons and
            // timerOT untouched and needs no release.
            if (serialPort1.IsOpen == false || comok <= 99) { MessageBox.Show("Please connect the TPSB-100 setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            snstr = this.textBoxSNwrt.Text.ToCharArray();
            snlen = snstr.Length;
            // Accepted length is 5 to 48 characters, since the 24 register writes below carry two
            // characters each.
            if (snlen > 48 || snlen < 5)
            {
                MessageBox.Show("The Input SNID data length overceeds or too short!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.textBoxSNwrt.Text = "";
                this.textBoxSNwrt.Focus();
                return;
            }
            // timerOT_Tick re-enables the SNID box and its button after a timeout.
            this.textBoxSNwrt.Enabled = false;
            this.buttonWriteSNID.Enabled = false;
            progressBarSNID.Visible = true; progressBarSNID.Value = 1;
            // Busy status starts only after validation passes, so the error returns above never
            // need stop_busy_status.
            start_busy_status();
            comok = 101;
            buttype = ButType.Bu_ProgSNID_type;

            // All 24 SNID entries use the same command value; only addr and write differ per
            // entry.
            for (int ii = 0; ii < 24; ii++) cmd[ii] = 0x59;
            // Packs characters in pairs, the first into the high byte and the second into the low
            // byte, padding with 0x20. For "ABCDE": word 0 = ('A'<<8)+'B' = 0x4142, word 1 =
            // 0x4344, word 2 holds the lone 'E' as 0x4520 because 2*2+1 equals 5, and words 3 to
            // 23 are 0x2020.
            for (int ii = 0; ii < 24; ii++) { if ((ii * 2 + 1) < snlen) write[ii] = (snstr[ii * 2] << 8) + (snstr[ii * 2 + 1] & 0xff);  else if ((ii * 2 + 1) == snlen) write[ii] = (snstr[ii * 2] << 8) + 0x20; else write[ii] = 0x2020; }
            // Word n goes to address 16592 + 2n, so the 24 words span 16592 to 16638.
            addr[0] = 16592;     //SNID register address start : 16592
            addr[1] = 16594; 
            addr[2] = 16596; 
            addr[3] = 16598; 
            addr[4] = 16600;
            addr[5] = 16602;
            addr[6] = 16604;
            addr[7] = 16606;
            addr[8] = 16608;
            addr[9] = 16610;
            addr[10] = 16612;
            addr[11] = 16614;
            addr[12] = 16616;
            addr[13] = 16618;
            addr[14] = 16620;
            addr[15] = 16622;
            addr[16] = 16624;
            addr[17] = 16626;
            addr[18] = 16628;
            addr[19] = 16630;
            addr[20] = 16632;
            addr[21] = 16634;
            addr[22] = 16636;
            addr[23] = 16638;
            // Optional writes are appended after the 24 SNID entries, so cmdtotal grows from 24 up
            // to 41 when both boxes are checked.
            cmdtotal = 24;  //24 command for write
            if (checkBoxCC.Checked)
            {
                // Marks 16 more entries with the same command, then appends a fixed 16-word table
                // to 16560 through 16590, the range ProgramCustomCurve32Bytes writes. Each line
                // stores write and addr at the current cmdtotal and only then increments it.
                for (int jj = cmdtotal; jj < cmdtotal +16; jj++) cmd[jj] = 0x59;
                write[cmdtotal] = 262; addr[cmdtotal++] = 16560;
                write[cmdtotal] = 3349; addr[cmdtotal++] = 16562;
                write[cmdtotal] = 7461; addr[cmdtotal++] = 16564;
                write[cmdtotal] = 11573; addr[cmdtotal++] = 16566;
                write[cmdtotal] = 15684; addr[cmdtotal++] = 16568;
                write[cmdtotal] = 19540; addr[cmdtotal++] = 16570;
                write[cmdtotal] = 23652; addr[cmdtotal++] = 16572;
                write[cmdtotal] = 27764; addr[cmdtotal++] = 16574;
                write[cmdtotal] = 31875; addr[cmdtotal++] = 16576;
                write[cmdtotal] = 35731; addr[cmdtotal++] = 16578;
                write[cmdtotal] = 39843; addr[cmdtotal++] = 16580;
                write[cmdtotal] = 43955; addr[cmdtotal++] = 16582;
                write[cmdtotal] = 48066; addr[cmdtotal++] = 16584;
                write[cmdtotal] = 51922; addr[cmdtotal++] = 16586;
                write[cmdtotal] = 56034; addr[cmdtotal++] = 16588;
                write[cmdtotal] = 60146; addr[cmdtotal++] = 16590;
            }
            if (checkBoxTM.Checked)
            {
                // A single-register write to address 26 carrying the selected combo index; with no
                // selection SelectedIndex is -1 and that value is queued.
                cmd[cmdtotal] = 0x06;
                addr[cmdtotal] = 26;
                write[cmdtotal++] = this.comboBoxTM.SelectedIndex;
            }
            cmdptr = 0;
            mode = 0;   //state0, start transmitting
            lastmode = 0;
            return;        
        }

        //launch reading SNID process
        private void ReadDUTSNID_Start()
        {
            // On a closed port or comok at or below 99, busy status is released before the
            // message, so the buttons return even though this read never starts.
            this.textBoxLbSNID.Text = "";
            if (serialPort1.IsOpen == false || comok <= 99) { stop_busy_status(); MessageBox.Show("ERROR: COM port communication error!", "COM ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            comok = 101;
            buttype = ButType.Bu_ReadSNID_type;
            progressBarM.Visible = true; progressBarM.Value = 6;
            // Covers the same 24 addresses WriteDUTSNID writes, 16592 to 16638, each with command
            // 0x63 and no write value.
            for (int ii = 0; ii < 24; ii++) cmd[ii] = 0x63;
            addr[0] = 16592;     //SNID register address start : 16592
            addr[1] = 16594;
            addr[2] = 16596;
            addr[3] = 16598;
            addr[4] = 16600;
            addr[5] = 16602;
            addr[6] = 16604;
            addr[7] = 16606;
            addr[8] = 16608;
            addr[9] = 16610;
            addr[10] = 16612;
            addr[11] = 16614;
            addr[12] = 16616;
            addr[13] = 16618;
            addr[14] = 16620;
            addr[15] = 16622;
            addr[16] = 16624;
            addr[17] = 16626;
            addr[18] = 16628;
            addr[19] = 16630;
            addr[20] = 16632;
            addr[21] = 16634;
            addr[22] = 16636;
            addr[23] = 16638;
            cmdtotal = 24;  //24 command for read from start address
            cmdptr = 0;
            mode = 0;   //state0, start transmitting
            lastmode = 0;
            return;
       
        }
        //launch reading menu data process
        private void ReadGetMenuData()
        {
            // Only the port state is checked, not comok; a closed port releases busy status and
            // returns before any shared state changes.
            if (serialPort1.IsOpen == false) { stop_busy_status(); MessageBox.Show("COM port communication failed!", "COM Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            comok = 101;
            buttype = ButType.Bu_ReadFullMenuHeader;
            // Reset at the start of each menu read; timerOT_Tick resets it as well.
            Flag_FullMenu_Read_CustomCurve = false;
            cmd[0] = 0x33;
            cmd[1] = 0x33;
            cmd[2] = 0x33;
            cmd[3] = 0x33;
            // Prepares 120 entries with addr[ii] = ii * 2, addresses 0 to 238, but cmdtotal counts
            // only the first four, addresses 0, 2, 4 and 6.
            for (int ii = 0; ii < 120; ii++) cmd[ii] = 0x33;
            for (int ii = 0; ii < 120; ii++) addr[ii] = ii * 2;
            cmdtotal = 4;  //4 command for read from start address
            cmdptr = 0;
            mode = 0;   //state0, start transmitting
            lastmode = 0;
            count = 0;
            ErrorCount = 0;
            // Every counter this read uses starts at zero, so two reads in a row begin from the
            // same state.
            MenuDataTotal = 0;
            ModelParaCount = 0;
            CurrentParaIndex = 0;
            TMLength = 0;
            ExtraCmd = 0;
            // Array.Clear throws on a null array, so these four tables are cleared only while
            // ParaCreated_Flag is true.
            if (ParaCreated_Flag == true)
            {
                Array.Clear(ParaRelativeAddr, 0, ParaRelativeAddr.Length);
                Array.Clear(ParaSectionLength, 0, ParaSectionLength.Length);
                Array.Clear(ParaMinValue, 0, ParaMinValue.Length);
                Array.Clear(ParaMaxValue, 0, ParaMaxValue.Length);
            }
            progressBarM.Visible = true; progressBarM.Value = 6;
            //==============  disable all editbox, for avoiding confusion ===========
            groupBoxCurrent.Enabled = false;
            // The editing controls stay disabled through the read; timerOT_Tick turns the same set
            // back on after a timeout.
            groupBoxVoltage.Enabled = false;
            groupBoxDIM.Enabled = false;
            groupBoxDALI.Enabled = false;
            groupBoxDMX.Enabled = false;
            groupBoxMultCH.Enabled = false;
            Dimming_Curve_Ad.Enabled = false;
            DmxAddress_Ad.Enabled = false;
            Terminal_Yes.Enabled = false;
            Terminal_No.Enabled = false;
            groupBoxPower.Enabled = false;
            groupBoxAUXVoltage.Enabled = false;
            DimToOff_Check.Enabled = false;
            return;
            
        }

        /*************************test panel functions start from here, mainly for programming *************************/
        private void textBoxSNwrt_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click in the SNID box erases its text, so each serial number is typed fresh.
            textBoxSNwrt.Text = "";
        }

        private void textBoxSNwrt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same write as the button, with the same validation.
            if (e.KeyCode == Keys.Return) WriteDUTSNID();
        }

        private void buttonWriteSNID_Click(object sender, EventArgs e)
        {
            WriteDUTSNID();
        }

       //========Super User Mode DB==================
        private void thermalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Leaving super-user mode hides three tabs, the link menu item, the data probe panel
            // and the clear group; entering it needs the password dialog to return OK.
            if (Super_User == true)
            { Super_User = false;
                // Setting Parent to null removes a tab. The lookup is by control name, so
                // Scan_SNID, OTP and UV must carry those Name values, or the indexer returns null.
                tabControlMain.Controls["Scan_SNID"].Parent = null;
                tabControlMain.Controls["OTP"].Parent = null;
                tabControlMain.Controls["UV"].Parent = null;
                linkToolStripMenuItem.Enabled = false;
                panelDataProbe.Visible = false;
                groupBoxEMClr.Visible = false;
                this.Text = "Valnera Setting Tool";
            }
            else
            {
                DialogResult UserPassDlgRes = FORM_SUPERUPASS.ShowDialog();
                if (UserPassDlgRes == DialogResult.OK)
                {
                    Super_User = true;
                    // Controls.Add appends, so the restored tabs land after any tabs already
                    // present.
                    tabControlMain.Controls.Add(Scan_SNID);
                    tabControlMain.Controls.Add(OTP);
                    tabControlMain.Controls.Add(UV);
                    linkToolStripMenuItem.Enabled = true;
                    panelDataProbe.Visible = true;
                    groupBoxEMClr.Visible = true;
                    this.Text = "Valnera Setting Tool -- [Super User]";
                }
            }
        }

//=======================test panel events handler===================

        private void Bu_Program_Ad_Click(object sender, EventArgs e)
        {
            // Busy status is set before a path is chosen; both ProgramCustomCurve32Bytes and
            // ProgramFullParamters call stop_busy_status when they refuse to start.
            start_busy_status();
            // Curve index 2 with the curve picture shown selects the custom-curve write and sets
            // Full_Program_Flag; any other state writes the individual parameters.
            if (Dimming_Curve_Ad.SelectedIndex == 2 && pictureBoxCurve.Visible == true)
            {
                Full_Program_Flag = true;
                ProgramCustomCurve32Bytes();
            }
            else ProgramFullParamters();
            // Set whichever path ran, whether or not it started a transfer.
            Print_Button_Flag = true;
        }

        private void ProgramFullParamters()
        {
            int val;
            // Reset before the port check, so a refused start leaves an empty queue. Each
            // validated field below appends one entry in this order: current (7), voltage (16),
            // minimum dim (22), curve (21), dim-to-off (27), DMX address (23), termination (24).
            cmdtotal = 0;   //clear all
            if (serialPort1.IsOpen == false) { stop_busy_status(); MessageBox.Show("COM port communication failed!", "COM Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            // A field is sent only when its control is enabled and non-empty; disabled or blank
            // fields are skipped, not rejected.
            if (Current_Ad.Enabled == true && Current_Ad.Text != "")
            {
                if (int.TryParse(Current_Ad.Text, out val) == true)//-------value from decimal string ----------
                {
                    // 0 is accepted outside the range; with R_Iset_Min 100 and R_Iset_Max 1050,
                    // the values 0 and 700 pass and 50 fails.
                    if ((val >= R_Iset_Min && val <= R_Iset_Max) || val == 0)
                    {
                        cmd[cmdtotal] = 0x06;  //slave ID
                        addr[cmdtotal] = 7;
                        write[cmdtotal] = val;   //value
                        cmdtotal++;
                    }
                    else
                    {
                        // A rejected field abandons the whole write: busy status is released and
                        // the transfer state is not reset, although entries already appended stay
                        // in the arrays.
                        MessageBox.Show("Your input CURRENT data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                    }
                }
                else
                {
                    MessageBox.Show("Your input CURRENT data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                }
            }
            if (Voltage_Ad.Enabled == true && Voltage_Ad.Text != "")
            {
                if (int.TryParse(Voltage_Ad.Text, out val) == true)//-------value from decimalstring ----------
                {
                    // Voltage follows the same rule as current, with 0 also allowed.
                    if ((val >= R_Vset_Min && val <= R_Vset_Max) || val == 0)
                    {
                        cmd[cmdtotal] = 0x06;  //slave ID
                        addr[cmdtotal] = 16;
                        write[cmdtotal] = val;   //value
                        cmdtotal++;
                    }
                    else
                    {
                        MessageBox.Show("Your input VOLTAGE data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                    }
                }
                else
                {
                    MessageBox.Show("Your input VOLTAGE data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                }
            }
            if (Percent_Ad.Enabled && Percent_Ad.Text != "")
            {
                if (int.TryParse(Percent_Ad.Text, out val) == true)//-------value from decimalstring ----------
                {
                    // The minimum dim level has no 0 exception; it must lie from R_MinDim_Min to
                    // R_MinDim_Max.
                    if ((val >= R_MinDim_Min && val <= R_MinDim_Max))
                    {
                        cmd[cmdtotal] = 0x06;  //slave ID
                        addr[cmdtotal] = 22;
                        write[cmdtotal] = val;   //value
                        cmdtotal++;
                    }
                    else
                    {

                        MessageBox.Show("Your input Minnimum Dim Level data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                    }
                }
                else
                {
                    MessageBox.Show("Your input Minnimum Dim Level data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                }
            }
            // The curve register takes the combo's index, not its text.
            if (Dimming_Curve_Ad.Enabled == true && Dimming_Curve_Ad.Text != "")
            {
                cmd[cmdtotal] = 0x06;  //slave ID
                addr[cmdtotal] = 21;
                write[cmdtotal] = Dimming_Curve_Ad.SelectedIndex;   //value
                cmdtotal++;
            }
            // Whenever the checkbox is enabled a write is queued: 1 for checked, 0 for unchecked.
            if (DimToOff_Check.Enabled == true)
            {
                cmd[cmdtotal] = 0x06;  //slave ID
                addr[cmdtotal] = 27;
                if (DimToOff_Check.Checked == true) write[cmdtotal] = 1;
                else write[cmdtotal] = 0;
                cmdtotal++;
            }
            if (DmxAddress_Ad.Enabled == true && DmxAddress_Ad.Text != "")
            {
                if (int.TryParse(DmxAddress_Ad.Text, out val) == true)//-------value from decimalstring ----------
                {
                    if ((val >= R_DMXaddress_Min && val <= R_DMXaddress_Max))
                    {
                        cmd[cmdtotal] = 0x06;  //slave ID
                        addr[cmdtotal] = 23;
                        write[cmdtotal] = val;   //value
                        cmdtotal++;
                    }
                    else
                    {
                        MessageBox.Show("Your input DMX Address data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                    }
                }
                else
                {
                    MessageBox.Show("Your input DMX Address data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); stop_busy_status(); return;
                }
            }
            // Termination is written only when one option is chosen and both radio buttons are
            // enabled; Yes writes 0 and No writes 1.
            if (Terminal_Yes.Checked == true || Terminal_No.Checked == true)
            {
                if (Terminal_Yes.Enabled == true && Terminal_No.Enabled == true)
                {
                    cmd[cmdtotal] = 0x06;  //slave ID
                    addr[cmdtotal] = 24;
                    if (Terminal_Yes.Checked == true) val = 0;
                    else val = 1;
                    write[cmdtotal] = val;   //value
                    cmdtotal++;
                }
            }
            // If every field was skipped, cmdtotal is still 0 when the transfer state is reset
            // here.
            comok = 101;
            buttype = ButType.Bu_ProgFullParameters;
            Bu_Program_Ad.Enabled = false;
            cmdptr = 0;
            mode = 0;
            lastmode = 0;
            count = 0;
            ErrorCount = 0;
            return;
            
        }

        private void ProgramCustomCurve32Bytes()
        {
            // Needs an open port and comok above 99. On refusal busy status is released, even when
            // the caller is the double-click handler, which did not set it.
            if (serialPort1.IsOpen == false || comok <= 99) { stop_busy_status(); MessageBox.Show("COM port communication failed!"); return; }
            comok = 101; buttype = ButType.Bu_ProgCurveData_type;
            // Packs the 32 bytes of GlobalVar.ypos into 16 words, the even index in the high byte
            // and the odd index masked into the low byte; ypos[0] = 10 and ypos[1] = 20 give 10 *
            // 256 + 20 = 2580.
            for (int idy=0 ; idy < 16 ;idy++) cmd[idy] = 0x59;
            write[0] = (GlobalVar.ypos[0] << 8) + (GlobalVar.ypos[1] & 0xff);
            write[1] = (GlobalVar.ypos[2] << 8) + (GlobalVar.ypos[3] & 0xff);
            write[2] = (GlobalVar.ypos[4] << 8) + (GlobalVar.ypos[5] & 0xff);
            write[3] = (GlobalVar.ypos[6] << 8) + (GlobalVar.ypos[7] & 0xff);
            write[4] = (GlobalVar.ypos[8] << 8) + (GlobalVar.ypos[9] & 0xff);
            write[5] = (GlobalVar.ypos[10] << 8) + (GlobalVar.ypos[11] & 0xff);
            write[6] = (GlobalVar.ypos[12] << 8) + (GlobalVar.ypos[13] & 0xff);
            write[7] = (GlobalVar.ypos[14] << 8) + (GlobalVar.ypos[15] & 0xff);
            write[8] = (GlobalVar.ypos[16] << 8) + (GlobalVar.ypos[17] & 0xff);
            write[9] = (GlobalVar.ypos[18] << 8) + (GlobalVar.ypos[19] & 0xff);
            write[10] = (GlobalVar.ypos[20] << 8) + (GlobalVar.ypos[21] & 0xff);
            write[11] = (GlobalVar.ypos[22] << 8) + (GlobalVar.ypos[23] & 0xff);
            write[12] = (GlobalVar.ypos[24] << 8) + (GlobalVar.ypos[25] & 0xff);
            write[13] = (GlobalVar.ypos[26] << 8) + (GlobalVar.ypos[27] & 0xff);
            write[14] = (GlobalVar.ypos[28] << 8) + (GlobalVar.ypos[29] & 0xff);
            write[15] = (GlobalVar.ypos[30] << 8) + (GlobalVar.ypos[31] & 0xff);
            // Word n goes to address 16560 + 2n, ending at 16590, the range WriteDUTSNID fills
            // from its fixed table.
            addr[0] = 16560;   //curve X=0
            addr[1] = 16562;
            addr[2] = 16564;
            addr[3] = 16566;
            addr[4] = 16568;
            addr[5] = 16570;
            addr[6] = 16572;
            addr[7] = 16574;
            addr[8] = 16576;
            addr[9] = 16578;
            addr[10] = 16580;
            addr[11] = 16582;
            addr[12] = 16584;
            addr[13] = 16586;
            addr[14] = 16588;
            addr[15] = 16590;
            cmdtotal = 16;   //total write command is 16
            cmdptr = 0; count = 0; ErrorCount = 0;
            mode = 0;   //state0, start transmitting
            lastmode = 0;
            progressBarM.Value = 2;
            progressBarM.Visible = true;
            return;
        }

        private void pictureBoxCurve_DoubleClick(object sender, EventArgs e)
        {
            // Writes the curve without start_busy_status, so timerOT is not armed and the buttons
            // stay enabled during this transfer.
            ProgramCustomCurve32Bytes();
        }

        //===========Limit editbox input only Number! ===========
        private void Ad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets digits, Enter (13) and Backspace (8) through and swallows every other key, so
            // signs and decimal points cannot be typed.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 13 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

//===========TPSB-100 Update By Click MEnu==============
        private void TPSB_Jump_To_Boot()
        {
            // Refuses unless the port is open and comok is above 99.
            if (serialPort1.IsOpen == false || comok <= 99) { MessageBox.Show("Please connect the TPSB-100 setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            comok = 101;
            //write the jump to boot command 
            send[0] = 0x7E; send[1] = 0x55; send[2] = 0x45; send[3] = 0x85; send[4] = 0x85; send[5] = 0x45;
            // The CRC covers the six command bytes and is appended low byte first, giving an
            // 8-byte frame.
            UInt16 totalcrc = GetCrc16(send, 6);
            send[6] = (byte)(totalcrc & 0xff);    //crc low
            send[7] = (byte)((totalcrc >> 8) & 0xff);   //crc high

            // Unlike the queued operations, this frame is written at once. comok then becomes 2,
            // below the 99 threshold, so start methods that check comok refuse until something
            // raises it again.
            serialPort1.Write(send, 0, 8);  //start transmitting
            comok = 2;  //this is receivesatet at 2
            cmdtotal = 1;
            cmdptr = 0;
            buttype = ButType.Bu_ReadVoltage_type;
            count = 0;
            ErrorCount = 0;
            mode = 0;
            return;
        }
        //======TPSB-100 Firmware Update Procedure===============
        private void linkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Yes sends the boot command first; either answer then closes the port, marks it
            // disconnected, shows the update form modally and closes the main form after it.
            DialogResult result = MessageBox.Show("Do you want to UPDATE your TPSB-100 firware or other LED drivers?\n  ---- Click YES for TPSB-100, NO for other Valnera LED drivers!", "Choose Type", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Yes)  TPSB_Jump_To_Boot();
            // The port closes right after the write, so no reply to the boot command is read here.
            serialPort1.Close();
            Com1_Status.Text = "TPSB-100 disconnected!";
            Com1_Status.Image = Properties.Resources.connect_lightning16_disconnect;
            this.FORM_UPDATE.ShowDialog();
            MessageBox.Show("The Program will be automatically closed after entering upgrading mode! \n  ---- You can restart the Valnera Setting Tool program later! ----", "Warning: Close", MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.Close();
        }

        private void enableLocalLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked is taken as the current logging state and the opposite handler is called;
            // each handler sets Checked, the status text and LogFile.Enable together so the three
            // agree.
            if (enableLocalLogToolStripMenuItem.Checked == true)
            {
                // Null event arguments are passed because neither handler reads them.
                toolStripMenuItem3_Click(this, null);
            }
            else
            {
                toolStripMenuItem2_Click(this, null);
            }
         
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.enableLocalLogToolStripMenuItem.Checked = true;
            this.Log_DropDownButton.Text = "Log File Recording";
            LogFile.Enable = true;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.enableLocalLogToolStripMenuItem.Checked = false;
            this.Log_DropDownButton.Text = "Log File Disabled";
            LogFile.Enable = false;
        }

        private void exportLogFileToCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The CSV is a header row followed by the raw contents of Action_Record.log copied
            // character by character, so the log's own line and comma layout becomes the CSV body
            // unchanged.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel CSV Files (*.csv)|*.csv";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    string RelPath = GlobalVar.AppLocalPath;
                    // FileMode.Open throws FileNotFoundException, an IOException, when the log is
                    // absent, and the catch below reports it.
                    FileStream logStream = new FileStream(RelPath + "\\Action_Record.log", FileMode.Open);
                    StreamReader logReader = new StreamReader(logStream);
                    StreamWriter csvWriter = File.CreateText(saveFileDialog1.FileName);
                    csvWriter.WriteLine("Date & Time, Operation, DUT Type, DUT SNID, Current, Voltage, MinDim, Dim. Curve Index, DALI Add, DMX Address, Cust. Dim. Curve Name, Cust. Dim. Curve Data");
                    int i = logReader.Read();
                    while (i != -1)
                    {
                        csvWriter.Write(Convert.ToChar(i));
                        i = logReader.Read();
                    }
                    logReader.Close();
                    csvWriter.Flush();
                    csvWriter.Close();
                    // Shows only the part after the last backslash: run.csv from D:\data\run.csv.
                    string exportfile = saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.LastIndexOf("\\") + 1);
                    MessageBox.Show("Export log file to " + exportfile + " success!", "Export Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (IOException ex)
                {
                    MessageBox.Show(ex.Message, "Write Stream Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
//===============================error checker===========
        private void timerOT_Tick(object sender, EventArgs e)
        {
            // Fires only if no operation ends before the timer elapses. stop_busy_status disarms it
            // so the message appears once.
           
            //=========restore all hidden buttons after programstarted ============================
            stop_busy_status();
            // Restores the SNID controls WriteDUTSNID disabled, which stop_busy_status does not
            // cover.
            textBoxSNwrt.Enabled = true;
            buttonWriteSNID.Enabled = true;

            //============================================
            Full_Program_Flag = false;
            progressBarM.Visible = false;
            Flag_FullMenu_Read_CustomCurve = false;
            // comok 100 lets later operations pass their above-99 check again.
            cmdptr = 0;
            mode = 4;
            comok = 100;
            buttype = ButType.Bu_no_type;
            //========== enable all editbox  =========
            groupBoxCurrent.Enabled = true;
            // Re-enables the controls ReadGetMenuData disabled.
            groupBoxVoltage.Enabled = true;
            groupBoxDIM.Enabled = true;
            groupBoxDALI.Enabled = true;
            groupBoxDMX.Enabled = true;
            groupBoxMultCH.Enabled = true;
            Dimming_Curve_Ad.Enabled = true;
            DmxAddress_Ad.Enabled = true;
            Terminal_Yes.Enabled = true;
            Terminal_No.Enabled = true;
            groupBoxPower.Enabled = true;
            groupBoxAUXVoltage.Enabled = true;
            DimToOff_Check.Enabled = true;
            Program1_Status.Text = "ERROR: Operation over time ERROR!";
            MessageBox.Show("ERROR: Oops! it seems the operation feedback has timed out! :(", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
         
        }
        /// <summary>
        /// //== the center control methods: those 2 methods are used to keep all button enable state keep intact
        /// </summary>
        private void start_busy_status()
        {//=========anti input mess the bus and frame pack=======
            // Disables every action button that can start a bus transfer; stop_busy_status
            // reverses the same list, so a button added to one must be added to the other.
            this.buttonMRD.Enabled = false;
            Bu_Program_Ad.Enabled = false;
            this.Bu_Clear_Ad.Enabled = false;
            this.buttonAutoProg.Enabled = false;
            this.Bu_ReadTime_Rt.Enabled = false;
            Bu_GETEM_Time.Enabled = false;
            this.buttonNTCRead.Enabled = false;
            this.buttonNTCProg.Enabled = false;
            this.buttonEMRead.Enabled = false;
            this.buttonEMProg.Enabled = false;
            this.button45PD1.Enabled = false;
            this.button45PD2.Enabled = false;
            this.buttonEMClr.Enabled = false;
            buttonWatch.Enabled = false;
            buttonUVread.Enabled = false;
            buttonUVpropara.Enabled = false;
            // Any path that calls this must end in stop_busy_status, or the timeout handler fires
            // and reports an error.
            timerOT.Enabled = true;
            //=========================================
            this.Cursor = Cursors.AppStarting;
        }
        //============= global stop: restore buttons ============
        private void stop_busy_status()
        {
            // Also called on refusal paths where no transfer ran, so it only restores controls and
            // disarms timerOT, touching no transfer state.
            this.buttonMRD.Enabled = true;
            Bu_Program_Ad.Enabled = true;
            this.Bu_Clear_Ad.Enabled = true;
            this.buttonAutoProg.Enabled = true;
            this.Bu_ReadTime_Rt.Enabled = true;
            Bu_GETEM_Time.Enabled = true;
            this.buttonNTCRead.Enabled = true;
            this.buttonNTCProg.Enabled = true;
            this.buttonEMRead.Enabled = true;
            this.buttonEMProg.Enabled = true;
            this.button45PD1.Enabled = true;
            this.button45PD2.Enabled = true;
            this.buttonEMClr.Enabled = true;
            buttonWatch.Enabled = true;
            buttonUVread.Enabled = true;
            buttonUVpropara.Enabled = true;
            timerOT.Enabled = false;
            this.Cursor = Cursors.Default;
        }

        private void Bu_Save_Ad_Click(object sender, EventArgs e)
        {
            SaveSettingData();
        }
    }
}
