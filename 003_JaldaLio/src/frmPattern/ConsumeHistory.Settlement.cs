/*
 * Settles pending orders from the selected row of the order list grid, either that one order or
 * every order of the same card with the same status. SettleOrder and SettleAllOrders open a modal
 * ConsumeBalance dialog whose PayConfirmEvent calls SettleOrderPaid or SettleAllOrdersPaid. The
 * batch path fills the fields orderCodes, totalPoints, totalDiscountMoney and orderCount before
 * the dialog opens, and its callback reads and then clears them. After a successful update, both
 * callbacks reload the member card, update the member level, load the order details and refresh
 * the grid through BindGrid and pageSet. Only the single-order path builds receiptPayInfo and
 * starts a background receipt print.
 */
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
            // Backed by consumeMemInfo, which the catch blocks below also read for the member ID
            // they log.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return consumeMemInfo; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { consumeMemInfo = value; }
        }

        #region 挂单结账
        /// <summary>
        /// Returns at once unless confirm is true; otherwise gathers every matching order of the
        /// selected card and opens the payment dialog for their combined DiscountMoney.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SettleAllOrders(bool confirm)
        {
            if (!confirm)
            {
                return;
            }
            // Column 2 of the selected row holds the card ID; single quotes are doubled before it
            // goes into the SQL filter text.
            string cardId = this.dataGridView_OrderList.SelectedRows[0].Cells[2].Value.ToString();
            string cardIdSql = cardId.Replace("'", "''");
            decimal discountTotal = 0M;
            DataSet orders;
            // If column 9 contains 挂单, PayType 11 is chosen, and any other text chooses PayType
            // 10. The batch therefore covers all orders of that card with that pay type, not only
            // the selected one.
            if (this.dataGridView_OrderList.SelectedRows[0].Cells[9].Value.ToString().Contains("挂单"))
            {
                orders = new OrderLog().GetList(" hy_dd_t.CardID='" + cardIdSql + "' and hy_dd_t.PayType=11 ");
            }
            else
            {
                orders = new OrderLog().GetList(" hy_dd_t.CardID='" + cardIdSql + "' and hy_dd_t.PayType=10 ");
            }
            // These fields carry the batch to SettleAllOrdersPaid, which runs later from the
            // dialog's event; resetting them here stops totals from an earlier run being added in.
            this.orderCodes = "";
            this.totalPoints = 0;
            foreach (DataRow row in orders.Tables[0].Rows)
            {
                // decimal.Parse and int.Parse throw on an empty or non-numeric value in these
                // columns, which stops the settlement before the dialog opens.
                discountTotal += decimal.Parse(row["DiscountMoney"].ToString());
                this.totalPoints += int.Parse(row["GavePoint"].ToString());
                string orderCodeSql = row["OrderCode"].ToString().Replace("'", "''");
                // Any existing entry starts with a quote, so length above 1 means a comma is
                // needed; this relies on orderCodes starting empty.
                if (this.orderCodes.Length > 1)
                {
                    // For order codes A and B the list ends as 'A','B', a comma-separated run of
                    // quoted codes passed to the batch update.
                    this.orderCodes += ",'" + orderCodeSql + "'";
                }
                else
                {
                    this.orderCodes += "'" + orderCodeSql + "'";
                }
            }
            // When no rows match, orderCount is 0 and the dialog still opens with a total of 0.
            this.orderCount = orders.Tables[0].Rows.Count;
            this.totalDiscountMoney = discountTotal;
            // ShowDialog blocks until the dialog closes, and SettleAllOrdersPaid is subscribed as
            // its PayConfirmEvent handler.
            ConsumeBalance consumeBalance = new ConsumeBalance(this.totalDiscountMoney, false, this.CurrentMemInfo);
            consumeBalance.PayConfirmEvent += new PayConfirmHandler(this.SettleAllOrdersPaid);
            consumeBalance.ShowDialog(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SettleAllOrdersPaid(OrderPayType payType, decimal paidMoney, decimal cashMoney, decimal dcashMoney, decimal wxMoney, decimal zfbMoney, decimal posMoney, decimal unionpayMoney, decimal ordinaryMoney, float fMLMoney, decimal zenrarenPay)
        {
            // Reads the selected row again, so the selection must still be the row used in
            // SettleAllOrders. currentOrderLog is that single order, used here for its code in the
            // logs and the detail lookup.
            int orderId = int.Parse(this.dataGridView_OrderList.SelectedRows[0].Cells[0].Value.ToString());
            string cardId = this.dataGridView_OrderList.SelectedRows[0].Cells[2].Value.ToString();
            OrderLog orderLog = new OrderLog();
            this.currentOrderLog = (ModelOrderLog)orderLog.GetModel(orderId);
            #region 会员赠送积分
            // Points are recalculated only when the paid amount differs from the combined discount
            // total, the config flag is on and the card type is not "0".
            if (paidMoney != this.totalDiscountMoney && ZENRARENConfig.Order_ChangeMoneyRePoint && this.CurrentMemInfo != null && this.CurrentMemInfo.CardID != "0")
            {
                // With LevelPoint 10 and a payment of 95, points become floor(9.5) = 9; a rate of
                // 0 gives 0 points.
                decimal pointRate = Convert.ToDecimal(this.CurrentMemInfo.LevelPoint);
                if (pointRate != decimal.Zero)
                {
                    this.currentOrderLog.GavePoint = int.Parse(Math.Floor(decimal.Parse(paidMoney.ToString()) / pointRate).ToString());
                }
                else
                {
                    this.currentOrderLog.GavePoint = 0;
                }
                // Replaces the points summed over all orders with this single recalculated value.
                this.totalPoints = this.currentOrderLog.GavePoint;
            }
            #endregion
            this.currentOrderLog.PayType = payType;
            this.currentOrderLog.DiscountMoney = paidMoney;
            // Each payment channel is split evenly over the settled orders, so cash 300 over 3
            // orders gives 100 per order. Decimal division throws when orderCount is zero, so at least
            // one order must have matched.
            this.batchPayInfo = string.Concat(new object[] { cashMoney / this.orderCount, "|", dcashMoney / this.orderCount, "|", wxMoney / this.orderCount, "|", zfbMoney / this.orderCount, "|", posMoney / this.orderCount, "|", unionpayMoney / this.orderCount, "|", ordinaryMoney / this.orderCount, "|", fMLMoney / this.orderCount, "|", zenrarenPay / this.orderCount });

            // The batch update receives the card ID, the order count, the quoted code list and the
            // totals, with the undivided channel amounts rather than the per-order split.
            if (orderLog.Update(cardId, this.orderCount, this.orderCodes, this.totalDiscountMoney, this.totalPoints, payType, cashMoney, dcashMoney, wxMoney, zfbMoney, posMoney, unionpayMoney, ordinaryMoney))
            {
                SystemLogManager.writeOperationLog("结账", ManagerType.ManagerOther, "挂单结账，订单号:" + this.currentOrderLog.OrderCode);
                // The member is reloaded so the later level update works from the card as stored
                // after payment.
                this.CurrentMemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
                #region 消费后更新会员类别
                try
                {
                    MemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
                    Program.UpdateMemberLevel(1, this.MemInfo);
                }
                catch (Exception)
                {
                    ErrorLog.Add("错误信息", "更新会员类别出错", "商品消费后更新会员类别" + this.consumeMemInfo.ID.ToString());
                    // Returning here skips loading the order details and the following refresh
                    // calls, although the payment is already saved; the batch totals are cleared
                    // all the same, so the next settlement does not count these orders again.
                    this.orderCodes = "";
                    this.totalPoints = 0;
                    this.totalDiscountMoney = 0M;
                    return;
                }
                #endregion

                // Loads the details of the selected order only, not of every order in the batch.
                this.orderDetails = ((DataSet)new OrderDetail().GetList("orderCode='" + this.currentOrderLog.OrderCode.Replace("'", "''") + "'")).Tables[0];
                this.BindGrid();
                this.pageSet();
            }
            else
            {
                SystemLogManager.writeOperationLog("结账", ManagerType.ManagerOther, "挂单结账失败，订单号:" + this.currentOrderLog.OrderCode);
            }
            // Reached after a failed update as well, so the batch fields start empty for the next
            // settlement either way.
            this.orderCodes = "";
            this.totalPoints = 0;
            this.totalDiscountMoney = 0M;
        }

        /// <summary>
        /// Pays only the selected order, and only when confirm is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SettleOrder(bool confirm)
        {
            if (confirm)
            {
                // Column 5 holds the amount as text with a ￥ sign, which is stripped before
                // parsing, so "￥120.50" becomes 120.50.
                ConsumeBalance consumeBalance = new ConsumeBalance(decimal.Parse(this.dataGridView_OrderList.SelectedRows[0].Cells[5].Value.ToString().Replace("￥", "")), false, this.CurrentMemInfo);
                consumeBalance.PayConfirmEvent += new PayConfirmHandler(this.SettleOrderPaid);
                consumeBalance.ShowDialog(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SettleOrderPaid(OrderPayType payType, decimal paidMoney, decimal cashMoney, decimal dcashMoney, decimal wxMoney, decimal zfbMoney, decimal posMoney, decimal unionpayMoney, decimal ordinaryMoney, float fMLMoney, decimal zenrarenPay)
        {
            // Like the batch callback, this relies on the same grid row still being selected when
            // the dialog raises its event.
            int orderId = int.Parse(this.dataGridView_OrderList.SelectedRows[0].Cells[0].Value.ToString());
            OrderLog orderLog = new OrderLog();
            this.currentOrderLog = (ModelOrderLog)orderLog.GetModel(orderId);
            #region 会员赠送积分
            // Unlike the batch path, this does not check the card type.
            if (paidMoney != this.currentOrderLog.DiscountMoney && ZENRARENConfig.Order_ChangeMoneyRePoint && this.CurrentMemInfo != null)
            {
                decimal pointRate = Convert.ToDecimal(this.CurrentMemInfo.LevelPoint);
                // Uses the same formula as the batch path: paid money divided by LevelPoint,
                // rounded down, or 0 points when the rate is 0.
                this.currentOrderLog.GavePoint = pointRate != decimal.Zero ? int.Parse(Math.Floor(decimal.Parse(paidMoney.ToString()) / pointRate).ToString()) : 0;
            }
            #endregion
            this.currentOrderLog.PayType = payType;
            this.currentOrderLog.DiscountMoney = paidMoney;
            // The receipt reads the split in this order: cash, dcash, wx, zfb, pos, unionpay,
            // ordinary, fML, zenraren.
            this.receiptPayInfo = string.Concat(new object[] { cashMoney, "|", dcashMoney, "|", wxMoney, "|", zfbMoney, "|", posMoney, "|", unionpayMoney, "|", ordinaryMoney, "|", fMLMoney, "|", zenrarenPay });

            // On failure this logs and returns before the member reload, printing and grid
            // refresh.
            if (!orderLog.Update(this.currentOrderLog, cashMoney, dcashMoney, wxMoney, zfbMoney, posMoney, unionpayMoney, ordinaryMoney))
            {
                SystemLogManager.writeOperationLog("结账", ManagerType.ManagerOther, "挂单结账失败，订单号:" + this.currentOrderLog.OrderCode);
                return;
            }
            SystemLogManager.writeOperationLog("挂单结账", ManagerType.ManagerInsert, "订单号：" + this.currentOrderLog.OrderCode);
            this.CurrentMemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
            #region 消费后更新会员类别
            try
            {
                MemInfo = new MemCard().GetModel(this.CurrentMemInfo.ID);
                Program.UpdateMemberLevel(1, this.MemInfo);
            }
            catch (Exception)
            {
                ErrorLog.Add("错误信息", "更新会员类别出错", "商品消费后更新会员类别" + this.consumeMemInfo.ID.ToString());
                // Returning here skips printing and the grid refresh, although the order has
                // already been saved.
                return;
            }
            #endregion

            // The details must be loaded before printing starts, because the print thread reads
            // orderDetails.
            this.orderDetails = ((DataSet)new OrderDetail().GetList("orderCode='" + this.currentOrderLog.OrderCode.Replace("'", "''") + "'")).Tables[0];
            // PrintReceipt does not wait for the print to finish, so the grid refresh runs
            // alongside it.
            this.PrintReceipt();
            this.BindGrid();
            this.pageSet();
        }
        # endregion

        # region 打印小票
        /// <summary>
        /// 打印小票
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintReceipt()
        {
            // When shouldPrintReceipt is false, no receipt is printed and nothing else changes.
            if (this.shouldPrintReceipt)
            {
                Thread printThread = new Thread(new ThreadStart(this.PrintReceiptOnThread));
                // As a background thread, it does not keep the process alive after the form's
                // application exits.
                printThread.IsBackground = true;
                printThread.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintReceiptOnThread()
        {
            // The thread reads currentOrderLog, orderDetails, CurrentMemInfo and receiptPayInfo at
            // the moment it prints. If another settlement changes them first, the receipt shows
            // the newer values.
            Thread.Sleep(100);
            PrintPOS printPOS = new PrintPOS();
            // CountPay receipts take no payment split; quick sales (order type 3) and all other
            // orders print with receiptPayInfo.
            if (this.currentOrderLog.PayType == OrderPayType.CountPay)
            {
                // The CountPay check comes first, so a CountPay order of type 3 still prints
                // through OrderCountPrint.
                printPOS.OrderCountPrint(currentOrderLog, orderDetails, CurrentMemInfo);
            }
            else
            {
                if (this.currentOrderLog.OrderType == 3)
                {
                    printPOS.RePrintConsumeQuick(currentOrderLog, orderDetails, CurrentMemInfo, this.receiptPayInfo);
                }
                else
                {
                    printPOS.OrderPrint(currentOrderLog, orderDetails, CurrentMemInfo, this.receiptPayInfo);
                }
            }
        }
            # endregion
    }
}
