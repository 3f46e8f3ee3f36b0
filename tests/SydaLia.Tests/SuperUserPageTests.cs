/*
 * Exercises the super-user pages against a StandIn, whose Lines record the frames it received as
 * lines that begin with "rx". Each test waits for the connection before it enters super-user mode,
 * then presses buttons. It answers each message box through AnswerBox and checks the text boxes,
 * the charts or the recorded frames. Each rejected input is followed by a corrected one, so that
 * one test walks through every check in turn.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace SydaLia.Tests
{
    public class SuperUserPageTests
    {
        [Fact]
        public void OtpReadAndProgramWithTheirChecks()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.EnterSuperUser();
                app.Click("buttonOTPRead");
                Assert.Equal("Read thermal protection OTP data success!", app.AnswerBox());
                // The three boxes show the values that were read, in box order.
                Assert.Equal(new[] { "110", "90", "50" }, new[] { "textBoxOTP1", "textBoxOTP2", "textBoxOTP3" }.Select(app.Text));
                // The chart's X values hold the two read limits 90 and 110 between the fixed ends
                // 20 and 140.
                Assert.Equal(new[] { 20.0, 90, 110, 140 }, app.Ui(() => app.Get<double[]>(app.Get<Chart>("chartOTP").Series["Series1"].Points, "X")));

                // Equal values in the first two boxes are already rejected, so the check does not
                // need one value to be strictly larger than the other.
                app.Type("textBoxOTP1", "100", "textBoxOTP2", "100", "textBoxOTP3", "50");
                app.Click("buttonOTPProg");
                Assert.Equal("Low Limit can not be larger than High Limit, please check!", app.AnswerBox());
                // After this rejection the first box is emptied, so it has to be typed again.
                Assert.Equal("", app.Text("textBoxOTP1"));
                // These values pass the order check, and 20 is the only value below 30, which
                // brings up the minimum message.
                app.Type("textBoxOTP1", "120", "textBoxOTP2", "20", "textBoxOTP3", "50");
                app.Click("buttonOTPProg");
                Assert.Equal("The minimum temperature limit can not be lower than 30℃, please check!", app.AnswerBox());

                app.Type("textBoxOTP1", "120", "textBoxOTP2", "95", "textBoxOTP3", "40");
                app.Click("buttonOTPProg");
                // Nothing is written until the confirmation is answered Yes, and the success box
                // follows only after that.
                Assert.Equal("Are you sure to program these OTP parameters into DUT?", app.AnswerBox(DialogResult.Yes));
                Assert.Equal("Program thermal protection OTP data success!", app.AnswerBox());
                // Only the first 20 characters of each frame are compared, and the three writes
                // must arrive in exactly this order.
                Assert.Equal(new[] { "rx 7E 06 00 13 00 78", "rx 7E 06 00 12 00 5F", "rx 7E 06 00 14 00 28" },
                    standIn.Lines.Where(l => l.StartsWith("rx 7E 06")).Select(l => l.Substring(0, 20)));
            }
            // a DUT without the OTP low limit answers error 21: the read stops and can be tried again
            using (var app = new App())
            using (StandIn.WithData(app, data => data.Replace("\"18\": 90, ", "")))
            {
                app.WaitConnected();
                app.EnterSuperUser();
                app.Click("buttonOTPRead");
                // A missing field is reported with the general verify error, not by its name.
                Assert.Equal("ERROR: communication data verify error!", app.AnswerBox());
                Assert.True(app.Ui(() => app.Get<Button>("buttonOTPRead").Enabled));
            }
        }

        [Fact]
        public void SnidWriteChecksTheLengthAndWritesWithItsOptions()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.EnterSuperUser();
                // "SN1" is too short; the 11-character "SN-NEW-0042" is accepted on the next try.
                app.Type("textBoxSNwrt", "SN1");
                app.Click("buttonWriteSNID");
                Assert.Equal("The Input SNID data length overceeds or too short!", app.AnswerBox());

                app.Type("textBoxSNwrt", "SN-NEW-0042");
                app.Click("buttonWriteSNID");
                Assert.Equal("Program current SN-ID success!", app.AnswerBox());
                app.Click("buttonMRD");
                // The full read can take a long time, so this wait is allowed 30000 ms, and only
                // the start of the status text is matched.
                App.WaitFor(() => app.Status.StartsWith("Read menu"), "Read DUT", 30000);
                Assert.Equal("SN-NEW-0042", app.Text("textBoxLbSNID"));

                app.Ui(() => { app.Get<CheckBox>("checkBoxCC").Checked = true; app.Get<CheckBox>("checkBoxCS").Checked = true; });
                // Checking this box opens a modal question, so it is set through BeginInvoke; a
                // blocking Ui call would wait on the dialog that AnswerBox has to answer.
                app.Form.BeginInvoke((MethodInvoker)(() => app.Get<CheckBox>("checkBoxTM").Checked = true));
                Assert.Equal("Does the connected devices support multi-regions?", app.AnswerBox(DialogResult.Yes));
                app.Ui(() => app.Get<ComboBox>("comboBoxTM").SelectedIndex = 1);
                app.Type("textBoxSNwrt", "SN-NEW-0043");
                app.Click("buttonWriteSNID");
                // A write with these options takes longer, so the answer box is given 30000 ms.
                Assert.Equal("Program SNID and Default Zero Current success!", app.AnswerBox(DialogResult.OK, 30000));
                string[] rx = standIn.Lines.Where(l => l.StartsWith("rx")).ToArray();
                Assert.Contains("rx 7E 59 40 B0 01 06", rx.Select(l => l.Substring(0, 20)));
                Assert.Contains("rx 7E 06 00 1A 00 01", rx.Select(l => l.Substring(0, 20)));
                // The checked frame has to be the last one received, so this write comes after the
                // others.
                Assert.StartsWith("rx 7E 06 00 07 00 00", rx.Last());
            }
        }

        [Fact]
        public void UvReadsEveryFieldAndProgramsThemWithTheirChecks()
        {
            // The StandIn is started with "--uv" so that it answers the UV reads.
            using (var standIn = new StandIn("--uv"))
            using (var app = new App())
            {
                app.WaitConnected();
                app.EnterSuperUser();
                app.Click("buttonUVread");
                // The status must match exactly, including its trailing space.
                App.WaitFor(() => app.Status == "Read UV Parameter data success! ", "the UV read");
                string[] boxes = { "textBoxUVPreheatFrequeny", "textBoxUVpreheatTime", "textBoxUVminFrequency", "textBoxUVSweepFreOverTime", "textBoxUVMaxvoltage",
                    "textBoxUVNormal_frequency", "textBoxUVNormalcurrent", "textBoxUVMinCurrent", "textBoxUVMaxEol", "textBoxUVMinEOL", "textBoxUVCurrentCoefficient" };
                // Eleven boxes are compared in the listed order.
                Assert.Equal(new[] { "120", "1500", "50", "100", "300", "45", "2500", "300", "1000", "500", "100" }, boxes.Select(app.Text));
                Assert.Equal("UVB-80W", app.Text("textBoxUVdrivertype"));
                Assert.Equal("258", app.Text("textBoxUVVersion"));

                app.Type("textBoxUVpreheatTime", "40000");
                app.Click("buttonUVpropara");
                Assert.Equal("The Preheat Time range can not exceed 30000ms or lower 500ms, please check and input again!", app.AnswerBox());
                // A value that is not a number gets the same range message, not the general
                // invalid-data one.
                app.Type("textBoxUVpreheatTime", "2s");
                app.Click("buttonUVpropara");
                Assert.Equal("The Preheat Time range can not exceed 30000ms or lower 500ms, please check and input again!", app.AnswerBox());
                // A bad coefficient gets the general invalid message instead.
                app.Type("textBoxUVpreheatTime", "2000", "textBoxUVCurrentCoefficient", "1x");
                app.Click("buttonUVpropara");
                Assert.Equal("Input UV data invalid, please check the values and input again!", app.AnswerBox());
                // The three-character driver type "UVB" is rejected with the SNID length message;
                // the eight-character "UVC-120W" passes next.
                app.Type("textBoxUVCurrentCoefficient", "100", "textBoxUVdrivertype", "UVB");
                app.Click("buttonUVpropara");
                Assert.Equal("The Input SNID data length overceeds or too short!", app.AnswerBox());

                app.Type("textBoxUVdrivertype", "UVC-120W", "textBoxUVNormalcurrent", "3000");
                app.Click("buttonUVpropara");
                Assert.Equal("Program current UV-PARA success!", app.AnswerBox());
                app.Click("buttonUVread");
                App.WaitFor(() => app.Status == "Read UV Parameter data success! ", "the UV read back");
                // The read-back shows the written preheat time, current and driver type.
                Assert.Equal(new[] { "2000", "3000", "UVC-120W" }, new[] { "textBoxUVpreheatTime", "textBoxUVNormalcurrent", "textBoxUVdrivertype" }.Select(app.Text));
            }
        }

        [Fact]
        public void EepromProbeAndWatchRegisters()
        {
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.EnterSuperUser();
                // "G" is not a hex digit, so this address is rejected.
                app.Type("textBoxEEP", "40G0");
                app.Click("buttonProbeRead");
                Assert.Equal("Input editbox data invalid, please check the numbers!", app.AnswerBox());
                app.Type("textBoxEEP", "40D0");
                app.Click("buttonProbeRead");
                App.WaitFor(() => app.Status == "Read remote DUT EEPROM data 64 Bytes success! ", "the probe");
                string[] lines = app.Text("richTextBoxProbe").Split('\n');
                Assert.Equal(7, lines.Length);
                // Each line shows eight four-digit hex groups, each followed by two spaces.
                Assert.Equal(":534E  3230  3236  3132  3030  3031  2020  2020  ", lines[0]);
                Assert.StartsWith(":FFFF  ", lines[5]);

                app.Click("buttonWatch");
                // The wait ends only when comok reaches 100 and the watch box has nine lines.
                App.WaitFor(() => app.Get<int>("comok") == 100 && app.Text("richTextBoxWatch").Split('\n').Length == 9, "the watch registers");
                // Each watch line gives an address, its hex value and the same value in decimal;
                // for example, hex 1234 is 4660.
                Assert.Equal("@0200: 1234  Dec: 4660  ", app.Text("richTextBoxWatch").Split('\n')[0]);
            }
        }
    }
}
