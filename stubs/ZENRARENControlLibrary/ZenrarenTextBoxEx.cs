// Stand-in for the outside ZENRARENControlLibrary: its bordered text box with a placeholder
// (NullText shown in NullTextForeColor while empty), as a plain Windows Forms text box.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENRARENControlLibrary.TextBoxEx
{
    public class ZenrarenTextBoxEx : TextBox
    {
        private string nullText = "";

        public Color BorderColor { get; set; }

        public bool HasBorder { get; set; }

        public int ItemHeight { get; set; }

        public int LeftPadding { get; set; }

        public bool ShowErrorText { get; set; }

        public Font NullTextFont { get; set; }

        public Color NullTextForeColor { get; set; } = Color.Gray;

        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? ""; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: draw the placeholder over an empty, unfocused box.
            if (m.Msg == 0x000F && Text.Length == 0 && nullText.Length > 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, nullText, NullTextFont ?? Font, ClientRectangle, NullTextForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
