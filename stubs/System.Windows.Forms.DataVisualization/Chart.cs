// Stand-in for the chart control of the .NET Framework's System.Windows.Forms.DataVisualization,
// whose Mono build throws NotImplementedException from BeginInit, EndInit and HitTest. It draws the
// point series of one chart area: the titles, both axes with their scales and titles, each point
// with its marker and label, and the legend below the plot; HitTest finds the data point under a
// pixel, and the axes turn values into pixels as the real ones do. Only the members the program uses.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartElementType { Nothing, DataPoint }

    public enum MarkerStyle { None, Circle, Diamond, Cross }

    public enum SeriesChartType { Point }

    public enum Docking { Bottom }

    /// <summary>
    /// Only the first chart area is drawn and used for pixel positions, whatever area a series
    /// names; the real chart places each series in the area named by its ChartArea property.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        const int LegendHeight = 30;

        public Chart()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            Series = new SeriesCollection(this);
            ChartAreas = new ChartAreaCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }
        public Collection<Title> Titles { get; } = new Collection<Title>();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The plot's rectangle: below the titles, above the axis title and the legend.</summary>
        internal Rectangle PlotRectangle()
        {
            int top = 10 + Titles.Sum(t => t.Font.Height + 5);
            return Rectangle.FromLTRB(80, top, Math.Max(81, Width - 20), Math.Max(top + 1, Height - 50 - LegendHeight));
        }

        PointF PixelOf(DataPoint point)
        {
            ChartArea area = ChartAreas[0];
            return new PointF((float)area.AxisX.ValueToPixelPosition(point.XValue), (float)area.AxisY.ValueToPixelPosition(point.YValues[0]));
        }

        /// <summary>The point whose marker covers the pixel, the last drawn (topmost) first.</summary>
        public HitTestResult HitTest(int x, int y, ChartElementType requestedElement)
        {
            var result = new HitTestResult();
            if (requestedElement != ChartElementType.DataPoint || ChartAreas.Count == 0)
                return result;
            foreach (Series series in Series)
                for (int i = 0; i < series.Points.Count; i++)
                {
                    PointF p = PixelOf(series.Points[i]);
                    float reach = Math.Max(series.MarkerSize, 6) / 2f + 2;
                    if (Math.Abs(p.X - x) <= reach && Math.Abs(p.Y - y) <= reach)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Series = series;
                        result.PointIndex = i;
                    }
                }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int y = 10;
            foreach (Title title in Titles)
            {
                SizeF size = g.MeasureString(title.Text, title.Font);
                g.DrawString(title.Text, title.Font, Brushes.Black, (Width - size.Width) / 2, y);
                y += title.Font.Height + 5;
            }
            if (ChartAreas.Count == 0)
                return;

            ChartArea area = ChartAreas[0];
            Rectangle plot = PlotRectangle();
            g.DrawRectangle(Pens.Black, plot);
            var centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // Bounds here are the data's extremes (and zero) widened by a tenth of their span,
            // with grid lines and labels at fifths of that range; the real chart rounds its bounds
            // and interval to even steps.
            area.AxisX.Range(out double xMin, out double xMax);
            area.AxisY.Range(out double yMin, out double yMax);
            for (int i = 0; i <= 5; i++)
            {
                double xValue = xMin + (xMax - xMin) * i / 5, yValue = yMin + (yMax - yMin) * i / 5;
                float px = (float)area.AxisX.ValueToPixelPosition(xValue), py = (float)area.AxisY.ValueToPixelPosition(yValue);
                g.DrawLine(Pens.LightGray, px, plot.Top, px, plot.Bottom);
                g.DrawLine(Pens.LightGray, plot.Left, py, plot.Right, py);
                g.DrawString(xValue.ToString("G4"), Font, Brushes.Black, px, plot.Bottom + 10, centre);
                g.DrawString(yValue.ToString("G4"), Font, Brushes.Black, plot.Left - 30, py, centre);
            }
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + 30, centre);
            g.TranslateTransform(15, plot.Top + plot.Height / 2);
            g.RotateTransform(-90);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 0, 0, centre);
            g.ResetTransform();

            foreach (Series series in Series)
                foreach (DataPoint point in series.Points)
                {
                    PointF p = PixelOf(point);
                    DrawMarker(g, point.MarkerStyle, point.MarkerColor, series.MarkerSize, p);
                    if (string.IsNullOrEmpty(point.Label))
                        continue;
                    SizeF size = g.MeasureString(point.Label, Font);
                    var box = new RectangleF(p.X + series.MarkerSize / 2f + 2, p.Y - size.Height - 2, size.Width, size.Height);
                    using (var back = new SolidBrush(series.LabelBackColor.IsEmpty ? BackColor : series.LabelBackColor))
                        g.FillRectangle(back, box);
                    if (!series.LabelBorderColor.IsEmpty)
                        using (var border = new Pen(series.LabelBorderColor))
                            g.DrawRectangle(border, box.X, box.Y, box.Width, box.Height);
                    g.DrawString(point.Label, Font, Brushes.Black, box.Location);
                }

            // A legend row is always drawn below the plot, even with no Legend added and whatever
            // the series' Legend or the legend's Docking say; the real chart draws no legend while
            // Legends is empty.
            float x = plot.Left;
            foreach (Series series in Series)
            {
                DrawMarker(g, series.MarkerStyle, series.MarkerColor.IsEmpty ? series.Color : series.MarkerColor, 10, new PointF(x + 5, Height - LegendHeight / 2));
                g.DrawString(series.Name, Font, Brushes.Black, x + 15, Height - LegendHeight / 2 - Font.Height / 2);
                x += 30 + g.MeasureString(series.Name, Font).Width;
            }
        }

        static void DrawMarker(Graphics g, MarkerStyle style, Color color, int size, PointF c)
        {
            float r = size / 2f;
            using (var brush = new SolidBrush(color.IsEmpty ? Color.Blue : color))
            using (var pen = new Pen(brush, Math.Max(2, size / 5f)))
                switch (style)
                {
                    case MarkerStyle.Circle: g.FillEllipse(brush, c.X - r, c.Y - r, size, size); break;
                    case MarkerStyle.Diamond:
                        g.FillPolygon(brush, new[] { new PointF(c.X, c.Y - r), new PointF(c.X + r, c.Y), new PointF(c.X, c.Y + r), new PointF(c.X - r, c.Y) });
                        break;
                    case MarkerStyle.Cross:
                        g.DrawLine(pen, c.X - r, c.Y - r, c.X + r, c.Y + r);
                        g.DrawLine(pen, c.X - r, c.Y + r, c.X + r, c.Y - r);
                        break;
                }
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        readonly Chart chart;

        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public Series FindByName(string name) => this.FirstOrDefault(s => s.Name == name);

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
        }

        internal Chart Chart;
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
    }

    public class Axis
    {
        readonly ChartArea area;
        readonly bool isX;

        internal Axis(ChartArea area, bool isX)
        {
            this.area = area;
            this.isX = isX;
        }

        public string Title { get; set; } = "";
        public bool IsStartedFromZero { get; set; } = true;

        /// <summary>The points' values, and zero where the axis starts from it, widened by a tenth.</summary>
        internal void Range(out double min, out double max)
        {
            var values = area.Chart.Series.SelectMany(s => s.Points).Select(p => isX ? p.XValue : p.YValues[0]).ToList();
            if (IsStartedFromZero || values.Count == 0)
                values.Add(0);
            min = values.Min();
            max = values.Max();
            double margin = max > min ? (max - min) / 10 : 1;
            min -= margin;
            max += margin;
        }

        /// <summary>
        /// Recomputed on every call from the current size and points, so it works at any time; the
        /// real axis answers from its last layout and is meant to be called from paint events.
        /// </summary>
        public double ValueToPixelPosition(double value)
        {
            Rectangle plot = area.Chart.PlotRectangle();
            Range(out double min, out double max);
            double fraction = (value - min) / (max - min);
            return isX ? plot.Left + fraction * plot.Width : plot.Bottom - fraction * plot.Height;
        }
    }

    public class Series
    {
        internal Chart Chart;

        public Series() { Points = new DataPointCollection(this); }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public DataPointCollection Points { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = series;
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }
    }

    /// <summary>A point's marker takes its series' style and colour until set on the point.</summary>
    public class DataPoint
    {
        internal Series Series;
        string label;
        MarkerStyle? markerStyle;
        Color? markerColor;

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public string Label
        {
            get => label;
            set { label = value; Series?.Chart?.Invalidate(); }
        }

        public MarkerStyle MarkerStyle
        {
            get => markerStyle ?? Series?.MarkerStyle ?? MarkerStyle.None;
            set { markerStyle = value; Series?.Chart?.Invalidate(); }
        }

        public Color MarkerColor
        {
            get => markerColor ?? (Series == null ? Color.Empty : Series.MarkerColor.IsEmpty ? Series.Color : Series.MarkerColor);
            set { markerColor = value; Series?.Chart?.Invalidate(); }
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public Series Series { get; internal set; }
        public int PointIndex { get; internal set; } = -1;
    }

    public class Legend
    {
        public string Name { get; set; }
        public Docking Docking { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
    }
}
