// Stand-in for the outside TZXControlLibrary: the title bar of a borderless form, a panel that
// shows the logo and title, closes the form with its close button and, with MoveTitleBar, drags
// the form.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.TitleBar
{
    public class TzxTitleBarViewControl : Panel
    {
        private readonly Label title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
        private readonly Button close = new Button { Dock = DockStyle.Right, Width = 45, Text = "×", FlatStyle = FlatStyle.Flat, TabStop = false };
        private Point dragStart;

        public TzxTitleBarViewControl()
        {
            close.FlatAppearance.BorderSize = 0;
            close.Click += delegate { Form form = FindForm(); if (form != null) form.Close(); };
            title.MouseDown += (s, e) => dragStart = e.Location;
            title.MouseMove += (s, e) =>
            {
                Form form = FindForm();
                if (MoveTitleBar && e.Button == MouseButtons.Left && form != null)
                {
                    form.Location = new Point(form.Left + e.X - dragStart.X, form.Top + e.Y - dragStart.Y);
                }
            };
            Controls.Add(title);
            Controls.Add(close);
        }

        public bool MoveTitleBar { get; set; }

        public Color TitleBarBackColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color TitleColor
        {
            get { return title.ForeColor; }
            set { title.ForeColor = close.ForeColor = value; }
        }

        public Image TitleLogo
        {
            get { return title.Image; }
            set { title.Image = value; }
        }

        public string TitleName
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public Font TitleNameFont
        {
            get { return title.Font; }
            set { title.Font = value; }
        }

        public bool VisibleCloseButton
        {
            get { return close.Visible; }
            set { close.Visible = value; }
        }
    }
}
