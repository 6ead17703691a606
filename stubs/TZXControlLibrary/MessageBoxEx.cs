// Stand-in for the outside TZXControlLibrary: its message box, shown as the standard Windows
// Forms one.
using System.Windows.Forms;

namespace TZXControlLibrary.Common.Helper
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text, "提示");
        }
    }
}
