using System.Windows.Forms;

namespace JaldaLio.Modules
{
    /// <summary>
    /// 错误提示: tells the user that an action failed.
    /// </summary>
    public static class CustomerAlert
    {
        /// <summary>
        /// Shows the message with its title; caption names the action that failed.
        /// </summary>
        public static void ShowAlert(string title, string message, string caption)
        {
            MessageBox.Show(caption + ": " + message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
