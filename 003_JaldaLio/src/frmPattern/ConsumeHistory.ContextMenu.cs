/*
 * Handles disposal of the form's designer components and builds a right-click menu for the order
 * grid. A click on a data row selects that row and stores its order ID, order code and card ID in
 * fields. On a right-click, the row's status in column 9 decides which actions the menu offers.
 * Every menu item is routed to RightButton_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Modules;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 消费记录统计封装窗口
    /// </summary>
    public partial class ConsumeHistory : KeyShortcutForm
    {

        #region 销毁所有资源
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; the base class then
            // finishes cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// GridView右键打开菜单
        /// </summary>
        private void dataGridView_OrderList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Index -1 is the column header row, so header clicks are ignored before any cells are
            // read.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Runs for any mouse button, so a left-click also selects the row (alone: the actions
            // read the selected row) and updates these fields. Cell 0 must parse as an integer.
            dataGridView_OrderList.ClearSelection();
            dataGridView_OrderList.Rows[e.RowIndex].Selected = true;
            selectedCardId = dataGridView_OrderList.Rows[e.RowIndex].Cells[2].Value.ToString();
            selectedOrderCode = dataGridView_OrderList.Rows[e.RowIndex].Cells[1].Value.ToString();
            this.selectedOrderId = Convert.ToInt32(dataGridView_OrderList.Rows[e.RowIndex].Cells[0].Value.ToString());
            if (e.Button == MouseButtons.Right)
            {
                // Column 9 holds the status. For example, "挂单" or "挂账" adds the three
                // settle/modify items, and any other status may add the reprint item.
                string Mark = dataGridView_OrderList.Rows[e.RowIndex].Cells[9].Value.ToString();
                // The menu is rebuilt on every right-click, so its items match this row's status.
                contextMenuStrip_Right.Items.Clear();
                contextMenuStrip_Right.Items.Add("查看详细", null, this.RightButton_Click);
                if (Mark == "挂单" || Mark == "挂账")
                {
                    contextMenuStrip_Right.Items.Add("结算此订单", null, this.RightButton_Click);
                    contextMenuStrip_Right.Items.Add("结算此会员所有订单", null, this.RightButton_Click);
                    contextMenuStrip_Right.Items.Add("修改此会员挂账/挂单订单", null, this.RightButton_Click);
                }
                else if (ZENRARENConfig.Print_AutoPrint) //开启自动打印时提供重打印小票
                {
                    contextMenuStrip_Right.Items.Add("重打印小票", null, this.RightButton_Click);
                }
                contextMenuStrip_Right.Items.Add("撤销此订单", null, this.RightButton_Click);
                contextMenuStrip_Right.Items.Add("打印/导出此订单", null, this.RightButton_Click);
                contextMenuStrip_Right.Items.Add("打印/导出全部订单", null, this.RightButton_Click);

                // Control.MousePosition is in screen coordinates, but Show expects a point
                // relative to the grid, so it is converted first.
                Point MousePoint = dataGridView_OrderList.PointToClient(Control.MousePosition);
                contextMenuStrip_Right.Show(dataGridView_OrderList, MousePoint);
            }
        }
        #endregion

    }
}
