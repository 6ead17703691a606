/*
 * Shows a warning box with one OK button and the "提示" caption, returning the button pressed.
 */
using System.Windows.Forms;

namespace JaldaLio.frmMessage
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class ZenrarenMessage
    {
        public static DialogResult ShowWarning(string text)
        {
            return MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
