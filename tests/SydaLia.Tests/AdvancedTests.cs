/*
 * Drives the advanced settings through the running form against a StandIn device. Every test
 * starts App and a StandIn, waits for the connection and reads the device with buttonMRD. It then
 * checks the boxes, the message boxes answered through AnswerBox, the last line of
 * Action_Record.log or the frames in standIn.Lines. ReadDut is the shared read, since the limits
 * that Program All checks against come from it. CustomCurveDut edits the StandIn's data text, so a
 * test can set the curve register and the curve points the device reports.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SydaLia.Tests
{
    public class AdvancedTests
    {
        /// <summary>
        /// Waits on the full status text, byte and parameter counts included, so it fits only a
        /// device whose data gives that read; 30 s bounds the whole exchange.
        /// </summary>
        static void ReadDut(App app)
        {
            app.Click("buttonMRD");
            App.WaitFor(() => app.Status == "Read menu 90 bytes and 8 params success!", "the menu read", 30000);
        }

        [Fact]
        public void ReadDutFillsTypeSnidLimitsValuesAndLog()
        {
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                ReadDut(app);
                Assert.Equal("THCC-100W-1050MA", app.Text("textBoxLbDUTTYPE"));
                Assert.Equal("SN2026120001", app.Text("textBoxLbSNID"));
                // Expected values pair up with the box names by position, so 100 goes with
                // MinCurrent_Ad, 1050 with MaxCurrent_Ad and so on; reordering one list without
                // the other breaks the test.
                Assert.Equal(new[] { "100", "1050", "700", "24", "54", "48", "10", "0", "1", "100", "12" },
                    new[] { "MinCurrent_Ad", "MaxCurrent_Ad", "Current_Ad", "MinVoltage_Ad", "MaxVoltage_Ad", "Voltage_Ad", "Percent_Ad", "DALIAdd_Ad", "DmxAddress_Ad", "MaxPower_Ad", "AuxPower_Ad" }.Select(app.Text));
                Assert.True(app.Ui(() => app.Get<RadioButton>("Terminal_Yes").Checked && app.Get<GroupBox>("groupBoxPower").Enabled && app.Get<GroupBox>("groupBoxDALI").Enabled));
                Assert.Equal(0, app.Ui(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex));
                // EndsWith checks only the tail of the last log line. In it, 700, 48 and 10 match
                // the current, voltage and percent boxes, and the final 1 matches DmxAddress_Ad.
                Assert.EndsWith(",Read,THCC-100W-1050MA,SN2026120001,700,48,10,0,0,1", File.ReadAllLines(Path.Combine(app.Folder, "Action_Record.log")).Last());
            }
        }
    
        /// <summary>A stand-in whose DUT has the custom curve chosen (register 21 = 2) with the given points.</summary>
        static StandIn CustomCurveDut(App app, int[] curve) => StandIn.WithData(app, data =>
        {
            data = data.Replace("{\"register\": 21, \"default\": 0", "{\"register\": 21, \"default\": 2");
            int start = data.IndexOf("\"custom_curve\": [");
            // Keeps the text up to the key, writes the new list and resumes at the first ']' after
            // the key, so the old numbers are dropped; with curve {4, 9} the list becomes
            // "custom_curve": [4, 9]. A missing key gives start -1, and Substring(0, -1) throws.
            return data.Substring(0, start) + "\"custom_curve\": [" + string.Join(", ", curve) + data.Substring(data.IndexOf(']', start));
        });

        /// <summary>
        /// 32 points, the count that the INI check below reads as data0 to data31; the first curve
        /// test expects the program to match them to its saved curve named Default.
        /// </summary>
        static readonly int[] DefaultCurve = { 1, 6, 13, 21, 29, 37, 45, 53, 61, 68, 76, 84, 92, 100, 108, 116, 124, 131, 139, 147, 155, 163, 171, 179, 187, 194, 202, 210, 218, 226, 234, 242 };

        [Fact]
        public void ReadCustomCurveMatchesASavedCurveOrSavesItUnderANewName()
        {
            using (var app = new App())
            {
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 2);
                using (CustomCurveDut(app, DefaultCurve))
                {
                    app.WaitConnected();
                    app.Click("buttonMRD");
                    Assert.Equal("Do you want to READ out the Customized Dimming Curve data?", app.AnswerBox(DialogResult.Yes, 30000));
                    Assert.Equal("The read out Curve Data match existing saved data!", app.AnswerBox());
                    var curves = app.WaitForm<Form4>();
                    Assert.Equal("Default", app.Ui(() => curves.comboBoxCurveLists.SelectedItem));
                    Assert.True(app.Ui(() => curves.Enabled));
                    app.Click(curves, "buttonOK");
                    App.WaitFor(() => app.Ui(() => app.Get<PictureBox>("pictureBoxCurve").Visible), "the curve picture");
                    Assert.Equal(2, app.Ui(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex));
                }
                // Waits until the program has seen the first StandIn go before the second one,
                // with different data, appears.
                app.WaitDisconnected();
                // Each point is raised by 3, so 1, 6, 13 become 4, 9, 16 and the curve matches no
                // saved one; the program then asks for a name instead of reporting a match.
                int[] own = DefaultCurve.Select(v => v + 3).ToArray();
                using (CustomCurveDut(app, own))
                {
                    app.WaitConnected();
                    app.Click("buttonMRD");
                    app.AnswerBox(DialogResult.Yes, 30000);
                    var name = app.WaitForm<FormSaveName>();
                    app.Ui(() => app.Get<TextBox>(name, "textBoxName").Text = "Line 3");
                    app.Click(name, "buttonOK");
                    Assert.Equal("Save curve data success!", app.AnswerBox());
                    var curves = app.WaitForm<Form4>();
                    Assert.Equal(new object[] { "Default", "Line 3" }, app.Ui(() => curves.comboBoxCurveLists.Items.Cast<object>().ToArray()));
                    app.Click(curves, "buttonCancel");
                    var ini = new IniFile(Path.Combine(app.Folder, "CurveData.ini"));
                    // The new INI section is named after the text typed into the name dialog and
                    // holds one key per point, data0 to data31.
                    Assert.Equal(own, Enumerable.Range(0, 32).Select(k => ini.IniReadValue("Line 3", "data" + k)));
                }
            }
        }

        [Fact]
        public void ProgramAllChecksTheInputThenWritesEveryParameter()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                ReadDut(app);
                // 1100 is above the 1050 read into MaxCurrent_Ad, so the limit check rejects it.
                app.Ui(() => app.Get<TextBox>("Current_Ad").Text = "1100");
                app.Click("Bu_Program_Ad");
                Assert.Equal("Your input CURRENT data value exceeds the limits, please check!", app.AnswerBox());
                app.Ui(() => app.Get<TextBox>("Voltage_Ad").Text = "4x");
                // Current goes back in range, so the message that follows comes from the malformed
                // voltage text.
                app.Ui(() => app.Get<TextBox>("Current_Ad").Text = "900");
                app.Click("Bu_Program_Ad");
                Assert.Equal("Your input VOLTAGE data is invalid, please check!", app.AnswerBox());
                Assert.True(app.Ui(() => app.Get<Button>("Bu_Program_Ad").Enabled));

                app.Ui(() =>
                {
                    app.Get<TextBox>("Voltage_Ad").Text = "50";
                    app.Get<TextBox>("Percent_Ad").Text = "20";
                    app.Get<TextBox>("DmxAddress_Ad").Text = "33";
                    app.Get<RadioButton>("Terminal_No").Checked = true;
                    app.Get<CheckBox>("DimToOff_Check").Checked = true;
                    app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 3;
                });
                app.Click("Bu_Program_Ad");
                Assert.Equal("Program all 7 setting parameters success!", app.AnswerBox());
                Assert.Contains(",Prog,THCC-100W-1050MA,SN2026120001,900,50,20,3,0,33,", File.ReadAllLines(Path.Combine(app.Folder, "Action_Record.log")).Last());

                // Emptying the boxes before reading again makes the next assertions prove that the
                // values came back from the device, not from the boxes.
                app.Ui(() => { foreach (string box in new[] { "Current_Ad", "Voltage_Ad", "Percent_Ad", "DmxAddress_Ad" }) app.Get<TextBox>(box).Text = ""; });
                ReadDut(app);
                Assert.Equal(new[] { "900", "50", "20", "33" }, new[] { "Current_Ad", "Voltage_Ad", "Percent_Ad", "DmxAddress_Ad" }.Select(app.Text));
                Assert.True(app.Ui(() => app.Get<RadioButton>("Terminal_No").Checked && app.Get<CheckBox>("DimToOff_Check").Checked));
                Assert.Equal(3, app.Ui(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex));
            }
        }

        [Fact]
        public void ProgramAllWritesTheChosenCustomCurveFirstAndDoubleClickWritesItAlone()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                ReadDut(app);
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 2);
                // BeginInvoke queues the change without waiting, since the change brings up Form4
                // and the test has to reach that form with WaitForm.
                app.Form.BeginInvoke((MethodInvoker)(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 2));
                var curves = app.WaitForm<Form4>();
                app.Ui(() => curves.comboBoxCurveLists.SelectedItem = "Default");
                app.Click(curves, "buttonOK");
                App.WaitFor(() => app.Ui(() => app.Get<PictureBox>("pictureBoxCurve").Visible), "the curve picture");
                app.Click("Bu_Program_Ad");
                Assert.Equal("Program all 7 setting parameters and custom dimming curve data success!", app.AnswerBox(DialogResult.OK, 30000));
                string[] lines = standIn.Lines.Where(l => l.StartsWith("rx 7E 59 40") || l.StartsWith("rx 7E 06")).ToArray();
                // 16 curve frames (7E 59 40) plus one frame per parameter (7E 06), matching the 16
                // words and 7 parameters named in the messages.
                Assert.Equal(16 + 7, lines.Length);
                Assert.StartsWith("rx 7E 59 40 B0 01 06", lines[0]);
                // The parameter frame for register 0x15, which is 21, carries 2, the custom-curve
                // choice that CustomCurveDut also sets.
                Assert.StartsWith("rx 7E 06 00 15 00 02", lines.Single(l => l.StartsWith("rx 7E 06 00 15")));

                var picture = app.Get<PictureBox>("pictureBoxCurve");
                // Calls the protected OnDoubleClick through reflection to raise DoubleClick as a
                // user would. It is queued with BeginInvoke so the test can answer the message box
                // that follows with AnswerBox.
                app.Form.BeginInvoke((MethodInvoker)(() => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(picture, new object[] { System.EventArgs.Empty })));
                Assert.Equal("Program Custom Dimming Curve 16 words(double bytes) finished!", app.AnswerBox());
                // 32 is the 16 curve frames of Program All plus 16 from the double click.
                Assert.Equal(32, standIn.Lines.Count(l => l.StartsWith("rx 7E 59 40")));
            }
        }
    }
}
