/*
 * Runs the room context-menu actions and the goods-return action for the room tile held in
 * zenrarenPatternItemTable. One click handler switches on the clicked item's Tag to settle, free,
 * stop or restore, add consumption to, move or open that room. Actions that need a dialog
 * subscribe a callback and then open it modally. cArea_changeEvent is the callback that repaints
 * the source and target tiles after a move. The free and stop actions write the new status through
 * the BLL classes first, and change the room model, tile colour, labels and counters only when
 * that write reports success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using DevComponents.DotNetBar;
using JaldaLio.ZENRARENControls;
using JaldaLio.Controls;
using BLL = JaldaLio.CysaLix.BLL;

namespace JaldaLio.frmPattern
{
    public partial class PatternMain : KeyShortcutForm
    {
        /// <summary>
        /// Dispatches every room menu item through one handler; the item's Tag, not its visible
        /// text, selects the action.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsmiAccount_Click(object sender, EventArgs e)
        {
            // With no tile held there is no room to act on, so every action is skipped.
            if (zenrarenPatternItemTable == null)
            {
                return;
            }
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi == null)
            {
                return;
            }
            // Tag must be set on each menu item wired here, because ToString on a null Tag throws
            // before any case is reached.
            string value = tsmi.Tag.ToString();
            switch (value)
            {
                case "Account":
                    {
                        // Settling needs the room's area info, because the member card and order
                        // code it loads all come from it.
                        if (zenrarenPatternItemTable.AreaInfoModel == null)
                        {
                            return;
                        }
                        ModelAreaInfo areaInfo = (ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel;
                        // The order code links the room to every area and area-info row of the
                        // same order, so one bill can cover several rooms of the same class.
                        ModelMemCard memCard = new BLL.MemCard().GetMemCardInfo((string)areaInfo.CardID);
                        ModelArea area = (ModelArea)zenrarenPatternItemTable.AreaModel;
                        List<ModelArea> areaList = new BLL.Area().GetAreaListByAreaClassIdAndOrderCode(area.AreaClassID, (string)areaInfo.OrderCode);
                        List<ModelAreaInfo> areaInfoList = new BLL.AreaInfo().GetAreaInfoListByOrderCode((string)areaInfo.OrderCode);
                        List<ModelRule> ruleList = new BLL.Rule().GetRuleModelListByAreaClassId(area.AreaClassID);
                        List<ModelRuleInfo> ruleInfoList = new BLL.RuleInfo().GetRuleInfoModelListByAreaClassId(area.AreaClassID);
                        // The festival list comes from the selected tab's class, while the rules
                        // come from the room's own AreaClassID; the two are taken to be the same
                        // class.
                        ModelAreaClass areaClass = tcAreaClass.SelectedTab.Tag as ModelAreaClass;
                        List<ModelFestival> festivalList = new BLL.Festival().GetFestivalListByAreaClassId(areaClass.Id);
                        // DateTime.Now is handed over as the settlement moment, so billing time is
                        // fixed when the dialog opens, not when it is confirmed.
                        ConsumeAccount consumeAccount = new ConsumeAccount(areaList, areaInfoList, ruleList, ruleInfoList, areaClass, festivalList, DateTime.Now, memCard);
                        // The handler is attached before ShowDialog because the modal call blocks,
                        // and an event raised while the dialog is open must already find
                        // cAccount_CousumeOver subscribed.
                        consumeAccount.orderSuccessEvent += new orderSuccessHander(this.cAccount_CousumeOver);
                        consumeAccount.ShowDialog();
                        return;
                    }
                case "Setleisure":
                    {
                        ModelArea area = (ModelArea)zenrarenPatternItemTable.AreaModel;
                        if (area == null)
                        {
                            return;
                        }
                        // Status 0 is the status this case writes, so a room already at 0 needs no
                        // change and no prompt.
                        if (area.AreaStatus == 0)
                        {
                            return;
                        }
                        if (MessageBox.Show("你确定要将该包间设为空闲吗?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            return;
                        }
                        // The status is written to the database first; on failure the model and
                        // tile stay as they were, so the screen never shows a status that was not
                        // stored.
                        if (!new BLL.Area().UpdateStatus(area.ID, 0))
                        {
                            return;
                        }
                        area.AreaStatus = 0;
                        // This light green is the colour every reset-to-status-0 path in this file
                        // gives a tile, and the four labels are blanked to match.
                        zenrarenPatternItemTable.GetPictureBox.BackColor = Color.FromArgb(205, 255, 204);
                        zenrarenPatternItemTable.GetlblMemCard.Text = "";
                        zenrarenPatternItemTable.GetlblMemName.Text = "";
                        zenrarenPatternItemTable.GetlblStartTime.Text = "";
                        zenrarenPatternItemTable.GetlblStart.Text = "";
                        // The order code is read before AreaInfo is set to null below; reading it
                        // after that would throw. The order's goods and its area-info rows are
                        // deleted by this code, so resetting a room drops its unpaid bill. A room
                        // without area info (one out of service) has no bill.
                        if (zenrarenPatternItemTable.AreaInfoModel != null)
                        {
                            string text = (string)((ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel).OrderCode;
                            new OrderDetail().DeleteAllGoods(text);
                            new BLL.AreaInfo().DeleteByOrderCode(text);
                        }
                        clearAreaInfo();
                        zenrarenPatternItemTable.AreaInfoModel = null;
                        // The goods grid shows this room's order, whose goods were just deleted,
                        // so it is emptied to match.
                        goodsListDataGridView.Rows.Clear();
                        return;
                    }
                case "Stop":
                    {
                        ModelArea area = (ModelArea)zenrarenPatternItemTable.AreaModel;
                        // The menu item's own text decides the direction: when it reads "停用" the
                        // room goes from 0 to 3, otherwise it goes back from 3 to 0, and AreaStop
                        // returning 1 is taken as success.
                        if (this.tsmiStop.Text.ToString() == "停用")
                        {
                            if (AreaStop(area.ID, 0, 3) == 1)
                            {
                                area.AreaStatus = 3;
                                zenrarenPatternItemTable.GetPictureBox.BackColor = c_TingYong;
                                // The counter labels are adjusted by hand, for example Stop "2"
                                // and Leisure "5" become "3" and "4"; both labels must hold
                                // integer text or Convert.ToInt32 throws.
                                this.lblStop.Text = (Convert.ToInt32(this.lblStop.Text) + 1).ToString();
                                this.lblLeisure.Text = (Convert.ToInt32(this.lblLeisure.Text) - 1).ToString();
                                zenrarenPatternItemTable.GetlblMemCard.Text = "";
                                zenrarenPatternItemTable.GetlblMemName.Text = "";
                                zenrarenPatternItemTable.GetlblStartTime.Text = "";
                                zenrarenPatternItemTable.GetlblStart.Text = "";
                            }
                        }
                        else
                        {
                            if (AreaStop(area.ID, 3, 0) == 1)
                            {
                                area.AreaStatus = 0;
                                zenrarenPatternItemTable.GetPictureBox.BackColor = Color.FromArgb(205, 255, 204);
                                this.lblStop.Text = (Convert.ToInt32(this.lblStop.Text) - 1).ToString();
                                this.lblLeisure.Text = (Convert.ToInt32(this.lblLeisure.Text) + 1).ToString();
                            }
                        }
                        // The counts are refreshed whether or not AreaStop succeeded.
                        updateAreaStatusCount();
                        return;
                    }
                case "Reserve":
                    return;
                case "Add":
                    {
                        // Adding consumption needs an open order, whose code and member card come
                        // from the area info.
                        if (zenrarenPatternItemTable.AreaInfoModel == null)
                        {
                            return;
                        }
                        ModelAreaInfo areaInfo = zenrarenPatternItemTable.AreaInfoModel as ModelAreaInfo;
                        ModelMemCard memCard = new BLL.MemCard().GetMemCardInfo((string)areaInfo.CardID);
                        AddConsume addConsume = new AddConsume((string)areaInfo.OrderCode, (ModelArea)zenrarenPatternItemTable.AreaModel, memCard);
                        // loadGoods is subscribed so the goods grid reloads whenever the dialog
                        // reports a change to the order.
                        addConsume.ConsumeChangeEvent += new ConsumeChange(this.loadGoods);
                        addConsume.ShowDialog();
                        return;
                    }
                case "Change":
                    {
                        // The move result is reported back through cArea_changeEvent, which
                        // repaints both rooms involved.
                        ChangeArea changeArea = new ChangeArea((ModelArea)zenrarenPatternItemTable.AreaModel, (ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel);
                        changeArea.changeEvent += new changeEventHander(this.cArea_changeEvent);
                        changeArea.ShowDialog();
                        return;
                    }
                case "Open":
                    {
                        OpenArea openArea = new OpenArea((ModelArea)zenrarenPatternItemTable.AreaModel);
                        // open_UpdateEvent receives the dialog's result, so the tile is repainted
                        // only through that callback.
                        openArea.UpdateEvent += new updateEventHandler(this.open_UpdateEvent);
                        openArea.ShowDialog();
                        return;
                    }
            }
        }

        /// <summary>
        /// 换房完成后更新原包间和新包间的显示
        /// </summary>
        /// <param name="parArea"></param>
        /// <param name="area"></param>
        /// <param name="areaInfo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void cArea_changeEvent(ModelArea parArea, ModelArea area, ModelAreaInfo areaInfo)
        {
            // Only tiles one level below the selected tab's direct child controls are searched;
            // rooms on other tabs, or nested deeper, are not repainted here.
            foreach (object parentObject in this.tcAreaClass.SelectedTab.Controls)
            {
                Control parent = (Control)parentObject;
                foreach (object controlObject in parent.Controls)
                {
                    Control control = (Control)controlObject;
                    ZENRARENControls.ZENRARENPatternItem zenrarenPatternItem = control as ZENRARENControls.ZENRARENPatternItem;
                    if (zenrarenPatternItem == null)
                    {
                        continue;
                    }
                    // Each tile is checked against both IDs, so if the old and new IDs are equal,
                    // both blocks run and the tile ends in the occupied state.
                    if (parArea.ID == ((ModelArea)zenrarenPatternItem.AreaModel).ID)
                    {
                        ModelArea oldArea = zenrarenPatternItem.AreaModel as ModelArea;
                        if (oldArea == null)
                        {
                            return;
                        }
                        // The old room goes back to status 0 and loses its area info, leaving it
                        // with no order attached.
                        oldArea.AreaStatus = 0;
                        zenrarenPatternItem.AreaModel = oldArea;
                        zenrarenPatternItem.AreaInfoModel = null;
                        zenrarenPatternItem.GetPictureBox.BackColor = Color.FromArgb(205, 255, 204);
                        zenrarenPatternItem.GetlblMemCard.Text = "";
                        zenrarenPatternItem.GetlblMemName.Text = "";
                        zenrarenPatternItem.GetlblStartTime.Text = "";
                        zenrarenPatternItem.GetlblStart.Text = "";
                    }
                    if (area.ID == ((ModelArea)zenrarenPatternItem.AreaModel).ID)
                    {
                        ModelArea newArea = zenrarenPatternItem.AreaModel as ModelArea;
                        if (newArea == null)
                        {
                            return;
                        }
                        newArea.AreaStatus = 1;
                        zenrarenPatternItem.AreaModel = newArea;
                        // The area info now points at the new room's ID before it is attached, so
                        // later actions on this tile read the moved order.
                        areaInfo.AreaID = area.ID;
                        zenrarenPatternItem.AreaInfoModel = areaInfo;
                        zenrarenPatternItem.GetPictureBox.BackColor = c_Zhanyong;
                        zenrarenPatternItem.GetlblMemCard.Text = (string)areaInfo.CardID;
                        zenrarenPatternItem.GetlblMemName.Text = areaInfo.MemName;
                        zenrarenPatternItem.GetlblStartTime.Text = areaInfo.StartTime.ToString();
                        zenrarenPatternItem.GetlblStart.Text = "开始时间";
                    }
                }
            }
            // The counts are refreshed once after all tiles are repainted; an early return above
            // skips this refresh.
            updateAreaStatusCount();
        }

        /// <summary>
        /// Returns the goods row selected in the grid after asking the user to confirm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsmiDeleteGoods_Click(object sender, EventArgs e)
        {
            // The prompt comes before the selection check, so the user is asked even when no row
            // is selected, and then nothing happens.
            if (MessageBox.Show("你确定要退货吗?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            if (goodsListDataGridView.SelectedRows.Count == 0)
            {
                return;
            }
            // Only the first selected row is returned, even if several rows are selected.
            DataGridViewRow dataGridViewRow = goodsListDataGridView.SelectedRows[0];
            if (dataGridViewRow == null)
            {
                return;
            }
            // The row's Tag must hold the ModelOrderDetail to return; a row without one is left
            // alone.
            ModelOrderDetail modelOrderDetail = dataGridViewRow.Tag as ModelOrderDetail;
            if (modelOrderDetail == null)
            {
                return;
            }
            if (!new OrderDetail().ReturnGoods(modelOrderDetail))
            {
                MessageBox.Show("退货失败", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The row leaves the grid only after ReturnGoods reports success; on failure it stays
            // and an error box is shown.
            goodsListDataGridView.Rows.Remove(dataGridViewRow);
        }
    }
}
