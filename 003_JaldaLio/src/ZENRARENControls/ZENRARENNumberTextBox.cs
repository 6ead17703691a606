using System.Windows.Forms;

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 数字文本框: takes whole numbers only (digits and backspace; full-width digits become ASCII).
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
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
            e.Handled = (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8;
        }
    }
}
