/*
 * Drives a serial link to a setting controller that reads and programs registers of a connected
 * DUT, one 8-byte CRC-framed command at a time. ConnectHandle scans the serial ports until one
 * echoes the link check, then sets comok to 100. Each button handler loads a sequence into the
 * cmd, addr, write and read arrays, resets cmdptr, count, ErrorCount and mode, and sets comok to
 * 101 with a buttype naming the job. The matching Handle method checks the reply in rev, takes its
 * 16-bit value, and either advances cmdptr or ends the sequence. The Error methods choose a status
 * message by how far cmdptr got.
 */
#define DEBUG
using System;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SydaLia
{
	public partial class Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Names the job the running command sequence belongs to; handlers test buttype to branch
		/// and set it back to Bu_no_type when a job ends, while full-menu item readers set it to
		/// Bu_ReadFullMenuHeader after each item.
		/// </summary>
		enum ButType
		{
			Bu_no_type,
			Bu_ProgTotal_type,
			Bu_ReadFullMenuHeader,
			Bu_ProgSNID_type,
			Bu_ProgCurrentDefaultZero,
			Bu_VaildSdk_type,
			Bu_ProgramCurrent_type,
			Bu_AutoCurrent_type,
			Bu_ProgramVoltage_type,
			Bu_AutoVoltage_type,
			Bu_AutoFull_type,
			Bu_ReadOnly_Ad_type,
			Bu_ReadTempRunTime_type,
			Bu_ReadCurrent_type,
			Bu_ReadVoltage_type,
			Bu_ProgCurveData_type,
			Bu_ReadEEPROM64B_type,
			Bu_ReadWatchReg_type,
			Bu_ReadEEPROM_EM4B_type,
			Bu_ReadSNID_type,
			Bu_ReadCustomCurve_type,
			Bu_ReadDUTTypeName,
			Bu_ProgFullParameters,
			Item_ReadCurrent_Type,
			Item_ReadVoltage_Type,
			Item_ReadMinDim_Type,
			Item_ReadDimCurve_Type,
			Item_ReadDALIAddress_Type,
			Item_ReadDMXAddress_Type,
			Item_ReadDMXTermRes_Type,
			Item_ReadDimToOff,
			Item_ReadMaxPower,
			Item_ReadAUXVoltage,
			Bu_ReadOTPData,
			Bu_ProgOTPData,
			Bu_ReadNTCData,
			Bu_ProgNTCData,
			Bu_Read_EM_Data,
			Bu_Prog_EM_Data,
			Bu_Prog_EEP_Probe,
			Bu_ReadUVprar,
			Bu_ProgUVprar
		};
		/// <summary>
		/// Codes carried in bytes 10-11 of a 0x8f error reply; the handlers below give their own
		/// messages only for 21 (address mismatch) and 22 (value out of range), and any other code
		/// falls to "Unknown error".
		/// </summary>
		enum error
		{
			E_ComMaxErrExceed=1,
			E_ComChkSumErr=2,
			E_ComRevTmoutErr=3,
			E_ComAddErr=21,
			E_ComDataErr=22
		};

		// serial link state: comok < 100 connecting, 100 idle, > 100 a command sequence is running
		private int comok = 0;
		/// <summary>
		/// Index into comname of the port to try next; ConnectHandle moves it on after a failed
		/// open or a silent port and wraps it to 0 once it passes the end of the list.
		/// </summary>
		private int comptr = 0;
		private int comtotal = 0;
		/// <summary>
		/// Refreshed from the system on every scan step, so ports plugged in while scanning are
		/// picked up; comtotal is kept equal to its length.
		/// </summary>
		private string[] comname = new string[0];
		private string myport = "";
		/// <summary>
		/// In the reply handlers, 1 is treated as a read reply and 2 as a write reply; 0 is set
		/// after each handled reply and 4 when a sequence ends.
		/// </summary>
		private int mode = 0;
		private int lastmode = 0;
		/// <summary>
		/// Polls without an answer while connecting, and is zeroed after each good reply in the
		/// handlers.
		/// </summary>
		private int count = 0;
		private int ErrorCount = 0;
		private int step = 0;
		private int function = 0;
		private int connect = 0;
		private int lastconnect = 0;
		/// <summary>
		/// Starts with no job; set by each button handler and cleared when its sequence finishes or
		/// aborts.
		/// </summary>
		private ButType buttype = ButType.Bu_no_type;
		private error errmassage;

		// command sequence: entry n sends cmd[n] to addr[n] (with write[n]); read[n] is what the reply must hold
		private byte[] cmd = new byte[128];
		private int[] addr = new int[128];
		private int[] write = new int[128];
		private int[] read = new int[128];
		private int cmdptr = 0;
		private int cmdtotal = 0;
		private int lastcmdtotal = 0;

		// frames: send 8 bytes, receive 16 (controller echo + DUT reply)
		private byte[] send = new byte[8];
		/// <summary>
		/// Bytes 9-13 hold the device reply checked by the handlers: 9 is the command with bit 7
		/// set (0x8f for an error), 10-11 the register address big-endian, 12-13 the value
		/// big-endian.
		/// </summary>
		private byte[] rev = new byte[16];
		private byte[] trev = new byte[6];
		/// <summary>
		/// Scratch space for raw serial reads; each Read is capped at its 4096-byte length so a
		/// large backlog cannot run past it.
		/// </summary>
		private byte[] dbs = new byte[4096];
		/// <summary>
		/// Count of bytes stored in rev for the frame being collected; it stays 0 until a 0x7e
		/// start byte arrives.
		/// </summary>
		private int revptr = 0;

		// auto programming and printing
		private int AutoCount = 0;
		private int FailCount = 0;
		private bool Auto_Full_Prog_Flag = false;
		/// <summary>
		/// When set, finishing a curve-data sequence chains into ProgramFullParamters instead of
		/// showing the done message.
		/// </summary>
		private bool Full_Program_Flag = false;
		/// <summary>
		/// Set by the program-current button and cleared after a verified read;
		/// Label_CurrentSet_Print needs it, Print_Enable and Print_Test_Flag all true before it
		/// prints.
		/// </summary>
		private bool Print_Button_Flag = false;
		private bool Print_Enable = false;
		private bool Print_Test_Flag = false;
		/// <summary>
		/// Holds the text of the label being printed, built fresh by Label_CurrentSet_Print before
		/// each print job.
		/// </summary>
		private StringReader lineReader;
		private bool Super_User = false;

		// full menu read: parameter table and the limits it gives
		private int MenuDataTotal = 0;
		private int ModelParaCount = 0;
		private int CurrentParaIndex = 0;
		private int TMLength = 0;
		private int DeltaLength = 0;
		private int ExtraCmd = 0;
		private bool ParaCreated_Flag = false;
		private bool Flag_FullMenu_Read_CustomCurve = false;
		private byte[] ParaRelativeAddr;
		private byte[] ParaSectionLength;
		private int[] ParaMinValue;
		private int[] ParaMaxValue;
		private int R_Iset_Min, R_Iset_Max;
		private int R_Vset_Min, R_Vset_Max;
		private int R_MinDim_Min, R_MinDim_Max;
		private int R_DMXaddress_Min, R_DMXaddress_Max;

		// runtime and temperature record
		private int WorkTime, OutputTime, CurrentTemp;
		private int TempZoneTotal = 0;
		private ushort TempDataReg, TempDataUnit, TempDataPtr, TempDataTotal;
		private ushort[] TempData = new ushort[256];
		private int[] TempZone = new int[64];
		private int TempDataOk = 0;
		private int yunit = 1;
		private int ydiv = 60;
		private string u = "minutes";
		private System.Drawing.Rectangle cR;

		private string DUTName = "";
		private string EEPROM_Probe_Str = ":";
		private int EM_Time = 0;
		private int EM_Cycle = 0;

		private Form2 f2 = new Form2();
		private Form4 f4 = new Form4();
		private Form5 f5 = new Form5();
		private fabout fabout = new fabout();
		private FORM_RTINFO FORM_RTINFO = new FORM_RTINFO();
		private FORM_SUPERUPASS FORM_SUPERUPASS = new FORM_SUPERUPASS();
		private FORM_UPDATE FORM_UPDATE = new FORM_UPDATE();

		public Main()
		{
			InitializeComponent();
			// These five windows are shown with Show() and kept alive, so closing one must hide it
			// instead of disposing it; FORM_SUPERUPASS and FORM_UPDATE are not hooked here.
			foreach (Form f in new Form[] { f2, f4, f5, fabout, FORM_RTINFO })
				f.FormClosing += HideOnClose;
		}

		// The windows shown with Show() are kept: closing one only hides it, so the next Show() works.
		private void HideOnClose(object sender, FormClosingEventArgs e)
		{
			Form f = (Form)sender;
			// Only a user closing a modeless window is cancelled; a window shown with ShowDialog,
			// or a close for any other reason such as application shutdown, goes ahead normally.
			if (!f.Modal && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				f.Hide();
			}
		}

		/// <summary>
		/// Calling Show() on a window that is already visible would only re-activate it, so the
		/// check keeps result updates from pulling Form2 forward each time.
		/// </summary>
		private void form2show()
		{
			if (!f2.Visible) f2.Show();
		}

		/// <summary>
		/// CRC-16/MODBUS: start 0xFFFF, reflected polynomial 0xA001; sent low byte first.
		/// </summary>
		private ushort GetCrc16(byte[] data, int len)
		{
			// Each byte is XORed into the low half of the register, then shifted right eight
			// times, XORing in the polynomial whenever a 1 bit falls out. With len 0 the loop body
			// never runs and 0xFFFF is returned.
			ushort crc = 0xFFFF;
			for (int i = 0; i < len; i++)
			{
				crc ^= data[i];
				for (int j = 0; j < 8; j++)
				{
					if ((crc & 1) != 0) crc = (ushort)((crc >> 1) ^ 0xA001);
					else crc = (ushort)(crc >> 1);
				}
			}
			return crc;
		}

		/// <summary>
		/// GetPortNames can return an empty array, which ConnectHandle treats as nothing to scan
		/// yet.
		/// </summary>
		private void Getcomname()
		{
			comname = System.IO.Ports.SerialPort.GetPortNames();
			comtotal = comname.Length;
		}

		/// <summary>
		/// Port scan: comok 0 opens the next port and sends the link check (35H); comok 2 waits for
		/// the setting controller's answer, and with none moves on to the next port.
		/// </summary>
		private void ConnectHandle()
		{
			// comok 0 is the start of one port attempt; a failed open leaves comok at 0, so the
			// next call tries the next port.
			if (comok == 0)
			{
				Getcomname();
				// With no ports present the call does nothing and comok stays 0, so the scan
				// simply retries on the next call.
				if (comtotal == 0) return;
				// Wraps the index back to the first port, also covering a list that shrank since
				// the last call.
				if (comptr >= comtotal) comptr = 0;
				serialPort1.PortName = comname[comptr];
				try
				{
					serialPort1.Open();
				}
				catch
				{
					// A port that cannot be opened, for example one held by another program, is
					// skipped; comok stays 0 so the next call moves on.
					comptr++;
					return;
				}
				// Link check frame: start byte 0x7e, command 0x35 and four zero bytes; only these
				// first 6 bytes go into the CRC, which fills bytes 6 and 7.
				send[0] = 0x7e; send[1] = 0x35; send[2] = 0; send[3] = 0; send[4] = 0; send[5] = 0;
				ushort crc16 = GetCrc16(send, 6);
				// The CRC goes out low byte first: a result of 0x1234 would send 0x34 in byte 6
				// and 0x12 in byte 7.
				send[6] = (byte)(crc16);
				send[7] = (byte)(crc16 >> 8);
				// Stale bytes from before the check would otherwise be taken as the start of the
				// answer.
				serialPort1.DiscardInBuffer();
				serialPort1.Write(send, 0, 8);
				revptr = 0;
				count = 0;
				// Moves to the waiting state; revptr and count were zeroed above so the answer and
				// its timeout both start fresh.
				comok = 2;
				Com1_Status.Text = "Connecting " + comname[comptr];
			}
			else if (comok == 2 && serialPort1.IsOpen)
			{
				int bytebuffer = serialPort1.BytesToRead;
				if (bytebuffer > 0)
				{
					// Reads only what is waiting, capped to the dbs size, so the call never
					// blocks.
					int bufferlength = serialPort1.Read(dbs, 0, Math.Min(bytebuffer, dbs.Length));
					for (int i = 0; i < bufferlength; i++)
					{
						// Bytes before the first 0x7e are dropped, so noise ahead of a frame
						// cannot shift the command byte out of rev[1].
						if (revptr == 0 && dbs[i] != 0x7e) continue;
						// Bytes beyond the 16 that rev holds are discarded rather than written
						// past its end.
						if (revptr < rev.Length) rev[revptr++] = dbs[i];
					}
				}
				// Only the echoed command byte is checked here, not the CRC: any frame starting
				// 0x7e 0x35 counts as the controller answering on this port.
				if (revptr >= 2 && rev[1] == 0x35)
				{
					myport = serialPort1.PortName;
					revptr = 0;
					mode = 0;
					cmdptr = 0;
					cmdtotal = 0;
					// 100 marks the link idle and ready; the button handlers accept a command only
					// when comok is above 99.
					comok = 100;
					Com1_Status.Text = "Connected: " + myport;
					Com1_Status.Image = Properties.Resources.connect_lightning16;
					buttonMRD.Enabled = true;
					Bu_Program_Ad.Enabled = true;
					buttonAutoProg.Enabled = true;
				}
				else if (count < 15) count++;
				else
				{
					// Reached on the 16th call with no answer: count climbs from 0 to 15 over the
					// first 15 calls. The port is closed, and comok back at 0 makes the next call
					// try the next port.
					serialPort1.Close();
					comptr++;
					comok = 0;
				}
			}
		}

		/// <summary>
		/// Steps through an EEPROM restore sequence. Each reply must echo the command with bit 7
		/// set and the same 16-bit address; any mismatch abandons the whole sequence with an error
		/// box, and nothing already written is rolled back.
		/// </summary>
		private void Prog_EEP_ProbeHandle()
		{
			// For command 0x06 at address 7 the reply must hold 0x86 in rev[9], then 0 and 7 in
			// rev[10] and rev[11].
			if (rev[9] == (cmd[cmdptr] | 0x80) && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				ErrorCount = 0;
				count = 0;
				cmdptr ++;

				mode = 0;
				// Once every entry has been acknowledged, the link returns to idle (comok 100),
				// the job is cleared and the success box is shown.
				if (cmdptr >= cmdtotal)
				{
					cmdptr = 0;
					mode = 0x04;
					comok = 100;
					buttype = ButType.Bu_no_type;
					Program1_Status.Text = "Inject EEPROM data success! " ;

					stop_busy_status();
					MessageBox.Show("Restore SetRegs & Clear Runtime/TempRec/EM Time successfully done!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				// A bad reply ends the job at once; cmdptr is reset so no later entry is sent.
				cmdptr = 0;
				mode = 0x04;
				comok = 100;
				buttype = ButType.Bu_no_type;
				stop_busy_status();
				MessageBox.Show("ERROR: failure occured in operation, undone!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
			}

		}
	
		/// <summary>
		/// Steps through a write sequence for SN-ID data or curve and EEPROM data, checking only
		/// the echoed command and address of each reply. At the end of an SN-ID job it can chain a
		/// single write that zeroes register 7; at the end of a data job it can continue into
		/// full-parameter programming.
		/// </summary>
		private void ProgCurveDataHandle()
		{
            string swstring = "SNID";

			// Only the echo is checked here; the written value in bytes 12-13 is not compared.
			if (rev[9] == (cmd[cmdptr] | 0x80) && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))	
			{
				ErrorCount = 0;
				count = 0;
				cmdptr ++;

				if (buttype == ButType.Bu_ProgSNID_type)
				{
					if (checkBoxCC.Checked)	swstring = "SN-ID and Default Custom Curve"; else swstring = "SN-ID";
					Program1_Status.Text = "Program remote DUT " + swstring +" buffer "+ cmdptr + " words.";
					// The SN-ID bar moves by one per acknowledged word, while the other bar below
					// moves by six.
					progressBarSNID.Value = progressBarSNID.Value + 1;
				}
				else
				{
					progressBarM.Value = progressBarM.Value + 6;
					Program1_Status.Text = "Program remote DUT EEPROM data "+ cmdptr + " words.";
				}
				mode = 0;
				if (cmdptr >= cmdtotal)
				{
					cmdptr = 0;
					mode = 0x04;
					comok = 100;

					if (buttype == ButType.Bu_ProgSNID_type)
					{
						textBoxSNwrt.Enabled = true;
						progressBarSNID.Value = 0x63;
						buttype = ButType.Bu_no_type;

						// Instead of finishing, a new one-entry sequence is loaded: command 6
						// writes 0 to register 7. comok 101 and the reset counters make it run as
						// a fresh job under Bu_ProgCurrentDefaultZero, and the busy status stays
						// on.
						if (checkBoxCS.Checked)
						{
							cmd[0] = 6;
							addr[0] = 7;
							write[0] = 0;
							cmdtotal = 1;
							comok = 101;
							buttype = ButType.Bu_ProgCurrentDefaultZero;
							
							cmdptr = 0;
							mode = 0;
							lastmode = 0;
							count = 0;
							ErrorCount = 0;
						}
						else
						{
							MessageBox.Show("Program current " + swstring +" success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							progressBarSNID.Visible = false;
							buttonWriteSNID.Enabled = true;
							textBoxSNwrt.Text = "";
							textBoxSNwrt.Focus();
							stop_busy_status();
						}
					}
					else
					{
						buttype = ButType.Bu_no_type;
						progressBarM.Visible = false;
						// cmdtotal still holds the count just written, so the done message reports
						// the number of words.
						if (Full_Program_Flag)
						{
							ProgramFullParamters();
						}
						else
						{
							MessageBox.Show("Program Custom Dimming Curve " + cmdtotal + " words(double bytes) finished!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
			else
			{
				// A bad reply returns the link to idle, re-enables the SN-ID input when that was
				// the job, and hides both progress bars whichever job was running.
				cmdptr = 0;
				mode = 0x04;
				comok = 100;
				if (buttype == ButType.Bu_ProgSNID_type) // 编程SN-ID时
				{
					textBoxSNwrt.Enabled = true;
					buttonWriteSNID.Enabled = true;
					stop_busy_status();
				}
				else // 执行所有参数的编程时
				{
					if (Full_Program_Flag) stop_busy_status();
				}
				progressBarSNID.Visible = false;
				progressBarM.Visible = false;
				buttype = ButType.Bu_no_type;
				MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		///  Prints the programmed current on a label
		/// </summary>
		/// <param name="k"></param>
        private void Label_CurrentSet_Print(int k)
        {
            // Prints only for a button-started program run (Print_Button_Flag) with printing
            // switched on and tested; automatic runs reach here without Print_Button_Flag being
            // set.
            if (Print_Button_Flag && Print_Enable && Print_Test_Flag)
            {
                // The label text is the value followed by the unit, so 350 gives "350mA".
                lineReader = new StringReader(k.ToString() + "mA");

                try
                {
                    printDocument.Print();
                }
                catch (System.Exception e)
                {
                    MessageBox.Show(e.Message, "Printing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After a failed Print the controller is told the job ended, so a later print
                    // starts clean.
                    printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
                }
            }
        }

		/// <summary>
		/// Writes the typed current to register 7 (0x06), then reads it back (0x03) to verify it.
		/// </summary>
		private void Bu_Program_Cu_Click(object sender, EventArgs e)
		{
			int value;
			// comok above 99 means the link check has succeeded; before that, or with the port
			// closed, only the error box is shown.
			if (serialPort1.IsOpen && comok > 99)
			{
				if (int.TryParse(Input_Current_Cu.Text, out value))
				{
					comok = 101;
					write[0] = value;
					// Entry 0 writes the value to register 7 and entry 1 reads it back; read[1]
					// holds the value that read must return for ProgramCurrentHandle to report
					// success.
					read[1] = write[0];
					cmd[0] = 0x06; cmd[1] = 0x03;
					addr[0] = 7; addr[1] = 7;
					cmdtotal = 2;
					cmdptr = 0;
					count = 0;
					ErrorCount = 0;
					mode = 0;
					buttype = ButType.Bu_ProgramCurrent_type;
					// Any integer is accepted here; a value the DUT rejects comes back as error 22
					// and is reported by ProgramCurrentHandle.
					Print_Button_Flag = true;
				}
				else
				{
					MessageBox.Show("Input data error, please input correct current!", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Please connect the setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes the typed voltage to register 16 (0x06), then reads it back (0x03) to verify it.
		/// </summary>
		private void Bu_Program_Vo_Click(object sender, EventArgs e)
		{
			int value;
			if (serialPort1.IsOpen && comok > 99)
			{
				if (int.TryParse(Input_Voltage_Vo.Text, out value))
				{
					comok = 101;
					write[0] = value;
					// Same two-step write-then-verify as the current button, using register 16 and
					// ProgramVoltageHandle's checks.
					read[1] = write[0];
					cmd[0] = 0x06; cmd[1] = 0x03;
					addr[0] = 16; addr[1] = 16;
					cmdtotal = 2;
					cmdptr = 0;
					count = 0;
					ErrorCount = 0;
					mode = 0;
					buttype = ButType.Bu_ProgramVoltage_type;
				}
				else
				{
					MessageBox.Show("Input data error, please input correct voltage!", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Please connect the setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A single read of register 7 into Current_Ad.
		/// </summary>
		private void Bu_Read_Ad_Click(object sender, EventArgs e)
		{
			if (serialPort1.IsOpen && comok > 99)
			{
				comok = 101;
				// Clearing the box first means a failed read leaves it empty rather than showing
				// an older value.
				if (Current_Ad.Text != "") Current_Ad.Text = "";
				cmd[0] = 0x03;
				addr[0] = 7;
				cmdtotal = 1;
				cmdptr = 0;
				buttype = ButType.Bu_ReadOnly_Ad_type;
				count = 0;
				ErrorCount = 0;
				mode = 0;
			}
			else
			{
				MessageBox.Show("Please connect the setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Runtime_Total_Paint(object sender, PaintEventArgs e)
		{
			ShowZhiFang();
		}

        /// <summary>
        /// Checks one reply of the write-then-verify current sequence. A good echo carries the
        /// value in bytes 12-13: 0x01 and 0x5E give 256 + 94 = 350. A matching read reports OK and
        /// may print a label, a matching write advances to the verify step, and a mismatched write
        /// or an error reply sets cmdtotal to 0.
        /// </summary>
        private void ProgramCurrentHandle()
		{
			// rev[10] must be 0, so only addresses below 256 are accepted; together with the next
			// test the reply must name exactly addr[cmdptr].
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				if (mode == 1) //Read
				{
					int test_curr = ((rev[12]<<8)+(rev[13]&0xff));
					
					if (test_curr == read[cmdptr])
					{
						Program1_Status.Text = "Program and Verify OK, Current: " + test_curr.ToString() + "mA";
						f2.settext("Program Current: " + test_curr.ToString() + " mA");
						f2.OkErr("OK");
						form2show();
 
                        Label_CurrentSet_Print(test_curr);  // printer print current label

						// Cleared only after a verified read, so a failed verify leaves the flag
						// set.
						Print_Button_Flag = false;
					}
					else
					{
						Program1_Status.Text = "Program Error, Current: " + test_curr.ToString() + "mA";
						f2.settext("Program Current: " + test_curr.ToString() + " mA");
						f2.OkErr("Fail");
						form2show();
					}
					// The verify step advances even when the value differs; the failure shows only
					// in the messages.
					cmdptr ++;
					ErrorCount = 0;
					count=0;
					mode = 0;
				}
				else if(mode == 2) //Write
				{
					int test_curr = ((rev[12]<<8)+(rev[13]&0xff));
					if (test_curr == write[cmdptr])
					{
						Program1_Status.Text = "Program OK, Current: " + test_curr.ToString() + "mA";
						f2.settext("Program Current: " + test_curr.ToString() + " mA");
						f2.OkErr("OK");
						form2show();
						cmdptr ++;
						ErrorCount = 0;
						count=0;
						mode = 0;
					}
					else
					{
						Program1_Status.Text = "Program Error, Current: " + test_curr.ToString() + "mA";
						f2.settext("Program Current: " + test_curr.ToString() + " mA");
						f2.OkErr("Fail");
						form2show();
						// With cmdtotal at 0 no entries remain, so the verify read that would
						// follow the bad write is skipped.
						cmdtotal = 0;
						count=0;
						ErrorCount = 0;
						mode = 0;
					}
				}
			}
			else
			{
				// 0x8f is an error reply; its code is in the address bytes, so 0x00 0x16 decodes
				// as 22, E_ComDataErr.
				if (rev[9] == 0x8f) 
				{
					// Any value can be cast to the enum; codes outside 21 and 22 reach the default
					// branch.
					errmassage=(error)(((rev[10]<<8)+(rev[11]&0xff)));
					switch(errmassage)
					{
						case error.E_ComAddErr:
							Program1_Status.Text="Driver and Setting Controller address dismatch!";
							f2.settext("DUT param address dismatch!");
							f2.OkErr("Fail");
							form2show();
							break;
						case error.E_ComDataErr:
							Program1_Status.Text="Input current exceeds the limit range!";
							f2.settext("Input current exceeds the limit range!");
							f2.OkErr("Fail");
							form2show();
							break;
						default:
							Program1_Status.Text = "Unknown error!";
							f2.settext("Unknown error!");
							f2.OkErr("Fail");
							form2show();
							break;
					}
					cmdtotal = 0;
					count=0;
					ErrorCount = 0;
					mode = 0;
				}
				else
					mode = 0;
			}
		}

		/// <summary>
		/// Chooses the failure text by how far the two-step auto sequence got: cmdptr 0 means the
		/// write step failed, 1 the verify step, anything else is reported as unknown.
		/// </summary>
		private void AutoCurrentError()
		{

			if (cmdptr == 0) 
			{
				Program1_Status.Text = "Auto program current failed: connect error!";
				f2.settext("Program data error!");
				f2.OkErr("Fail");
				form2show();
			} 
			else if(cmdptr == 1) 
			{
				Program1_Status.Text = "Auto verify current failed: connect error!";
				f2.settext("Verify data error!");
				f2.OkErr("Fail");
				form2show();
			}
			else
			{
				Program1_Status.Text = "Auto program current failed: unknown error!";
				f2.settext("Unknown error!");
				f2.OkErr("Fail");
				form2show();
			}
		}

		/// <summary>
		/// Same checks as ProgramCurrentHandle for the automatic mode, with running counts:
		/// AutoCount grows on each verified unit and FailCount on each mismatch, and both appear in
		/// the messages.
		/// </summary>
		private void AutoCurrentHandle()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				if (mode == 1) //Read
				{
					int test_curr = ((rev[12]<<8)+(rev[13]&0xff));
					
					if (test_curr == read[cmdptr])
					{
						// Both connect flags are set to 1 on a verified unit.
						lastconnect = connect = 1;
						
						AutoCount ++;
 
						Program1_Status.Text = "Program OK, Current: " + test_curr.ToString() + "mA. OK(" + AutoCount.ToString() + ")";
						// Each verified unit is logged with its running number and the current
						// read back.
						LogFile.SaveData("AutoProgCurrent, (Unkown DUT), Num:" + AutoCount.ToString() + "," + test_curr.ToString() + "mA");

						f2.settext("Program Current: " + test_curr.ToString() + "mA. OK(" + AutoCount.ToString() + ")");
						f2.OkErr("OK");
						form2show();
                        Label_CurrentSet_Print(test_curr);  // printer print current label

					}
					else
					{
						// A verify mismatch counts as a failure but still advances cmdptr, as in
						// the button-started flow.
						FailCount ++;
						Program1_Status.Text = "Program Error, Current: " + test_curr.ToString() + "mA. OK(" + AutoCount.ToString() + ")";
						f2.settext("Program Current: " + test_curr.ToString() + "mA. Error(" + FailCount.ToString() + ")");
						f2.OkErr("Fail");
						form2show();
					}
					cmdptr ++;
					ErrorCount = 0;
					count=0;
					mode = 0;
				}
				else if(mode == 2) //Write
				{
					int test_curr = ((rev[12]<<8)+(rev[13]&0xff));
					if (test_curr == write[cmdptr])
					{
						Program1_Status.Text = "Program OK, Current: " + test_curr.ToString() + "mA";
						f2.settext("Program Current: " + test_curr.ToString() + "mA.");
						f2.OkErr("OK");
						form2show();
						cmdptr ++;
						ErrorCount = 0;
						count=0;
						mode = 0;
					}
					else
					{
						FailCount ++;
						Program1_Status.Text = "Program Error, Current: " + test_curr.ToString() + "mA";
						f2.settext("Program Current: " + test_curr.ToString() + "mA. Error(" + FailCount.ToString() + ")");
						f2.OkErr("Fail");
						form2show();
						cmdtotal = 0;
						ErrorCount = 0;
						count=0;
						mode = 0;
					}
				}
			}
			else
			{
				if (rev[9] == 0x8f) 
				{
					errmassage=(error)(((rev[10]<<8)+(rev[11]&0xff)));
					switch(errmassage)
					{
						case error.E_ComAddErr:
							Program1_Status.Text="Driver and Setting Controller address dismatch!";
							f2.settext("DUT param address dismatch!");
							f2.OkErr("Fail");
							form2show();
							break;
						case error.E_ComDataErr:
							Program1_Status.Text="Input current exceeds the limit range!!";
							f2.settext("Input current exceeds the limit range!!");
							f2.OkErr("Fail");
							form2show();
							break;
						default:
							Program1_Status.Text = "Unknown error!";
							f2.settext("Unknown error!");
							f2.OkErr("Fail");
							form2show();
							break;
					}
					cmdtotal = 0;
					count=0;
					ErrorCount = 0;
					mode = 0;
				}
				else mode = 0;
			}
		}
		
		/// <summary>
		/// cmdptr 0 means the write got no valid reply, 1 means the verify read failed; the texts
		/// mirror AutoCurrentError.
		/// </summary>
		private void ProgramCurrentError()
		{
			if (cmdptr == 0) 
			{
				Program1_Status.Text = "Program Current failed: connect error!";
				f2.settext("Program data error!");
				f2.OkErr("Fail");
				form2show();
			} 
			else if(cmdptr == 1) 
			{
				Program1_Status.Text = "Verify Current failed: connect error!";
				f2.settext("Verify data error!");
				f2.OkErr("Fail");
				form2show();
			}
			else
			{
				Program1_Status.Text = "Program Current failed: unknown error!";
				f2.settext("Unknown error!");
				f2.OkErr("Fail");
				form2show();
			}
		}

		private void ProgramVoltageError()
		{
			if (cmdptr == 0) 
			{
				Program1_Status.Text = "Program Voltage failed: connect error!";
				f2.settext("Program data error!");
				f2.OkErr("Fail");
				form2show();
			} 
			else if(cmdptr == 1) 
			{
				Program1_Status.Text = "Verify Voltage failed: connect error!";
				f2.settext("Verify data error!");
				f2.OkErr("Fail");
				form2show();
			}
			else
			{
				Program1_Status.Text = "Program Voltage failed: unknown error!";
				f2.settext("Unknown error!");
				f2.OkErr("Fail");
				form2show();
			}
		}

		/// <summary>
		/// Voltage counterpart of ProgramCurrentHandle, with register 16 and Vdc in the messages;
		/// it has no label printing and no auto counters.
		/// </summary>
		private void ProgramVoltageHandle()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				if (mode == 1) //Read
				{
					int test_vol = ((rev[12]<<8)+(rev[13]&0xff));
				
					if (test_vol == read[cmdptr])
					{
						Program1_Status.Text = "Program OK, Voltage: " + test_vol.ToString() + "Vdc";
						f2.settext("Program Voltage: " + test_vol.ToString() + " Vdc");
						f2.OkErr("OK");
						form2show();
					}
					else
					{
						Program1_Status.Text = "Program Error, Voltage: " + test_vol.ToString() + "Vdc";
						f2.settext("Program Voltage: " + test_vol.ToString() + " Vdc");
						f2.OkErr("Fail");
						form2show();
					}
					cmdptr ++;
					ErrorCount = 0;
					count=0;
					mode = 0;
				}
				else if(mode == 2) //Write
				{
					int test_vol = ((rev[12]<<8)+(rev[13]&0xff));
					if (test_vol == write[cmdptr])
					{
						Program1_Status.Text = "Program OK, Voltage: " + test_vol.ToString() + "Vdc";
						f2.settext("Program Voltage: " + test_vol.ToString() + " Vdc");
						f2.OkErr("OK");
						form2show();
						cmdptr ++;
						ErrorCount = 0;
						count=0;
						mode = 0;
					}
					else
					{
						Program1_Status.Text = "Program Error, Voltage: " + test_vol.ToString() + "Vdc";
						f2.settext("Program Voltage: " + test_vol.ToString() + " Vdc");
						f2.OkErr("Fail");
						form2show();
						cmdtotal = 0;
						count=0;
						ErrorCount = 0;
						mode = 0;
					}
				}
			}
			else
			{
				if (rev[9] == 0x8f) 
				{
					errmassage=(error)(((rev[10]<<8)+(rev[11]&0xff)));
					switch(errmassage)
					{
						case error.E_ComAddErr:
							Program1_Status.Text="Driver and setting box address dismatch!";
							f2.settext("DUT parameter address dismatch!");
							f2.OkErr("Fail");
							form2show();
							break;
						case error.E_ComDataErr:
							Program1_Status.Text="Input voltage exceeds the limit range!!";
							f2.settext("Input voltage exceeds the limit range!");
							f2.OkErr("Fail");
							form2show();
							break;
						default:
							Program1_Status.Text = "Unknown error!";
							f2.settext("Unknown error!");
							f2.OkErr("Fail");
							form2show();
							break;
					}
					cmdtotal = 0;
					count=0;
					ErrorCount = 0;
					mode = 0;
				}
				else
					mode = 0;
			}
		}
		
		private void AutoVoltageError()
		{
			if (cmdptr == 0) 
			{
				Program1_Status.Text = "Auto program Voltage failed: connect error!";
				f2.settext("Connect error!");
				f2.OkErr("Fail");
				form2show();
			} 
			else if(cmdptr == 1) 
			{
				Program1_Status.Text = "Auto program Verify Voltage failed: connect error!";
				f2.settext("Connect error!");
				f2.OkErr("Fail");
				form2show();
			}
			else
			{
				Program1_Status.Text = "Auto program Voltage failed: unknown error!";
				f2.settext("Unknown error!");
				f2.OkErr("Fail");
				form2show();
			}
		}
		
		/// <summary>
		/// Voltage counterpart of AutoCurrentHandle: verified units raise AutoCount and set both
		/// connect flags, and mismatches raise FailCount; unlike the current version, nothing is
		/// logged or printed.
		/// </summary>
		private void AutoVoltageHandle()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				if (mode == 1) //Read
				{
					int test_vol = ((rev[12]<<8)+(rev[13]&0xff));
					
					if (test_vol == read[cmdptr])
					{
						lastconnect = connect = 1;
						
						AutoCount ++;
						
						Program1_Status.Text = "Program OK, Voltage: " + test_vol.ToString() + "Vdc. OK(" + AutoCount.ToString() + ")";
						f2.settext("Program Voltage: " + test_vol.ToString() + "Vdc. OK(" + AutoCount.ToString() + ")");
						f2.OkErr("OK");
						form2show();
					}
					else
					{
						FailCount ++;
						Program1_Status.Text = "Program Error, Voltage: " + test_vol.ToString() + "Vdc. OK(" + AutoCount.ToString() + ")";
						f2.settext("Program Voltage: " + test_vol.ToString() + "Vdc. Error(" + FailCount.ToString() + ")");
						f2.OkErr("Fail");
						form2show();
					}
					cmdptr ++;
					ErrorCount = 0;
					count=0;
					mode = 0;
				}
				else if(mode == 2) //Write
				{
					int test_vol = ((rev[12]<<8)+(rev[13]&0xff));
					if (test_vol == write[cmdptr])
					{
						Program1_Status.Text = "Program OK, Voltage: " + test_vol.ToString() + "Vdc";
						f2.settext("Program Voltage: " + test_vol.ToString() + "Vdc.");
						f2.OkErr("OK");
						form2show();
						cmdptr ++;
						ErrorCount = 0;
						count=0;
						mode = 0;
					}
					else
					{
						FailCount ++;
						Program1_Status.Text = "Program Error, Voltage: " + test_vol.ToString() + "Vdc";
						f2.settext("Program Voltage: " + test_vol.ToString() + "Vdc. Error(" + FailCount.ToString() + ")");
						f2.OkErr("Fail");
						form2show();
						cmdtotal = 0;
						ErrorCount = 0;
						count=0;
						mode = 0;
					}
				}
			}
			else
			{
				if (rev[9] == 0x8f) 
				{
					errmassage=(error)(((rev[10]<<8)+(rev[11]&0xff)));
					switch(errmassage)
					{
						case error.E_ComAddErr:
							Program1_Status.Text="Driver and Setting Controller address dismatch!";
							f2.settext("DUT Parameter address dismatch!");
							f2.OkErr("Fail");
							form2show();
							break;
						case error.E_ComDataErr:
							Program1_Status.Text="Input voltage exceeds the limit range!";
							f2.settext("Input voltage exceeds the limit range!");
							f2.OkErr("Fail");
							form2show();
							break;
						default:
							Program1_Status.Text = "Unknown error!";
							f2.settext("Unknown error!");
							f2.OkErr("Fail");
							form2show();
							break;
					}
					cmdtotal = 0;
					count=0;
					ErrorCount = 0;
					mode = 0;
				}
				else mode = 0;
			}
		}
		
		/// <summary>
		/// On a bad echo nothing changes, neither cmdptr nor mode, and no message is shown.
		/// </summary>
		private void ReadOnlyHandle()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int test_curr = ((rev[12]<<8)+(rev[13]&0xff));

				// Only a reply for register 7 fills the box; a good reply for another register
				// still advances the sequence.
				if (addr[cmdptr] == 7)
				{
					Current_Ad.Text = test_curr.ToString();
					Program1_Status.Text = "Read Parameter OK";
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
		}

		private void ReadVoltageHandle()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int test_vol = ((rev[12]<<8)+(rev[13]&0xff));

				if (addr[cmdptr] == 16)
				{
					Input_Voltage_Vo.Text = test_vol.ToString();
					Program1_Status.Text = "Read Voltage parameter OK";
					f2.settext("Read Voltage " + test_vol.ToString() + " V");
					f2.OkErr("OK");
					form2show();
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
			{
				// Only the box is shown; cmdptr and mode are left as they were.
				MessageBox.Show("Read voltage data error!", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		private void ReadCurrentHandle()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_cur = ((rev[12]<<8)+(rev[13]&0xff));

				if (addr[cmdptr] == 7)
				{
					Input_Current_Cu.Text = test_cur.ToString();
					Program1_Status.Text = "Read Current parameter OK";
					f2.settext("Read Current: " + test_cur.ToString() + " mA");
					f2.OkErr("OK");
					form2show();
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
			{
				MessageBox.Show("Read current data error!", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Failure at cmdptr 0 means the first read got no valid reply; any later position is
		/// reported as unknown.
		/// </summary>
		private void ReadVIError()
		{
			if (cmdptr == 0) 
			{
				Program1_Status.Text = "Read parameter failed: connect error!";
				f2.settext("DUT connection error!");
				f2.OkErr("Fail");
				form2show();
			} 
			else
			{
				Program1_Status.Text = "Read parameter failed: unknown error!";
				f2.settext("Unknown error!");
				f2.OkErr("Fail");
				form2show();
			}
		}

		/// <summary>
		/// Ends any job after bad DUT data: the link returns to idle and each control group that a
		/// job disabled is re-enabled with its progress bar hidden. The main bar is set back to 1
		/// rather than 0.
		/// </summary>
		private void ReadAllParamsError()
		{
			Program1_Status.Text = "Read DUT parameter failed: DUT data error!";
			cmdptr = 0;
			mode = 0x04;
			comok = 100;
			buttype = ButType.Bu_no_type;
			MessageBox.Show("ERROR: receiving DUT data error!", "Communication ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

			// The full-read button is restored either when it was disabled or when an automatic
			// full program was running, and that auto flag is cleared.
			if (buttonMRD.Enabled == false || Auto_Full_Prog_Flag)
			{
				buttonMRD.Enabled = true;
				progressBarM.Visible = false;
				progressBarM.Value = 1;
				Auto_Full_Prog_Flag = false;
			}
			if (Bu_Program_Ad.Enabled == false)
			{
				Bu_Program_Ad.Enabled = true;
				progressBarM.Visible = false;
				progressBarM.Value = 1;
			}

			if (buttonWriteSNID.Enabled == false)
			{
				progressBarSNID.Visible = false;
				buttonWriteSNID.Enabled = true;
				textBoxSNwrt.Enabled = true;
				textBoxSNwrt.Text = "";
				textBoxSNwrt.Focus();
			}

			// timerOT is stopped and the cursor reset here on every call, whichever job failed.
			timerOT.Enabled = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Full-menu item reader for register 16. Each ItemHandle method reads one register, shows
		/// it, and on a good reply sets buttype back to Bu_ReadFullMenuHeader so the header step
		/// can move on to the next item; a bad echo only updates the status text.
		/// </summary>
		private void ItemHandle_ReadVoltage()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_value = (((rev[12]<<8)+(rev[13]&0xff)));

				if (addr[cmdptr] == 16)
				{
					Voltage_Ad.Text = test_value.ToString();
					Program1_Status.Text = "Read Voltage Parameter OK";
					buttype = ButType.Bu_ReadFullMenuHeader;	// for continue read dimming curve type
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read voltage data Error.";
		}
	
		private void ItemHandle_ReadMinDim()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_value = (((rev[12]<<8)+(rev[13]&0xff)));

				if (addr[cmdptr] == 22)
				{
					Percent_Ad.Text = test_value.ToString();
					Program1_Status.Text = "Read MinDim Parameter OK";
					buttype = ButType.Bu_ReadFullMenuHeader;	// for continue read dimming curve type
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read MinDim data Error.";
		}

		private void ItemHandle_ReadDimCurve()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_value = (((rev[12]<<8)+(rev[13]&0xff)));

				if (addr[cmdptr] == 21)
				{
					// Values 0 to 5 are used directly as the list index.
					if (test_value < 6)
					{
						if (test_value == 2)			// if Custom
						{
							Flag_FullMenu_Read_CustomCurve = true;
							Program1_Status.Text = "Read Dimming Curve Type -[Custom] OK.";
						}
						else
							Program1_Status.Text = "Read Dimming Curve Type OK.";
						Dimming_Curve_Ad.SelectedIndex = test_value;	// (0- Linear; 1- exponential; 2- Custom; 3- Extent exponential)
					}
					else
					{
						// Values of 6 and above clear the selection and show UNKNOWN instead of
						// indexing past the list.
						Dimming_Curve_Ad.SelectedIndex = -1;
						Dimming_Curve_Ad.Text = "UNKNOWN";
					}
					buttype = ButType.Bu_ReadFullMenuHeader;	// for seed to read dali address
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read Dimming Curve Type data Error.";
		}
		
		private void ItemHandle_ReadDALIAddress()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_value = (((rev[12]<<8)+(rev[13]&0xff)));

				if (addr[cmdptr] == 25)
				{
					DALIAdd_Ad.Text = test_value.ToString();
					Program1_Status.Text = "Read DALI address data OK.";
					buttype = ButType.Bu_ReadFullMenuHeader;	// for continue read DMXAdress
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read DALI address data Error.";
		}

		private void ItemHandle_ReadDMXAddress()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_value = (((rev[12]<<8)+(rev[13]&0xff)));

				if (addr[cmdptr] == 23)
				{
					DmxAddress_Ad.Text = test_value.ToString();
					Program1_Status.Text = "Read DMX address data OK.";
					buttype = ButType.Bu_ReadFullMenuHeader;	// for continue read DMXTerminalResistor Radio
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read DMX address data Error.";
		}

		private void ItemHandle_ReadDMXTermRes()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_value = (((rev[12]<<8)+(rev[13]&0xff)));

				if (addr[cmdptr] == 24)
				{
					// Inverted mapping: a stored 0 checks Terminal_Yes, and any other value checks
					// Terminal_No.
					if (test_value == 0)
					{
						Terminal_No.Checked=false;
						Terminal_Yes.Checked=true;
					}
					else
					{
						Terminal_No.Checked=true;
						Terminal_Yes.Checked=false;
					}
					Program1_Status.Text = "Read DMX Terminal Resistor data OK.";
					buttype = ButType.Bu_ReadFullMenuHeader;	// for continue read current
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read DMX Terminal Resistor data Error.";
		}
		
		private void ItemHandle_ReadCurrent()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_cur = ((rev[12]<<8)+(rev[13]&0xff));

				if (addr[cmdptr] == 7)
				{
					Current_Ad.Text = test_cur.ToString();
					Program1_Status.Text = "Read Current Parameter OK";
					buttype = ButType.Bu_ReadFullMenuHeader;	// for seed to read dimming curve type
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read current data Error.";
		}

		private void ItemHandle_ReadDimToOff()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int	test_cur = ((rev[12]<<8)+(rev[13]&0xff));

				if (addr[cmdptr] == 27)
				{
					// Any non-zero value counts as enabled.
					DimToOff_Check.Checked = test_cur == 0 ? false : true;
					Program1_Status.Text = "Read dim-to-off Parameter OK";
					buttype = ButType.Bu_ReadFullMenuHeader;	// for seed to read maximum power
				}
				cmdptr ++;
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read dim-to-off data Error.";
		}

		private void ItemHandle_ReadMaxPower()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int test_value = ((rev[12]<<8)+(rev[13]&0xff));

				if (addr[cmdptr] == 32)
				{
					// The power group is enabled only once a valid reply for register 32 arrives.
					groupBoxPower.Enabled = true;
					MaxPower_Ad.Text = test_value.ToString();
					Program1_Status.Text = "Read Maximum Power Parameter OK";
					buttype = ButType.Bu_ReadFullMenuHeader;	// continue read auxiliary voltage
				}
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read Maximum Power data Error.";
		}

		private void ItemHandle_ReadAUXVoltage()
		{
			if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && (((rev[10] << 8) + (rev[11] & 0xff)) == addr[cmdptr]))
			{
				int test_value = ((rev[12]<<8)+(rev[13]&0xff));

				if (addr[cmdptr] == 33)
				{
					// The auxiliary-voltage group is enabled only once a valid reply for register
					// 33 arrives.
					groupBoxAUXVoltage.Enabled = true;
					AuxPower_Ad.Text = test_value.ToString();
					Program1_Status.Text = "Read Auxiliary Voltage Parameter OK";
					buttype = ButType.Bu_ReadFullMenuHeader;	// continue read voltage
				}
				ErrorCount = 0;
				count = 0;
				mode = 0;
			}
			else
				Program1_Status.Text = "Read Auxiliary Voltage data Error.";
		}

	}
}
