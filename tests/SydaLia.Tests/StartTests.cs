/*
 * Opens the main window and checks that its tab control holds exactly four pages in a fixed order.
 * It also checks the window title.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SydaLia.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheFourPagesAndTheSuperUserPagesApart()
        {
            using (var app = new App())
            {
                string[] pages = app.Ui(() => app.Get<TabControl>("tabControlMain").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                Assert.Equal(new[] { "Current_Voltage", "Runtime_Total", "Advanced_Setting", "EM_NTC" }, pages);
                foreach (string page in new[] { "Scan_SNID", "OTP", "UV" })
                    Assert.Null(app.Ui(() => app.Get<TabPage>(page).Parent));
                Assert.Equal("Valnera Setting Tool", app.Ui(() => app.Form.Text));
            }
        }
    }
}
