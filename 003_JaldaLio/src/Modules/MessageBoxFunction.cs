using System.Windows.Forms;

namespace JaldaLio.Modules
{
    /// <summary>
    /// 消息框: the program's standard prompts (information, warning, error, hint and yes/no
    /// confirmations).
    /// </summary>
    public static class MessageBoxFunction
    {
        public static void showInfoMessageBox(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void showWarningMessageBox(string message)
        {
            MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void showErrorMessageBox(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void showHintMessageBox(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 确认: true when the user answers Yes.
        /// </summary>
        public static bool showVerifyInfoMessageBox(string message)
        {
            return MessageBox.Show(message, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// 删除确认: true when the user answers Yes.
        /// </summary>
        public static bool showDeleteMessageBox(string message)
        {
            return MessageBox.Show(message, "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
    }
}
