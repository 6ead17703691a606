// Stand-in for the outside TZXControlLibrary: its text box, a plain Windows Forms text box.
// NullText (the hint shown while empty) is kept as a setting only.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.TextBoxEx
{
    public class TzxTextBox : TextBox
    {
        public string NullText { get; set; }

        // Styling and input-limit settings, kept as settings only.
        public InputType AllInputType { get; set; }

        public Color BorderColor { get; set; }

        public Padding IconPadding { get; set; }

        public Image LeftIcon { get; set; }

        public Image RightIcon { get; set; }

        public Font NullTextFont { get; set; }

        public Color NullTextForeColor { get; set; }

        public string TextValue
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
