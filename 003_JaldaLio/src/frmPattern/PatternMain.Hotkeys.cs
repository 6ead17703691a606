/*
 * Drives the station grid of the pattern screen. The right-click menu changes its items to fit the
 * chosen station's status, and radio buttons or the bottom list filter which stations are shown.
 * Double-clicking a station stores it in zenrarenPatternItemTable and loads its ordered goods into
 * the grid. Editing a goods row recomputes its subtotal and saves that order detail. Hotkeys
 * 101–103 arrive at ProcessHotkey, which opens the open-station, add-order or checkout dialog for
 * the stored station, and nothing happens while that field is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.List.ListView;
using JaldaLio.FormsMember;
namespace JaldaLio.frmPattern
{
    public partial class PatternMain : JaldaLio.KeyShortcutForm
    {

        #region ==========Private==========

        #region 右键事件
        /// <summary>
        /// Uses the status codes named in the case comments: 0 free, 1 open, 2 reserved, 3
        /// disabled. Free and reserved stations get the same menu. Only a disabled station relabels
        /// the stop item as "启用" (enable). Any other status leaves the items as they were last set.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With no stored station there is no status to read, so the menu keeps the items from
            // its last opening.
            if (zenrarenPatternItemTable == null)
                return;

            switch (((ModelArea)zenrarenPatternItemTable.AreaModel).AreaStatus)
            {
                case 0:  //空闲
                    tsmiAccount.Visible = false;
                    tsmiOpen.Visible = true;
                    tsmiAdd.Visible = false;
                    tsmiReserve.Visible = true;
                    tsmiStop.Visible = true;
                    tsmiStop.Text = "停用";
                    tsmiChange.Visible = false;
                    break;
                case 1:   //开台
                    tsmiAccount.Visible = true;
                    tsmiOpen.Visible = false;
                    tsmiAdd.Visible = true;
                    tsmiReserve.Visible = false;
                    tsmiStop.Visible = false;
                    tsmiStop.Text = "停用";
                    tsmiChange.Visible = true;
                    break;
                case 2:  //预约
                    tsmiAccount.Visible = false;
                    tsmiOpen.Visible = true;
                    tsmiAdd.Visible = false;
                    tsmiReserve.Visible = true;
                    tsmiStop.Visible = true;
                    tsmiStop.Text = "停用";
                    tsmiChange.Visible = false;
                    break;
                case 3:  //停用
                    tsmiAccount.Visible = false;
                    tsmiOpen.Visible = false;
                    tsmiAdd.Visible = false;
                    tsmiReserve.Visible = false;
                    tsmiStop.Visible = true;
                    tsmiStop.Text = "启用";
                    tsmiChange.Visible = false;
                    break;
            }
        }
        #endregion

        #region 搜索功能
        private void tsbtnSX_Click(object sender, EventArgs e)
        {
            // 刷新: the areas and their stations are loaded again.
            areaClass_areaClassChangeEvent(sender, e);
        }
        #endregion

        #region 显示区域
        /// <summary>
        /// Saves the filter in complexItemModel before loadRoomOfArea reloads the stations. The
        /// value 4 means show all and is not one of the station status codes 0–3. If no button is
        /// checked, the previous filter is kept.
        /// </summary>
        private void rbtnALL_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnALL.Checked == true)
                complexItemModel = new ComplexItemModel("显示全部", 4);
            else if (rbtnKX.Checked == true)
                complexItemModel = new ComplexItemModel("显示空闲", 0);
            else if (rbtnZY.Checked == true)
                complexItemModel = new ComplexItemModel("显示占用", 1);
            else if (rbtnTY.Checked == true)
                complexItemModel = new ComplexItemModel("显示停用", 3);

            loadRoomOfArea();
        }
        #endregion

        #region 区域总体显示选项

        private void zenrarenGridListViewExPayKind_OnListviewItemClick(object sender, EventArgs e)
        {
            // The sender must be a ZenrarenGridListViewExBottom, or the cast throws.
            ZenrarenGridListViewItem currentItem = ((ZenrarenGridListViewExBottom)sender).GetSelectedItem() as ZenrarenGridListViewItem;
            if (currentItem == null)
                return;

            string areaClass = Convert.ToString(currentItem.Tag);
            // A null or empty Tag is handled like "全部" and reloads with the current filter. Any
            // other tag is passed to Get_Area_Contion as the class name.
            if (string.IsNullOrEmpty(areaClass) || areaClass == "全部") //这个值并不存在数据表中,而是写死在页面里的
                loadRoomOfArea();
            else
                Get_Area_Contion(areaClass);
        }

        #endregion

        #region 选择区域
        private void btnSel_Click(object sender, EventArgs e)
        {
        }

        private void tcAreaClass_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // If the sender is not a ZENRARENPatternItem, the field becomes null, and the menu and
            // hotkeys then do nothing until a station is double-clicked.
            zenrarenPatternItemTable = sender as ZENRARENPatternItem;
            if (zenrarenPatternItemTable == null)
                return;

            // Runs for either mouse button, before AreaInfoModel is read below.
            getAreaInfo(((ModelArea)zenrarenPatternItemTable.AreaModel).ID);

            if (e.Button == MouseButtons.Left)
            {
                // The grid is cleared even when the station has no order, so a free station shows
                // an empty list and not the goods of the station shown before.
                goodsListDataGridView.Rows.Clear();
                if (zenrarenPatternItemTable.AreaInfoModel != null)
                    loadGoodsOfArea(((ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel).OrderCode, ((ModelArea)zenrarenPatternItemTable.AreaModel).ID);
            }

            if (e.Button == MouseButtons.Right)
            {
                // Show(control, point) takes a point relative to the control, so the screen cursor
                // position is converted to the station's client coordinates first.
                Point point = zenrarenPatternItemTable.PointToClient(Control.MousePosition);
                contextMenuStrip1.Show(zenrarenPatternItemTable, point);
            }
        }

        #endregion

        #region 快捷键注册
        private void PatternMain_Activated(object sender, EventArgs e)
        {
            // Registered again each time the form is activated. The ids 101, 102 and 103 match the
            // cases in ProcessHotkey and are bound to the numeric-pad /, * and + keys with no
            // modifier.
            AddHotKey(this.Handle, 101, Common.HotKey.KeyModifiers.None, Keys.Divide);
            AddHotKey(this.Handle, 102, Common.HotKey.KeyModifiers.None, Keys.Multiply);
            AddHotKey(this.Handle, 103, Common.HotKey.KeyModifiers.None, Keys.Add);
        }
        #endregion

        #region 商品编辑
        private void dgvHis_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = goodsListDataGridView.Rows[e.RowIndex];
            // Column 3 holds the price with a "￥" prefix that is stripped, column 4 the amount and
            // column 5 the discount factor. These values are cached so that CellEndEdit can
            // restore a cell the user emptied.
            lastGoodsPrice = Convert.ToDecimal(row.Cells[3].Value.ToString().Replace("￥", ""));
            lastGoodsAmount = Convert.ToInt32(row.Cells[4].Value.ToString());
            lastGoodspercent = Convert.ToDecimal(row.Cells[5].Value.ToString());
        }

        private void dgvHis_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow row = goodsListDataGridView.Rows[e.RowIndex];
                // Each emptied cell shows a message and is refilled with its value from before the
                // edit, so the subtotal below is computed from complete data.
                if (row.Cells[3].Value == null)
                {
                    MessageBox.Show("不能为空,请请入正确的数据!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    row.Cells[3].Value = lastGoodsPrice.ToString();
                }
                if (row.Cells[4].Value == null)
                {
                    MessageBox.Show("不能为空,请请入正确的数据!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    row.Cells[4].Value = lastGoodsAmount.ToString();
                }
                if (row.Cells[5].Value == null)
                {
                    MessageBox.Show("不能为空,请请入正确的折扣!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    row.Cells[5].Value = lastGoodspercent;
                }

                decimal price = Convert.ToDecimal(row.Cells[3].Value.ToString().Replace("￥", ""));
                int amount = Convert.ToInt32(row.Cells[4].Value.ToString());
                decimal percent = Convert.ToDecimal(row.Cells[5].Value.ToString());
                // For example, price 12.50 × amount 3 × discount 0.8 writes "30.00" into column 6.
                row.Cells[6].Value = (price * amount * percent).ToString("0.00");

                ModelOrderDetail detail = (ModelOrderDetail)row.Tag;
                // The change is saved at once for each edit. If a conversion fails, for example
                // "abc" in the amount column, the code jumps to the catch, so neither the subtotal
                // nor the saved detail changes.
                new OrderDetail().UpdateGoods(detail.ID, amount, percent, price);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #endregion

        #region==========Public==========
        /// <summary>
        /// 按钮或快捷键触发的功能
        /// </summary>
        /// <param name="hotKeyID"></param>
        public override void ProcessHotkey(string hotKeyID)
        {
            // The base handler always runs first. The station actions below need the station
            // stored by the double-click handler.
            base.ProcessHotkey(hotKeyID);
            if (zenrarenPatternItemTable == null)
                return;

            switch (hotKeyID)
            {
                case "101"://开台快捷功能
                    // The dialog is modal. Its UpdateEvent is wired to open_UpdateEvent.
                    OpenArea open = new OpenArea((ModelArea)zenrarenPatternItemTable.AreaModel);
                    open.UpdateEvent += new updateEventHandler(open_UpdateEvent);
                    open.ShowDialog();
                    break;
                case "102":  //加单快捷功能
                    // Adding an order and checking out both need the station's open order record.
                    // Without one the key does nothing.
                    if (zenrarenPatternItemTable.AreaInfoModel != null)
                    {
                        ModelAreaInfo areaInfo = zenrarenPatternItemTable.AreaInfoModel as ModelAreaInfo;

                        // The member card is looked up by the card ID saved on the order and
                        // passed into the dialog.
                        ModelMemCard card = new MemCard().GetMemCardInfo(areaInfo.CardID);

                        AddConsume addd = new AddConsume(((ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel).OrderCode, (ModelArea)zenrarenPatternItemTable.AreaModel, card);

                        addd.ConsumeChangeEvent += new ConsumeChange(loadGoods);
                        addd.ShowDialog();
                    }
                    break;
                case "103":  //结账快捷功能
                    if (zenrarenPatternItemTable.AreaInfoModel != null)
                    {
                        ModelAreaInfo accountInfo = (ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel;
                        ModelMemCard memCard = new MemCard().GetMemCardInfo(accountInfo.CardID);
                        ModelArea area = (ModelArea)zenrarenPatternItemTable.AreaModel;

                        // Checkout collects every station and station record that share this order
                        // code in the station's area class, along with that class's rules and rule
                        // details. It prices the bill at DateTime.Now.
                        List<ModelArea> areaList = new Area().GetAreaListByAreaClassIdAndOrderCode(area.AreaClassID, accountInfo.OrderCode);
                        List<ModelAreaInfo> areaInfoList = new AreaInfo().GetAreaInfoListByOrderCode(accountInfo.OrderCode);
                        List<ModelRule> ruleList = new Rule().GetRuleModelListByAreaClassId(area.AreaClassID);
                        List<ModelRuleInfo> ruleInfoList = new RuleInfo().GetRuleInfoModelListByAreaClassId(area.AreaClassID);
                        // The areaClass argument and the festival list come from the selected
                        // tab's Tag, while the stations and rules use the station's own
                        // AreaClassID.
                        ModelAreaClass areaClass = tcAreaClass.SelectedTab.Tag as ModelAreaClass;
                        List<ModelFestival> festivalList = new Festival().GetFestivalListByAreaClassId(areaClass.Id);

                        ConsumeAccount cAccount = new ConsumeAccount(areaList, areaInfoList, ruleList, ruleInfoList, areaClass, festivalList, DateTime.Now, memCard);
                        // The checkout result comes back through cAccount_CousumeOver.
                        cAccount.orderSuccessEvent += new orderSuccessHander(cAccount_CousumeOver);
                        cAccount.ShowDialog();
                    }
                    break;
            }
        }
        #endregion
    }
}
