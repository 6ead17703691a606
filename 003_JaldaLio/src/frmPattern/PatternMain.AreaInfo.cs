/*
 * Fills the area panel of the main form for the area picked on the pattern table. `getAreaInfo`
 * reads an area's info record into the labels and hands it to `zenrarenPatternItemTable`.
 * `loadGoodsOfArea` refills the goods grid from an order's detail rows for that area.
 * `updateAreaStatusCount` writes status counts to the status strip. `initAreaRoomStatus` fills the
 * status filter list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.FormsMember;

using JaldaLio.Common;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class PatternMain : KeyShortcutForm
    {
        #region 公用方法
        /// <summary>
        /// 加载区域的消费商品
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="areaId">区域信息ID</param>
        private void loadGoodsOfArea(string orderId,int areaId)
        {
            // Rows are cleared first, so a null or empty result leaves the grid empty rather than
            // showing the previous area's goods.
            goodsListDataGridView.Rows.Clear();
            List<ModelOrderDetail> lsOtherConsumption = new OrderDetail().GetOrderDetailByOrderCodeAndAreaId(orderId, areaId);
            if (lsOtherConsumption == null)return;
            if (lsOtherConsumption.Count > 0)
            {
                foreach (ModelOrderDetail model in lsOtherConsumption)
                {
                    int curRow = goodsListDataGridView.Rows.Add();
                    var group = goodsListDataGridView.Rows[curRow];
                    group.Cells["goodsId"].Value = model.GoodsID;
                    group.Cells["goodsCode"].Value = model.GoodsCode;
                    group.Cells["goodsName"].Value = model.GoodsName;
                    group.Cells["goodsPrice"].Value =
                        (model.Price).ToString(StringConstant.moneyFormat2);
                    group.Cells["goodsNumber"].Value = (model.Number);
                    group.Cells["discount"].Value = model.Percent;
                    // Line total is price times quantity times the discount multiplier, e.g. 10.00
                    // × 3 × 0.8 = 24.00, formatted with `moneyFormat2`.
                    group.Cells["discountPrice"].Value =
                        (model.Price * model.Number * model.Percent).ToString(StringConstant.moneyFormat2);
                    group.Cells["GoodsType"].Value = model.GoodsType;
                    // The row's Tag keeps the whole detail model alongside the displayed cells.
                    group.Tag = model;
                }
            }
        }
        /// <summary>
        /// 清除区域信息
        /// </summary>
        private void clearAreaInfo()
        {
            lblName.Text = "";
            lblDeposit.Text = "";
            lblStartTime.Text = "";
            lblUseTime.Text = "";
        }
        /// <summary>
        /// 获取区域信息
        /// </summary>
        /// <param name="oreaInfoId">区域信息ID</param>
        private void getAreaInfo(int oreaInfoId)
        {
            ModelAreaInfo model = new JaldaLio.CysaLix.BLL.AreaInfo()
                .GetAreaInfoByAreaId(oreaInfoId);
            if (model == null)
            {
                // With no info record, only the four detail labels are blanked; `lblCurrent` is
                // still set below.
                clearAreaInfo();
            }
            else
            {
                if (zenrarenPatternItemTable != null)
                {
                    // The table receives the loaded model only when the table exists; the labels
                    // are filled either way.
                    zenrarenPatternItemTable.AreaInfoModel = model;
                }
                lblName.Text = model.MemName;
                lblDeposit.Text = model.Deposit.ToString(StringConstant.moneyFormat2);
                lblStartTime.Text = model.StartTime.ToString("yyyy-MM-dd HH:mm");
                // Elapsed time is measured from the start time to the local clock at the moment of
                // the call.
                TimeSpan ts = DateTime.Now.Subtract(model.StartTime);
                // Whole days are folded into hours and seconds are dropped, e.g. 1 day 3 h 25 min
                // gives "27时25分".
                lblUseTime.Text = ((ts.Hours + (ts.Days > 0 ? ts.Days * 24 : 0))).ToString() + "时" + ts.Minutes.ToString() + "分";
            }
            if (zenrarenPatternItemTable != null)
            {
                // The current area name comes from the table's area model whether or not an info
                // record was found.
                lblCurrent.Text = ((ModelArea)zenrarenPatternItemTable.AreaModel).AreaName;
            }
        }

        /// <summary>
        /// 刷新区域情况信息
        /// </summary>
        private void updateAreaStatusCount()
        {
            // Each count is a separate query: no argument gives the total, and 1, 0 and 3 fill the
            // in-use, idle and stopped labels.
            tslblCount.Text = new Area().GetAreaCount().ToString();
            tslbluseIng.Text = new Area().GetAreaCount(1).ToString();
            tslblLeisure.Text = new Area().GetAreaCount(0).ToString();
            tslblStop.Text = new Area().GetAreaCount(3).ToString();
        }
        /// <summary>
        /// 加载显示区域状态列表项
        /// </summary>
        private void initAreaRoomStatus()
        {
            tsmtShowStatus.Items.Clear();
            ComplexItemModel leisureStatusV = new ComplexItemModel("显示空闲", 0);
            ComplexItemModel userStatusV = new ComplexItemModel("显示占用", AreaStatus.UseIng);
            ComplexItemModel lockStatusV = new ComplexItemModel("显示停用", AreaStatus.Stop);
            // The show-all item carries 4, while the stop and in-use items take their values from
            // `AreaStatus`.
            ComplexItemModel allStatusV = new ComplexItemModel("显示全部", 4);
            tsmtShowStatus.Items.Add(leisureStatusV);
            tsmtShowStatus.Items.Add(userStatusV);
            tsmtShowStatus.Items.Add(lockStatusV);
            tsmtShowStatus.Items.Add(allStatusV);
            // Index 3 is the last item added, "显示全部", so the list starts on show-all.
            tsmtShowStatus.SelectedIndex = 3;
        }

        #endregion
        /// <summary>
        /// 清除资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, while the base class
            // is disposed in both cases.
            if (disposing && (components != null))
            {

                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
