using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Linq;
using JaldaLio.Common;
using ZENRARENControlLibrary;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Threading;
using JaldaLio.Modules;
using JaldaLio.FormsMember;
using JaldaLio.FormsConsume;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeHistory : KeyShortcutForm
    {
        /// <summary>
        /// 消费会对象
        /// </summary>
        public ModelMemCard MemInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return modelMemCard_0; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { modelMemCard_0 = value; }
        }

        #region 挂单结账
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void method_11(bool confirm)
        {
            if (!confirm)
            {
                return;
            }
            string cardId = this.dataGridView_OrderList.SelectedRows[0].Cells[2].Value.ToString();
            // Single quotes are doubled because the card id is placed inside a SQL string literal.
            string cardIdSql = cardId.Replace("'", "''");
            decimal discountTotal = 0M;
            DataSet orders;
            // The status text in column 9 picks the batch: "挂单" selects PayType 11 orders,
            // anything else selects PayType 10.
            if (this.dataGridView_OrderList.SelectedRows[0].Cells[9].Value.ToString().Contains("挂单"))
            {
                orders = new OrderLog().GetList(" hy_dd_t.CardID='" + cardIdSql + "' and hy_dd_t.PayType=11 ");
            }
            else
            {
                orders = new OrderLog().GetList(" hy_dd_t.CardID='" + cardIdSql + "' and hy_dd_t.PayType=10 ");
            }
            this.string_5 = "";
            this.int_5 = 0;
            // Discount money and points are summed over every matching order of the card, not just
            // the selected row.
            foreach (DataRow row in orders.Tables[0].Rows)
            {
                discountTotal += decimal.Parse(row["DiscountMoney"].ToString());
                this.int_5 += int.Parse(row["GavePoint"].ToString());
                string orderCodeSql = row["OrderCode"].ToString().Replace("'", "''");
                // Any existing entry starts with a quote, so length above 1 means a comma is
                // needed; this relies on string_5 starting empty.
                if (this.string_5.Length > 1)
                {
                    this.string_5 += ",'" + orderCodeSql + "'";
                }
                else
                {
                    this.string_5 += "'" + orderCodeSql + "'";
                }
            }
            this.int_6 = orders.Tables[0].Rows.Count;
            this.decimal_0 = discountTotal;
            ConsumeBalance consumeBalance = new ConsumeBalance(this.decimal_0, false, this.CurrentMemInfo);
            consumeBalance.PayConfirmEvent += new PayConfirmHandler(this.method_12);
            consumeBalance.ShowDialog(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void method_12(OrderPayType payType, decimal paidMoney, decimal cashMoney, decimal dcashMoney, decimal wxMoney, decimal zfbMoney, decimal posMoney, decimal unionpayMoney, decimal ordinaryMoney, float fMLMoney, decimal zenrarenPay)
        {
            int orderId = int.Parse(this.dataGridView_OrderList.SelectedRows[0].Cells[0].Value.ToString());
            string cardId = this.dataGridView_OrderList.SelectedRows[0].Cells[2].Value.ToString();
            OrderLog orderLog = new OrderLog();
            this.modelOrderLog_0 = (ModelOrderLog)orderLog.GetModel(orderId);
            #region 会员赠送积分
            // Points are recalculated only when the paid amount differs from the combined discount
            // total, the config flag is on and the card type is not "0".
            if (paidMoney != this.decimal_0 && ZENRARENConfig.Order_ChangeMoneyRePoint && this.CurrentMemInfo != null && this.CurrentMemInfo.CardID != "0")
            {
                decimal pointRate = Convert.ToDecimal(this.CurrentMemInfo.LevelPoint);
                if (pointRate != decimal.Zero)
                {
                    // Points are the paid amount divided by the member's point rate, rounded down;
                    // paid 257 at rate 10 gives 25 points.
                    this.modelOrderLog_0.GavePoint = int.Parse(Math.Floor(decimal.Parse(paidMoney.ToString()) / pointRate).ToString());
                }
                else
                {
                    this.modelOrderLog_0.GavePoint = 0;
                }
                this.int_5 = this.modelOrderLog_0.GavePoint;
            }
            #endregion
            this.modelOrderLog_0.PayType = payType;
            this.modelOrderLog_0.DiscountMoney = paidMoney;
            // Each payment channel is split evenly over the settled orders, so cash 300 over 3
            // orders gives 100 per order. Decimal division throws when int_6 is zero, so at least
            // one order must have matched.
            this.string_6 = string.Concat(new object[] { cashMoney / this.int_6, "|", dcashMoney / this.int_6, "|", wxMoney / this.int_6, "|", zfbMoney / this.int_6, "|", posMoney / this.int_6, "|", unionpayMoney / this.int_6, "|", ordinaryMoney / this.int_6, "|", fMLMoney / this.int_6, "|", zenrarenPay / this.int_6 });

            if (orderLog.Update(cardId, this.int_6, this.string_5, this.decimal_0, this.int_5, payType, cashMoney, dcashMoney, wxMoney, zfbMoney, posMoney, unionpayMoney, ordinaryMoney))
            {
                SystemLogManager.writeOperationLog("结账", ManagerType.ManagerOther, "挂单结账，订单号:" + this.modelOrderLog_0.OrderCode);
                // The member is reloaded after the update so the card-level check sees the balance
                // and points that include this payment.
                this.CurrentMemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
                #region 消费后更新会员类别
                try
                {
                    MemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
                    Program.UpdateMemberLevel(1, this.MemInfo);
                }
                catch (Exception)
                {
                    ErrorLog.Add("错误信息", "更新会员类别出错", "商品消费后更新会员类别" + this.modelMemCard_0.ID.ToString());
                    // Returning here skips loading the order details and the following refresh
                    // calls, although the payment is already saved.
                    return;
                }
                #endregion

                this.dataTable_0 = ((DataSet)new OrderDetail().GetList("orderCode='" + this.modelOrderLog_0.OrderCode.Replace("'", "''") + "'")).Tables[0];
                this.BindGrid();
                this.pageSet();
            }
            else
            {
                SystemLogManager.writeOperationLog("结账", ManagerType.ManagerOther, "挂单结账失败，订单号:" + this.modelOrderLog_0.OrderCode);
            }
            // The batch totals are cleared here so the next settlement starts with an empty order
            // list and zero sums.
            this.string_5 = "";
            this.int_5 = 0;
            this.decimal_0 = 0M;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void method_13(bool confirm)
        {
            if (confirm)
            {
                // The amount shown in column 5 carries a "￥" sign, which must be removed before
                // parsing.
                ConsumeBalance consumeBalance = new ConsumeBalance(decimal.Parse(this.dataGridView_OrderList.SelectedRows[0].Cells[5].Value.ToString().Replace("￥", "")), false, this.CurrentMemInfo);
                consumeBalance.PayConfirmEvent += new PayConfirmHandler(this.method_14);
                consumeBalance.ShowDialog(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void method_14(OrderPayType payType, decimal paidMoney, decimal cashMoney, decimal dcashMoney, decimal wxMoney, decimal zfbMoney, decimal posMoney, decimal unionpayMoney, decimal ordinaryMoney, float fMLMoney, decimal zenrarenPay)
        {
            int orderId = int.Parse(this.dataGridView_OrderList.SelectedRows[0].Cells[0].Value.ToString());
            OrderLog orderLog = new OrderLog();
            this.modelOrderLog_0 = (ModelOrderLog)orderLog.GetModel(orderId);
            #region 会员赠送积分
            // Unlike the batch path, this does not check the card type.
            if (paidMoney != this.modelOrderLog_0.DiscountMoney && ZENRARENConfig.Order_ChangeMoneyRePoint && this.CurrentMemInfo != null)
            {
                decimal pointRate = Convert.ToDecimal(this.CurrentMemInfo.LevelPoint);
                this.modelOrderLog_0.GavePoint = pointRate != decimal.Zero ? int.Parse(Math.Floor(decimal.Parse(paidMoney.ToString()) / pointRate).ToString()) : 0;
            }
            #endregion
            this.modelOrderLog_0.PayType = payType;
            this.modelOrderLog_0.DiscountMoney = paidMoney;
            // The receipt reads the split in this order: cash, dcash, wx, zfb, pos, unionpay,
            // ordinary, fML, zenraren.
            this.string_7 = string.Concat(new object[] { cashMoney, "|", dcashMoney, "|", wxMoney, "|", zfbMoney, "|", posMoney, "|", unionpayMoney, "|", ordinaryMoney, "|", fMLMoney, "|", zenrarenPay });

            if (!orderLog.Update(this.modelOrderLog_0, cashMoney, dcashMoney, wxMoney, zfbMoney, posMoney, unionpayMoney, ordinaryMoney))
            {
                SystemLogManager.writeOperationLog("结账", ManagerType.ManagerOther, "挂单结账失败，订单号:" + this.modelOrderLog_0.OrderCode);
                return;
            }
            SystemLogManager.writeOperationLog("挂单结账", ManagerType.ManagerInsert, "订单号：" + this.modelOrderLog_0.OrderCode);
            this.CurrentMemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
            #region 消费后更新会员类别
            try
            {
                MemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
                Program.UpdateMemberLevel(1, this.MemInfo);
            }
            catch (Exception)
            {
                ErrorLog.Add("错误信息", "更新会员类别出错", "商品消费后更新会员类别" + this.modelMemCard_0.ID.ToString());
                return;
            }
            #endregion

            // The details must be loaded before printing starts, because the print thread reads
            // dataTable_0.
            this.dataTable_0 = ((DataSet)new OrderDetail().GetList("orderCode='" + this.modelOrderLog_0.OrderCode.Replace("'", "''") + "'")).Tables[0];
            this.method_15();
            this.BindGrid();
            this.pageSet();
        }
        # endregion

        # region 打印小票
        /// <summary>
        /// 打印小票
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void method_15()
        {
            if (this.bool_0)
            {
                Thread printThread = new Thread(new ThreadStart(this.method_16));
                // A background thread keeps the form responsive while printing and does not keep
                // the process alive on exit.
                printThread.IsBackground = true;
                printThread.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void method_16()
        {
            Thread.Sleep(100);
            PrintPOS printPOS = new PrintPOS();
            // CountPay receipts take no payment split; quick sales (order type 3) and all other
            // orders print with string_7.
            if (this.modelOrderLog_0.PayType == OrderPayType.CountPay)
            {
                printPOS.OrderCountPrint(modelOrderLog_0, dataTable_0, CurrentMemInfo);
            }
            else
            {
                if (this.modelOrderLog_0.OrderType == 3)
                {
                    printPOS.RePrintConsumeQuick(modelOrderLog_0, dataTable_0, CurrentMemInfo, this.string_7);
                }
                else
                {
                    printPOS.OrderPrint(modelOrderLog_0, dataTable_0, CurrentMemInfo, this.string_7);
                }
            }
        }
            # endregion
    }
}
