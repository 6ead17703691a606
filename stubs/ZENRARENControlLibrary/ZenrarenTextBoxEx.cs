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

        /// <summary>Shows a clear button; styling only.</summary>
        public bool CanClear { get; set; }

        /// <summary>Border rounding; styling only.</summary>
        public int BorderRadius { get; set; }

        public int ItemHeight { get; set; }

        public bool IsShowBorder { get; set; }

        /// <summary>0: no limit.</summary>
        public int LimitLength { get { return MaxLength == 32767 ? 0 : MaxLength; } set { MaxLength = value > 0 ? value : 32767; } }

        public string PlaceHolder { get { return NullText; } set { NullText = value; } }

        public Font PlaceHolderFont { get { return NullTextFont; } set { NullTextFont = value; } }

        public Color PlaceHolderForeColor { get { return NullTextForeColor; } set { NullTextForeColor = value; } }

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
