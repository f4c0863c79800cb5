// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's assembly throws
// NotImplementedException as soon as a ChartArea or Series is added. Only the members that Form1,
// its designer and Mapa use are here. The Chart draws each series' points as lines, in the order
// they were added, scaled to the plot area, with the first ChartArea's axis titles and a legend at
// the bottom.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line,
        FastLine
    }

    public enum Docking
    {
        Bottom
    }

    public class Axis
    {
        public string Title { get; set; }

        public bool IsStartedFromZero { get; set; } = true;
    }

    public class ChartArea
    {
        public string Name { get; set; }

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }

        public Docking Docking { get; set; }
    }

    public class DataPointCollection
    {
        internal readonly List<KeyValuePair<double, double>> Values = new List<KeyValuePair<double, double>>();
        internal Chart Owner;

        public int AddXY(double xValue, double yValue)
        {
            Values.Add(new KeyValuePair<double, double>(xValue, yValue));
            Owner?.Invalidate();
            return Values.Count - 1;
        }

        public void Clear()
        {
            Values.Clear();
            Owner?.Invalidate();
        }
    }

    public class Series
    {
        public string Name { get; set; }

        public string ChartArea { get; set; }

        public string Legend { get; set; }

        public SeriesChartType ChartType { get; set; }

        public int BorderWidth { get; set; } = 1;

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart owner;

        internal SeriesCollection(Chart owner)
        {
            this.owner = owner;
        }

        public Series this[string name]
        {
            get { return this.First(s => s.Name == name); }
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Owner = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrchid, Color.Goldenrod, Color.Teal, Color.Crimson, Color.SaddleBrown };

        public Chart()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();

        public Collection<Legend> Legends { get; } = new Collection<Legend>();

        public SeriesCollection Series { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            // Only the first chart area is drawn, and every series goes into it whatever its
            // ChartArea, Legend or ChartType says; the real chart places each series in its named
            // area and draws it by its chart type.
            var area = ChartAreas.FirstOrDefault() ?? new ChartArea();
            var line = Font.Height;
            var legendLines = Legends.Count > 0 ? 1 : 0;
            // One legend row is always kept at the bottom whatever the Legend's Docking says,
            // while the real chart docks the legend where it is set.
            var plot = new Rectangle(2 * line + 50, line, Width - 3 * line - 50, Height - (4 + legendLines) * line);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            g.DrawRectangle(Pens.Gray, plot);

            var titleX = area.AxisX.Title ?? string.Empty;
            g.DrawString(titleX, Font, Brushes.Black, plot.Left + (plot.Width - g.MeasureString(titleX, Font).Width) / 2, plot.Bottom + line + 2);
            var titleY = area.AxisY.Title ?? string.Empty;
            var state = g.Save();
            g.TranslateTransform(2, plot.Top + (plot.Height + g.MeasureString(titleY, Font).Width) / 2);
            g.RotateTransform(-90);
            g.DrawString(titleY, Font, Brushes.Black, 0, 0);
            g.Restore(state);

            var values = Series.SelectMany(s => s.Points.Values).ToList();
            if (values.Count > 0)
            {
                double minX = values.Min(v => v.Key), maxX = values.Max(v => v.Key);
                double minY = values.Min(v => v.Value), maxY = values.Max(v => v.Value);
                if (area.AxisX.IsStartedFromZero) minX = Math.Min(minX, 0);
                if (area.AxisY.IsStartedFromZero) minY = Math.Min(minY, 0);
                if (maxX == minX) maxX = minX + 1;
                if (maxY == minY) maxY = minY + 1;
                Func<KeyValuePair<double, double>, PointF> scale = v => new PointF(
                    (float)(plot.Left + (v.Key - minX) / (maxX - minX) * plot.Width),
                    (float)(plot.Bottom - (v.Value - minY) / (maxY - minY) * plot.Height));

                // Only the minimum and maximum of each axis are labelled and no grid lines are
                // drawn, unlike the real chart's interval labels and major grid.
                g.DrawString(minX.ToString("G5"), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
                var labelMaxX = maxX.ToString("G5");
                g.DrawString(labelMaxX, Font, Brushes.Black, plot.Right - g.MeasureString(labelMaxX, Font).Width, plot.Bottom + 2);
                var labelMinY = minY.ToString("G5");
                var labelMaxY = maxY.ToString("G5");
                g.DrawString(labelMinY, Font, Brushes.Black, plot.Left - g.MeasureString(labelMinY, Font).Width - 2, plot.Bottom - line);
                g.DrawString(labelMaxY, Font, Brushes.Black, plot.Left - g.MeasureString(labelMaxY, Font).Width - 2, plot.Top);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.SetClip(plot);
                for (var i = 0; i < Series.Count; i++)
                {
                    var points = Series[i].Points.Values.Select(scale).ToArray();
                    // Colours cycle through this fixed list of eight rather than the real chart's
                    // default palette.
                    using (var pen = new Pen(Palette[i % Palette.Length], Series[i].BorderWidth))
                    {
                        if (points.Length > 1)
                            g.DrawLines(pen, points);
                        else if (points.Length == 1)
                            g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                    }
                }
                g.ResetClip();
            }

            if (legendLines > 0)
            {
                float x = plot.Left;
                var y = Height - line - 2;
                for (var i = 0; i < Series.Count; i++)
                {
                    using (var brush = new SolidBrush(Palette[i % Palette.Length]))
                        g.FillRectangle(brush, x, y + line / 4, line, line / 2);
                    var name = Series[i].Name ?? string.Empty;
                    g.DrawString(name, Font, Brushes.Black, x + line + 2, y);
                    x += line + 12 + g.MeasureString(name, Font).Width;
                }
            }
        }
    }
}
