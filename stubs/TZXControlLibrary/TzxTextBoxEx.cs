// Stand-in for the outside TZXControlLibrary: its bordered text box, a plain Windows Forms text
// box. The placeholder and input-limit settings are kept as settings only; IsEnterTab moves the
// focus on to the next control when Enter is pressed.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.TextBoxEx
{
    public class TzxTextBoxEx : TextBox
    {
        public string NullText { get; set; }

        public Font NullTextFont { get; set; }

        public Color NullTextForeColor { get; set; }

        public int LimitType { get; set; }

        public bool IsEnterTab { get; set; }

        public bool IsEnterToTab { get { return IsEnterTab; } set { IsEnterTab = value; } }

        public string PromptText { get { return NullText; } set { NullText = value; } }

        public Font PromptTextFont { get { return NullTextFont; } set { NullTextFont = value; } }

        public Color PromptTextForeColor { get { return NullTextForeColor; } set { NullTextForeColor = value; } }

        // Styling only.
        public Color BorderColor { get; set; }

        public bool HasBorder { get; set; }

        public int ItemHeight { get; set; }

        public Color EditBackColor { get; set; }

        public int LeftMargin { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (IsEnterTab && !Multiline && e.KeyCode == Keys.Enter && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }
    }
}
