// Stand-in for the outside TZXControlLibrary: its message box, shown as the standard Windows
// Forms one.
using System.Windows.Forms;

namespace TZXControlLibrary.MessageBoxUnitd
{
    public static class TZXMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text, "提示");
        }

        public static DialogResult Show(string caption, string text, string title)
        {
            return MessageBox.Show(text, title + " - " + caption);
        }
    }
}
