/*
 * Drives the real main window against a StandIn serial process to check the emergency (EM) and NTC
 * features: runtime info, EM read and program, the dimming toggles, EM time and clear, and NTC
 * read and program. Each test starts a StandIn and an App, waits for the link, then clicks
 * controls by their field names. It waits on the status strip, a message box or the frames the
 * StandIn prints. Frames the window sends appear in StandIn.Lines prefixed "rx", so writes are
 * checked by their leading bytes. Controls are read through App.Ui, so they are touched only on
 * the window's own thread.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace SydaLia.Tests
{
    public class EmNtcTests
    {
        [Fact]
        public void RuntimeInfoWindowShowsTheTotalAndTheZones()
        {
            // The StandIn is started first so the window finds the link listening; the nested
            // usings dispose the App before the StandIn.
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("readRuntimeInfoToolStripMenuItem");
                var info = app.Get<FORM_RTINFO>("FORM_RTINFO");
                // WaitFor polls every 50 ms up to its 15 s default; the label text marks the reply
                // as drawn, so visibility and the chart are checked only after it.
                App.WaitFor(() => app.Ui(() => info.labelRT.Text) == "DUT Total Runtime: 13.5 hours.", "the runtime info");
                Assert.True(app.Ui(() => info.Visible));
                // Get walks the points collection's type and its base types for a field named Y
                // and casts it to double[]; five values are expected, one per zone.
                Assert.Equal(5, app.Ui(() => app.Get<double[]>(info.chartRT.Series["Series1"].Points, "Y").Length));
            }
        }

        [Fact]
        public void EmReadShowsTheTypeRowOnlyForItsDriverType()
        {
            // The same checks run twice: with no options the type combo must stay hidden, and with
            // the --type option it must show; typeRow carries the expected visibility.
            foreach (var (type, typeRow) in new[] { ("", false), ("--type FHSAC1-UNV-70S", true) })
                using (new StandIn(type))
                using (var app = new App())
                {
                    app.WaitConnected();
                    app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 3);
                    app.Click("buttonEMRead");
                    // The expected status ends with a space and the comparison is exact, so that
                    // space must stay.
                    App.WaitFor(() => app.Status == "Read emergency data success! ", "the EM read");
                    // Index 1 and power 10 are what the StandIn's default DUT data reads back as.
                    Assert.Equal(1, app.Ui(() => app.Get<ComboBox>("comboBoxEMSelfD").SelectedIndex));
                    Assert.Equal("10", app.Text("textBoxEMPower"));
                    Assert.Equal(typeRow, app.Ui(() => app.Get<ComboBox>("comboBoxType").Visible));
                    // The type combo's selection is checked only when it is shown.
                    if (typeRow) Assert.Equal(0, app.Ui(() => app.Get<ComboBox>("comboBoxType").SelectedIndex));
                }
        }

        /// <summary>
        /// Each case edits one register in a copy of dut.json, "6" from 1 to 2 or "26" from 0 to 2,
        /// and the second case also swaps in the driver type that shows the type row.
        /// </summary>
        [Fact]
        public void EmReadStopsAtABadSelfDiagnosisOrTypeValue()
        {
            // self-diagnosis 2, then type 2 on the driver type that has the type row
            foreach (var (register, bad, type) in new[] { ("\"6\": 1", "\"6\": 2", "THCC-100W-1050MA"), ("\"26\": 0", "\"26\": 2", "FHSAC1-UNV-70S") })
                using (var app = new App())
                using (var standIn = StandIn.WithData(app, data => data.Replace(register, bad).Replace("THCC-100W-1050MA", type)))
                {
                    // The App is built before the StandIn here because WithData writes the edited
                    // dut.json into app.Folder; disposal therefore stops the StandIn before
                    // closing the window.
                    app.WaitConnected();
                    app.Click("buttonEMRead");
                    // The error shows on the f2 form's labelMessage, reached through the
                    // two-argument Get on that form.
                    App.WaitFor(() => app.Ui(() => app.Get<Label>(app.Get<Form2>("f2"), "labelMessage").Text) == "Received EM data error!", "the EM data error");
                    // the read stops at once: the link idle, the queue back at its start
                    Assert.Equal((100, 0, 4), app.Ui(() => (app.Get<int>("comok"), app.Get<int>("cmdptr"), app.Get<int>("mode"))));
                    // and nothing of it is sent again after an input that Auto Program rejects
                    int sent = standIn.Lines.Count(l => l.StartsWith("rx"));
                    // A current of 5 in Current_Ad is an input Auto Program rejects with a limit
                    // message; the rx count taken just before is compared after a pause.
                    app.Type("Current_Ad", "5");
                    app.Click("buttonAutoProg");
                    Assert.Equal("Your input CURRENT data value exceeds the limits, please check!", app.AnswerBox());
                    // A fixed one-second sleep rather than WaitFor, since the expected outcome is
                    // that no further rx frame arrives.
                    System.Threading.Thread.Sleep(1000);
                    Assert.Equal(sent, standIn.Lines.Count(l => l.StartsWith("rx")));
                }
        }

        [Fact]
        public void EmProgramChecksItsInputAndWritesTheRegisters()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 3);
                app.Type("textBoxEMPower", "20");
                app.Click("buttonEMProg");
                // With no EM read done and power 20, the first click stops at the general
                // invalid-input message.
                Assert.Equal("Input EM data invalid, please check the values and input again!", app.AnswerBox());
                app.Ui(() => app.Get<ComboBox>("comboBoxEMSelfD").SelectedIndex = 0);
                app.Type("textBoxEMPower", "120");
                app.Click("buttonEMProg");
                // With the self-diagnosis combo set and 120 W typed, the check that fails is now
                // the 100 W limit.
                Assert.Equal("The EM power range can not exceed 100W, please check and input again!", app.AnswerBox());

                app.Ui(() => app.Get<ComboBox>("comboBoxEMSelfD").SelectedIndex = 0);
                app.Type("textBoxEMPower", "25");
                app.Click("buttonEMProg");
                // With index 0 and 25 W the program runs to the success status.
                App.WaitFor(() => app.Status == "Program EM parameters data success! ", "the EM program");
                string[] writes = standIn.Lines.Where(l => l.StartsWith("rx 7E 06")).ToArray();
                // Only the first 20 characters, the "rx" prefix plus six bytes, are compared, and
                // the two writes must come in this order; 0x19 in the second is 25, the power
                // typed.
                Assert.Equal(new[] { "rx 7E 06 00 06 00 00", "rx 7E 06 00 08 00 19" }, writes.Select(l => l.Substring(0, 20)));
            }
            using (var standIn = new StandIn("--type FHSAC1-UNV-70S"))
            using (var app = new App())
            {
                app.WaitConnected();
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 3);
                app.Click("buttonEMRead");
                App.WaitFor(() => app.Status == "Read emergency data success! ", "the EM read");
                // The type row is changed only after a read, since it is shown only once the read
                // has run, as the earlier test checks.
                app.Ui(() => app.Get<ComboBox>("comboBoxType").SelectedIndex = 1);
                app.Click("buttonEMProg");
                App.WaitFor(() => app.Status == "Program EM parameters data success! ", "the EM program");
                // Choosing index 1 in the type combo must produce a write beginning 7E 06 00 1A 00
                // 01.
                Assert.Contains(standIn.Lines, l => l.StartsWith("rx 7E 06 00 1A 00 01"));
            }
        }

        [Fact]
        public void DimmingTogglesEmTimeAndEmClear()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("button45PD1");
                // The first toggle is confirmed by the status strip; the second is confirmed by
                // its frames and the f2 message.
                App.WaitFor(() => app.Status == "Toggle Dimming Mode Success! ", "the first toggle");
                app.Click("button45PD2");
                // Waiting for the 00 00 frame and for comok back at 100, the idle value the
                // read-error test also expects, ensures the toggle has finished before the 00 03
                // frame and the message are checked.
                App.WaitFor(() => standIn.Lines.Any(l => l.StartsWith("rx 7E 06 00 15 00 00")) && app.Get<int>("comok") == 100, "the second toggle");
                Assert.Contains(standIn.Lines, l => l.StartsWith("rx 7E 06 00 15 00 03"));
                Assert.Equal("Toggle Dimming success!", app.Ui(() => app.Get<Label>(app.Get<Form2>("f2"), "labelMessage").Text));

                app.Click("Bu_GETEM_Time");
                App.WaitFor(() => app.Status == "Read remote DUT EM Time 2 Params success! ", "the EM time");
                Assert.Equal("90", app.Text("textBoxEMTime"));
                Assert.Equal("7", app.Text("textBoxEMCycles"));

                // The clear button is used only after super-user mode is reached through the
                // password dialog.
                app.EnterSuperUser();
                app.Click("buttonEMClr");
                Assert.Equal("Restore SetRegs & Clear Runtime/TempRec/EM Time successfully done!", app.AnswerBox());
                // The clear must reach the DUT as a frame beginning 7E 59 40 62.
                Assert.Contains(standIn.Lines, l => l.StartsWith("rx 7E 59 40 62 00 00"));
            }
        }

        [Fact]
        public void NtcReadDrawsTheCurveAndProgramChecksThenConfirms()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("buttonNTCRead");
                Assert.Equal("Read External NTC Thermal Protection OTP data success!", app.AnswerBox());
                // app.Text is passed as a method group, so each box name maps to its shown text in
                // order.
                Assert.Equal(new[] { "10.0", "5.0", "50" }, new[] { "textBoxNTC1", "textBoxNTC2", "textBoxNTC3" }.Select(app.Text));
                // The NTC curve is drawn as 14 points, read through the same private Y field as
                // the runtime chart.
                Assert.Equal(14, app.Ui(() => app.Get<double[]>(app.Get<Chart>("chartNTC").Series["Series1"].Points, "Y").Length));

                // Type takes name and text pairs in order; 60 in textBoxNTC1 is over the 51k
                // limit.
                app.Type("textBoxNTC1", "60", "textBoxNTC2", "5", "textBoxNTC3", "50");
                app.Click("buttonNTCProg");
                Assert.Equal("The maximum resistance limit can not exceed 51k Ohm, please check!", app.AnswerBox());
                // 6 against 5 leaves a gap of 1, under the 2k the message demands; textBoxNTC3
                // keeps the 50 typed before.
                app.Type("textBoxNTC1", "6", "textBoxNTC2", "5");
                app.Click("buttonNTCProg");
                Assert.Equal("High Limit value should be larger than Low Limit value over 2k Ohm , please check!", app.AnswerBox());

                // 12.5 and 4 are 8.5 apart and under 51, so the checks pass and the confirm box
                // appears; answering Yes leads to the success box and the write.
                app.Type("textBoxNTC1", "12.5", "textBoxNTC2", "4", "textBoxNTC3", "40");
                app.Click("buttonNTCProg");
                Assert.Equal("Are you sure to program these NTC parameters into DUT?", app.AnswerBox(DialogResult.Yes));
                Assert.Equal("Program External NTC Thermal Protection data success!", app.AnswerBox());
                Assert.Contains(standIn.Lines, l => l.StartsWith("rx 7E 06 00 03 00 7D"));
            }
        }
    }
}
