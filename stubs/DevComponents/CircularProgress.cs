// Stand-in for the outside DevComponents DotNetBar control library: a busy indicator that turns
// a ring of dots while IsRunning is set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class CircularProgress : Control
    {
        private const int Dots = 12;
        private readonly Timer timer = new Timer();
        private int step;

        public CircularProgress()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            ForeColor = Color.SteelBlue;
            timer.Interval = 80;
            timer.Tick += delegate { step = (step + 1) % Dots; Invalidate(); };
        }

        private readonly ElementStyle backgroundStyle = new ElementStyle();

        // The dots take ProgressColor; the rest only styles.
        public Color ProgressColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public bool FocusCuesEnabled { get; set; }

        public Color ProgressTextColor { get; set; }

        public Color PieBorderDark { get; set; }

        public Color SpokeBorderDark { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public int Value { get; set; }

        public bool IsRunning
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(Width, Height);
            float dot = size / 8f, radius = size / 2f - dot;
            PointF centre = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < Dots; i++)
            {
                // The dot at the current step is solid; the ones behind it fade out.
                int age = (step - i + Dots) % Dots;
                int alpha = IsRunning ? 255 - age * 200 / Dots : 60;
                double angle = 2 * Math.PI * i / Dots;
                using (Brush brush = new SolidBrush(Color.FromArgb(alpha, ForeColor)))
                {
                    e.Graphics.FillEllipse(brush, centre.X + (float)(radius * Math.Sin(angle)) - dot / 2,
                        centre.Y - (float)(radius * Math.Cos(angle)) - dot / 2, dot, dot);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
