// Stand-in for the outside ZENRARENControlLibrary: its message box, shown as the standard
// Windows Forms one.
using System.Windows.Forms;

namespace ZENRARENControlLibrary.ZENRARENForms
{
    public static class NewMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
