using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace SydaLia.Tests
{
    public class RuntimeTests
    {
        [Fact]
        public void ReadRuntimeShowsTotalsChartAndHistogram()
        {
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 1);
                app.Click("Bu_ReadTime_Rt");
                App.WaitFor(() => app.Status == "Read RunTime OK!", "runtime read");
                // 48600 s and 45000 s, the largest zone 36000 s: shown in hours with one decimal
                Assert.Equal("13.5", app.Text("Runtime_Rt"));
                Assert.Equal("12.5", app.Text("Runtime_Ot"));
                Assert.Equal("hours", app.Text("Time_Unit"));
                Assert.Equal("DUT Realtime Temperature: 45C / 113F", app.Text("labelCurrentTemp"));
                Assert.Equal("1.00 10.00 2.00 0.50 0.17", app.Ui(() => string.Join(" ", app.Get<double[]>(app.Get<Chart>("chart1").Series["Series1"].Points, "Y").Select(v => v.ToString("f2")))));

                // the second zone's bar (36000 s of 10 x 36000 s) stands on the frame's bottom in its own colour
                Color pixel = app.Ui(() =>
                {
                    var page = app.Get<TabPage>("Runtime_Total");
                    page.Refresh();
                    Rectangle frame = app.Get<Rectangle>("cR");
                    Point p = page.PointToScreen(new Point(frame.Left + frame.Width / 5 * 3 / 2, frame.Bottom - 3));
                    using (var bmp = new Bitmap(1, 1))
                    {
                        using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(p, Point.Empty, new Size(1, 1));
                        return bmp.GetPixel(0, 0);
                    }
                });
                Assert.Equal(Color.FromArgb(51, 204, 0).ToArgb(), pixel.ToArgb());
            }
        }
    }
}
