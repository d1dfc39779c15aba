// Stand-in for TH.WinComponents.Led (indicatore LED di terze parti, non disponibile qui):
// un piccolo controllo che dipinge il colore acceso/spento e lampeggia quando Flash è attivo.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TH.WinComponents
{
    public class Led : Control
    {
        private bool _Active;
        private bool _Flash;
        private bool _FaseLampeggio = true;
        private Color _ColorOn = Color.Lime;
        private Color _ColorOff = SystemColors.Control;
        private readonly Timer timerLampeggio = new Timer();

        public Led()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            timerLampeggio.Interval = 500;
            timerLampeggio.Tick += (s, e) => { _FaseLampeggio = !_FaseLampeggio; Invalidate(); };
        }

        public bool Active { get { return _Active; } set { _Active = value; Invalidate(); } }

        public bool Flash
        {
            get { return _Flash; }
            set { _Flash = value; _FaseLampeggio = true; timerLampeggio.Enabled = value; Invalidate(); }
        }

        public Color ColorOn { get { return _ColorOn; } set { _ColorOn = value; Invalidate(); } }

        public Color ColorOff { get { return _ColorOff; } set { _ColorOff = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool acceso = _Active && (!_Flash || _FaseLampeggio);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(acceso ? _ColorOn : _ColorOff)) e.Graphics.FillEllipse(b, r);
            e.Graphics.DrawEllipse(Pens.DimGray, r);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timerLampeggio.Dispose();
            base.Dispose(disposing);
        }
    }
}
