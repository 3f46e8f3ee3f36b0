/*
 * Handles the main form's tool and print commands for a setting controller reached over
 * serialPort1: automatic full programming, NTC, EEPROM, watch-register, EM and UV reads and
 * writes, the curve editor, the user manual and text printing. The table-driven serial handlers
 * share one pattern: they require the port open and comok above 99 and validate any input. They
 * then fill the parallel cmd, addr and write arrays, set cmdtotal, reset cmdptr, mode and
 * lastmode, tag the job in buttype, raise comok to 101 and call start_busy_status, but none of
 * them writes to the port itself. Printing keeps its state in printDocument, lineReader and
 * printer.ini: buttonS1_Click saves the printer name, and buttonS3_Click and
 * button1PrtParaLabel_Click rebuild lineReader from textBox1 before printDocument_PrintPage
 * consumes it page by page. A successful test print is required before automatic printing can be
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;

using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Resources;
using Microsoft.Win32;
using System.Windows.Interop;
using System.Drawing.Printing;
using System.Diagnostics;




namespace SydaLia
{
    public partial class Main : Form
    {
         /// <summary>
         /// Starts or stops automatic full programming, using the button caption as the running or
         /// stopped state. To start, each enabled, non-empty setting box must parse as an integer
         /// inside its R_..._Min/Max range. Any failure shows a message, calls stop_busy_status and
         /// returns before any job state changes. Empty or disabled boxes are skipped rather than
         /// rejected.
         /// </summary>
         private void buttonAutoProg_Click(object sender, EventArgs e)
         {
             //Auto PRogram Ver3 for TPSB-100 programming setting controller, 7-2015
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {

                 // j is reused as the parse target for all four boxes, and each range check reads
                 // it only right after its own TryParse.
                 int j;

                 if (buttonAutoProg.Text == "Auto Program")
                 {

                     if (Current_Ad.Enabled && (Current_Ad.Text != ""))
                     {
                         if (Int32.TryParse(Current_Ad.Text, out j))
                         {
                             // Zero is exempt from the current range, so entering 0 passes even
                             // when it lies below R_Iset_Min; any other value outside
                             // R_Iset_Min..R_Iset_Max is rejected.
                             if (((j < R_Iset_Min) || (j > R_Iset_Max)) && (j != 0))
                             {

                                 System.Windows.Forms.MessageBox.Show("Your input CURRENT data value exceeds the limits, please check!", "Input Data Error",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 stop_busy_status();
                                 return;
                             }
                         }
                         else
                         {
                             ///////////////////////输入的现行数据无效，请检查///////////////////////////
                             System.Windows.Forms.MessageBox.Show("Your input CURRENT data is invalid, please check!", "Input Data Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                             stop_busy_status();
                             return;
                         }
                     }

                     if (Voltage_Ad.Enabled && (Voltage_Ad.Text != ""))
                     {
                         if (Int32.TryParse(Voltage_Ad.Text, out j))
                         {
                             // The voltage check uses the same rule as current: 0 is accepted
                             // whatever R_Vset_Min is, and every other value must lie in
                             // R_Vset_Min..R_Vset_Max.
                             if (((j < R_Vset_Min) || (j > R_Vset_Max)) && (j != 0))
                             {
                                 ///////////////////////////输入的电压数据超出极限值，请检查///////////////	
                                 System.Windows.Forms.MessageBox.Show("Your input VOLTAGE data value exceeds the limits, please check!", "Input Data Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 stop_busy_status();
                                 return;
                             }
                         }
                         else
                         {
                             ///////////////////////////输入的电压数据无效，请检查////////////////////
                             System.Windows.Forms.MessageBox.Show("Your input VOLTAGE data is invalid, please check!", "Input Data Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                             stop_busy_status();
                             return;
                         }
                     }

                     if (Percent_Ad.Enabled && (Percent_Ad.Text != ""))
                     {
                         if (Int32.TryParse(Percent_Ad.Text, out j))
                         {
                             // Unlike current and voltage there is no zero exemption here, so 0
                             // must itself lie inside R_MinDim_Min..R_MinDim_Max.
                             if (((j < R_MinDim_Min) || (j > R_MinDim_Max)))
                             {
                                 //////////////////////「调光低切」的 数据超出极限，请检查/////////////////
                                 System.Windows.Forms.MessageBox.Show("Your input Minnimum Dim Level data value exceeds the limits, please check!", "Input Data Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 stop_busy_status();
                                 return;
                             }
                         }
                         else
                         {
                             ///////////////////「调光低切」的 数据无效，/////////////
                             System.Windows.Forms.MessageBox.Show("Your input Minnimum Dim Level data is invalid, please check!", "Input Data Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                             stop_busy_status();
                             return;
                         }
                     }

                     if (DmxAddress_Ad.Enabled && (DmxAddress_Ad.Text != ""))
                     {
                         if (Int32.TryParse(DmxAddress_Ad.Text, out j))
                         {
                             // The DMX address also has no zero exemption; only values within
                             // R_DMXaddress_Min..R_DMXaddress_Max pass.
                             if (((j < R_DMXaddress_Min) || (j > R_DMXaddress_Max)))
                             {

                                 System.Windows.Forms.MessageBox.Show("Your input DMX Address data value exceeds the limits, please check!",
                                     "Input Data Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 stop_busy_status();
                                 return;
                             }
                         }
                         else
                         {
                             /////////////////DMX数据地质无效，请检查//////////////////////////////
                             System.Windows.Forms.MessageBox.Show("Your input DMX Address data is invalid, please check!", "Input Data Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                             stop_busy_status();
                             return;
                         }
                     }

                     // From here on Auto Program counts as running. The caption is set first
                     // because the next click reads it to choose the stop branch. comok is raised
                     // only now, so a rejected input leaves the link idle and sends nothing.
                     comok = 101;
                     buttonAutoProg.Text = "Stop Auto Program";
                     start_busy_status();
                     
                     lastcmdtotal = 2;
                     lastmode = 3;
                     function = 4;
                     // AutoCount and FailCount restart at zero for every run. Auto_Full_Prog_Flag
                     // marks the run as active, and enablePrintToolStripMenuItem_Click reads it to
                     // refuse enabling printing during a run.
                     AutoCount = 0;
                     FailCount = 0;
                     Auto_Full_Prog_Flag = true;
                     Print_Button_Flag = true;

                     // The custom-curve path needs both index 2 and a visible pictureBoxCurve.
                     // pictureBoxCurve_Click shows the picture only when the curve dialog f4
                     // closed with OK, so a cancelled curve edit falls back to full-parameter
                     // programming.
                     if ((Dimming_Curve_Ad.SelectedIndex == 2) && (pictureBoxCurve.Visible == true))
                     {
                         //Automatic programming should start from 32 bytes programming if USER-DEFINED curve is first setting option
                         Full_Program_Flag = true; //Full parameters programming flag set
                         ProgramCustomCurve32Bytes();
                     }
                     else //start from full parameters programming (26 or 28 bytes) with the other curve options	
                     {
                         ProgramFullParamters();
                     }

                 }
                 else
                 {
                     // The stop branch restores the caption, drops comok to 100 and clears mode,
                     // lastmode and buttype, so the next handler that passes the comok test starts
                     // from an idle state.
                     buttonAutoProg.Text = "Auto Program";
                     comok = 100;
                     mode = 0;
                     lastmode = 0;
                     buttype = Main.ButType.Bu_no_type;
                     stop_busy_status();
                     Auto_Full_Prog_Flag = false;
                     Print_Button_Flag = false;
                 }
             }
             else //COM port not open
             {
                 // With the port closed, a click can still stop a run whose caption says it is
                 // active, so the button does not stay in the running state after a disconnect;
                 // otherwise the click only asks the user to connect.
                 if (buttonAutoProg.Text == "Stop Auto Program")
                 {
                     buttonAutoProg.Text = "Auto Program";
                     comok = 100;
                     mode = 0;
                     lastmode = 0;
                     buttype = Main.ButType.Bu_no_type;
                     stop_busy_status();
                     Auto_Full_Prog_Flag = false;

                 }
                 else
                 {
                     System.Windows.Forms.MessageBox.Show("Please connect the TPSB-100 setting controller first!", "Communication Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                 }
             }

         }

         /// <summary>
         /// Opens the curve editor f4 modally unless it is already visible. Its result decides
         /// whether pictureBoxCurve is shown, and that visibility is what buttonAutoProg_Click
         /// tests to choose the 32-byte custom-curve path.
         /// </summary>
         private void pictureBoxCurve_Click(object sender, EventArgs e)
         {
             if (f4.Visible == false)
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

         /// <summary>
         /// Opens the user manual PDF through Process.Start with the application folder as working
         /// directory. A Win32Exception, such as when the file cannot be opened, is reported in a
         /// message box instead of escaping the click handler.
         /// </summary>
         private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
         {

             ProcessStartInfo startinfo = new ProcessStartInfo();
             startinfo.WorkingDirectory = GlobalVar.AppLocalPath;

             startinfo.FileName = "Valnera Setting Controller User Manual.pdf";

             try
             {
                 Process.Start(startinfo);
             }
             catch (System.ComponentModel.Win32Exception emessage)
             {

                 System.Windows.Forms.MessageBox.Show("Cannot find dedicated executable ! \n"
                     + emessage.Message, "Process Error",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Prints one page from lineReader per call; PrintDocument calls it again while
         /// HasMorePages is true, so the reader's position carries progress between pages. The
         /// reader must be rebuilt from textBox1 before each preview or print, because a reader
         /// left at its end yields a single blank page.
         /// </summary>
         private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
         {
             //      Graphics object for drawing operations. 
             System.Drawing.Graphics g = e.Graphics;
             float linesPerPage = 1;
             float yPos = 0;
             // The loop condition tests count before calling ReadLine, so when a page fills, the
             // next line stays unread in lineReader and opens the following page instead of being
             // lost.
             int count = 0;
             float leftMargin = 0;
             float topMargin = 0;
             string line = null;
             float fontsize = 8;
             // The font size comes from numericUpDownFF, so the initial 8 is overwritten at once.
             fontsize = (float)numericUpDownFF.Value;
             // linesPerPage divides MarginBounds.Height by this font's line height on the page
             // Graphics; for example, a margin height of 1000 with a line height of 12.5 gives 80
             // lines per page.
             Font printFont = new Font("Times New Roman", fontsize);
             SolidBrush myBrush = new SolidBrush(Color.Black);


             // Calculate the number of lines per page. 
             linesPerPage = e.MarginBounds.Height / printFont.GetHeight(g);


             // Print each line of the file. 
             while (count < linesPerPage &&
            ((line = lineReader.ReadLine()) != null))
             {
                 // Lines are stacked from topMargin and leftMargin, both 0 here, so text starts at
                 // the Graphics origin rather than inside MarginBounds. Line n sits at n times the
                 // line height, so with a 12.5 height the third line (count 2) is drawn at y = 25.
                 yPos = topMargin + (count *
                    printFont.GetHeight(g));
                 g.DrawString(line, printFont, myBrush, leftMargin,
                    yPos);
                 count++;
             }

             // If more lines exist, print another page. 
             if (lineReader.Peek() != -1)
                 e.HasMorePages = true;
             else
                 e.HasMorePages = false;
             // The font and brush are created per page and disposed here, after the last
             // DrawString that uses them.
             printFont.Dispose();
             myBrush.Dispose();

         }

         /// <summary>
         /// Lets the user pick a printer and stores its name in printer.ini under section Print,
         /// key PrinterName. The dialog result is ignored, so the name held by
         /// printDialog.PrinterSettings is saved even after Cancel.
         /// </summary>
         private void buttonS1_Click(object sender, EventArgs e)
         {
             printDialog.ShowDialog();
             textBoxPrinter.Text = printDialog.PrinterSettings.PrinterName;

             string path = GlobalVar.AppLocalPath;
             IniFile AppINI = new IniFile(path + "\\" + "printer.ini");
             AppINI.IniWriteValue("Print", "PrinterName", printDialog.PrinterSettings.PrinterName);

             // The button then shrinks to a 23x23 print icon and the remaining print controls
             // appear, including the font-size selector read by printDocument_PrintPage;
             // button1PrtParaLabel is enabled only here.
             buttonS1.Text = "";
             buttonS1.Width = 23;
             buttonS1.Height = 23;
            
             buttonS1.Image = global::SydaLia.Properties.Resources.print_16px;
             textBoxPrinter.Visible = true;
             buttonS2.Visible = true;
             buttonS3.Visible = true;
             button1PrtParaLabel.Enabled = true;

             labelf22.Visible = true;
             numericUpDownFF.Visible = true;
         }

         /// <summary>
         /// Because Document is assigned first, the page settings edited here are the document's
         /// default page settings. The zero margins and portrait orientation therefore carry into
         /// later previews and prints and make MarginBounds the full page in
         /// printDocument_PrintPage.
         /// </summary>
         private void buttonS2_Click(object sender, EventArgs e)
         {
             PageSetupDialog pageSetupDialog = new PageSetupDialog();
             pageSetupDialog.Document = printDocument;


             // Allow the user to change pagesetup 
             pageSetupDialog.PageSettings.Margins.Left = 0;
             pageSetupDialog.PageSettings.Margins.Top = 0;
             pageSetupDialog.PageSettings.Margins.Bottom = 0;
             pageSetupDialog.PageSettings.Margins.Right = 0;

             // The margins and orientation are set before the dialog opens, so they are applied
             // even if the user cancels it.
             pageSetupDialog.PageSettings.Landscape = false; // Portarait for this application

             // Show PageSetup Dialog 
             pageSetupDialog.ShowDialog();
         }

         /// <summary>
         /// Preview renders every page and so consumes lineReader. The reader is recreated from
         /// textBox1 just before showing the dialog, and any exception from rendering is shown in a
         /// message box.
         /// </summary>
         private void buttonS3_Click(object sender, EventArgs e)
         {
             PrintPreviewDialog MyPrintPreDlg = new PrintPreviewDialog();
             MyPrintPreDlg.Document = printDocument;

             lineReader = new System.IO.StringReader(textBox1.Text);

             try
             {
                 // Show PrintPreview Dialog  
                 MyPrintPreDlg.ShowDialog();
             }
             catch (System.Exception ex)
             {
                 System.Windows.Forms.MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
             // Mono's preview leaves its own print controller on the document; later prints go to the printer again.
             printDocument.PrintController = new StandardPrintController();
         }

         /// <summary>
         /// Performs the test print. The reader is rebuilt from textBox1 and the document prints
         /// only when the dialog returns OK.
         /// </summary>
         private void button1PrtParaLabel_Click(object sender, EventArgs e)
         {
             PrintDialog MyPrintDlg = new PrintDialog();
             MyPrintDlg.Document = printDocument;
             lineReader = new System.IO.StringReader(textBox1.Text);
             // Show PrintDialog 
             if (MyPrintDlg.ShowDialog() == DialogResult.OK)
             {
                 try
                 {
                     printDocument.Print();
                     // Only a Print call that returns without an exception counts as a passed
                     // test. It sets Print_Test_Flag, which enablePrintToolStripMenuItem_Click
                     // requires, and records PASS under PrintFlag/PrinterTestResult in
                     // printer.ini.
                     Print_Test_Flag = true;  //Printer test OK!

                     string path = GlobalVar.AppLocalPath;
                     IniFile AppINI = new IniFile(path + "\\" + "printer.ini");
                     AppINI.IniWriteValue("PrintFlag", "PrinterTestResult", "PASS");
                 }
                 catch (System.Exception ex)
                 {
                     System.Windows.Forms.MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     // On failure the print controller's OnEndPrint is called with the document to
                     // end the job that Print may already have begun.
                     printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
                 }

             }
         }

         /// <summary>
         /// Toggles automatic printing and persists the choice in printer.ini under
         /// EnablePrint/Setting. Turning it off always succeeds. Turning it on needs
         /// Print_Test_Flag set and no auto mode active, and a refused attempt leaves both the
         /// check mark and the file unchanged.
         /// </summary>
         private void enablePrintToolStripMenuItem_Click(object sender, EventArgs e)
         {
             string path = GlobalVar.AppLocalPath;
             IniFile AppINI = new IniFile(path + "\\" + "printer.ini");

             if (enablePrintToolStripMenuItem.Checked)
             {
                 enablePrintToolStripMenuItem.Checked = false;
                 Print_Enable = false;
                 AppINI.IniWriteValue("EnablePrint", "Setting", "false");
             }
             else
             {
                 if (Print_Test_Flag == false)
                 {
                     System.Windows.Forms.MessageBox.Show("Please config and test the printer first!", "Setting Notice",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                     return;
                 }

                 // Either auto mode blocks the change: Bu_Auto_Cu captioned "Stop Auto", or a full
                 // programming run flagged by buttonAutoProg_Click.
                 if ((Bu_Auto_Cu.Text == "Stop Auto") || (Auto_Full_Prog_Flag == true))
                 {
                     System.Windows.Forms.MessageBox.Show("Please quit the Auto-Prog Mode first, then try to check this option!", "Setting Notice",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                     return;
                 }

                 enablePrintToolStripMenuItem.Checked = true;
                 Print_Enable = true;
                 AppINI.IniWriteValue("EnablePrint", "Setting", "TRUE");
             }
         }

         /// <summary>
         /// Queues three reads with code 0x03 for registers 2, 3 and 4, tagged as an NTC read in
         /// buttype. buttonNTCRead is disabled here and is not re-enabled by this handler.
         /// </summary>
         private void buttonNTCRead_Click(object sender, EventArgs e)
         {
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_ReadNTCData;

                 // cmd, addr and write are parallel arrays indexed by command number. cmdtotal
                 // tells how many leading entries form the job, and entries beyond it may still
                 // hold values from an earlier, longer job.
                 cmd[0] = 0x03;
                 cmd[1] = 0x03;
                 cmd[2] = 0x03;
                 addr[0] = 0x0002;
                 addr[1] = 0x0003;
                 addr[2] = 0x0004;

                 cmdtotal = 3;
                 cmdptr = 0;
                 mode = 0;
                 lastmode = 0;
                 count = 0;
                 ErrorCount = 0;
                 buttonNTCRead.Enabled = false;
                 start_busy_status();
             }
             else
             {
                 ///////////////////////////通讯失败，请检查//////////////////////	
                 System.Windows.Forms.MessageBox.Show("COM port communication failed!", "Communication Error",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Validates the two NTC resistance limits in kOhm and the fold-back percentage, redraws
         /// the chart, asks for confirmation and then queues three writes. Each limit must lie in
         /// 0.1..51 and CPerr in 1..100, and the low limit (NTC2) must sit below the high limit
         /// (NTC1) by at least 2. For example, 10 and 8.5 differ by 1.5 and are rejected, while 10
         /// and 7.5 pass.
         /// </summary>
         private void buttonNTCProg_Click(object sender, EventArgs e)
         {
             float NTC1, NTC2;
             int CPerr;
             // All three boxes must parse; float.TryParse follows the current culture's decimal
             // separator.
             if (float.TryParse(textBoxNTC1.Text, out NTC1) && float.TryParse(textBoxNTC2.Text, out NTC2) && Int32.TryParse(textBoxNTC3.Text, out CPerr))
             {
                 if ((NTC1 > 51) || (NTC2 > 51))
                 {
                     System.Windows.Forms.MessageBox.Show("The maximum resistance limit can not exceed 51k Ohm, please check!", "Input Data Error",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                     textBoxNTC1.Text = "";
                     textBoxNTC2.Text = "";
                     return;
                 }
                 if ((NTC1 < 0.1) || (NTC2 < 0.1))
                 {
                     System.Windows.Forms.MessageBox.Show("The maximum resistance limit can not be lower than 0.1k Ohm, please check!", "Input Data Error",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                     textBoxNTC1.Text = "";
                     textBoxNTC2.Text = "";
                     return;
                 }
                 if ((CPerr > 100) || (CPerr < 1))
                 {
                     System.Windows.Forms.MessageBox.Show("The current fold back ratio can not exceed 1%-100%, please check!", "Input Data Error",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                     textBoxNTC3.Text = "";
                     return;
                 }
                
                 // Range errors clear only the boxes involved, while ordering errors and parse
                 // failures clear all three.
                 if (NTC2 >= NTC1)
                 {
                     System.Windows.Forms.MessageBox.Show("Low Limit value can not be larger than High Limit, please check!", "Input Data Error",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                     textBoxNTC1.Text = "";
                     textBoxNTC2.Text = "";
                     textBoxNTC3.Text = "";
                     return;
                 }
                 if ((NTC1-NTC2) < 2)
                 {
                     System.Windows.Forms.MessageBox.Show("High Limit value should be larger than Low Limit value over 2k Ohm , please check!", "Input Data Error",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                     textBoxNTC1.Text = "";
                     textBoxNTC2.Text = "";
                     textBoxNTC3.Text = "";
                     return;
                 }

             }
             else
             {
                 System.Windows.Forms.MessageBox.Show("Input data invalid, please check the numbers!", "Input Data Check",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 textBoxNTC1.Text = "";
                 textBoxNTC2.Text = "";
                 textBoxNTC3.Text = "";
                 return;
             }
             // The chart is redrawn with the validated values before the confirmation, so it shows
             // them even if the user answers No and nothing is queued.
             ReDrawChartNTC();
             if (System.Windows.Forms.MessageBox.Show("Are you sure to program these NTC parameters into DUT?", "Programming Confirm",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
             {

                 if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
                 {
                     comok = 101;
                     buttype = Main.ButType.Bu_ProgNTCData;

                     cmd[0] = 0x06;
                     cmd[1] = 0x06;
                     cmd[2] = 0x06;
                     // Limits are scaled to tenths of a kOhm and truncated by the int cast: 7.5
                     // becomes 75 and 51 becomes 510.
                     write[0] = (int)(NTC1*10);
                     write[1] = (int)(NTC2*10);
                     write[2] = CPerr;
                     // The writes go to register 3 (high limit), then 4 (low limit), then 2
                     // (fold-back), while buttonNTCRead reads 2, 3, 4; the addr entry, not the
                     // array position, decides which register each value lands in.
                     addr[0] = 0x0003;
                     addr[1] = 0x0004;
                     addr[2] = 0x0002;

                     cmdtotal = 3;
                     cmdptr = 0;
                     mode = 0;
                     lastmode = 0;
                     count = 0;
                     ErrorCount = 0;
                     buttonNTCProg.Enabled = false;
                     start_busy_status();
                  
                 }
                 else
                 {
                     ///////////////////////////通讯失败，请检查//////////////////////	
                     System.Windows.Forms.MessageBox.Show("COM port communication failed!", "Communication Error",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                 }

             }


         }

         private void buttonNTCAutoProg_Click(object sender, EventArgs e)
         {

         }

         /// <summary>
         /// Reads 48 words from the controller, starting at the hex address typed in textBoxEEP.
         /// richTextBoxProbe is cleared and seeded with ":" before the port check, so the box is
         /// reset even when the read cannot start.
         /// </summary>
         private void buttonProbeRead_Click(object sender, EventArgs e)
         {
            
             richTextBoxProbe.Text = "";
             EEPROM_Probe_Str = ":";
             richTextBoxProbe.AppendText(EEPROM_Probe_Str);
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_ReadEEPROM64B_type;

                 int k;
                 // The first 48 cmd entries are set to 99, the code these EEPROM-style reads use
                 // instead of 0x03.
                 for (int i = 0; i < 48; i++)
                 {
                     cmd[i] = 99;
                 }

                 // comok and buttype were already set above, so a bad address restores comok to
                 // 100 and buttype to no type before returning.
                 if (Int32.TryParse(textBoxEEP.Text, System.Globalization.NumberStyles.HexNumber, null, out k) == false)
                 {
                     comok = 100;
                     buttype = Main.ButType.Bu_no_type;
                     System.Windows.Forms.MessageBox.Show("Input editbox data invalid, please check the numbers!", "Input Data Check",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                     return;
                 }
                 // Addresses step by 2, one word each. For input "40" (k = 0x40) the job covers
                 // 0x40, 0x42 up to 0x9E, 96 bytes in all.
                 for (int i = 0; i < 48; i++)
                 {
                     addr[i] = k + (i * 2);
                 }

                 cmdtotal = 48;  
                 cmdptr = 0;
                 mode = 0;
                 lastmode = 0;
                 Program1_Status.Text = "Reading...";
                 buttonProbeRead.Enabled = false;
                 start_busy_status();
             }
             else
             {
                 stop_busy_status();
                 ///////////////////////////通讯失败，请检查/////////////////////////////////
                 System.Windows.Forms.MessageBox.Show("Please connect the TPSB-100 Setting Controller first!", "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
             }

         }

         /// <summary>
         /// Reads the 8 watch registers from 0x0200 to 0x020E (0x0200 + 2i) with read code 0x03.
         /// The result box is cleared before the port check.
         /// </summary>
         private void buttonWatch_Click(object sender, EventArgs e)
         {
             richTextBoxWatch.Text = "";
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_ReadWatchReg_type;

                 for (int i = 0; i < 8; i++)
                 {
                     cmd[i] = 0x03;
                 }

                 for (int i = 0; i < 8; i++)
                 {
                     addr[i] = 0x0200 + (i * 2);
                 }

                 cmdtotal = 8;
                 cmdptr = 0;
                 mode = 0;
                 lastmode = 0;
                 Program1_Status.Text = "Reading...";
                 start_busy_status();
             }
             else
             {
                 stop_busy_status();
                 ///////////////////////////通讯失败，请检查/////////////////////////////////
                 System.Windows.Forms.MessageBox.Show("Please connect the TPSB-100 Setting Controller first!", "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Reads two words at 0x4400 and 0x4402 with code 99. EM_Time, EM_Cycle and both boxes are
         /// cleared first, so no earlier values remain on screen while the new read runs.
         /// </summary>
         private void Bu_GETEM_Time_Click(object sender, EventArgs e)
         {
             textBoxEMTime.Text = "";
             textBoxEMCycles.Text = "";
             EM_Time = 0;
             EM_Cycle = 0;
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_ReadEEPROM_EM4B_type;
                 cmd[0] = 99;
                 cmd[1] = 99;
                 addr[0] = 0x4400;
                 addr[1] = 0x4402;
                 cmdtotal = 2;
                 cmdptr = 0;
                 mode = 0;
                 lastmode = 0;
                 Program1_Status.Text = "Reading...";
                 start_busy_status();
             }
             else
             {
                 stop_busy_status();
                 ////////////////通讯连接失败，请检查TPSB-100调光设定控制器/////////////
                 System.Windows.Forms.MessageBox.Show("Please connect the TPSB-100 Setting Controller first!", "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Queues 15 commands: 0x03 reads of registers 6 and 8, twelve 0x23 commands at addresses
         /// 0x00 to 0x16 in steps of 2, and a final 0x03 read of 0x1A. The EM panel is reset in the
         /// same click: images are cleared and the self-diagnosis and power inputs emptied.
         /// </summary>
         private void buttonEMRead_Click(object sender, EventArgs e)
         {
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_Read_EM_Data;

                 cmd[0] = 0x03;
                 addr[0] = 0x0006;
                 cmd[1] = 0x03;
                 addr[1] = 0x0008;

                 cmd[2] = 0x23;
                 addr[2] = 0x0;
                 cmd[3] = 0x23;
                 addr[3] = 0x02;
                 cmd[4] = 0x23;
                 addr[4] = 0x04;
                 cmd[5] = 0x23;
                 addr[5] = 0x06;
                 cmd[6] = 0x23;
                 addr[6] = 0x08;
                 cmd[7] = 0x23;
                 addr[7] = 0x0A;
                 cmd[8] = 0x23;
                 addr[8] = 0x0C;
                 cmd[9] = 0x23;
                 addr[9] = 0x0E;
                 cmd[10] = 0x23;
                 addr[10] = 0x10;
                 cmd[11] = 0x23;
                 addr[11] = 0x12;
                 cmd[12] = 0x23;
                 addr[12] = 0x14;
                 cmd[13] = 0x23;
                 addr[13] = 0x16;

                 cmd[14] = 0x03;
                 addr[14] = 0x001A;

                 cmdtotal = 15;
                 cmdptr = 0;
                 mode = 0;
                 lastmode = 0;

                 count = 0;
                 ErrorCount = 0;
                 start_busy_status();

                 //Clear EM data before read again
                 picEM1.Image = null;    //use backgroud color
                 picEM2.Image = null;
                 labelEMP.Visible = true;
                 labelEMSelfD.Visible = true;
                 textBoxEMPower.Visible = true;
                 label24W.Visible = true;
                 comboBoxEMSelfD.Visible = true;

                 buttonEMProg.Visible = true;
                 buttonEMRead.Enabled = false;
                 buttonEMProg.Enabled = false;

                 comboBoxEMSelfD.SelectedIndex = -1;
                 textBoxEMPower.Text = "";

                 // Hiding comboBoxType here means a following buttonEMProg_Click writes only
                 // registers 6 and 8 unless comboBoxType is shown again.
                 labelType.Visible = false;
                 comboBoxType.Visible = false;
                 picEM3.Visible = false;

             }
             else
             {
                 System.Windows.Forms.MessageBox.Show("COM port communication failed!", "Communication Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Requires a self-diagnosis choice and an integer power of 0..100 W; invalid or
         /// out-of-range input clears both inputs and returns. It then writes the choice to
         /// register 6 and the power to register 8, the same registers buttonEMRead_Click reads
         /// first.
         /// </summary>
         private void buttonEMProg_Click(object sender, EventArgs e)
         {
             int Power;
             if (comboBoxEMSelfD.Text != "" && Int32.TryParse(textBoxEMPower.Text, out Power))
             {
                 if (Power > 100 || Power < 0)
                 {
                     System.Windows.Forms.MessageBox.Show("The EM power range can not exceed 100W, please check and input again!",
                       "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     comboBoxEMSelfD.SelectedIndex = -1;
                     textBoxEMPower.Text = "";
                     return;
                 }
             }
             else
             {
                 System.Windows.Forms.MessageBox.Show("Input EM data invalid, please check the values and input again!",
                       "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 comboBoxEMSelfD.SelectedIndex = -1;
                 textBoxEMPower.Text = "";
                 return;
             }

             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_Prog_EM_Data;

                cmd[0] = 0x06;
                cmd[1] = 0x06;

                // The combo's SelectedIndex, not its text, is sent, so the first item writes 0.
                write[0] = comboBoxEMSelfD.SelectedIndex;
                write[1] = Power;

                addr[0] = 0x0006;
                addr[1] = 0x0008;

                // The type register 0x1A is written only when comboBoxType is shown, giving 3
                // commands instead of 2.
                if (comboBoxType.Visible)
                {
                    cmd[2] = 0x06;
                    addr[2] = 0x1A;
                    write[2] = comboBoxType.SelectedIndex;
                    cmdtotal = 3;
                }
                else
                {
                    cmdtotal = 2;
                }
               
                 cmdptr = 0;
                 mode = 0;
                 lastmode = 0;

                 count = 0;
                 ErrorCount = 0;
                 buttonEMProg.Enabled = false;
                 buttonEMRead.Enabled = false;
                 start_busy_status();
                 //Clear EM data before program
                 picEM1.Image = null;    //use backgroud color
                 picEM2.Image = null;
                 picEM3.Image = null;

             }
             else
             {
                 System.Windows.Forms.MessageBox.Show("COM port communication failed!", "Communication Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Writes 0x03 to register 0x15 as a single-command job. Unlike the other handlers, it
         /// starts lastmode at 1, and it reuses the Bu_Prog_EM_Data job type while disabling both
         /// EM buttons.
         /// </summary>
         private void button45PD1_Click(object sender, EventArgs e)
         {
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_Prog_EM_Data;

                 cmd[0] = 0x06;
                 addr[0] = 0x0015;
                 write[0] = 0x03;
                 cmdtotal = 1;

                 cmdptr = 0;
                 mode = 0;
                 lastmode = 1;

                 count = 0;
                 ErrorCount = 0;
                 buttonEMProg.Enabled = false;
                 buttonEMRead.Enabled = false;
                 start_busy_status();
             }
             else
             {
                 ////////////////////通讯失败，请检查连接状态/////////////////////
                 System.Windows.Forms.MessageBox.Show("COM port communication failed!", "Communication Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Performs the same single write to register 0x15 as button45PD1_Click but with value 0,
         /// so the two buttons set that register to 3 or 0.
         /// </summary>
         private void button45PD2_Click(object sender, EventArgs e)
         {
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_Prog_EM_Data;

                 cmd[0] = 0x06;
                 addr[0] = 0x0015;
                 write[0] = 0x0;
                 cmdtotal = 1;

                 cmdptr = 0;
                 mode = 0;
                 lastmode = 1;

                 count = 0;
                 ErrorCount = 0;
                 buttonEMProg.Enabled = false;
                 buttonEMRead.Enabled = false;
                 start_busy_status();
             }
             else
             {
                 System.Windows.Forms.MessageBox.Show("COM port communication failed!", "Communication Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         /// <summary>
         /// Checking the box asks whether the devices support multi-regions. Answering No unchecks
         /// it, which raises this handler again with Checked false; that inner call skips the
         /// prompt and disables comboBoxTM. comboBoxTM therefore ends up enabled only while the box
         /// stays checked.
         /// </summary>
         private void CheckBoxTM_CheckedChanged(object sender, EventArgs e)
         {
             if(checkBoxTM.Checked)
             {
                    string message = "Does the connected devices support multi-regions?";
                    string title = "Device confirm";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show(this, message, title, buttons, MessageBoxIcon.Question))
                    {
                        checkBoxTM.Checked = false;
                    }
             }
             comboBoxTM.Enabled = checkBoxTM.Checked;
         }

         /// <summary>
         /// Clears the 12 UV parameter boxes, then queues 16 reads with code 99 at 0x0100 through
         /// 0x011E, two bytes apart. The progress bar is shown with a starting value of 6.
         /// </summary>
         private void ButtonUVread_Click(object sender, EventArgs e)
         {
             textBoxUVdrivertype.Text = "";
             textBoxUVPreheatFrequeny.Text = "";
             textBoxUVpreheatTime.Text = "";
             textBoxUVminFrequency.Text = "";
             textBoxUVSweepFreOverTime.Text = "";
             textBoxUVMaxvoltage.Text = "";
             textBoxUVNormal_frequency.Text = "";
             textBoxUVNormalcurrent.Text = "";
             textBoxUVMinCurrent.Text = "";
             textBoxUVMaxEol.Text = "";
             textBoxUVMinEOL.Text = "";
             textBoxUVCurrentCoefficient.Text = "";
             if (serialPort1.IsOpen && (comok > 99))  //COM port open indect, 99 means receive good checking 35H
             {
                 comok = 101;
                 buttype = Main.ButType.Bu_ReadUVprar;
                 progressBarUVpara.Visible = true;
                 this.progressBarUVpara.Value = 6;

                 for (int i = 0; i < 16; i++)
                 {
                     cmd[i] = 99;        //no use command 
                 }
                 addr[0] = 0x0100;
                 addr[1] = 0x0102;
                 addr[2] = 0x0104;
                 addr[3] = 0x0106;
                 addr[4] = 0x0108;
                 addr[5] = 0x010A;
                 addr[6] = 0x010C;
                 addr[7] = 0x010E;
                 addr[8] = 0x0110;

                 addr[9] = 0x0112;
                 addr[10] = 0x0114;
                 addr[11] = 0x0116;
                 addr[12] = 0x0118;
                 addr[13] = 0x011A;
                 addr[14] = 0x011C;
                 addr[15] = 0x011E;
                 cmdtotal = 16;
                 cmdptr = 0;
                 mode = 0;
                 lastmode = 0;
                 count = 0;
                 ErrorCount = 0;
                 start_busy_status();
             }
             else
             {
                 stop_busy_status();
                 System.Windows.Forms.MessageBox.Show("ERROR: COM port communication error!", "COM ERROR",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

    }

}
