/*
 * A text box that drops every typed character except digits and backspace, turning full-width
 * digits into ASCII first.
 */
using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 数字文本框：只能输入整数（数字和退格，全角数字转为半角）
    /// </summary>
    public class ZENRARENNumberTextBox : TextBox
    {
        public ZENRARENNumberTextBox()
        {
            KeyPress += MyNumberTextBox_KeyPress;
        }

        private void MyNumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                // Subtracting 65248 maps the full-width digit range onto '0' to '9', e.g. 65297
                // becomes 49, which is '1'.
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
            e.Handled = (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8;
        }
    }
}
