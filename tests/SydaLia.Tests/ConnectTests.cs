/*
 * Checks the scan and the two single reads. The program connects when a StandIn appears, and
 * disconnects and disables buttonMRD when it is disposed; Bu_Read_Cu and Bu_Read_Vo fill their
 * boxes and Form2's message.
 */
using Xunit;

namespace SydaLia.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ScanFindsTheControllerAndSeesItUnpluggedAndBack()
        {
            using (var app = new App())
            {
                // The StandIn lives only for the wait, so leaving the using statement unplugs it.
                using (new StandIn())
                    app.WaitConnected();
                app.WaitDisconnected();
                Assert.False(app.Ui(() => app.Get<System.Windows.Forms.Button>("buttonMRD").Enabled));
                using (new StandIn())
                    app.WaitConnected();
            }
        }

        [Fact]
        public void ReadCurrentShowsTheDutsCurrent()
        {
            using (var standIn = new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("Bu_Read_Cu");
                app.WaitText("Input_Current_Cu", "700");
                Assert.Equal("Read Current: 700 mA", app.Ui(() => app.Get<System.Windows.Forms.Label>(app.Get<Form2>("f2"), "labelMessage").Text));
                // The current read must have sent a request frame beginning 7E 03 00 07.
                Assert.Contains(standIn.Lines, f => f.StartsWith("rx 7E 03 00 07"));
            }
        }

        [Fact]
        public void ReadVoltageShowsTheDutsVoltage()
        {
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("Bu_Read_Vo");
                app.WaitText("Input_Voltage_Vo", "48");
                Assert.Equal("Read Voltage 48 V", app.Ui(() => app.Get<System.Windows.Forms.Label>(app.Get<Form2>("f2"), "labelMessage").Text));
            }
        }
    }
}
