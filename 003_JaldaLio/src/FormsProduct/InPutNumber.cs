/*
 * Modal dialog that reads a positive quantity. OK parses the trimmed text and rejects anything
 * that is not a number or is zero or less. Only after that check does it store the number, set the
 * flag and close. Cancel, Escape or closing the window leaves isInPut false, so callers must check
 * it before reading productNumber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 输入数量: asks for the number of a goods item (ProductComboPrint, adding goods to a combo).
    /// isInPut tells whether a number was given; productNumber holds it.
    /// </summary>
    public class InPutNumber : KeyShortcutForm
    {
        public bool isInPut;
        public decimal productNumber;
        private Label label1;
        private TextBox textBox_Number;
        private Button button_OK;
        private Button button_Cancel;

        public InPutNumber()
        {
            this.InitializeComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            decimal number;
            // Decimal parsing allows fractions: "1.5" passes, while "0", "-2" or "abc" fail and
            // put the focus back in the box.
            if (!decimal.TryParse(this.textBox_Number.Text.Trim(), out number) || number <= 0M)
            {
                MessageBoxEx.Show("请输入正确的数量！");
                this.textBox_Number.Focus();
                return;
            }
            this.productNumber = number;
            this.isInPut = true;
            base.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label { Text = "请输入数量:", Location = new Point(12, 15), Size = new Size(80, 23) };
            this.textBox_Number = new TextBox { Name = "textBox_Number", Text = "1", Location = new Point(92, 12), Size = new Size(120, 23) };
            this.button_OK = new Button { Name = "button_OK", Text = "确定", Location = new Point(42, 48), Size = new Size(75, 28) };
            this.button_Cancel = new Button { Name = "button_Cancel", Text = "取消", Location = new Point(127, 48), Size = new Size(75, 28) };
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            base.Controls.AddRange(new Control[] { this.label1, this.textBox_Number, this.button_OK, this.button_Cancel });
            base.AcceptButton = this.button_OK;
            base.CancelButton = this.button_Cancel;
            base.ClientSize = new Size(230, 90);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Name = "InPutNumber";
            this.Text = "输入数量";
        }
    }
}
