/*
 * Covers the three auto-program modes: the advanced Auto Program, Bu_Auto_Cu and Bu_Auto_Vo. Each
 * run is started once and counted in the status text. It shows OK(1) for the first DUT and OK(2)
 * after standIn.ToggleDut detaches the DUT and attaches it again, so one start keeps serving DUTs
 * until it is stopped. The advanced test also checks that rejected input leaves the button label
 * at Auto Program.
 */
using System.Windows.Forms;
using Xunit;

namespace SydaLia.Tests
{
    public class AutoTests
    {
        [Fact]
        public void AutoProgramAllChecksInputThenProgramsEachAttachedDut()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("buttonMRD");
                App.WaitFor(() => app.Status == "Read menu 90 bytes and 8 params success!", "the menu read", 30000);
                app.Ui(() => app.Get<TextBox>("Percent_Ad").Text = "60");
                app.Click("buttonAutoProg");
                Assert.Equal("Your input Minnimum Dim Level data value exceeds the limits, please check!", app.AnswerBox());
                // With Percent_Ad emptied, the next click fails on the DMX address instead, so an
                // empty box passes the check; the later successful run still has it empty.
                app.Ui(() => app.Get<TextBox>("Percent_Ad").Text = "");
                app.Ui(() => app.Get<TextBox>("DmxAddress_Ad").Text = "1-512");
                app.Click("buttonAutoProg");
                Assert.Equal("Your input DMX Address data is invalid, please check!", app.AnswerBox());
                Assert.Equal("Auto Program", app.Text("buttonAutoProg"));

                app.Ui(() => { app.Get<TextBox>("DmxAddress_Ad").Text = "9"; app.Get<TextBox>("Current_Ad").Text = "800"; });
                app.Click("buttonAutoProg");
                App.WaitFor(() => app.Status == "Program all parameters OK(1)", "the first DUT");
                // The label changes while the run is active, and the test later watches it to see
                // the run end.
                Assert.Equal("Stop Auto Program", app.Text("buttonAutoProg"));
                standIn.ToggleDut();
                App.WaitFor(() => app.Status == "No DUT connected! ", "the DUT to go");
                standIn.ToggleDut();
                App.WaitFor(() => app.Status == "Program all parameters OK(2)", "the second DUT");
                app.Click("buttonAutoProg");
                App.WaitFor(() => app.Text("buttonAutoProg") == "Auto Program", "auto programming to stop");
                // The private field comok is read by name; after the run stops it is expected at
                // 100.
                Assert.Equal(100, app.Get<int>("comok"));
            }
        }

        [Fact]
        public void AutoCurrentProgramsEachAttachedDutAndReportsTheLimit()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Ui(() => app.Get<TextBox>("Input_Current_Cu").Text = "850");
                app.Click("Bu_Auto_Cu");
                App.WaitFor(() => app.Status == "Program OK, Current: 850mA. OK(1)", "the first DUT");
                standIn.ToggleDut();
                App.WaitFor(() => app.Status == "No DUT connected! ", "the DUT to go");
                standIn.ToggleDut();
                App.WaitFor(() => app.Status == "Program OK, Current: 850mA. OK(2)", "the second DUT");
                app.Click("Bu_Auto_Cu");
                App.WaitFor(() => app.Text("Bu_Auto_Cu") == "Auto Program", "auto programming to stop");

                app.Ui(() => app.Get<TextBox>("Input_Current_Cu").Text = "2000");
                app.Click("Bu_Auto_Cu");
                // 2000 still starts a run, and the rejection arrives as a status text about the
                // DUT's range rather than as a message box.
                App.WaitFor(() => app.Status == "Input current exceeds the limit range!!", "the DUT's range error");
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 1);
                // After the range error the button reads Auto Program again, checked after a tab
                // change.
                Assert.Equal("Auto Program", app.Text("Bu_Auto_Cu"));
            }
        }

        [Fact]
        public void AutoVoltageProgramsEachAttachedDut()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Ui(() => app.Get<TextBox>("Input_Voltage_Vo").Text = "50");
                app.Click("Bu_Auto_Vo");
                App.WaitFor(() => app.Status == "Program OK, Voltage: 50Vdc. OK(1)", "the first DUT");
                standIn.ToggleDut();
                // Here the detachment is seen through the private field connect dropping to 0
                // rather than through the status text.
                App.WaitFor(() => app.Get<int>("connect") == 0, "the DUT to go");
                standIn.ToggleDut();
                App.WaitFor(() => app.Status == "Program OK, Voltage: 50Vdc. OK(2)", "the second DUT");
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 2);
                Assert.Equal("Auto Program", app.Text("Bu_Auto_Vo"));
                Assert.Equal(100, app.Get<int>("comok"));
            }
        }
    }
}
