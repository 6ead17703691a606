/*
 * Fills the selected area-class tab with one tile per room and handles clicks on those tiles.
 * Get_Area_Contion loads the rooms of the tab's ModelAreaClass, filtered by name, and colours and
 * labels each tile by status. It hooks up the tile events, adds the tiles to a scrolling panel and
 * writes the status totals into labels. Double-clicking a tile runs openTable_Click, which opens
 * either the consumption dialog or the open-room dialog. Their callbacks, loadGoods and
 * open_UpdateEvent, refresh the goods list or mark tiles as in use. The tile last double-clicked
 * is kept in the zenrarenPatternItemTable field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.FormsMember;
using JaldaLio.ZENRARENControls;
using JaldaLio.Common;
using ZENRARENControlLibrary.List.ListView;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 前台开台主界面
    /// </summary>
    public partial class PatternMain :KeyShortcutForm 
    {
        /// <summary>
        /// 获取场地包间信息
        /// </summary>
        /// <param name="strAreaName">包间名字</param>
        private void Get_Area_Contion(string strAreaName)
        {
            // The goods grid is cleared before any early return, so it is empty even when no rooms
            // are drawn.
            goodsListDataGridView.Rows.Clear();
            // A tab named "null" gets no room display, and its existing controls are left in
            // place.
            if (tcAreaClass.SelectedTab.Name == "null") return;
            //先删除tabpage里面的消息
            tcAreaClass.SelectedTab.Controls.Clear();
            //设置场地展示
            int stopCount = 0, freeCount = 0, usingCount = 0, maintenanceCount = 0;
            //场地类型
            ModelAreaClass modelAreaClass = tcAreaClass.SelectedTab.Tag as ModelAreaClass;
            // Rooms can only be loaded when the tab's Tag holds a ModelAreaClass; otherwise the
            // method stops with the tab already emptied.
            if (modelAreaClass == null) return;
            List<ModelArea> modelCountAreaList = new Area().GetAreaListByAreaClassId(modelAreaClass.Id, strAreaName);
            ZenrarenGridListViewItem gListItem;
            gListItem = new ZenrarenGridListViewItem();
            // Adds an entry whose text and tag are both "全部" to the room list beside the per-room
            // entries added in the loop.
            gListItem.Text = "全部";
            gListItem.Tag = "全部";
            zenrarenGridListViewExPayKind.Items.Add(gListItem);
            // All room-usage records are loaded once and matched to rooms by AreaID inside the
            // loop, instead of one query per room.
            List<ModelAreaInfo> areaInfoList = new AreaInfo().GetAreaInfoListAll();
            // With no rooms, the tab shows a message and an add-room link instead of a panel; the
            // status labels are not updated and keep their previous values.
            if (modelCountAreaList == null || modelCountAreaList.Count == 0)
            {
                Label lbln = new Label();
                lbln.Text = "当前场地下无包间";
                lbln.Location = new Point(20, 30);
                LinkLabel lnk = new LinkLabel();
                lnk.LinkClicked += new LinkLabelLinkClickedEventHandler(lnk_LinkClickedAddAreaClass);
                lnk.Text = "添加包间";
                lnk.Location = new Point(20, 60);
                tcAreaClass.SelectedTab.Controls.Add(lbln);
                tcAreaClass.SelectedTab.Controls.Add(lnk);
                return;
            }
            ScrollFlowLayoutPanel panel = new ScrollFlowLayoutPanel();
            panel.AutoScroll = true;
            tcAreaClass.SelectedTab.Controls.Add(panel);
            panel.Dock = DockStyle.Fill;
            // Used only when there are 200 or more rooms: tiles are gathered into arrays of 20 and
            // added with AddRange.
            Control[] panelCollectControls = new Control[20];
            int controlAddIndex = 0;
            foreach (ModelArea modelArea in modelCountAreaList)
            {
                gListItem = new ZenrarenGridListViewItem();
                gListItem.Text = modelArea.AreaName;
                gListItem.Tag = modelArea.ID.ToString();
                bool isAdd = true;
                // Entries are matched by text, so rooms sharing a name get only one entry in the
                // list.
                foreach (ZenrarenGridListViewItem item in zenrarenGridListViewExPayKind.Items)
                {
                    if (item.Text == gListItem.Text)
                    {
                        isAdd = false;
                        break;
                    }
                }
                if (isAdd)
                {
                    zenrarenGridListViewExPayKind.Items.Add(gListItem);
                }
                ZENRARENPatternItem _TZXPatternItem = new ZENRARENPatternItem();
                _TZXPatternItem.AreaModel = modelArea;
                _TZXPatternItem.GetlblName.Text = string.Format("{0}({1})", modelArea.AreaName, modelArea.AreaCode);//包间信息

                switch (modelArea.AreaStatus)
                {
                    // Status 0 is a free room: pale green, with the member and start-time labels
                    // blanked.
                    case 0:
                        _TZXPatternItem.GetPictureBox.BackColor = Color.FromArgb(205, 255, 204);
                        _TZXPatternItem.GetlblMemName.Text = "";
                        _TZXPatternItem.GetlblMemCard.Text = "";
                        _TZXPatternItem.GetlblStartTime.Text = "";
                        _TZXPatternItem.GetlblStart.Text = "";
                        freeCount++;
                        break;
                    case (int)AreaStatus.UseIng:
                        _TZXPatternItem.GetPictureBox.BackColor = c_Zhanyong;
                        usingCount++;
                        // The loop does not break, so if several records share this room's ID, the
                        // last one supplies the tile's AreaInfoModel and labels.
                        foreach (ModelAreaInfo modelAreaInfo in areaInfoList)
                        {
                            if (modelAreaInfo.AreaID != modelArea.ID) continue;
                            _TZXPatternItem.AreaInfoModel = modelAreaInfo;
                            _TZXPatternItem.GetlblMemCard.Text = "卡号:" + modelAreaInfo.CardID;
                            _TZXPatternItem.GetlblMemName.Text = "姓名:" + modelAreaInfo.MemName;
                            _TZXPatternItem.GetlblStartTime.Text = modelAreaInfo.StartTime.ToString();
                            _TZXPatternItem.GetlblStart.Text = "开始时间:";
                        }
                        break;
                    case (int)AreaStatus.Stop:
                        _TZXPatternItem.GetPictureBox.BackColor = c_TingYong;
                        stopCount++; break;
                    // Reserved rooms are counted but keep the tile's default colour; this count is
                    // not shown in any label here.
                    case (int)AreaStatus.Reserve:
                        maintenanceCount++;
                        break;
                    default: break;
                }
                // Events are attached to every tile, including tiles the status filter below
                // leaves out of the panel.
                _TZXPatternItem.ImageMouseDown += new MouseEventHandler(tControl_MouseDown_1);
                _TZXPatternItem.ImageMouseUp += new MouseEventHandler(patternItem_ImageMouseUp);
                _TZXPatternItem.lblMouseClick += new MouseEventHandler(patternItem_LabelMouseClick);
                _TZXPatternItem.ControlMouseDoubleClick += new MouseEventHandler(openTable_Click);//打开台
                // A null complexItemModel or ValueMember 4 shows every room; otherwise only rooms
                // whose AreaStatus equals ValueMember are shown. The counters above include all
                // rooms either way.
                if (complexItemModel == null || Convert.ToInt32(complexItemModel.ValueMember) == 4 || modelArea.AreaStatus == Convert.ToInt32(complexItemModel.ValueMember))
                {
                    _TZXPatternItem.Padding = new Padding(5);
                    if (modelCountAreaList.Count < 200)
                    {
                        panel.Controls.Add(_TZXPatternItem);
                    }
                    else
                    {
                        // Trace: tiles 1–19 fill slots 0–18. The 20th tile finds the index at 19,
                        // so the current array is added to the panel and the 20th tile becomes
                        // slot 0 of a fresh array.
                        if (controlAddIndex == 19)
                        {
                            panel.Controls.AddRange(panelCollectControls);
                            controlAddIndex = 0;
                            panelCollectControls = new Control[20];
                            panelCollectControls[0] = _TZXPatternItem;
                            controlAddIndex = 1;
                        }
                        else
                        {
                            panelCollectControls[controlAddIndex] = _TZXPatternItem;
                            controlAddIndex++;
                        }
                    }
                }

            }
            // Adds whatever is left in the last, partly filled array.
            if (controlAddIndex != 0)
            {
                panel.Controls.AddRange(panelCollectControls);
            }
            // These totals count every room of the class, not only the tiles that passed the
            // filter.
            lblUseIng.Text = usingCount.ToString();
            lblLeisure.Text = freeCount.ToString();
            lblStop.Text = stopCount.ToString();
        }

        /// <summary>
        /// 打开或点单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openTable_Click(object sender, MouseEventArgs e)
        {
            // Only a left-button double-click opens a room.
            if (e.Button != MouseButtons.Left) return;
            // The tile is kept in a field so other handlers can work on the same room after the
            // dialog closes.
            zenrarenPatternItemTable = sender as ZENRARENPatternItem;
            if (zenrarenPatternItemTable == null) { return; }
            ModelArea modelArea = zenrarenPatternItemTable.AreaModel as ModelArea;
            if (modelArea == null) return;
            if (modelArea.AreaStatus == (int)AreaStatus.UseIng)  //已经开台
            {
                // An in-use room needs a usage record, attached either in Get_Area_Contion or by
                // open_UpdateEvent; without one it cannot take orders.
                if (zenrarenPatternItemTable.AreaInfoModel == null)
                {
                    MessageBoxEx.Show("未开台的包间不允许消费 ，请先开台", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ModelAreaInfo modelAreaInfo = zenrarenPatternItemTable.AreaInfoModel as ModelAreaInfo;
                // The member card is looked up from the usage record's card ID; with no card on
                // file the order dialog is not opened.
                ModelMemCard modelMemCard = new MemCard().GetMemCardInfo((string)modelAreaInfo.CardID);
                if (modelMemCard == null)
                {
                    MessageBoxEx.Show("请录入人员信息", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The order dialog gets the order code, the room and the card, and reports changes
                // back through loadGoods.
                AddConsume AddConsumeFrom = new AddConsume((string)((ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel).OrderCode, (ModelArea)zenrarenPatternItemTable.AreaModel, modelMemCard);
                AddConsumeFrom.ConsumeChangeEvent += new ConsumeChange(loadGoods);
                AddConsumeFrom.ShowDialog();
                return;
            }
            // Free rooms open the open-room dialog; stopped, reserved and other statuses do
            // nothing.
            if (modelArea.AreaStatus == 0)
            {
                OpenArea CashierForm = new OpenArea((ModelArea)zenrarenPatternItemTable.AreaModel);
                CashierForm.UpdateEvent += new updateEventHandler(open_UpdateEvent);
                CashierForm.ShowDialog();
            }
        }

        private void loadGoods(ModelArea modelArea, string orderId)
        {
            if (tcAreaClass.SelectedTab != null)
            {
                // Goods are reloaded only when the selected tab is not the first one.
                if (tcAreaClass.SelectedIndex > 0)
                {
                    loadGoodsOfArea(orderId, modelArea.ID);
                }
            }
        }

        /// <summary>
        /// 更改状态
        /// </summary>
        public void open_UpdateEvent(List<ModelArea> areaList, bool isOk)
        {
            // Nothing changes when the open-room dialog reports failure.
            if (!isOk) return;
            // Tiles sit one level down, inside the panel the tab contains, so the search goes
            // through the tab's children and then their children.
            foreach (var v in tcAreaClass.SelectedTab.Controls)
            {
                foreach (var m in ((Control)v).Controls)
                {
                    ZENRARENPatternItem changeitem = m as ZENRARENPatternItem;
                    if (changeitem == null)
                    {
                        continue;
                    }
                    foreach (ModelArea ma in areaList)
                    {
                        // For each opened room that matches a tile, the room object is set to in
                        // use, stored on the tile and recoloured. The tile's usage record is
                        // fetched so a later double-click takes the ordering path.
                        if (ma.ID == ((ModelArea)changeitem.AreaModel).ID)
                        {
                            ma.AreaStatus = (int)AreaStatus.UseIng;
                            changeitem.AreaModel = ma;
                            changeitem.GetPictureBox.BackColor = c_Zhanyong;
                            changeitem.AreaInfoModel = new AreaInfo().GetAreaInfoByAreaId(ma.ID);
                            // The labels are adjusted by one per matched room, which relies on
                            // them holding integer text; the method then calls
                            // updateAreaStatusCount and loadRoomOfArea.
                            lblUseIng.Text = (int.Parse(lblUseIng.Text) + 1).ToString();
                            lblLeisure.Text = (int.Parse(lblLeisure.Text) - 1).ToString();
                        }
                    }
                }
            }
            updateAreaStatusCount();
            loadRoomOfArea();
        }


        private void patternItem_LabelMouseClick(object sender, MouseEventArgs e)
        {
            // A click on a tile's label is passed to the tab double-click handler, with the tile
            // as sender.
            tcAreaClass_MouseDoubleClick(sender, e);
        }

        private void patternItem_ImageMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            ZENRARENPatternItem changeitem = sender as ZENRARENPatternItem;
            if (changeitem == null) return;
            ModelArea modelArea = changeitem.AreaModel as ModelArea;
            if (modelArea == null) return;
            // The tile is given back its own model; only its name label and colour are refreshed
            // from it.
            changeitem.AreaModel = modelArea;
            changeitem.GetlblName.Text = string.Format("{0}({1})", modelArea.AreaName, modelArea.AreaCode);
            // Recolours free, in-use and stopped rooms; reserved and other statuses keep their
            // current colour.
            switch (modelArea.AreaStatus)
            {
                case 0:
                    changeitem.GetPictureBox.BackColor = Color.FromArgb(205, 255, 204);
                    break;
                case (int)AreaStatus.UseIng:
                    changeitem.GetPictureBox.BackColor = c_Zhanyong;
                    break;
                case (int)AreaStatus.Stop:
                    changeitem.GetPictureBox.BackColor = c_TingYong;
                    break;
                default:
                    break;
            }
            // Each left-button release moves the picture box one pixel left and one pixel up.
            changeitem.GetPictureBox.Location = new Point(changeitem.GetPictureBox.Location.X - 1, changeitem.GetPictureBox.Location.Y - 1);
        }
    }
}
