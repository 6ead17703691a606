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

        // Styling only.
        public Color BorderColor { get; set; }

        public bool HasBorder { get; set; }

        public int ItemHeight { get; set; }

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
