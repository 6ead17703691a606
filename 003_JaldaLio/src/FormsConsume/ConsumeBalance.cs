/*
 * Runs a checkout dialog that splits an amount due between the member card and cash. The
 * constructor fills in a default split. Editing either box recomputes the change label. OK
 * validates the split, stores it in fields and closes the form. OnFormClosed then raises
 * PayConfirmEvent from those fields, at most once per confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;

namespace JaldaLio.FormsConsume
{
    /// <summary>
    /// 结账: takes the amount due from the member card balance and in cash (a station's deposit
    /// counts as cash already received). OK checks the split and, once the dialog is closed,
    /// reports it through PayConfirmEvent: pay type, amount due, card part, cash part, the other
    /// channels 0. Walk-ins (no card, or card "0") cannot pay from a balance.
    /// </summary>
    public class ConsumeBalance : KeyShortcutForm
    {
        private readonly decimal payMoney;
        private readonly bool isTraveler;
        private readonly ModelMemCard memCard;
        /// <summary>
        /// Counted as cash already received. It lowers the default cash entry and adds to the total
        /// that is checked against payMoney.
        /// </summary>
        private readonly decimal deposit;
        private bool confirmed;
        private OrderPayType payType;
        private decimal cardMoney;
        private decimal cashMoney;
        private Label lblPayMoney;
        private Label lblBalance;
        private Label lblDeposit;
        private Label lblChange;
        private TextBox txtCard;
        private TextBox txtCash;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// 结账确认
        /// </summary>
        public event PayConfirmHandler PayConfirmEvent;

        public ConsumeBalance(decimal payMoney, bool isTraveler, ModelMemCard memCard)
            : this(null, payMoney, isTraveler, memCard, decimal.Zero)
        {
        }

        public ConsumeBalance(List<ConsumeProductTempOrde> listOrder, decimal payMoney, bool isTraveler, ModelMemCard memCard, decimal deposit)
        {
            this.payMoney = payMoney;
            this.memCard = memCard;
            this.isTraveler = isTraveler || memCard == null || memCard.CardID == "0";
            this.deposit = deposit;
            InitializeComponent();
            this.lblPayMoney.Text = "应收金额: " + payMoney.ToString(StringConstant.moneyFormat2);
            this.lblBalance.Text = "会员余额: " + (this.isTraveler ? "散客" : memCard.Money.ToString(StringConstant.moneyFormat2));
            this.lblDeposit.Text = "押金: " + deposit.ToString(StringConstant.moneyFormat2);
            // A member whose balance covers the bill pays from the card; anyone else pays the rest
            // after the deposit in cash.
            if (!this.isTraveler && memCard.Money >= payMoney)
            {
                this.txtCard.Text = payMoney.ToString(StringConstant.moneyFormat2);
            }
            else
            {
                // With payMoney 100 and deposit 30, cash defaults to 70. With a deposit of 120 it
                // is clamped to 0 rather than going negative.
                this.txtCash.Text = Math.Max(payMoney - deposit, decimal.Zero).ToString(StringConstant.moneyFormat2);
            }
            this.txtCard.Enabled = !this.isTraveler;
            this.txtCard.TextChanged += new EventHandler(this.txtMoney_TextChanged);
            this.txtCash.TextChanged += new EventHandler(this.txtMoney_TextChanged);
            // Runs the handler once so the change label is correct before the user edits anything.
            this.txtMoney_TextChanged(null, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.lblPayMoney = new Label();
            this.lblBalance = new Label();
            this.lblDeposit = new Label();
            this.lblChange = new Label();
            this.txtCard = new TextBox();
            this.txtCash = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            Label lblCard = new Label();
            Label lblCash = new Label();
            this.SuspendLayout();
            this.lblPayMoney.Location = new Point(15, 12);
            this.lblPayMoney.Size = new Size(260, 20);
            this.lblBalance.Location = new Point(15, 36);
            this.lblBalance.Size = new Size(260, 20);
            this.lblDeposit.Location = new Point(15, 60);
            this.lblDeposit.Size = new Size(260, 20);
            lblCard.Text = "余额支付:";
            lblCard.Location = new Point(15, 90);
            lblCard.Size = new Size(80, 20);
            this.txtCard.Location = new Point(100, 87);
            this.txtCard.Size = new Size(150, 21);
            lblCash.Text = "现金支付:";
            lblCash.Location = new Point(15, 120);
            lblCash.Size = new Size(80, 20);
            this.txtCash.Location = new Point(100, 117);
            this.txtCash.Size = new Size(150, 21);
            this.lblChange.Location = new Point(15, 150);
            this.lblChange.Size = new Size(260, 20);
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(100, 180);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(185, 180);
            this.btnCancel.Click += delegate { this.Close(); };
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(290, 215);
            this.Controls.AddRange(new Control[] { this.lblPayMoney, this.lblBalance, this.lblDeposit, lblCard, this.txtCard, lblCash, this.txtCash, this.lblChange, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ConsumeBalance";
            this.Text = "结账";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Strips whitespace and the yuan sign. A blank box counts as 0, while text that does not
        /// parse or is negative fails. Parsing uses the current culture.
        /// </summary>
        private static bool ReadMoney(TextBox box, out decimal money)
        {
            string text = box.Text.Trim().Replace("￥", "");
            if (text == "")
            {
                money = decimal.Zero;
                return true;
            }
            return decimal.TryParse(text, out money) && money >= decimal.Zero;
        }

        private void txtMoney_TextChanged(object sender, EventArgs e)
        {
            decimal card, cash;
            if (ReadMoney(this.txtCard, out card) && ReadMoney(this.txtCash, out cash))
            {
                // Card 0, cash 80, deposit 30 against a bill of 100 shows 10 change. If either box
                // is invalid, the label keeps its previous value.
                this.lblChange.Text = "找零: " + Math.Max(card + cash + this.deposit - this.payMoney, decimal.Zero).ToString(StringConstant.moneyFormat2);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            decimal card, cash;
            if (!ReadMoney(this.txtCard, out card) || !ReadMoney(this.txtCash, out cash))
            {
                MessageBox.Show("请输入正确的金额", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // This check comes before the balance check, so a walk-in never reaches memCard.Money
            // with a null card.
            if (card > decimal.Zero && this.isTraveler)
            {
                MessageBox.Show("散客不能使用会员卡余额支付", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (card > this.payMoney)
            {
                MessageBox.Show("余额支付不能超过应收金额", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (card > decimal.Zero && card > this.memCard.Money)
            {
                MessageBox.Show("会员卡余额不足", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (card + cash + this.deposit < this.payMoney)
            {
                MessageBox.Show("付款金额不足", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The cash kept is what the card leaves of the bill (deposit included); the rest of
            // the cash handed over is change.
            this.cardMoney = card;
            // Pay 100, card 40, deposit 30, cash typed 50: the total of 120 passes, and cashMoney
            // becomes 60. That figure includes the deposit, and the extra 20 is change.
            this.cashMoney = this.payMoney - card;
            // Since card cannot exceed payMoney, CardPay means the card covers the whole bill. A
            // bill of 0 paid with nothing is CashPay.
            this.payType = this.cashMoney == decimal.Zero && card > decimal.Zero ? OrderPayType.CardPay : OrderPayType.CashPay;
            this.confirmed = true;
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Reported after the dialog is gone, so the caller may close its own form.
            if (this.confirmed && this.PayConfirmEvent != null)
            {
                // Cleared before raising the event, so a second close cannot report the same
                // payment again.
                this.confirmed = false;
                this.PayConfirmEvent(this.payType, this.payMoney, this.cardMoney, this.cashMoney, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, 0f, decimal.Zero);
            }
        }
    }
}
