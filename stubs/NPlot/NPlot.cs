// Stand-in for NPlot (controllo grafico, non servito da NuGet): solo i membri chiamati dal
// progetto. PlotSurface2D disegna la griglia e le LinePlot sugli assi lineari X1/Y1.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NPlot
{
    public interface IDrawable { void Draw(Graphics g, Rectangle area, LinearAxis x, LinearAxis y); }

    public class LinearAxis
    {
        public LinearAxis() { }
        public LinearAxis(LinearAxis a)
        {
            if (a == null) return;
            WorldMin = a.WorldMin; WorldMax = a.WorldMax; Label = a.Label;
        }
        public double WorldMin = double.NaN;
        public double WorldMax = double.NaN;
        public string Label = "";
        public Font LabelFont = SystemFonts.DefaultFont;
        public Color AxisColor = Color.Black;
        public Color LabelColor = Color.Black;
        public Color TickTextColor = Color.Black;
        public bool AutoScaleTicks = true;
    }

    public class Grid : IDrawable
    {
        public enum GridType { None, Coarse, Fine }
        public GridType VerticalGridType = GridType.Coarse;
        public GridType HorizontalGridType = GridType.Coarse;

        /// <summary>
        /// The lines split the area evenly into 10 parts, or 20 when VerticalGridType is Fine, and
        /// both axes passed in are ignored; NPlot's Grid places its lines at the axes' tick
        /// positions.
        /// </summary>
        public void Draw(Graphics g, Rectangle area, LinearAxis x, LinearAxis y)
        {
            int passi = VerticalGridType == GridType.Fine ? 20 : 10;
            using (Pen p = new Pen(Color.Gainsboro))
                for (int i = 1; i < passi; i++)
                {
                    if (VerticalGridType != GridType.None) g.DrawLine(p, area.Left + area.Width * i / passi, area.Top, area.Left + area.Width * i / passi, area.Bottom);
                    if (HorizontalGridType != GridType.None) g.DrawLine(p, area.Left, area.Top + area.Height * i / passi, area.Right, area.Top + area.Height * i / passi);
                }
        }
    }

    public class LinePlot : IDrawable
    {
        public Array OrdinateData;
        public Pen Pen = Pens.Black;

        internal double Valore(int i) { return Convert.ToDouble(OrdinateData.GetValue(i)); }

        public void Draw(Graphics g, Rectangle area, LinearAxis x, LinearAxis y)
        {
            if (OrdinateData == null || OrdinateData.Length < 2 || x.WorldMax <= x.WorldMin) return;
            double ymin = y.WorldMin, ymax = y.WorldMax;
            if (ymax <= ymin) { ymax = ymin + 1; }
            List<PointF> punti = new List<PointF>();
            for (int i = 0; i < OrdinateData.Length; i++)
            {
                if (i < x.WorldMin || i > x.WorldMax) continue;
                punti.Add(new PointF((float)(area.Left + (i - x.WorldMin) * area.Width / (x.WorldMax - x.WorldMin)),
                                     (float)(area.Bottom - (Valore(i) - ymin) * area.Height / (ymax - ymin))));
            }
            if (punti.Count > 1) g.DrawLines(Pen, punti.ToArray());
        }
    }

    public class PlotSurface2D
    {
        public enum XAxisPosition { Top, Bottom }
        public enum YAxisPosition { Left, Right }
    }

    namespace Windows
    {
        public class PlotSurface2D : Control
        {
            private readonly List<IDrawable> elementi = new List<IDrawable>();
            private LinearAxis _x, _y;
            public string Title = "";

            public PlotSurface2D() { SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true); BackColor = Color.White; }

            public LinearAxis XAxis1 { get { return _x; } set { _x = value; Invalidate(); } }
            public LinearAxis YAxis1 { get { return _y; } set { _y = value; Invalidate(); } }

            public void Clear() { elementi.Clear(); _x = null; _y = null; Invalidate(); }

            public void Add(IDrawable d) { elementi.Add(d); Invalidate(); }

            /// <summary>Aggiunge la linea e adatta gli assi ai suoi dati (X: indici, Y: valori).</summary>
            public void Add(LinePlot p, NPlot.PlotSurface2D.XAxisPosition xp, NPlot.PlotSurface2D.YAxisPosition yp)
            {
                elementi.Add(p);
                int n = p.OrdinateData == null ? 0 : p.OrdinateData.Length;
                double min = double.MaxValue, max = double.MinValue;
                for (int i = 0; i < n; i++) { min = Math.Min(min, p.Valore(i)); max = Math.Max(max, p.Valore(i)); }
                if (n == 0) { min = 0; max = 1; }
                // Axes are set from the first plot added and kept for later ones; NPlot widens the
                // axes to cover every plot added.
                if (_x == null) _x = new LinearAxis { WorldMin = 0, WorldMax = Math.Max(1, n - 1) };
                if (_y == null) _y = new LinearAxis { WorldMin = min, WorldMax = max };
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                Rectangle area = new Rectangle(60, 30, Math.Max(1, Width - 80), Math.Max(1, Height - 70));
                using (Font f = new Font(Font, FontStyle.Bold)) g.DrawString(Title, f, Brushes.Black, area.Left, 8);
                LinearAxis x = _x ?? new LinearAxis { WorldMin = 0, WorldMax = 1 }, y = _y ?? new LinearAxis { WorldMin = 0, WorldMax = 1 };
                foreach (IDrawable d in elementi) d.Draw(g, area, x, y);
                // Only the min and max values are written at the axis ends, with no tick marks;
                // NPlot draws ticks along each axis.
                using (Pen p = new Pen(y.AxisColor)) g.DrawLine(p, area.Left, area.Top, area.Left, area.Bottom);
                using (Pen p = new Pen(x.AxisColor)) g.DrawLine(p, area.Left, area.Bottom, area.Right, area.Bottom);
                using (Brush b = new SolidBrush(y.TickTextColor))
                {
                    g.DrawString(y.WorldMax.ToString("0.###"), Font, b, 2, area.Top - 6);
                    g.DrawString(y.WorldMin.ToString("0.###"), Font, b, 2, area.Bottom - 6);
                }
                g.DrawString(x.WorldMin.ToString("0"), Font, Brushes.Black, area.Left, area.Bottom + 4);
                g.DrawString(x.WorldMax.ToString("0"), Font, Brushes.Black, area.Right - 30, area.Bottom + 4);
                using (Brush b = new SolidBrush(y.LabelColor)) g.DrawString(y.Label, y.LabelFont, b, area.Left + 4, area.Top + 2);
                using (Brush b = new SolidBrush(x.LabelColor)) g.DrawString(x.Label, x.LabelFont, b, area.Left + area.Width / 2 - 30, area.Bottom + 20);
            }
        }
    }
}
