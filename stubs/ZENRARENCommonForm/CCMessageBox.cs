// Stand-in for the outside ZENRARENCommonForm library: its message box, shown as the standard
// Windows Forms one.
using System.Windows.Forms;

namespace ZENRARENCommonForm.Forms
{
    public static class CCMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
