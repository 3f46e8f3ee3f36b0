/*
 * Runs all serial traffic from a periodic timer tick and connects the form's buttons and menus to
 * it. The tick treats comok as a connection state. Below 100 it tries to connect, at 100 it only
 * checks that the chosen port still exists, and above 100 it collects incoming bytes into 16-byte
 * frames and acts on them according to mode. Click handlers never write to the port themselves;
 * they fill the parallel cmd and addr arrays, set cmdtotal, cmdptr, buttype and mode, and raise
 * comok to 101 so the next tick starts the exchange. Frames that pass the CRC check are routed by
 * buttype to a per-operation handler, and the remaining handlers save and recall named setting
 * profiles in an INI file.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;

namespace SydaLia
{
    public partial class Main : Form
    {
        /// <summary>
        /// Each tick runs a three-way state machine on comok, driven by fields the click handlers
        /// set, so the order is always handler first and tick afterwards. An exception during a
        /// connect attempt or an exchange is caught and turned into a Disconnected status with
        /// comok set to 0, so the following tick goes back through ConnectHandle.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shared by the reply check in modes 1 and 2 and by the probe frame built in mode 3.
            ushort crc16;
            // Set to 1 when a frame fails its CRC or too many ticks pass without a full frame. It
            // is local, so each tick starts at 0 and only the shared count and ErrorCount fields
            // carry failures from one tick to the next.
            int errorflag = 0;

            // Any value below 100 means there is no working link yet, so every tick in this state
            // retries the connection.
            if (comok < 100)
            {
                try
                {
                    ConnectHandle();
                }
                catch
                {
                   // A failed connect attempt closes the port, resets comok and comptr to 0 and
                   // disables the three buttons that need a link. Because comok stays below 100,
                   // the retry repeats on the next tick.
                   serialPort1.Close();
                   Com1_Status.Text = "Disconnected.";
                   Com1_Status.Image = Properties.Resources.connect_lightning16_disconnect;
                   comok=0;
                   comptr = 0;
                   buttonMRD.Enabled = false;
                   Bu_Program_Ad.Enabled = false;
                   buttonAutoProg.Enabled = false;
                }

            }
            else if (comok == 100)
            {
                // At exactly 100 the link is up but idle. The only work done is confirming that
                // myport is still among the ports the system reports, which notices a port that
                // has gone away while nothing is being sent.
                Getcomname();//gets the available com port numbers to the computer and puts the name in the comname[]Array
                if (comtotal > 0)
                {
                    int i;
                    // Linear search that leaves i equal to comtotal when no entry matches.
                    // Example: with comtotal 3 and myport not listed, i ends at 3, so the test
                    // below disconnects.
                    for (i = 0; i < comtotal; i++)
                    {
                        if (myport == comname[i])
                        {
                            break;
                        }
                    }
                    if (i >= comtotal)
                    {
                        serialPort1.Close();
                        Com1_Status.Text = "Disconnected.";
                        Com1_Status.Image = Properties.Resources.connect_lightning16_disconnect;
                        comok = 0;
                        comptr = 0;
                        buttonMRD.Enabled = false;
                        Bu_Program_Ad.Enabled = false;
                        buttonAutoProg.Enabled = false;
                    }
                }
                else
                {
                    // Finding no ports at all is handled the same way as the selected port no
                    // longer being listed.
                    serialPort1.Close();
                    Com1_Status.Text = "Disconnected.";
                    Com1_Status.Image = Properties.Resources.connect_lightning16_disconnect;
                    comok = 0;
                    comptr = 0;
                    buttonMRD.Enabled = false;
                    Bu_Program_Ad.Enabled = false;
                    buttonAutoProg.Enabled = false;
                }
            }
            else
            {

                // Above 100 an exchange is in progress. A port found closed here only resets comok
                // to 0 and the status, without touching the buttons.
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        int bytebuffer;
                        int bufferlength;
                        // Only bytes already buffered are read, so the tick does not wait for the
                        // device.
                        bytebuffer = serialPort1.BytesToRead;
                        if (bytebuffer > 0)
                        {
                            // Read returns the number of bytes actually copied, which may be fewer
                            // than requested, so bufferlength rather than bytebuffer bounds the
                            // copy loop below.
                            bufferlength = serialPort1.Read(dbs, 0, bytebuffer);
                            // revptr normally stays within 0..16. A larger value is treated as
                            // stale and frame assembly restarts from the beginning.
                            if (revptr > 16)
                            {
                                revptr = 0;
                            }
                            for (int i = 0; i < bufferlength; i++)
                            {
                                // Frame assembly: bytes are skipped until a 0x7e arrives, that
                                // byte becomes rev[0], and the next fifteen bytes fill rev[1..15].
                                // revptr persists across ticks, so a frame split over several
                                // reads completes on a later tick. Bytes after the sixteenth in
                                // the same read are not kept.
                                if (revptr >= 16) break;
                                if (revptr == 0)
                                {
                                    if (dbs[i] == 0x7e)
                                    {
                                        rev[revptr] = dbs[i];
                                        revptr++;
                                    }
                                }
                                else
                                {
                                    rev[revptr] = dbs[i];
                                    revptr++;
                                }
                            }
                        }
                        // Mode 0 passes control to Mode0Ctrl for this tick. Replies are checked
                        // only in modes 1 and 2, and mode 3 sends a probe and watches for any
                        // 16-byte answer.
                        if (mode == 0)
                        {
                            Mode0Ctrl();
                        }
                        else if (mode == 1 || mode == 2)
                        {
                            if (revptr >= 16)
                            {
                                // The checksum covers only bytes 8 through 13 of the frame. They
                                // are copied into trev because GetCrc16 is called with a buffer
                                // and a length, starting from index 0.
                                trev[0] = rev[8]; trev[1] = rev[9]; trev[2] = rev[10]; trev[3] = rev[11]; trev[4] = rev[12]; trev[5] = rev[13];
                                crc16 = GetCrc16(trev, 6);
                                // The CRC is carried low byte first. Example: a computed crc16 of
                                // 0x1234 requires rev[14] == 0x34 (52) and rev[15] == 0x12 (18);
                                // any other pair sets errorflag.
                                if (rev[14] == crc16 % 256 && rev[15] == crc16 / 256)
                                {
                                    errorflag = 0;
                                    // A valid frame is routed by buttype, which the click handler
                                    // that started the exchange set. Bu_no_type does nothing, and
                                    // a buttype with no case here is dropped without any handler
                                    // running.
                                    switch (buttype)
                                    {
                                        case ButType.Bu_no_type: break;
                                        case ButType.Bu_ProgramCurrent_type:
                                            ProgramCurrentHandle();
                                            break;
                                        case ButType.Bu_AutoCurrent_type:
                                            AutoCurrentHandle();
                                            break;
                                        case ButType.Bu_ProgramVoltage_type:
                                            ProgramVoltageHandle();
                                            break;
                                        case ButType.Bu_AutoVoltage_type:
                                            AutoVoltageHandle();
                                            break;
                                        case ButType.Bu_ReadOnly_Ad_type:
                                            ReadOnlyHandle();
                                            break;
                                        case ButType.Bu_ReadTempRunTime_type:
                                            ReadTimeCtrl();
                                            break;
                                        case ButType.Bu_ReadCurrent_type:
                                            ReadCurrentHandle();
                                            break;
                                        case ButType.Bu_ReadVoltage_type:
                                            ReadVoltageHandle();
                                            break;
                                        case ButType.Bu_ProgCurveData_type:
                                            ProgCurveDataHandle();
                                            break;
                                        case ButType.Bu_ReadEEPROM64B_type:
                                            ReadEEPROM64BHandle();
                                            break;
                                        case ButType.Bu_ReadWatchReg_type:
                                            ReadWatchRegsHandle();
                                            break;
                                        case ButType.Bu_ReadEEPROM_EM4B_type:
                                            ReadEEPROM_EM4B_Handle();
                                            break;
                                        case ButType.Bu_ProgSNID_type:
                                            ProgCurveDataHandle();
                                            break;
                                        case ButType.Bu_ReadSNID_type:
                                            ReadEEPROMDataHandle();
                                            break;
                                        case ButType.Bu_ReadCustomCurve_type:
                                            ReadCustomDimCurveData();
                                            break;
                                        case ButType.Bu_ProgCurrentDefaultZero:
                                            ProgCurrentDefaultZero();
                                            break;
                                        case ButType.Bu_ReadDUTTypeName:
                                            ReadDUTTypeNameHandle();
                                            break;
                                        case ButType.Bu_ReadFullMenuHeader:
                                            FullMenuHeaderHandle();
                                            break;
                                        case ButType.Bu_ProgFullParameters:
                                            FullParaProgHandle();
                                            break;
                                        case ButType.Item_ReadCurrent_Type:
                                            ItemHandle_ReadCurrent();
                                            break;
                                        case ButType.Item_ReadVoltage_Type:
                                            ItemHandle_ReadVoltage();
                                            break;
                                        case ButType.Item_ReadMinDim_Type:
                                            ItemHandle_ReadMinDim();
                                            break;
                                        case ButType.Item_ReadDimCurve_Type:
                                            ItemHandle_ReadDimCurve();
                                            break;
                                        case ButType.Item_ReadDALIAddress_Type:
                                            ItemHandle_ReadDALIAddress();
                                            break;
                                        case ButType.Item_ReadDMXAddress_Type:
                                            ItemHandle_ReadDMXAddress();
                                            break;
                                        case ButType.Item_ReadDMXTermRes_Type:
                                            ItemHandle_ReadDMXTermRes();
                                            break;
                                        case ButType.Bu_ReadOTPData:
                                            ReadOTPDataHandle();
                                            break;
                                        case ButType.Bu_ProgOTPData:
                                            ProgOTPDataHandle();
                                            break;
                                        case ButType.Bu_ReadNTCData:
                                            ReadNTCDataHandle();
                                            break;
                                        case ButType.Bu_ProgNTCData:
                                            ProgNTCDataHandle();
                                            break;
                                        case ButType.Bu_Read_EM_Data:
                                            ReadEMDataHandle();
                                            break;
                                        case ButType.Bu_Prog_EM_Data:
                                            ProgEMDataHandle();
                                            break;
                                        case ButType.Bu_Prog_EEP_Probe:
                                            Prog_EEP_ProbeHandle();
                                            break;
                                        case ButType.Bu_ReadUVprar:
                                            ReadEEPROM_UVPARA();
                                            break;
                                        case ButType.Bu_ProgUVprar:
                                            UVparaWriteHandle();
                                            break;
                                        case ButType.Item_ReadDimToOff:
                                            ItemHandle_ReadDimToOff();
                                            break;
                                        case ButType.Item_ReadMaxPower:
                                            ItemHandle_ReadMaxPower();
                                            break;
                                        case ButType.Item_ReadAUXVoltage:
                                            ItemHandle_ReadAUXVoltage();
                                            break;
                                    }
                                }
                                else
                                {
                                    errorflag = 1;
                                }
                                // A full frame is used up whether or not its CRC matched, so the
                                // next tick starts looking for a fresh 0x7e.
                                revptr = 0;
                            }
                            else
                            {
                                // No full frame yet. Up to five waiting ticks are tolerated before
                                // the wait counts as a failure; count is not reset in this branch,
                                // so it stays at 5 until something else clears it.
                                if (count < 5) count++;
                                else errorflag = 1;
                            }

                            if (errorflag == 1)
                            {
                                // Any failure sends the exchange back to mode 0. ErrorCount keeps
                                // rising across failures, and the per-operation error handler is
                                // called only once it has already reached 5000. Example: starting
                                // from 0, failures 1 to 5000 only increment it, and the 5001st
                                // failure runs the handler and resets both counters.
                                mode = 0;
                                if (ErrorCount < 5000) ErrorCount++;
                                else
                                {
                                    ErrorCount = 0;
                                    count = 0;
                                    // Operations without a case here get no error callback. The
                                    // counters and cmdtotal are still reset for them.
                                    switch (buttype)
                                    {
                                        case ButType.Bu_ProgramCurrent_type:
                                            ProgramCurrentError();
                                            break;
                                        case ButType.Bu_AutoCurrent_type:
                                            AutoCurrentError();
                                            break;
                                        case ButType.Bu_ProgramVoltage_type:
                                            ProgramVoltageError();
                                            break;
                                        case ButType.Bu_AutoVoltage_type:
                                            AutoVoltageError();
                                            break;
                                        case ButType.Bu_ProgCurveData_type:
                                            ReadAllParamsError();
                                            break;
                                        case ButType.Bu_ProgFullParameters:
                                            ReadAllParamsError();
                                            break;
                                        case ButType.Bu_ProgSNID_type:
                                            ReadAllParamsError();
                                            break;
                                        case ButType.Bu_ProgCurrentDefaultZero:
                                            ReadAllParamsError();
                                            break;
                                        case ButType.Bu_ReadDUTTypeName:
                                            ReadAllParamsError();
                                            break;
                                        case ButType.Bu_ReadSNID_type:
                                            ReadAllParamsError();
                                            break;
                                        case ButType.Bu_ReadFullMenuHeader:
                                            ReadAllParamsError();
                                            break;
                                        case ButType.Bu_ReadCurrent_type:
                                            ReadVIError();
                                            break;
                                        case ButType.Bu_ReadVoltage_type:
                                            ReadVIError();
                                            break;
                                        case ButType.Bu_no_type: break;
                                        case ButType.Bu_ReadOnly_Ad_type: break;
                                        case ButType.Bu_ReadTempRunTime_type: break;
                                    }
                                    // Setting cmdtotal to 0 leaves no commands pending in the list
                                    // once the error handler has run.
                                    cmdtotal = 0;
                                    errorflag = 0;
                                }
                            }
                        }
                        else if (mode == 3)
                        {
                            // Presence probe. On the first tick of a round an 8-byte frame is
                            // written: 0x7e, then 0x03, then four zero bytes, then the CRC of
                            // those six bytes, low byte first, the same order the reply check
                            // expects.
                            if (count == 0)
                            {
                                if (serialPort1.IsOpen)
                                {
                                    send[0] = 0x7e;
                                    send[1] = 0x03;
                                    send[2] = 0x00;
                                    send[3] = 0x00;
                                    send[4] = 0x00;
                                    send[5] = 0x00;
                                    crc16 = GetCrc16(send, 6);
                                    // The byte casts keep the low 8 bits. Example: crc16 0xABCD is
                                    // sent as 0xCD followed by 0xAB.
                                    send[6] = (byte)(crc16);
                                    send[7] = (byte)(crc16 >> 8);
                                    serialPort1.Write(send, 0, 8);
                                }
                                count++;
                            }
                            // In this mode any 16 collected bytes count as an answer. No CRC is
                            // checked, and success resets the error and tick counters.
                            if (revptr >= 16)
                            {
                                connect = 1;
                                revptr = 0;
                                ErrorCount = 0;
                                count = 0;
                            }
                            else
                            {
                                // Timing of one round: the send tick leaves count at 2, the next
                                // tick raises it to 3, and the third tick counts a miss and resets
                                // count to 0 so the following tick sends again. Starting from
                                // ErrorCount 0, connect drops to 0 only on the sixth miss in a
                                // row, about eighteen ticks without an answer.
                                if (count < 3) count++;
                                else
                                {
                                    if (ErrorCount < 5) ErrorCount++;
                                    else
                                    {
                                        ErrorCount = 0;
                                        connect = 0;
                                    }
                                    count = 0;
                                    revptr = 0;
                                }
                            }

                            // Acts only when connect changes, so each arrival or loss of a device
                            // triggers its action once. lastconnect holds the previous value from
                            // tick to tick.
                            if (connect != lastconnect)
                            {
                                lastconnect = connect;
                                if (connect == 1)
                                {
                                    // With Auto_Full_Prog_Flag set, a newly found device is
                                    // programmed in full. The custom-curve path is taken only when
                                    // curve index 2 is selected and pictureBoxCurve is visible,
                                    // which Dimming_Curve_Ad_SelectedIndexChanged allows only
                                    // after f4's dialog returns OK.
                                    if (Auto_Full_Prog_Flag == true)
                                    {
                                        if(Dimming_Curve_Ad.SelectedIndex == 2 && pictureBoxCurve.Visible == true)
                                        {
                                            Full_Program_Flag = true;
                                            ProgramCustomCurve32Bytes();
                                        }
                                        else
                                        {
                                            ProgramFullParamters();
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the command list that an auto button set up
                                        // runs again. cmdtotal is restored from lastcmdtotal (2
                                        // for both auto buttons), cmdptr is rewound to the first
                                        // entry, and the status line shows the current AutoCount.
                                        mode = 0;
                                        cmdtotal = lastcmdtotal;
                                        cmdptr = 0;
                                        Program1_Status.Text = "Connect! OK(" + AutoCount.ToString() + ")";
                                    }
                                }
                                else
                                {
                                    // When the device is lost, only these three operations report
                                    // it, and f2 is hidden for two of them.
                                    switch(buttype)
                                    {
                                        case ButType.Bu_AutoCurrent_type:
                                            f2.Hide();
                                            Program1_Status.Text = "No DUT connected! ";
                                            break;
                                        case ButType.Bu_ReadTempRunTime_type:
                                            Program1_Status.Text = "No DUT connected!";
                                            break;
                                        case ButType.Bu_ProgFullParameters:
                                            f2.Hide();
                                            Program1_Status.Text = "No DUT connected! ";
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other mode value is forced back to 0.
                            mode = 0;
                        }
                    }
                    catch
                    {
                        // An exception in the exchange leaves the port as it is but sets comok to
                        // 0, so the next tick takes the connect path again.
                        Com1_Status.Text = "Disconnected.";
                        Com1_Status.Image = Properties.Resources.connect_lightning16_disconnect;
                        comok = 0;
                    }
                }
                else
                {
                    comok = 0;
                    Com1_Status.Text = "Disconnected.";
                    Com1_Status.Image = Properties.Resources.connect_lightning16_disconnect;
                }
            }

        }

        /// <summary>
        /// Starts an eight-command read. Each cmd entry pairs with the addr entry at the same
        /// index, covering addresses 0x09 to 0x0F and then 0x11; 0x10 is not requested. All eight
        /// use code 0x03, and valid replies reach ReadTimeCtrl through the Bu_ReadTempRunTime_type
        /// case of the tick.
        /// </summary>
        private void Bu_ReadTime_Rt_Click(object sender, EventArgs e)
        {
            // TempDataOk and the display fields are cleared before the request, so values from an
            // earlier read are not left beside the new one. Invalidate makes Runtime_Total
            // repaint.
            TempDataOk = 0;
            Runtime_Rt.Text = "";
            Runtime_Ot.Text = "";
            Time_Unit.Text = "";
            Time_Unit2.Text = "";
            Runtime_Total.Invalidate();

            // comok above 99 means a link exists. Setting it to 101 moves the tick from idle port
            // checking into the exchange branch.
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                buttype = ButType.Bu_ReadTempRunTime_type;
                cmd[0] = 0x03; cmd[1] = 0x03; cmd[2] = 0x03; cmd[3] = 0x03; cmd[4] = 0x03; cmd[5] = 0x03; cmd[6] = 0x03; cmd[7] = 0x03;
                addr[0] = 0x0009; addr[1] = 0x000a; addr[2] = 0x000b; addr[3] = 0x000c; addr[4] = 0x000d; addr[5] = 0x000e; addr[6] = 0x000f; addr[7] = 0x0011;
                // cmdtotal must equal the number of filled cmd/addr slots, because entries from
                // earlier operations may remain in the arrays past that count.
                cmdtotal = 8;
                cmdptr = 0;
                step = 0;
                mode = 0;
                lastmode = 0;
                Program1_Status.Text = "Reading...";

                start_busy_status();
                f2.settext("Reading Temp. Runtime data ......");
                f2.OkErr("");
                f2.BackColor = Color.Yellow;
                form2show();
            }
            else
            {
                MessageBox.Show("Please connect the TPSB-100 setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the auto current loop. The button caption doubles as its on/off state, so the
        /// text comparison decides whether this press starts or stops it.
        /// </summary>
        private void Bu_Auto_Cu_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                if (Bu_Auto_Cu.Text == "Auto Program")
                {
                    int value;
                    // A non-integer entry shows an input error and the loop does not start.
                    if (int.TryParse(Input_Current_Cu.Text, out value))
                    {
                        // The value goes into write[0] for the first command and is copied into
                        // read[1], the slot of the second command. Both commands target address 7,
                        // the first with code 0x06 and the second with 0x03.
                        write[0] = value;
                        read[1] = write[0];
                        cmd[0] = 0x06; cmd[1] = 0x03;
                        addr[0] = 7; addr[1] = 7;
                        cmdtotal = 2;
                        cmdptr = 0;
                        count = 0;
                        ErrorCount = 0;
                        mode = 0;
                        buttype = ButType.Bu_AutoCurrent_type;
                        mode = 0;
                        // lastcmdtotal and lastmode record this two-command setup. The mode-3
                        // branch of the tick restores cmdtotal from lastcmdtotal each time a
                        // device appears.
                        lastcmdtotal = 2;
                        lastmode = 3;
                        function = 0;
                        if (Program1_Status.Text != "") Program1_Status.Text = "";
                        Bu_Auto_Cu.Text = "Stop Auto";
                        AutoCount = 0;
                        FailCount = 0;
                        Print_Button_Flag = true;
                    }
                    else
                    {
                        MessageBox.Show("Input data error, please input correct current!", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Stopping returns comok to 100, so the tick only checks the port, and clears
                    // buttype so no per-operation handler stays selected.
                    Bu_Auto_Cu.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                }

            }
            else
            {
                // Without a usable link a running loop is still stopped, with no message; only an
                // attempt to start shows the connection error.
                if (Bu_Auto_Cu.Text == "Stop Auto")
                {
                    Bu_Auto_Cu.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                    Print_Button_Flag = false;
                }
                else
                {
                    MessageBox.Show("Please check the TPSB-100 setting controller connection!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// The Save menu item is enabled only on tab index 2. Changing tabs stops either auto loop
        /// exactly as its own stop press would, so an auto cycle does not continue after the tab
        /// changes.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 4 puts the cursor in textBoxSNwrt so typing can start at once.
            if (tabControlMain.SelectedIndex == 4) textBoxSNwrt.Focus();

            if (tabControlMain.SelectedIndex == 2)
            {
                saveToolStripMenuItem.Enabled = true;
            }
            else
            {
                saveToolStripMenuItem.Enabled = false;
            }

            if (Bu_Auto_Cu.Text == "Stop Auto")
            {
                Bu_Auto_Cu.Text = "Auto Program";
                mode = 0;
                lastmode = 0;
                comok = 100;
                buttype = ButType.Bu_no_type;
            }
            if (Bu_Auto_Vo.Text == "Stop Auto")
            {
                Bu_Auto_Vo.Text = "Auto Program";
                mode = 0;
                lastmode = 0;
                comok = 100;
                buttype = ButType.Bu_no_type;
            }
            
        }

        /// <summary>
        /// Voltage counterpart of the auto current toggle. It uses the value in Input_Voltage_Vo
        /// and address 16 for both commands, and routes replies through the Bu_AutoVoltage_type
        /// case.
        /// </summary>
        private void Bu_Auto_Vo_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                if (Bu_Auto_Vo.Text == "Auto Program")
                {
                    int value;
                    if (int.TryParse(Input_Voltage_Vo.Text, out value))
                    {
                        // As in the current loop, the entered value is both the write for command
                        // 0 and the value placed in read[1] for command 1.
                        write[0] = value;
                        read[1] = write[0];
                        cmd[0] = 0x06; cmd[1] = 0x03;
                        addr[0] = 16; addr[1] = 16;
                        cmdtotal = 2;
                        cmdptr = 0;
                        count = 0;
                        ErrorCount = 0;
                        mode = 0;
                        buttype = ButType.Bu_AutoVoltage_type;
                        mode = 0;
                        lastcmdtotal = 2;
                        lastmode = 3;
                        function = 0;
                        if (Program1_Status.Text != "") Program1_Status.Text = "";
                        Bu_Auto_Vo.Text = "Stop Auto";
                        AutoCount = 0;
                        FailCount = 0;
                    }
                    else
                    {
                        MessageBox.Show("Input data error, please input correct voltage!", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    Bu_Auto_Vo.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                }
            }
            else
            {
                if (Bu_Auto_Vo.Text == "Stop Auto")
                {
                    Bu_Auto_Vo.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                }
                else
                {
                    MessageBox.Show("Please connect the TPSB-100 setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Single read of address 7 with code 0x03, routed to ReadCurrentHandle. The input box is
        /// emptied first, so it holds no earlier value while the read is pending.
        /// </summary>
        private void Bu_Read_Cu_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                if (Input_Current_Cu.Text != "") Input_Current_Cu.Text = "";
                cmd[0] = 0x03;
                addr[0] = 7;
                cmdtotal = 1;
                cmdptr = 0;
                buttype = ButType.Bu_ReadCurrent_type;
                count = 0;
                ErrorCount = 0;
                mode = 0;
            }
            else
            {
                MessageBox.Show("Please connect the TPSB-100 setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the port on exit and zeroes comok and comptr, which returns the tick to its
        /// connect state if it fires again before the form is gone.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            comok = 0;
            comptr = 0;
        }

        private void Curve_Browser_Click(object sender, EventArgs e)
        {
            f4.Show();
        }

        private void Channel_Browser_Click(object sender, EventArgs e)
        {
            f5.Show();
        }

        /// <summary>
        /// Issues the same eight reads as Bu_ReadTime_Rt_Click but reports into FORM_RTINFO. Its
        /// chart series is cleared and the window shown before any reply arrives, so the chart
        /// starts empty for the new read.
        /// </summary>
        private void readRuntimeInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {

            TempDataOk = 0;
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                buttype = ButType.Bu_ReadTempRunTime_type;
                cmd[0] = 0x03; cmd[1] = 0x03; cmd[2] = 0x03; cmd[3] = 0x03; cmd[4] = 0x03; cmd[5] = 0x03; cmd[6] = 0x03; cmd[7] = 0x03;
                addr[0] = 0x0009; addr[1] = 0x000a; addr[2] = 0x000b; addr[3] = 0x000c; addr[4] = 0x000d; addr[5] = 0x000e; addr[6] = 0x000f; addr[7] = 0x0011;
                cmdtotal = 8;
                cmdptr = 0;
                step = 0;
                mode = 0;
                lastmode = 0;
                Program1_Status.Text = "Reading...";
                FORM_RTINFO.chartRT.Series["Series1"].Points.Clear();
                FORM_RTINFO.labelRT.Text = "Fetching data from DUT......";
                FORM_RTINFO.Show();

                start_busy_status();
            }
            else
            {
                MessageBox.Show("Please connect the TPSB-100 setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// TopMost is set after Show so fabout stays above the main form.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            fabout.Show();
            fabout.TopMost = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Bu_Read_Vo_Click_1(object sender, EventArgs e)
        {

        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Read DUT current voltage VDC configuration mininum output percentage
            
            Flag_FullMenu_Read_CustomCurve = true;

            // Flag_FullMenu_Read_CustomCurve stays true while the recalled values are applied.
            // Setting Dimming_Curve_Ad.SelectedIndex to 2 below then hides pictureBoxCurve instead
            // of opening f4's dialog from inside the selection-changed handler.
            Form3 f = new Form3();
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The GlobalVar.RD_ fields are read only after the dialog returns OK; a cancelled
                // dialog changes no field.
                Current_Ad.Text = GlobalVar.RD_Current;
                Voltage_Ad.Text = GlobalVar.RD_Voltage;
                Percent_Ad.Text = GlobalVar.RD_MinDim;

                // The stored CustomCurve text is the SelectedIndex that SaveSettingData wrote. "0"
                // to "5" restore that index, and anything else clears the selection. Example: a
                // profile saved with no curve chosen stores "-1", which falls through to the final
                // branch and sets -1.
                if (GlobalVar.RD_CustomCurve == "5")
                {
                    Dimming_Curve_Ad.SelectedIndex = 5;
                }
                else if (GlobalVar.RD_CustomCurve == "4")
                {
                    Dimming_Curve_Ad.SelectedIndex = 4;
                }
               
                else if (GlobalVar.RD_CustomCurve == "3")
                {
                    Dimming_Curve_Ad.SelectedIndex = 3;
                }
                else if (GlobalVar.RD_CustomCurve == "2")
                {
                    Dimming_Curve_Ad.SelectedIndex = 2;
                }
                else if (GlobalVar.RD_CustomCurve == "0")
                {
                    Dimming_Curve_Ad.SelectedIndex = 0;
                }
                else if (GlobalVar.RD_CustomCurve == "1")
                {
                    Dimming_Curve_Ad.SelectedIndex = 1;
                }
                else
                {
                    Dimming_Curve_Ad.SelectedIndex = -1;
                   
                }

                DmxAddress_Ad.Text = GlobalVar.RD_DMXAddress;
                // DMXTerminal has three states: "1" checks Yes, "0" checks No, and the empty
                // string written when neither was checked clears both.
                if (GlobalVar.RD_DMXTerminal == "0")
                {
                    Terminal_Yes.Checked = false;
                    Terminal_No.Checked = true;
                }
                else if (GlobalVar.RD_DMXTerminal == "1")
                {
                    Terminal_Yes.Checked = true;
                    Terminal_No.Checked = false;
                }
                else
                {
                    Terminal_Yes.Checked = false;
                    Terminal_No.Checked = false;
                }

                tabControlMain.SelectTab("Advanced_Setting");
                MessageBox.Show("Recall data set profile loading success!", "Profile loading", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            
            // Cleared whether or not the dialog returned OK, so later curve changes made by the
            // user open the dialog again.
            Flag_FullMenu_Read_CustomCurve = false;
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveSettingData();
        }

        /// <summary>
        /// Validates the current field, asks for a profile name, then writes the advanced-tab
        /// values as one INI section named after it. The file is SettingData.ini inside
        /// GlobalVar.AppLocalPath, and each profile is a section holding the same fixed set of
        /// keys.
        /// </summary>
        private void SaveSettingData()
        {
            bool saveProfile;
            int chk;
            saveProfile = true;
            chk = 0;
            // A profile is refused unless Current_Ad is non-empty, enabled and parses as an Int32.
            // The parsed number in chk is not used afterwards, and the other fields are saved as
            // typed, without checks.
            if (Current_Ad.Text == "" || !Current_Ad.Enabled || Int32.TryParse(Current_Ad.Text, out chk) == false)
            {
                MessageBox.Show("[Warning]: Current value empty or out of range, please correct the input data!", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormSaveName saveName = new FormSaveName();
            // GlobalVar.SettingDataName is read only after the name dialog returns OK, and it
            // becomes the section name.
            if (saveName.ShowDialog() == DialogResult.OK)
            {
                string ini_path = GlobalVar.AppLocalPath;
                IniFile settingFile = new IniFile(ini_path + @"\SettingData.ini");
                String[] sections = settingFile.GetSectionNames();

                // saveProfile starts true, so a name not found among the existing sections is
                // written straight away. The first matching section stops the loop, and the Yes/No
                // answer alone decides whether it is overwritten.
                for (int i = 0; i < sections.Length; i++)
                {
                    if (GlobalVar.SettingDataName == sections[i])
                    {
                        if (MessageBox.Show("This data set name [" + GlobalVar.SettingDataName + "] already exists. Are you sure to overwrite?", "Overwrite Confirm", MessageBoxButtons.YesNo , MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            saveProfile = true;
                            break;
                        }
                        else
                        {
                            saveProfile = false;
                            break;
                        }
                    }
                }

                if (saveProfile == true)
                {
                    settingFile.IniWriteValue(GlobalVar.SettingDataName, "Current", Current_Ad.Text);
                    settingFile.IniWriteValue(GlobalVar.SettingDataName, "Voltage", Voltage_Ad.Text);
                    settingFile.IniWriteValue(GlobalVar.SettingDataName, "MinDim", Percent_Ad.Text);
                    // The curve is stored as its index number rather than its text, which is the
                    // form openToolStripMenuItem_Click maps back. With no selection this writes
                    // "-1".
                    settingFile.IniWriteValue(GlobalVar.SettingDataName, "CustomCurve", Convert.ToString(Dimming_Curve_Ad.SelectedIndex));
                    settingFile.IniWriteValue(GlobalVar.SettingDataName, "DMXAddress", DmxAddress_Ad.Text);
                    // Encodes the radio pair as "" (neither checked), "1" (Yes) or "0". Yes is
                    // tested first, so the final branch is reached only when No alone is checked.
                    if (Terminal_Yes.Checked == false && Terminal_No.Checked == false)
                    {
                        settingFile.IniWriteValue(GlobalVar.SettingDataName, "DMXTerminal", "");
                    }
                    else if (Terminal_Yes.Checked == true)
                    {
                        settingFile.IniWriteValue(GlobalVar.SettingDataName, "DMXTerminal", "1");
                    }
                    else
                    {
                        settingFile.IniWriteValue(GlobalVar.SettingDataName, "DMXTerminal", "0");
                    }
                    // MultiChannel is always written as an empty value by this method.
                    settingFile.IniWriteValue(GlobalVar.SettingDataName, "MultiChannel", "");

                    MessageBox.Show("Save data set profile success!", "Save Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
           
        }

        /// <summary>
        /// Voltage counterpart of Bu_Read_Cu_Click: it reads address 16 instead of 7, clears
        /// Input_Voltage_Vo, and routes the reply to ReadVoltageHandle.
        /// </summary>
        private void Bu_Read_Vo_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                if (Input_Voltage_Vo.Text != "") Input_Voltage_Vo.Text = "";
                cmd[0] = 0x03;
                addr[0] = 16;
                cmdtotal = 1;
                cmdptr = 0;
                buttype = ButType.Bu_ReadVoltage_type;
                count = 0;
                ErrorCount = 0;
                mode = 0;
            }
            else
            {
                MessageBox.Show("Please check the TPSB-100 setting controller connection!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void webToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts explorer.exe with the address as its only argument. Process.Start returns
            // once the process is launched, and nothing waits on it.
            System.Diagnostics.Process.Start("explorer.exe", @"http://www.vendor.example/");//open explorer
        }

        private void updateFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog is skipped when f4 is already visible, because showing a visible form
            // modally throws InvalidOperationException.
            if (f4.Visible == false) f4.ShowDialog();
        }

        /// <summary>
        /// Selecting index 2 opens f4 modally, and pictureBoxCurve appears only on OK; any other
        /// index hides it. While a profile is being recalled the flag skips the dialog and keeps
        /// the picture hidden, which keeps the tick's connect branch on ProgramFullParamters rather
        /// than the custom-curve path.
        /// </summary>
        private void Dimming_Curve_Ad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Dimming_Curve_Ad.SelectedIndex == 2)
            {
                if (Flag_FullMenu_Read_CustomCurve == true) pictureBoxCurve.Visible = false;
                else if(f4.Visible == false)
                {
                    if (f4.ShowDialog() == DialogResult.OK)
                    {
                        pictureBoxCurve.Visible = true;
                    }
                    else
                    {
                        pictureBoxCurve.Visible = false;
                    }
                }
            }
            else
            {
                pictureBoxCurve.Visible = false;
            }
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            fabout.Show();
            fabout.TopMost = true;
        }

        /// <summary>
        /// Reads addresses 0x12 to 0x14 as three commands with code 0x03, routed to
        /// ReadOTPDataHandle. The button is disabled first so it cannot be pressed again while the
        /// read is pending, and nothing in this method enables it again.
        /// </summary>
        private void buttonOTPRead_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                buttype = ButType.Bu_ReadOTPData;
                buttonOTPRead.Enabled = false;
                cmd[0] = 0x03; cmd[1] = 0x03; cmd[2] = 0x03;
                addr[0] = 0x0012; addr[1] = 0x0013; addr[2] = 0x0014;
                cmdtotal = 3;
                cmdptr = 0;
                mode = 0;
                lastmode = 0;
                count = 0;
                ErrorCount = 0;
            }
            else
            {
                MessageBox.Show("COM port communication failed!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
