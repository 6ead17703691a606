// Stand-in for the outside TZXControlLibrary: its check box with a caption, a plain Windows Forms
// check box whose caption is its Text.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.CheckBoxEx
{
    public class TzxCheckBox : CheckBox
    {
        public string LableText
        {
            get { return Text; }
            set { Text = value; }
        }

        public Font LableTextFont
        {
            get { return Font; }
            set { Font = value; }
        }
    }
}
