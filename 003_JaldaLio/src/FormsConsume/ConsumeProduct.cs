/*
 * Loads the member named by CurrentCardID when the form opens and closes it at once if none is
 * found. It then builds the order in m_listOrder, which the grid mirrors row for row. Every add,
 * remove or reload goes through BindOrder, which recomputes each line's discounted price and the
 * total, so GetTotalMoney is current only after that call. Paying hands the list and total to
 * ConsumeBalance, whose confirm event calls finishedCheckout to build the detail records, the
 * points and the pay string and save them in one call. A failed save leaves the form open. A
 * successful one sets DialogResult to OK and closes the form, and every close raises OnClose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
    /// <summary>
    /// 会员消费单: goods picked for the member in CurrentCardID, priced at the member level's
    /// discount and paid through ConsumeBalance; the order, its goods lines, the stock and the
    /// member's balance and points are saved together. With CurrentOrderID set (editing a pending
    /// order) the old order's lines are loaded first and the order is saved under a new code; the
    /// caller removes the old one when the dialog ends OK (saved). OnClose tells the caller when
    /// the form has closed.
    /// </summary>
    public partial class ConsumeProduct : KeyShortcutForm
    {
        public delegate void excloseHandler();

        public event excloseHandler OnClose;

        public string CurrentCardID;
        public string CurrentOrderID;
        private ModelMemCard m_modelMemberCardInfo;
        /// <summary>
        /// Each grid row is added from this list in order, so row index i is list item i, and
        /// btnRemove_Click relies on that.
        /// </summary>
        private readonly List<ConsumeProductTempOrde> m_listOrder = new List<ConsumeProductTempOrde>();

        public ConsumeProduct()
        {
            InitializeComponent();
        }

        private void ConsumeProduct_Load(object sender, EventArgs e)
        {
            // A null card id is looked up as an empty one. Without a member no goods can be
            // priced, so the form closes.
            this.m_modelMemberCardInfo = new MemCard().GetMemCardInfo(this.CurrentCardID ?? "");
            if (this.m_modelMemberCardInfo == null)
            {
                MessageBox.Show("没有找到此会员.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
            this.label_MemInfo.Text = this.m_modelMemberCardInfo.CardID + " " + this.m_modelMemberCardInfo.Name + "  余额: " + this.m_modelMemberCardInfo.Money.ToString("0.00");
            // A null goods list binds as an empty one, which leaves the combo with nothing to
            // pick.
            this.cbxGoods.DataSource = new Goods().GetGoods() ?? new List<ModelGoods>();
            this.cbxGoods.DisplayMember = "Name";
            if (!string.IsNullOrEmpty(this.CurrentOrderID))
            {
                // Single quotes are doubled so the order code stays one SQL literal. Details whose
                // goods no longer load are skipped.
                foreach (ModelOrderDetail detail in new OrderDetail().GetModelList("OrderCode='" + this.CurrentOrderID.Replace("'", "''") + "'"))
                {
                    ModelGoods goods = new Goods().GetModel(detail.GoodsID);
                    if (goods != null)
                    {
                        this.m_listOrder.Add(new ConsumeProductTempOrde(detail.Number, this.GetMemberPercent(goods), goods));
                    }
                }
                this.BindOrder();
            }
        }

        /// <summary>
        /// The member level's discount, but never below the goods' lowest allowed discount.
        /// </summary>
        private decimal GetMemberPercent(ModelGoods goods)
        {
            // A missing level, or a percent of zero or less, means 1, which is no discount. With
            // level 0.8 and MinPercent 0.9, the line gets 0.9.
            decimal percent = (this.m_modelMemberCardInfo.CardLevel != null && this.m_modelMemberCardInfo.CardLevel.Percent > decimal.Zero) ? this.m_modelMemberCardInfo.CardLevel.Percent : 1m;
            return goods.MinPercent > percent ? goods.MinPercent : percent;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ModelGoods goods = this.cbxGoods.SelectedItem as ModelGoods;
            decimal number;
            if (goods == null)
            {
                MessageBox.Show("请选择商品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Fractions pass, so 1.5 is accepted, while 0, negatives and non-numeric text are
            // refused.
            if (!decimal.TryParse(this.txtNumber.Text.Trim(), out number) || number <= decimal.Zero)
            {
                MessageBox.Show("请输入正确的数量.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.m_listOrder.Add(new ConsumeProductTempOrde(number, this.GetMemberPercent(goods), goods));
            this.BindOrder();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.dgvOrder.CurrentRow != null)
            {
                // Removes by grid index, which matches the list index only because BindOrder
                // rebuilds every row from the list.
                this.m_listOrder.RemoveAt(this.dgvOrder.CurrentRow.Index);
                this.BindOrder();
            }
        }

        private void BindOrder()
        {
            this.dgvOrder.Rows.Clear();
            foreach (ConsumeProductTempOrde orde in this.m_listOrder)
            {
                // Recomputed on every bind and rounded to cents with Math.Round's default banker's
                // rounding. Price 12.50, number 3 and discount 0.9 give 33.75.
                orde.DiscountPrice = Math.Round(orde.GInfo.Price * orde.Number * orde.Discount, 2);
                this.dgvOrder.Rows.Add(orde.GInfo.GoodsCode, orde.GInfo.Name, orde.GInfo.Price.ToString("0.00"), orde.Number.ToString(), orde.Discount.ToString("0.00"), orde.DiscountPrice.ToString("0.00"));
            }
            this.label_Total.Text = "合计: " + this.GetTotalMoney().ToString("0.00");
        }

        private decimal GetTotalMoney()
        {
            // Sums the stored DiscountPrice values, so it matches the lines only if BindOrder has
            // run since the last change.
            decimal total = decimal.Zero;
            foreach (ConsumeProductTempOrde orde in this.m_listOrder)
            {
                total += orde.DiscountPrice;
            }
            return total;
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (this.m_listOrder.Count == 0)
            {
                MessageBox.Show("请先添加消费的商品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ConsumeBalance consumeBalance = new ConsumeBalance(this.m_listOrder, this.GetTotalMoney(), false, this.m_modelMemberCardInfo, decimal.Zero);
            consumeBalance.PayConfirmEvent += new PayConfirmHandler(this.finishedCheckout);
            // The dialog is modal, and finishedCheckout runs from its confirm event while it is
            // still open.
            consumeBalance.ShowDialog(this);
        }

        /// <summary>
        /// 完成结算: saves the order with its goods lines; the data layer lowers the stock and takes
        /// the card part (first PayInfo field) from the member's balance.
        /// </summary>
        private void finishedCheckout(OrderPayType orderPayType, decimal payMoney, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero, decimal payWechat, decimal payAlipay, float fMLMoney, decimal zenrarenPay)
        {
            // Nine pipe-separated fields in this fixed order. OrderPrint_Three in ConsumeQuick
            // reads the fifth one, moneyZero, as the change given.
            string payInfo = payCard + "|" + payCash + "|" + payCredit + "|" + payVoucher + "|" + moneyZero + "|" + payWechat + "|" + payAlipay + "|" + fMLMoney + "|" + zenrarenPay;
            // The code runs from the two-digit year down to hundredths of a second, 14 digits, and
            // it also keys every detail line.
            string orderCode = DateTime.Now.ToString("yyMMddHHmmssff");
            decimal totalMoney = decimal.Zero;
            decimal totalNumber = decimal.Zero;
            List<ModelOrderDetail> listDetail = new List<ModelOrderDetail>();
            foreach (ConsumeProductTempOrde orde in this.m_listOrder)
            {
                ModelOrderDetail detail = new ModelOrderDetail(orderCode, orde.GInfo.ID, orde.GInfo.GoodsType, orde.GInfo.GoodsCode, orde.GInfo.Name, orde.GInfo.Price, orde.DiscountPrice, orde.Number, orde.GInfo.GoodsType != 0);
                detail.Percent = orde.Discount;
                detail.StaffMoneyList = new List<ModelStaffMoney>();
                listDetail.Add(detail);
                // totalMoney is the total before discount and discountMoney the total after it,
                // and both are stored on the order.
                totalMoney += orde.GInfo.Price * orde.Number;
                totalNumber += orde.Number;
            }
            decimal discountMoney = this.GetTotalMoney();
            int point = 0;
            if (this.m_modelMemberCardInfo.CardLevel != null && this.m_modelMemberCardInfo.CardLevel.Point > decimal.Zero)
            {
                // Points are floored, so 95.50 spent at a level Point of 10 gives 9. No level, or
                // a Point of zero or less, gives no points.
                point = (int)Math.Floor(discountMoney / this.m_modelMemberCardInfo.CardLevel.Point);
            }
            ModelOrderLog order = new ModelOrderLog(orderCode, 0, this.m_modelMemberCardInfo.ID, this.m_modelMemberCardInfo.CardID, this.m_modelMemberCardInfo.Name, totalNumber, totalMoney, discountMoney,
                payInfo, point, DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderPayType, "", this.txtRemark.Text.Trim());
            if (!new OrderLog().Add(order, listDetail, 0, ""))
            {
                // On failure the form stays open with its lines kept, so the pay button can be
                // pressed again.
                MessageBox.Show("操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SystemLogManager.writeOperationLog("会员消费", ManagerType.ManagerOther, "卡号：" + this.m_modelMemberCardInfo.CardID + "支付：" + discountMoney + "元，积分：" + point);
            // OK tells the caller that the save went through.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Raised after the base handlers on every close, including the close in Load when the
            // member is missing.
            if (this.OnClose != null)
            {
                this.OnClose();
            }
        }
    }
}
