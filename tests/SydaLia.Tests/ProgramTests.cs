/*
 * Checks programming and reading of current and voltage against a StandIn: each test sets a value,
 * clicks, and waits for the status text. For writes, it then looks for a StandIn tx line that
 * holds both the request and the matching reply bytes.
 */
using System.Windows.Forms;
using Xunit;

namespace SydaLia.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ProgramCurrentWritesAndVerifiesOrReportsTheLimit()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Ui(() => app.Get<TextBox>("Input_Current_Cu").Text = "850");
                app.Click("Bu_Program_Cu");
                App.WaitFor(() => app.Status == "Program and Verify OK, Current: 850mA", "verified program");
                // 0x0352 is 850, the current typed; printing is not enabled, so Print_Button_Flag
                // stays false.
                Assert.Contains(standIn.Lines, l => l.StartsWith("tx 7E 06 00 07 03 52") && l.Contains("7E 86 00 07 03 52"));
                Assert.False(app.Get<bool>("Print_Button_Flag"));

                app.Ui(() => app.Get<TextBox>("Input_Current_Cu").Text = "2000");
                app.Click("Bu_Program_Cu");
                // 2000 mA is over the limit and is refused with a status message.
                App.WaitFor(() => app.Status == "Input current exceeds the limit range!", "limit error");
            }
        }

        [Fact]
        public void ProgramVoltageWritesAndVerifies()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Ui(() => app.Get<TextBox>("Input_Voltage_Vo").Text = "52");
                app.Click("Bu_Program_Vo");
                // Waiting for cmdptr 2 as well makes sure the command sequence has moved on before
                // the frames are checked; 0x34 is 52.
                App.WaitFor(() => app.Status == "Program OK, Voltage: 52Vdc" && app.Get<int>("cmdptr") == 2, "verified program");
                Assert.Contains(standIn.Lines, l => l.StartsWith("tx 7E 03 00 10") && l.Contains("7E 83 00 10 00 34"));
            }
        }

        [Fact]
        public void ReadCurrentIntoAdvancedSetting()
        {
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("Bu_Read_Ad");
                // WaitText polls until Current_Ad shows the 700 read back from the DUT.
                app.WaitText("Current_Ad", "700");
                Assert.Equal("Read Parameter OK", app.Status);
            }
        }
    }
}
