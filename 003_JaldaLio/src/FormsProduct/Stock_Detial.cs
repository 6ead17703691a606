/*
 * Loads the goods by ID, shows its code, name and stock, and edits a purchase price and quantity.
 * While either box changes, ShowMoney keeps the amount label at price times quantity. OK requires
 * a price of zero or more and a whole quantity above zero; for orderType 1 the quantity also may
 * not exceed the stock read at construction. It then sends the line to afterAddingGoods if that is
 * set, otherwise to returnGoodsList, and closes with OK. SetupAfterAddingGoods only has an effect
 * if it is called before OK is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 进货商品明细: price and quantity of one goods of a stock order. A new line goes back through
    /// returnGoodsList, an edited one through the handler given to SetupAfterAddingGoods; both get
    /// the price, quantity and money as text. orderType 1 (return) may not take more than the stock.
    /// </summary>
    public class Stock_Detial : KeyShortcutForm
    {
        public GoodsRefreshList returnGoodsList;
        private GoodsModifyList afterAddingGoods;
        /// <summary>
        /// Read once in the constructor; the stock check compares against this snapshot, not the
        /// current database value.
        /// </summary>
        private ModelGoods goods;
        private int orderType;
        private Label labelGoods;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label labelMoney;
        private TextBox textBox_Price;
        private TextBox textBox_Number;
        private Button button_OK;
        private Button button_Cancel;

        public Stock_Detial(int goodsId, int orderType)
        {
            this.InitializeComponent();
            this.goods = new Goods().GetModel(goodsId);
            this.orderType = orderType;
            this.labelGoods.Text = this.goods.GoodsCode + "  " + this.goods.Name + "  库存:" + this.goods.Number;
            // Defaults for a new line: the goods' purchase price to two places and a quantity of
            // 1.
            this.textBox_Price.Text = this.goods.BuyPrice.ToString("0.00");
            this.textBox_Number.Text = "1";
        }

        /// <summary>
        /// Edit constructor: replaces the defaults with the line's own values. The ￥ sign is
        /// stripped so the price parses, e.g. "￥12.50" becomes "12.50".
        /// </summary>
        public Stock_Detial(int goodsId, int number, string price, string stockPrice, int orderType) : this(goodsId, orderType)
        {
            this.textBox_Price.Text = price.Replace("￥", "");
            this.textBox_Number.Text = number.ToString();
            // Setting the boxes above fires ShowMoney; this line runs afterwards, so the given
            // amount text overwrites the computed one.
            this.labelMoney.Text = stockPrice.Replace("￥", "");
        }

        public void SetupAfterAddingGoods(GoodsModifyList handler)
        {
            this.afterAddingGoods = handler;
        }

        private void ShowMoney(object sender, EventArgs e)
        {
            decimal price, number;
            // If either box does not parse, the amount is blanked; price 12.50 and quantity 3 show
            // 37.50.
            this.labelMoney.Text = decimal.TryParse(this.textBox_Price.Text, out price) && decimal.TryParse(this.textBox_Number.Text, out number) ? (price * number).ToString("0.00") : "";
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            decimal price, number;
            if (!decimal.TryParse(this.textBox_Price.Text.Trim(), out price) || price < 0M)
            {
                MessageBox.Show("请输入正确的进货价格!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // number % 1 rejects fractions: 2.5 % 1 is 0.5 and fails, while 3 passes.
            if (!decimal.TryParse(this.textBox_Number.Text.Trim(), out number) || number <= 0M || number % 1M != 0M)
            {
                MessageBox.Show("商品数量必须是大于0的整数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only orderType 1 is capped: with stock 5, a quantity of 6 is refused.
            if (this.orderType == 1 && number > this.goods.Number)
            {
                MessageBox.Show("商品库存不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string money = (price * number).ToString("0.00");
            if (this.afterAddingGoods != null)
            {
                // The quantity goes out as "0" format, e.g. "3"; when both handlers are set, only
                // the edit handler is called.
                this.afterAddingGoods(this.goods, price.ToString("0.00"), number.ToString("0"), money);
            }
            else if (this.returnGoodsList != null)
            {
                this.returnGoodsList(this.goods, price.ToString("0.00"), number.ToString("0"), money);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelGoods = new Label { AutoSize = true, Location = new Point(12, 12), Name = "labelGoods" };
            this.label1 = new Label { AutoSize = true, Location = new Point(12, 45), Text = "进货价格:" };
            this.textBox_Price = new TextBox { Location = new Point(90, 42), Name = "textBox_Price", Size = new Size(120, 21) };
            this.label2 = new Label { AutoSize = true, Location = new Point(12, 75), Text = "数量:" };
            this.textBox_Number = new TextBox { Location = new Point(90, 72), Name = "textBox_Number", Size = new Size(120, 21) };
            this.label3 = new Label { AutoSize = true, Location = new Point(12, 105), Text = "金额:" };
            this.labelMoney = new Label { AutoSize = true, Location = new Point(90, 105), Name = "labelMoney" };
            this.button_OK = new Button { Location = new Point(60, 135), Name = "button_OK", Size = new Size(75, 28), Text = "确定" };
            this.button_Cancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(150, 135), Name = "button_Cancel", Size = new Size(75, 28), Text = "取消" };
            base.SuspendLayout();
            this.textBox_Price.TextChanged += new EventHandler(this.ShowMoney);
            this.textBox_Number.TextChanged += new EventHandler(this.ShowMoney);
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            base.AcceptButton = this.button_OK;
            base.CancelButton = this.button_Cancel;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(300, 175);
            base.Controls.AddRange(new Control[] { this.labelGoods, this.label1, this.textBox_Price, this.label2, this.textBox_Number, this.label3, this.labelMoney, this.button_OK, this.button_Cancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Stock_Detial";
            base.Text = "商品明细";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
