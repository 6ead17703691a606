/*
 * Handles the right-click menu on the order history grid, choosing an action by the clicked item's
 * trimmed text: reprint a receipt, settle one order or all of a member's orders, cancel an order,
 * edit a held order, show details, or open the order report. Most cases read the grid's first
 * selected row, so a row must be selected before the item runs. Shared form fields link this
 * handler to the other partial-class members. The handler fills currentOrderLog, orderDetails,
 * CurrentMemInfo, receiptPayInfo and shouldPrintReceipt before calling PrintReceipt,
 * OrderPrint_Three, SettleOrder or SettleAllOrders.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JaldaLio;
using JaldaLio.Common;
using JaldaLio.FormsConsume;
using JaldaLio.FormsMember;
using JaldaLio.frmReport;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeHistory : KeyShortcutForm
    {
        /// <summary>
        /// Dispatch is by the visible menu text, and the switch has no default. A menu item whose
        /// text matches no case label does nothing when clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RightButton_Click(object sender, EventArgs e)
        {
            // The cast throws if the event is wired to a sender that is not a ToolStripMenuItem.
            // Trim lets labels with surrounding spaces still match.
            string a = ((ToolStripMenuItem) sender).Text.Trim();
            switch (a)
            {
                case "重打印小票":
                {
                    // A card ID of "0" marks a sale with no member. In that case no card is
                    // loaded, and a card with zero money is built in memory instead.
                    if (this.selectedCardId != "0")
                    {
                        // Reads the row the right-click selected.
                        int orderID = Convert.ToInt32(this.dataGridView_OrderList.SelectedRows[0].Cells[0].Value.ToString());
                        // The order's Remark becomes receiptPayInfo, so the reprint shows the
                        // payment text stored with the order rather than recomputing it.
                        this.currentOrderLog = new OrderLog().GetModel(orderID);
                        this.receiptPayInfo = this.currentOrderLog.Remark;
                        this.CurrentMemInfo = new MemCard().GetModel(this.selectedCardId);
                    }
                    else
                    {
                        ModelMemCard card = new ModelMemCard();
                        card.CardID = "0";
                        card.Name = "散客消费";
                        card.Money = decimal.Zero;
                        int orderID = Convert.ToInt32(this.dataGridView_OrderList.SelectedRows[0].Cells[0].Value.ToString());
                        this.currentOrderLog = new OrderLog().GetModel(orderID);
                        this.receiptPayInfo = this.currentOrderLog.Remark;
                        this.CurrentMemInfo = card;
                    }
                    // Single quotes in the order code are doubled before it is embedded in the
                    // where-clause text, and a null code becomes an empty string. The first table
                    // of the result becomes orderDetails.
                    this.orderDetails = new OrderDetail().GetList("orderCode='" + (this.currentOrderLog.OrderCode ?? "").Replace("'", "''") + "'").Tables[0];
                    // shouldPrintReceipt carries whether a receipt is printed. A reprint always prints, while
                    // settling takes the value from the user's answer.
                    this.shouldPrintReceipt = true;
                    // When Print_Type is 3, the order and member go straight to OrderPrint_Three.
                    // For any other value PrintReceipt is called, which takes no arguments.
                    if (ZENRARENConfig.Print_Type != 3)
                    {
                        this.PrintReceipt();
                    }
                    else
                    {
                        this.OrderPrint_Three(this.currentOrderLog, this.CurrentMemInfo);
                    }
                    break;
                }

                case "结算此订单":
                {
                    // Cancel leaves the form untouched. Yes or No only decides shouldPrintReceipt,
                    // and settling goes ahead either way.
                    DialogResult result = MessageBox.Show("结算此订单时是否打印小票?\r\n[是]:结算并打印小票\n[否]:结算但不打印小票\n[取消]:取消操作", "提示", MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (result == DialogResult.Yes)
                    {
                        this.shouldPrintReceipt = true;
                    }
                    else
                    {
                        this.shouldPrintReceipt = false;
                    }
                    // The handler is attached before the password check. When the check is
                    // skipped, SettleOrder is called directly and the dialog never opens.
                    PasswordConfirm confirm = new PasswordConfirm();
                    // For a real member, SetMemberDiscount gets the card's ID and its level ID as
                    // a string before settling.
                    this.CurrentMemInfo = new MemCard().GetMemCardInfo(this.selectedCardId);
                    if (this.CurrentMemInfo.CardID != "0")
                    {
                        SetMemberDiscount(this.CurrentMemInfo.ID, Convert.ToString(this.CurrentMemInfo.LevelID));
                    }
                    confirm.CurrentMember = this.CurrentMemInfo;
                    confirm.eventEnter += new JaldaLio.FormsMember.EnterHandler(this.SettleOrder);
                    // The password step is skipped in three cases: member passwords are disabled,
                    // the sale has no member, or the card's password is empty. In those cases
                    // SettleOrder gets true directly.
                    if (!ZENRARENConfig.Member_EnablePassword || (this.CurrentMemInfo.CardID == "0") || (this.CurrentMemInfo.Password == ""))
                    {
                        this.SettleOrder(true);
                        return;
                    }
                    // The dialog is modal. SettleOrder runs only when it raises eventEnter, and
                    // closing it any other way settles nothing.
                    confirm.ShowDialog();
                    break;
                }

                case "撤销此订单":
                {
                    // Cells are read by column name here, whereas the reprint case reads the ID by
                    // index 0.
                    int orderID = Convert.ToInt32(this.dataGridView_OrderList.SelectedRows[0].Cells["Column_ID"].Value.ToString());
                    string orderCode = this.dataGridView_OrderList.SelectedRows[0].Cells["Column_OrderCode"].Value.ToString();
                    // Any row returned for the order code counts as an earlier return and blocks
                    // cancellation before the user is asked.
                    if (new OrderLog().CheckOrderIsBack(orderCode).Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("此订单已经有过退货记录，无法撤单！");
                        return;
                    }
                    if (MessageBox.Show("您确定要撤销此订单么?\n撤销订单会将扣除的会员余额,赠送的积分,产品数量等信息还原,确定撤销么?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    if (new OrderLog().Delete(orderID))
                    {
                        // These values are read after the delete, while the grid still holds the
                        // old row. They must be captured before BindGrid and pageSet refresh it.
                        string code = this.dataGridView_OrderList.SelectedRows[0].Cells["Column_OrderCode"].Value.ToString();
                        string money = this.dataGridView_OrderList.SelectedRows[0].Cells["Column_Discount"].Value.ToString();
                        string time = this.dataGridView_OrderList.SelectedRows[0].Cells["Column_CreateTime"].Value.ToString();
                        MessageBox.Show("订单撤销成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ModelMemCard memCardInfo = new ModelMemCard();
                        // Cell 2 holds the card ID. The member level is updated through
                        // UpdateMemberLevel only when that ID is not "0".
                        if (this.dataGridView_OrderList.SelectedRows[0].Cells[2].Value.ToString() != "0")
                        {
                            memCardInfo = new MemCard().GetMemCardInfo(this.dataGridView_OrderList.SelectedRows[0].Cells[2].Value.ToString());
                            Program.UpdateMemberLevel(1, memCardInfo);
                        }
                        // The operation log records the code, the Column_Discount value and the
                        // creation time captured above.
                        SystemLogManager.writeOperationLog("订单记录", ManagerType.ManagerOther, string.Format("撤销订单：{0}，金额：{1}，时间：{2}", code, money, time));
                        this.BindGrid();
                        this.pageSet();
                    }
                    else
                    {
                        MessageBox.Show("订单撤销失败,请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                }

                case "查看详细":
                    this.ShowSelectedOrderDetail();
                    break;

                case "修改此会员挂账/挂单订单":
                {
                    ConsumeProduct product = new ConsumeProduct {
                        CurrentCardID = this.selectedCardId,
                        CurrentOrderID = this.selectedOrderCode
                    };
                    // The filter is built by the same quote-doubling as the reprint query.
                    string str = "OrderCode='" + (this.selectedOrderCode ?? "").Replace("'", "''") + "'";
                    List<ModelOrderDetail> modelList = new List<ModelOrderDetail>();
                    // The order's lines are loaded before the edit dialog opens. This list
                    // therefore keeps the pre-edit quantities even after the order is changed.
                    modelList = new OrderDetail().GetModelList(str);
                    product.OnClose += new ConsumeProduct.excloseHandler(this.BindGrid);
                    // Only when the edited order was saved are the old order's lines put back in
                    // stock and the old order deleted; a cancelled edit leaves both as they were.
                    if (product.ShowDialog() && product.DialogResult == DialogResult.OK)
                    {
                        // The pre-edit lines are handed to UpdateGoodsNumberByEditOrder. The old
                        // order is then deleted by selectedOrderId, not by its code.
                        new Goods().UpdateGoodsNumberByEditOrder(modelList);
                        new OrderLog().DeleteOldOrder(this.selectedOrderId);
                    }
                    // Refresh again even though OnClose already calls BindGrid, because
                    // DeleteOldOrder runs after the dialog closes.
                    this.BindGrid();
                    this.pageSet();
                    break;
                }

                case "打印/导出此订单":
                    // Cell 1 holds the order code, so the report covers only this order.
                    new ReportOrder {
                        CurrentOrderCode = this.dataGridView_OrderList.SelectedRows[0].Cells[1].Value.ToString()
                    }.ShowDialog();
                    break;

                case "打印/导出全部订单":
                    // Passing the card ID from cell 2 instead of an order code makes the report
                    // cover every order of that card.
                    new ReportOrder {
                        CurrentCardID = this.dataGridView_OrderList.SelectedRows[0].Cells[2].Value.ToString()
                    }.ShowDialog();
                    break;

                case "结算此会员所有订单":
                {
                    PasswordConfirm confirm = new PasswordConfirm();
                    // GetModel is used here rather than GetMemCardInfo, so the card's level is
                    // then looked up by hand in the level list.
                    this.CurrentMemInfo = new MemCard().GetModel(this.selectedCardId);
                    List<ModelCardLevel> cardLevelList = new CardLevel().GetCardLevelList();
                    // A null or empty level list stops the action with a message before any
                    // discount is set or settlement starts.
                    if ((cardLevelList == null) || (cardLevelList.Count <= 0))
                    {
                        MessageBox.Show("获取会员打折信息失败");
                        return;
                    }
                    foreach (ModelCardLevel level in cardLevelList)
                    {
                        // The first level with a matching ID wins. If none matches, CardLevel
                        // keeps its previous value.
                        if (level.ID == this.CurrentMemInfo.LevelID)
                        {
                            this.CurrentMemInfo.CardLevel = level;
                            break;
                        }
                    }
                    if (this.CurrentMemInfo.CardID != "0")
                    {
                        SetMemberDiscount(this.CurrentMemInfo.ID, Convert.ToString(this.CurrentMemInfo.LevelID));
                    }
                    confirm.CurrentMember = this.CurrentMemInfo;
                    confirm.eventEnter += new JaldaLio.FormsMember.EnterHandler(this.SettleAllOrders);
                    // The same three skip conditions as single-order settling apply. When the
                    // password step is skipped, SettleAllOrders runs at once with true.
                    if (!ZENRARENConfig.Member_EnablePassword || (this.CurrentMemInfo.CardID == "0") || (this.CurrentMemInfo.Password == ""))
                    {
                        this.SettleAllOrders(true);
                        return;
                    }
                    confirm.ShowDialog();
                    break;
                }
            }
        }
    }
}
