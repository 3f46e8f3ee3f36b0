/*
 * Checks the help, log, exit and timeout paths of the main window. These are a firmware update
 * that hands the port to a boot loader and closes the program, the action log with its on and off
 * switch and CSV export, and the About box. They also cover the manual and web menu items, the
 * operation timer restoring buttons after no reply, and Exit closing the port. Tests that start
 * outside programs put a small shell script on PATH that records its arguments or working folder
 * into app.Folder, and restore PATH and the current folder in a finally block. The About, manual
 * and web tests run without a StandIn, as they need no serial link.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace SydaLia.Tests
{
    public class HelpLogTests
    {
        [Fact]
        public void FirmwareUpdateJumpsToBootReleasesThePortAndCloses()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                // The link menu item is clicked only after super-user mode is entered.
                app.EnterSuperUser();
                app.Click("linkToolStripMenuItem");
                Assert.StartsWith("Do you want to UPDATE your", app.AnswerBox(DialogResult.Yes));
                var update = app.WaitForm<FORM_UPDATE>();
                // By the time the update form is visible the StandIn must have printed boot mode
                // and the window's port must already be closed, so the port is free for the
                // update.
                Assert.Contains("jump to boot loader: boot mode", standIn.Lines);
                Assert.False(app.Ui(() => app.Get<System.IO.Ports.SerialPort>("serialPort1").IsOpen));
                app.Click(update, "buttonOK");
                Assert.StartsWith("The Program will be automatically closed after entering upgrading mode!", app.AnswerBox());
                // WaitClosed waits for the window's thread to end, so Dispose later only joins it
                // and deletes the folder.
                app.WaitClosed();
            }
        }

        [Fact]
        public void LogRecordsWhileOnAndExportsToCsv()
        {
            using (new StandIn())
            using (var app = new App())
            {
                // The log sits in app.Folder because App points GlobalVar.AppLocalPath there, so
                // each run starts with no log.
                string log = Path.Combine(app.Folder, "Action_Record.log");
                app.WaitConnected();
                app.Click("buttonMRD");
                App.WaitFor(() => app.Status.StartsWith("Read menu"), "Read DUT", 30000);
                // The first read writes exactly one line: a date and time, the operation, then the
                // DUT type.
                Assert.Matches(new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,Read,THCC-100W-1050MA,"), File.ReadAllLines(log).Single());

                app.Click("toolStripMenuItem3");
                App.WaitFor(() => app.Ui(() => app.Get<ToolStripDropDownButton>("Log_DropDownButton").Text) == "Log File Disabled", "log off");
                Assert.False(app.Ui(() => app.Get<ToolStripMenuItem>("enableLocalLogToolStripMenuItem").Checked));
                app.Click("buttonMRD");
                // Waiting for comok 101 makes sure this read has started, so the next wait cannot
                // be met by the status left from the first read.
                App.WaitFor(() => app.Get<int>("comok") == 101, "Read DUT to start");
                App.WaitFor(() => app.Status.StartsWith("Read menu"), "Read DUT", 30000);
                // Still one line, so the read made while logging was off added nothing.
                Assert.Single(File.ReadAllLines(log));
                app.Click("enableLocalLogToolStripMenuItem");
                App.WaitFor(() => app.Ui(() => app.Get<ToolStripDropDownButton>("Log_DropDownButton").Text) == "Log File Recording", "log on");

                string csv = Path.Combine(app.Folder, "export.csv");
                app.Click("exportLogFileToCsvToolStripMenuItem");
                Form dialog = null;
                // The save dialog shows as a form whose type is named DialogForm; its owner field
                // holds the SaveFileDialog, whose file name box and save button are reached by
                // name.
                App.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm"))) != null, "the save dialog");
                var save = app.Get<SaveFileDialog>(dialog, "owner");
                app.Ui(() => app.Get<ComboBox>(save, "fileNameComboBox").Text = csv);
                app.Click(save, "openSaveButton");
                Assert.Equal("Export log file to " + csv + " success!", app.AnswerBox());
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal("Date & Time, Operation, DUT Type, DUT SNID, Current, Voltage, MinDim, Dim. Curve Index, DALI Add, DMX Address, Cust. Dim. Curve Name, Cust. Dim. Curve Data", lines[0]);
                // The CSV is a fixed header followed by every log line unchanged.
                Assert.Equal(File.ReadAllLines(log), lines.Skip(1));
            }
        }

        [Fact]
        public void AboutFromMenuAndStatusLabelAndTheManualOpensInTheProgramsFolder()
        {
            const string manual = "Valnera Setting Controller User Manual.pdf";
            // PATH and the current folder are saved so the finally block can put them back for
            // later tests.
            string path = Environment.GetEnvironmentVariable("PATH");
            string current = Environment.CurrentDirectory;
            using (var app = new App())
            {
                // One About form, fabout, is shown both by the menu item and by the status label,
                // and the loop checks each way in.
                Form about = app.Get<Form>("fabout");
                foreach (string item in new[] { "aboutToolStripMenuItem1", "toolStripStatusLabel3" })
                {
                    app.Click(item);
                    App.WaitFor(() => app.Ui(() => about.Visible), item);
                    Assert.Equal("Version 1.0.0", app.Ui(() => app.Get<Label>(about, "labelVersion").Text));
                    app.Click(about, "buttonOK");
                    App.WaitFor(() => !app.Ui(() => about.Visible), "About to close");
                }
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, manual)));

                // A recorder of the manual's name on PATH stands where Mono looks for a viewer.
                string viewer = Path.Combine(app.Folder, "viewer");
                // The script writes its working folder into this file, which shows where the
                // program started the manual from.
                string record = Path.Combine(app.Folder, "manual.txt");
                Directory.CreateDirectory(viewer);
                File.WriteAllText(Path.Combine(viewer, manual), "#!/bin/sh\npwd > \"" + record + "\"\n");
                // chmod makes the script runnable so it can be started as a program.
                System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(viewer, manual) + "\"").WaitForExit();
                try
                {
                    // The script's folder goes first on PATH so it is found before any real
                    // viewer.
                    Environment.SetEnvironmentVariable("PATH", viewer + ":" + path);
                    // Mono stops at a PDF in the current folder, so click from elsewhere, as the start command does.
                    if (File.Exists(Path.Combine(current, manual))) Environment.CurrentDirectory = Path.GetTempPath();
                    app.Click("userManualToolStripMenuItem");
                    // Waiting for the trailing newline ensures the script has finished writing
                    // before the file is read.
                    App.WaitFor(() => File.Exists(record) && File.ReadAllText(record).EndsWith("\n"), "the manual to open");
                    // The viewer's working folder must be GlobalVar.AppLocalPath, the folder App
                    // set up.
                    Assert.Equal(GlobalVar.AppLocalPath + "\n", File.ReadAllText(record));
                    // No message box may be open, so opening the manual raised no error.
                    Assert.False(app.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible)));
                }
                finally
                {
                    // Tests run one at a time under the assembly's CollectionBehavior, so only
                    // this test sees the changed PATH and folder.
                    Environment.SetEnvironmentVariable("PATH", path);
                    Environment.CurrentDirectory = current;
                }
            }
        }

        [Fact]
        public void WebSiteStartsExplorerFromPathWithTheVendorsAddress()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            using (var app = new App())
            {
                string record = Path.Combine(app.Folder, "explorer.txt");
                // A script named explorer.exe in app.Folder echoes its arguments into the record
                // file.
                File.WriteAllText(Path.Combine(app.Folder, "explorer.exe"), "#!/bin/sh\necho \"$@\" > \"" + record + "\"\n");
                System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(app.Folder, "explorer.exe") + "\"").WaitForExit();
                try
                {
                    Environment.SetEnvironmentVariable("PATH", app.Folder + ":" + path);
                    app.Click("webToolStripMenuItem");
                    App.WaitFor(() => File.Exists(record) && File.ReadAllText(record).EndsWith("\n"), "explorer.exe to start");
                    // The file holds the single argument the program passed plus the newline echo
                    // adds.
                    Assert.Equal("http://www.vendor.example/\n", File.ReadAllText(record));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        [Fact]
        public void OperationTimeoutRestoresTheButtons()
        {
            // With --no-dut the StandIn answers no DUT frames, so any read runs into the operation
            // timer.
            using (new StandIn("--no-dut"))
            using (var app = new App())
            {
                app.WaitConnected();
                // A 1 s interval brings the timeout within a second of the read starting.
                app.Ui(() => app.Get<Timer>("timerOT").Interval = 1000);
                app.Click("Bu_ReadTime_Rt");
                // Waiting for the button to grey out makes sure the read has started before the
                // timeout box is awaited.
                App.WaitFor(() => !app.Ui(() => app.Get<Button>("Bu_ReadTime_Rt").Enabled), "the read to start");
                Assert.Equal("ERROR: Oops! it seems the operation feedback has timed out! :(", app.AnswerBox());
                Assert.True(app.Ui(() => app.Get<Button>("Bu_ReadTime_Rt").Enabled && app.Get<Button>("buttonMRD").Enabled));
                Assert.Equal("ERROR: Operation over time ERROR!", app.Status);
                // comok back at 100 shows the link returned to idle after the timeout.
                Assert.Equal(100, app.Get<int>("comok"));

                app.EnterSuperUser();
                app.Type("textBoxSNwrt", "SN-NEW-0044");
                app.Click("buttonWriteSNID");
                Assert.Equal("ERROR: Oops! it seems the operation feedback has timed out! :(", app.AnswerBox());
                // The SNID write times out the same way and must re-enable both its text box and
                // its button.
                Assert.True(app.Ui(() => app.Get<TextBox>("textBoxSNwrt").Enabled && app.Get<Button>("buttonWriteSNID").Enabled));
            }
        }

        [Fact]
        public void ExitClosesTheWindowAndThePort()
        {
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                // The port is taken before Exit, as it is still needed after the window has gone.
                var port = app.Get<System.IO.Ports.SerialPort>("serialPort1");
                app.Click("exitToolStripMenuItem");
                app.WaitClosed();
                // After the window's thread ends, the port it held must be closed.
                Assert.False(port.IsOpen);
            }
        }
    }
}
