/*
 * A text box for money amounts, with three handlers attached in the constructor. Enter clears the
 * 0.00 placeholder, and KeyPress admits only digits, one decimal point and backspace, converting
 * full-width digits to ASCII. Leave parses the input and rewrites it as a ￥ amount with two
 * decimals. The handlers cast the sender to TextBox, so they read the base text, not the hidden
 * Text property.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace JaldaLio.ZENRARENControls
{
    /// <summary>
    /// 货币文本框
    /// </summary>
    public class ZENRARENMoneyTextBox : TextBox
    {

        /// <summary>
        /// Because it is declared with new, this applies only through a ZENRARENMoneyTextBox
        /// reference; code holding a TextBox sees the raw, possibly empty, text.
        /// </summary>
        public new string Text
        {
            get
            {
                if (base.Text == "")
                {
                    return "0.00";
                }
                else
                {
                    return base.Text;

                }
            }
            set
            {

                base.Text = value;
            }
        }
        #region Constructor

        public ZENRARENMoneyTextBox()
        {

            Enter += MyMoneyTextBox_Enter;
            Leave += MyMoneyTextBox_Leave;
            KeyPress += MyMoneyTextBox_KeyPress;
        }

        #endregion

        #region 进入货币文本框事件

        private void MyMoneyTextBox_Enter(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Only the exact placeholder is cleared, so a formatted value such as ￥12.50 stays for
            // editing.
            if (txt.Text == "0.00")
            {
                txt.Text = "";
            }
        }

        #endregion

        #region 离开货币文本框事件

        private void MyMoneyTextBox_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            decimal decResult = 0;
            // The ￥ sign is stripped before parsing, so leaving a formatted value again keeps it:
            // 12.5 or ￥12.5 both become ￥12.50, and unparseable text resets to 0.00.
            if (decimal.TryParse(txt.Text.Replace("￥", ""), out decResult))
            {
                txt.Text = "￥" + decResult.ToString("0.00");
            }
            else
            {
                txt.Text = "0.00";
            }

        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black);
            g.DrawLine(pen, this.Location.X, this.Location.Y + this.Size.Height, this.Location.X + this.Size.Width, this.Location.Y + this.Size.Height);
            ControlPaint.DrawBorder3D(e.Graphics, this.Bounds, Border3DStyle.RaisedOuter, Border3DSide.Bottom);
        }

        #region KeyPress

        private void MyMoneyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // 65296 to 65305 are full-width 0 to 9; subtracting 65248 gives ASCII, so 65297
            // becomes 49, the digit 1.
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }

            object objValue;

            if (txt.SelectionLength == 0)
            {
                objValue = txt.Text;
            }
            else
            {
                // Selected text is about to be replaced, so it is left out, and typing a dot over
                // a selected dot is allowed.
                objValue = txt.Text.Replace(txt.SelectedText, "");
            }
            bool flag = ((string)objValue).Contains(".");

            if ((int)(e.KeyChar) >= 48 && (int)(e.KeyChar) <= 57)
            {
                //continue for numeric input
            }
            else if ((int)(e.KeyChar) == 8 || (int)(e.KeyChar) == 46)
            {
                //continue for backspace and dot
            }
            else
            {
                //other unknown inputs will be ignored.

                e.Handled = true;
            }

            // A leading decimal point is refused while the box is blank.
            if (txt.Text.Trim().Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }

            if (flag && (int)(e.KeyChar) == 46)
            {
                e.Handled = true;
                return;
            }
            else if ((int)(e.KeyChar) == 8)
            {
                return;
            }

            try
            {
                if ((int)(e.KeyChar) != 46)
                {
                    if ((int)(e.KeyChar) != 8)
                    {
                        // A lone leading 0 refuses another digit, which stops input like 05; on
                        // empty text Substring throws and the empty catch lets the digit through.
                        if (txt.Text.Trim().Substring(0, 1) == "0")
                        {
                            if (txt.Text.Trim().Length == 1)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
