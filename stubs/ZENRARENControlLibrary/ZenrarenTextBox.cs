// Stand-in for the outside ZENRARENControlLibrary: its text box with icons and a hint, a plain
// Windows Forms text box. A PassWord input type masks what is typed.
using System.Drawing;
using System.Windows.Forms;

namespace ZENRARENControlLibrary.TextBoxEx
{
    public class ZenrarenTextBox : TextBox
    {
        private InputType allInputType;

        public InputType AllInputType
        {
            get { return allInputType; }
            set { allInputType = value; UseSystemPasswordChar = value == InputType.PassWord; }
        }

        // Styling only.
        public Color BorderColor { get; set; }

        public Padding IconPadding { get; set; }

        public Image LeftIcon { get; set; }

        public Image RightIcon { get; set; }

        public string NullText { get; set; }

        public Font NullTextFont { get; set; }

        public Color NullTextForeColor { get; set; }

        public string TextValue
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
