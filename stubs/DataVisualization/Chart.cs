// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's assembly of that name is a
// shell whose ChartAreas.Add throws NotImplementedException. Only the members that the program and
// its designer code call are here; the drawing itself is handed on to ZedGraph.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Column }

    public class Grid
    {
        /// <summary>Distance between grid lines; 0 lets the axis choose. Wider than the axis range: no grid.</summary>
        public double Interval { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPointCollection
    {
        internal double[] X = new double[0];
        internal double[] Y = new double[0];
        internal string[] Labels;
        internal event EventHandler Changed;

        /// <summary>Binds the points; x holds numbers, or strings that label the points in order.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            object[] xs = xValue.Cast<object>().ToArray();
            // Only the first Y array is read. The real DataBindXY takes several Y arrays for chart
            // types with more than one value per point, but here any arrays after the first are
            // ignored.
            Y = yValues[0].Cast<object>().Select(Convert.ToDouble).ToArray();
            if (xs.Length > 0 && xs[0] is string)
            {
                Labels = xs.Select(v => (string)v).ToArray();
                X = Enumerable.Range(1, xs.Length).Select(i => (double)i).ToArray();
            }
            else
            {
                Labels = null;
                X = xs.Select(Convert.ToDouble).ToArray();
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            X = new double[0];
            Y = new double[0];
            Labels = null;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Series
    {
        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class ChartAreaCollection : List<ChartArea> { }

    public class SeriesCollection : List<Series>
    {
        internal event EventHandler Changed;

        public new void Add(Series series)
        {
            base.Add(series);
            series.Points.Changed += (s, e) => Changed?.Invoke(this, e);
        }

        public Series this[string name] => this.First(s => s.Name == name);
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series.Changed += (s, e) => Invalidate();
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0 || ClientSize.Width < 10 || ClientSize.Height < 10) return;
            // Every series is drawn in the first chart area, whatever its ChartArea property
            // names. The real Chart places each series in the area that property names.
            ChartArea area = ChartAreas[0];
            GraphPane pane = new GraphPane(new RectangleF(0, 0, ClientSize.Width, ClientSize.Height), "", area.AxisX.Title, area.AxisY.Title);
            pane.Title.IsVisible = false;
            pane.Legend.IsVisible = false;
            pane.Border.IsVisible = false;
            pane.Fill = new Fill(BackColor);
            foreach (Series series in Series)
            {
                // Every series gets the same fixed SteelBlue, where the real Chart gives each
                // series its own colour from its palette.
                if (series.ChartType == SeriesChartType.Column)
                    pane.AddBar(series.Name, series.Points.X, series.Points.Y, Color.SteelBlue).Bar.Fill = new Fill(Color.SteelBlue);
                else
                    pane.AddCurve(series.Name, series.Points.X, series.Points.Y, Color.SteelBlue, SymbolType.None).Line.Width = 2;
                if (series.Points.Labels != null)
                {
                    pane.XAxis.Type = AxisType.Text;
                    pane.XAxis.Scale.TextLabels = series.Points.Labels;
                }
            }
            pane.AxisChange(e.Graphics);
            ShowGrid(pane.XAxis, area.AxisX.MajorGrid);
            ShowGrid(pane.YAxis, area.AxisY.MajorGrid);
            pane.Draw(e.Graphics);
        }

        static void ShowGrid(ZedGraph.Axis axis, Grid grid)
        {
            double range = axis.Scale.Max - axis.Scale.Min;
            axis.MajorGrid.IsVisible = grid.Interval <= range;
            if (grid.Interval > 0 && grid.Interval <= range && axis.Type != AxisType.Text)
                axis.Scale.MajorStep = grid.Interval;
        }
    }
}
