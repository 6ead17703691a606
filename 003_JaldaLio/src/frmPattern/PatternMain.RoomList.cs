/*
 * Builds and refreshes the room panel of the sales main form and prints a three-part receipt for a
 * room's order. loadRoomOfArea rebuilds the selected tab of tcAreaClass. It disposes the tab's old
 * controls, loads the rooms of the tab's area class and all area info, and adds one filter item
 * per room to zenrarenGridListViewExPayKind, skipping tags already there. It then creates one
 * ZENRARENPatternItem per room, coloured and counted by status. Tab changes and area change events
 * call it, and area change also calls updateAreaStatusCount afterwards. Pre_Account_Dan passes the
 * selected item's area info and member card to OrderPrint_Three, which fills a FastReport template
 * from an order query and prints it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using JaldaLio.ZENRARENControls;
using JaldaLio.Modules;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.List.ListView;

using JaldaLio.CysaLix.BLL;
using System.Data;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 销售主界面
    /// </summary>
    public partial class PatternMain : KeyShortcutForm
    {
        private void Pre_Account_Dan()
        {
            new PrintPOS();
            // Nothing is printed when the item has no area info; loadRoomOfArea assigns
            // AreaInfoModel only to in-use rooms that have a matching ModelAreaInfo.
            ModelAreaInfo modelAreaInfo = (ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel;
            if (modelAreaInfo != null)
            {
                // The card is looked up by the area info's CardID, and OrderPrint_Three reads its
                // Money and Point for the report parameters.
                ModelMemCard modelMemCard = new MemCard().GetMemCardInfo(modelAreaInfo.CardID);
                OrderPrint_Three(modelAreaInfo, modelMemCard);
            }
        }
        /// <summary>
        /// sql查询语句。打印三联单
        /// </summary>
        /// <param name="orderlog"></param>
        /// <param name="memInfo"></param>
        public void OrderPrint_Three(ModelAreaInfo orderlog, ModelMemCard memInfo)
        {
            try
            {
                FastReport.Report report = new FastReport.Report();
                // Joins order header and order lines for one order code; single quotes are
                // doubled, so a code O'1 becomes 'O''1', and a null code becomes ''.
                string Sql = "SELECT hy_dd_sp_t.GoodsCode,GoodsName,Number as numbers,price,DiscountPrice as sumMoneys,"
                + "hy_dd_t.Remark,hy_dd_t.CreateTime,MasterName,"
                + "hy_dd_t.OrderCode,hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint,"
                + "hy_dd_t.CardID,hy_dd_t.MemName"
                + " from hy_dd_t  left join hy_dd_sp_t on hy_dd_t.orderCode=hy_dd_sp_t.orderCode where "
                + " hy_dd_sp_t.orderCode='" + (orderlog.OrderCode ?? string.Empty).Replace("'", "''") + "' ";
                OrderDetail bll = new OrderDetail();
                DataSet ds = bll.GetListCollect(Sql);
                // RegisterData names data sources after the DataSet's tables, so the first table
                // is registered as Table.
                ds.Tables[0].TableName = "Table";
                report.Load(ZENRARENConfig.ThreeReportPath);
                report.RegisterData(ds); //传入Dataset
                report.SetParameterValue("PrintTitle", ZENRARENConfig.Print_Title); //小票标题
                report.SetParameterValue("PrintFoot", ZENRARENConfig.Print_FootNote); //小票结尾
                // A null memInfo throws here, and the exception ends in the alert below.
                report.SetParameterValue("MemMoney", memInfo.Money); //消费和可用余额
                report.SetParameterValue("MemPoint", memInfo.Point); //会员积分
                // Prepare must run before PrintPrepared, which prints the already prepared pages
                // without rebuilding them.
                report.Prepare();
                report.PrintPrepared();
            }
            catch (Exception)
            {
                // Any failure, whether the query, loading the report file or printing, gives this
                // one generic alert, and the exception details are dropped.
                CustomerAlert.ShowAlert("错误信息", "OrderPrint_Three方法意外出错", "三联小票打印");
            }
        }
        /// <summary>
        /// 包间管理 changed a station: the selected area's stations and the counts are shown again.
        /// </summary>
        public void area_AreaChangeEvent(object sender, System.EventArgs e)
        {
            // With no tabs SelectedTab would be null, so nothing is rebuilt; the counts are
            // updated after the rebuild.
            if (tcAreaClass.TabCount > 0)
            {
                loadRoomOfArea();
                updateAreaStatusCount();
            }
        }
        /// <summary>
        /// 清空右边的包间信息
        /// </summary>
        private void initControlValue()
        {
            lblLeisure.Text = string.Empty;
            lblDeposit.Text = string.Empty;
            lblStartTime.Text = string.Empty;
            lblUseIng.Text = string.Empty;
            tslblLeisure.Text = string.Empty;
            tslbluseIng.Text = string.Empty;
            lblUseTime.Text = string.Empty;
            tslblName.Text = string.Empty;
            tslblStop.Text = string.Empty;

            lblName.Text = string.Empty;
            lblStop.Text = string.Empty;
            tslblCount.Text = string.Empty;
        }

        /// <summary>
        /// 空闲和忙碌查询开桌
        /// </summary>
        private void tcAreaClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcAreaClass.TabCount > 0)//有场地类型
            {
                loadRoomOfArea();
            }
        }
        /// <summary>
        /// 该场地下的包间
        /// </summary>
        private void loadRoomOfArea()
        {
            // Per-status room counts, incremented in the loop below and written to the labels at
            // the end.
            int Zhanyong = 0, Kongxian = 0, Tingyong = 0, Yuyue = 0;
            // The goods grid is cleared even when the method returns early below.
            goodsListDataGridView.Rows.Clear();
            // A tab whose text is the string null keeps its current controls; they are not
            // rebuilt.
            if (tcAreaClass.SelectedTab.Text == "null")
            {
                return;
            }
            // The controls are copied out first, because clearing the collection while iterating
            // it would change it mid-loop; each old control is then disposed to free its handle.
            System.Windows.Forms.Control[] oldControls = new System.Windows.Forms.Control[tcAreaClass.SelectedTab.Controls.Count];
            tcAreaClass.SelectedTab.Controls.CopyTo(oldControls, 0);
            tcAreaClass.SelectedTab.Controls.Clear();
            foreach (System.Windows.Forms.Control oldControl in oldControls)
            {
                oldControl.Dispose();
            }
            // A tab without a ModelAreaClass tag is left empty after the clear above.
            ModelAreaClass modelAreaClass = tcAreaClass.SelectedTab.Tag as ModelAreaClass;
            if (modelAreaClass == null)
            {
                return;
            }
            List<ModelArea> listArea = new Area().GetAreaListByAreaClassId(modelAreaClass.Id);

            ZenrarenGridListViewItem itemAll = null;
            itemAll = new ZenrarenGridListViewItem();
            itemAll.Text = "全部";
            itemAll.Tag = "全部";
            bool bl = true;
            // The 全部 item is added only if no existing item has the same Tag, so repeated reloads
            // never duplicate it.
            foreach (ZenrarenGridListViewItem item in zenrarenGridListViewExPayKind.Items)
            {
                if (item.Tag.Equals(itemAll.Tag))
                {
                    bl = false;
                    break;
                }
            }
            if (bl)
            {
                zenrarenGridListViewExPayKind.Items.Add(itemAll);
            }
            // All area info is fetched once per rebuild and then searched per in-use room.
            List<ModelAreaInfo> listareaInfoAll = new AreaInfo().GetAreaInfoListAll();

            // With no rooms, the tab shows a message and a link to add one, and the counter labels
            // keep their old text.
            if (listArea == null || listArea.Count == 0)
            {
                Label lbl = new Label();
                lbl.Text = "当前场地下无包间";
                lbl.Location = new System.Drawing.Point(20, 30);
                LinkLabel lnk = new LinkLabel();
                lnk.Text = "添加包间";
                lnk.Location = new System.Drawing.Point(20, 60);
                lnk.LinkClicked += new LinkLabelLinkClickedEventHandler(lnk_LinkClickedAddAreaClass);

                tcAreaClass.SelectedTab.Controls.Add(lbl);
                tcAreaClass.SelectedTab.Controls.Add(lnk);
                return;
            }
            ScrollFlowLayoutPanel scrollFlowLayoutPanel = new ScrollFlowLayoutPanel();
            scrollFlowLayoutPanel.Dock = DockStyle.Fill;
            scrollFlowLayoutPanel.AutoScroll = true;
            scrollFlowLayoutPanel.WrapContents = true;
            tcAreaClass.SelectedTab.Controls.Add(scrollFlowLayoutPanel);
            // With 200 or more rooms, items are gathered in 20-slot arrays. When arrayIndex
            // reaches 19, the array is added with AddRange and the current item starts a new array
            // at index 1.
            System.Windows.Forms.Control[] array = new System.Windows.Forms.Control[20];
            int arrayIndex = 0;
            foreach (ModelArea modelArea in listArea)
            {
                itemAll = new ZenrarenGridListViewItem();
                itemAll.Text = modelArea.AreaName;
                // The Tag is the room ID as a string, compared by Equals with existing tags, so
                // each room appears once across reloads.
                itemAll.Tag = modelArea.ID.ToString();
                bl = true;
                foreach (ZenrarenGridListViewItem item in zenrarenGridListViewExPayKind.Items)
                {
                    if (item.Tag.Equals(itemAll.Tag))
                    {
                        bl = false;
                        break;
                    }
                }
                if (bl)
                {
                    zenrarenGridListViewExPayKind.Items.Add(itemAll);
                }
                ZENRARENPatternItem patternItem = new ZENRARENPatternItem();
                patternItem.AreaModel = modelArea;
                patternItem.GetlblName.Text = modelArea.AreaName + "(" + modelArea.AreaCode + ")";
                int stateStatus = (int)modelArea.AreaStatus;
                // Status 0 is treated as free: the item is pale green and its member and time
                // labels are blanked.
                if (0 == stateStatus)
                {
                    patternItem.BackColor = Color.FromArgb(205, 255, 204);
                    patternItem.GetlblMemCard.Text = "";
                    patternItem.GetlblStartTime.Text = "";
                    patternItem.GetlblMemName.Text = "";
                    patternItem.GetlblStart.Text = ""; 
                    Kongxian++;
                }
                else if ((int)AreaStatus.UseIng == stateStatus)
                {
                    patternItem.BackColor = c_Zhanyong;                   
                    Zhanyong++;
                    //正在占用的包间                 
                    foreach (ModelAreaInfo areaInfo in listareaInfoAll)
                    {
                        if (areaInfo.AreaID == modelArea.ID)
                        {
                            patternItem.AreaInfoModel = areaInfo;
                            patternItem.GetlblMemCard.Text = "卡号:" + areaInfo.CardID;
                            patternItem.GetlblMemName.Text = "姓名:" + areaInfo.MemName;
                            patternItem.GetlblStartTime.Text = areaInfo.StartTime.ToString();
                            patternItem.GetlblStart.Text = "开始时间:";
                        }
                    }
                }
                else if ((int)AreaStatus.Stop == stateStatus)
                {
                    patternItem.BackColor = c_TingYong;
                    Tingyong++;
                }
                else if ((int)AreaStatus.Reserve == stateStatus)
                {
                    // A reserved room is counted but keeps the item's default background.
                    Yuyue++;
                }
                // Handlers are attached to every item, including items the filter below keeps out
                // of the panel.
                patternItem.ImageMouseDown += new MouseEventHandler(tControl_MouseDown_1);
                patternItem.ImageMouseUp += new MouseEventHandler(patternItem_ImageMouseUp);
                patternItem.lblMouseClick += new MouseEventHandler(patternItem_LabelMouseClick);
                patternItem.ControlMouseDoubleClick += new MouseEventHandler(openTable_Click);
               
                // A null filter or a filter value of 4 shows every room. Any other value shows
                // only rooms whose AreaStatus equals it.
                if (complexItemModel == null || Convert.ToInt32(complexItemModel.ValueMember) == 4 || Convert.ToInt32(modelArea.AreaStatus) == Convert.ToInt32(complexItemModel.ValueMember))
                {
                    // The counts were already incremented above, so they cover all rooms of the
                    // class whether or not the filter shows them.
                    patternItem.Margin = new Padding(5);
                    if (listArea.Count < 200)
                    {
                        scrollFlowLayoutPanel.Controls.Add(patternItem);
                    }
                    else
                    {
                        if (arrayIndex == 19)
                        {
                            scrollFlowLayoutPanel.Controls.AddRange(array);
                            arrayIndex = 0;
                            array = new System.Windows.Forms.Control[20];
                            array[0] = patternItem;
                            arrayIndex = 1;
                        }
                        else
                        {
                            array[arrayIndex] = patternItem;
                            arrayIndex = arrayIndex + 1;
                        }
                    }
                }
            }
            // Adds the last partly filled batch; in the under-200 path arrayIndex stays 0 and this
            // is skipped.
            if (arrayIndex != 0)
            {
                scrollFlowLayoutPanel.Controls.AddRange(array);
            }
            // Counts go to the right-hand labels: in use, free and stopped.
            lblUseIng.Text = Zhanyong.ToString();
            lblLeisure.Text = Kongxian.ToString();
            lblStop.Text = Tingyong.ToString();
        }
    }
}
