// Stand-in for the Chart control of System.Windows.Forms.DataVisualization (Mono ships it with
// empty bodies). It keeps the chart areas and series the form uses and draws every series'
// points as a line; only the members that TALTEVO's code and designer call exist here.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum DateTimeIntervalType { Auto, Number }

    public enum ScrollBarButtonStyles { None, All }

    public class Chart : Control
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection();
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; private set; }

        public SeriesCollection Series { get; private set; }

        /// <summary>
        /// Unlike the real chart, this paint draws no axes, grid, labels or tool tips.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double min = double.MaxValue, max = double.MinValue;
            int most = 0;
            foreach (Series s in Series)
            {
                most = Math.Max(most, s.Points.Count);
                foreach (DataPoint p in s.Points)
                {
                    if (double.IsNaN(p.YValues[0]))
                    {
                        continue;
                    }
                    min = Math.Min(min, p.YValues[0]);
                    max = Math.Max(max, p.YValues[0]);
                }
            }
            if (most < 2 || min > max || Width < 2 || Height < 2)
            {
                return;
            }
            if (max == min)
            {
                max = min + 1;
            }
            foreach (Series s in Series)
            {
                // A point without a value (NaN) breaks the line, as in the real chart.
                List<PointF> line = new List<PointF>();
                using (Pen pen = new Pen(s.Color))
                {
                    for (int i = 0; i <= s.Points.Count; i++)
                    {
                        if (i < s.Points.Count && !double.IsNaN(s.Points[i].YValues[0]))
                        {
                            line.Add(new PointF(i * (Width - 1f) / (most - 1),
                                (float)((max - s.Points[i].YValues[0]) * (Height - 1) / (max - min))));
                        }
                        else
                        {
                            if (line.Count > 1)
                            {
                                e.Graphics.DrawLines(pen, line.ToArray());
                            }
                            line.Clear();
                        }
                    }
                }
            }
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart owner;

        internal SeriesCollection(Chart owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Owner = owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// CursorX and AxisX only store what they are given, and nothing here reads them, so the
    /// cursor, selection, zoom, scroll bar and interval have no effect, unlike in the real chart.
    /// </summary>
    public class ChartArea
    {
        public ChartArea()
        {
            CursorX = new Cursor();
            AxisX = new Axis();
        }

        public string Name { get; set; }

        public Cursor CursorX { get; private set; }

        public Axis AxisX { get; private set; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }

        public bool IsUserSelectionEnabled { get; set; }

        public Color LineColor { get; set; }

        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            ScaleView = new AxisScaleView();
            ScrollBar = new AxisScrollBar();
        }

        public double Interval { get; set; }

        public AxisScaleView ScaleView { get; private set; }

        public AxisScrollBar ScrollBar { get; private set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class AxisScrollBar
    {
        public ScrollBarButtonStyles ButtonStyle { get; set; }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
            // Series start red here, while the real chart leaves Color empty and takes a colour
            // from its palette.
            Color = Color.Red;
        }

        public string Name { get; set; }

        public string ChartArea { get; set; }

        public Color Color { get; set; }

        public bool IsValueShownAsLabel { get; set; }

        public string ToolTip { get; set; }

        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        public DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new double[] { y };
        }

        public double XValue { get; private set; }

        public double[] YValues { get; private set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Chart Owner { get; set; }

        /// <summary>
        /// Copies the values at once, as the real chart does, so the caller may reuse its list.
        /// </summary>
        public void DataBindY(params IEnumerable[] yValues)
        {
            Clear();
            // Only the first sequence is read; the real chart takes each further sequence as an
            // additional Y value of the points.
            foreach (object value in yValues[0])
            {
                Add(new DataPoint(Count + 1, Convert.ToDouble(value)));
            }
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Owner?.Invalidate();
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }
    }
}
