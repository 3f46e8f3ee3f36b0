/*
 * Connects the main window to a StandIn whose data each run reshapes, then reads the run times
 * from the second tab page. It checks the two totals, the time unit, the temperature label, the
 * zone chart's bar heights and one screen pixel of a drawn bar. Each run tuple holds the data
 * change, the expected work and output totals, and the space-joined chart values.
 */
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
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
            // 48600 s and 45000 s, the largest zone 36000 s: shown in hours with one decimal; then
            // zones 200 times longer and 9720000 s and 9000000 s in all
            var runs = new (System.Func<string, string>, string, string, string)[]
            {
                (data => data, "13.5", "12.5", "1.00 10.00 2.00 0.50 0.17"),
                (data => Regex.Replace(data.Replace("\"9\": 0, \"10\": 48600, \"11\": 0, \"12\": 45000", "\"9\": 148, \"10\": 20672, \"11\": 137, \"12\": 21568"),
                    @"""runtime_s"": (\d+)", m => "\"runtime_s\": " + int.Parse(m.Groups[1].Value) * 200), "2700.0", "2500.0", "200.00 2000.00 400.00 100.00 33.33"),
            };
            // Each run builds its own App and its own changed data, and both are disposed before
            // the next run, so no reading carries over.
            foreach (var (change, work, output, zones) in runs)
                using (var app = new App())
                using (StandIn.WithData(app, change))
                {
                    app.WaitConnected();
                    // Index 1 is the Runtime_Total page, the second in the order StartTests
                    // checks.
                    app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 1);
                    app.Click("Bu_ReadTime_Rt");
                    App.WaitFor(() => app.Status == "Read RunTime OK!", "runtime read");
                    Assert.Equal(work, app.Text("Runtime_Rt"));
                    Assert.Equal(output, app.Text("Runtime_Ot"));
                    Assert.Equal("hours", app.Text("Time_Unit"));
                    Assert.Equal("DUT Realtime Temperature: 45C / 113F", app.Text("labelCurrentTemp"));
                    // Each Y value is formatted with two decimals, so a sixth shows as 0.17 and
                    // 200 times it as 33.33.
                    Assert.Equal(zones, app.Ui(() => string.Join(" ", app.Get<double[]>(app.Get<Chart>("chart1").Series["Series1"].Points, "Y").Select(v => v.ToString("f2")))));

                    // the second zone's bar stands on the frame's bottom in its own colour
                    Color pixel = app.Ui(() =>
                    {
                        var page = app.Get<TabPage>("Runtime_Total");
                        // Refresh repaints at once, because CopyFromScreen reads what is on the
                        // screen and not the control's own drawing.
                        page.Refresh();
                        Rectangle frame = app.Get<Rectangle>("cR");
                        // Integer division puts the point in the middle of the second of five
                        // equal slots: a 500-pixel frame gives 500/5*3/2 = 150, between 100 and
                        // 200. Three pixels above the bottom keeps the point inside a bar that
                        // stands on the frame.
                        Point p = page.PointToScreen(new Point(frame.Left + frame.Width / 5 * 3 / 2, frame.Bottom - 3));
                        using (var bmp = new Bitmap(1, 1))
                        {
                            using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(p, Point.Empty, new Size(1, 1));
                            return bmp.GetPixel(0, 0);
                        }
                    });
                    // ToArgb compares only the colour value, while Color equality also looks at
                    // how the colour was named.
                    Assert.Equal(Color.FromArgb(51, 204, 0).ToArgb(), pixel.ToArgb());
                }
        }
    }
}
