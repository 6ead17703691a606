/*
 * Completes the checkout of a consumption order. It works out the points the order earns from the
 * total paid, gathers the order lines from the grid rows' Tag objects, and attaches staff
 * commission records to lines that have entries in orderStaffMoneyInfoDic. It then writes the
 * order log, plus referrer points when the member's card names a referrer. After that it records
 * room rent and a commission line, updates each settled area's status, reloads the member card,
 * may send an SMS and starts receipt printing. finishCheckout drives the whole path, and
 * saveStaffTCMoney and pintBills are its helpers; the printing thread reads the fields
 * modelOrderLog, orderDetailList and payInfo, so they must be filled before pintBills runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.SMS;
using ZENRARENControlLibrary;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 消费记账
    /// </summary>
    public partial class ConsumeAccount : KeyShortcutForm
    {
        /// <summary>
        /// 保存结账后员工提成信息
        /// </summary>
        /// <param name="orderDetailModel"></param>
        /// <param name="keyString"></param>
        private void saveStaffTCMoney(JaldaLio.CysaLix.Model.ModelOrderDetail orderDetailModel, string keyString)
        {
            // The indexer throws if the key is absent; the only caller checks ContainsKey first.
            TempOrderStaffMoneyInfo orderStaffMoney = orderStaffMoneyInfoDic[keyString];

            int isMemberPay = 1;
            // A card whose CardID is "0" is treated the same as having no card, so the commission
            // is flagged as a non-member payment.
            if (m_modelMemberCardInfo == null || m_modelMemberCardInfo.CardID == "0")
            {
                isMemberPay = 0;
            }

            // The null-coalescing assignment creates the list on first use, so the "-1", "-2" and
            // "-3" entries of one line accumulate on the same detail.
            ModelStaffMoney staffMoneyModel = new ModelStaffMoney(orderStaffMoney.StaffID, orderStaffMoney.StaffName, orderStaffMoney.ClassID,
                    orderStaffMoney.ClassName, orderStaffMoney.MoneyLimit, orderStaffMoney.Money,
                    OrderCode, isMemberPay, "商品消费提成");
            (orderDetailModel.StaffMoneyList ?? (orderDetailModel.StaffMoneyList = new List<ModelStaffMoney>())).Add(staffMoneyModel);
        }

        #region 订单结账完毕

        /// <summary>
        /// 务必注意：订单结账，对会员卡的余额，折扣，赠送金额的修改，全部由后台程序自动完成！
        /// 而结账前的各项验证工作需要前台做好。不然将导致前后台数据不一致的问题。
        /// </summary>
        /// <param name="orderPayType"></param>
        private void finishCheckout(OrderPayType orderPayType,
                                    decimal totalMoney, decimal memberMoney, decimal cashMoney,
                                    decimal creditMoney, decimal voucherMoney, decimal unitMoney,
                                    decimal weChatMoney, decimal aliPayMoney, float fMLMoney, decimal zenrarenPay)
        {
            // This stays empty unless a room row is found, and each room row overwrites it, so the
            // last one wins; it feeds the log remark and the rent detail line.
            string areaName = "";

            #region 计算订单积分

            // A member earns a point for every CardLevel.Point of the amount paid.
            decimal pointRate = CurrentMemCardInfo == null || CurrentMemCardInfo.CardID == "0" || CurrentMemCardInfo.CardLevel == null ? decimal.Zero : CurrentMemCardInfo.CardLevel.Point;
            // Example: with Point 10 and totalMoney 95, Floor(9.5) gives 9 points. A zero rate (no
            // card, or no level) gives zero and avoids dividing by zero.
            gavePoint = pointRate == decimal.Zero ? decimal.Zero : Math.Floor(totalMoney / pointRate);
            // gavePoint is already floored, so rounding leaves it unchanged; the value is then
            // converted to int through its string form.
            decimal pointNum = Math.Round(gavePoint);//四舍五入
            int orderPoint = Convert.ToInt32(pointNum.ToString());
            // When this config flag is on for a member with a point rate, the points become
            // totalMoney times the level's Percent, so 95 × 0.2 gives 19. A zero Percent gives no
            // points.
            if (pointRate != decimal.Zero && ZENRARENConfig.Order_ChangeMoneyRePoint)
            {
                if (CurrentMemCardInfo.CardLevel.Percent != decimal.Zero)
                {
                    pointNum = Math.Round(totalMoney * CurrentMemCardInfo.CardLevel.Percent);
                    orderPoint = Convert.ToInt32(pointNum.ToString());
                }
                else
                {
                    orderPoint = 0;
                }
            }

            #endregion

            #region 订单明细

            // The list is rebuilt on each checkout and is read later by the printing thread.
            orderDetailList = new List<CysaLix.Model.ModelOrderDetail>();
            int detailCount = 0;
            // Only product rows add to detailCount; a room row yields a fee line that is saved at
            // once and listed, but not counted.
            foreach (DataGridViewRow dr in dataGridView_List.Rows)
            {
                if (dr.Tag is ModelOrderDetail)
                {
                    orderDetailList.Add(dr.Tag as ModelOrderDetail);
                    detailCount++;
                }
                else if (dr.Tag is ModelAreaInfo)
                {
                    areaName = "包间" + dr.Cells["areaCode"].Value.ToString();
                    ModelOrderDetail md = new ModelOrderDetail(OrderCode, 0, 0, areaName,
                        "包间使用费", DataConvert.CDecimal(dr.Cells["price"].Value), DataConvert.CDecimal(dr.Cells["money"].Value), 1, false);
                    new CysaLix.BLL.OrderDetail().Add(md);
                    orderDetailList.Add(md);
                }
            }

            #endregion

            decimal diacountMoney = DataConvert.CDecimal(lblDiscountMoney.Text.Replace("￥", ""));
            decimal areaRentMoney = DataConvert.CDecimal(lblAreaRent.Text.Replace("￥", ""));
            // Nine amounts are joined with "|" in a fixed order: member, cash, credit, voucher,
            // unit, WeChat, Alipay, fMLMoney, zenrarenPay. For example, a cash-only 100 gives
            // "0|100|0|0|0|0|0|0|0". The same string goes to the order log and to printing.
            payInfo = memberMoney + "|" + cashMoney + "|" + creditMoney + "|" + voucherMoney + "|" + unitMoney + "|"
                      + weChatMoney + "|" + aliPayMoney + "|" + fMLMoney + "|" + zenrarenPay;

            #region 员工提成

            // Only lines with at least one commission entry are handed to OrderLog.Add.
            List<CysaLix.Model.ModelOrderDetail> staffOrderDetailList = new List<CysaLix.Model.ModelOrderDetail>();
            foreach (DataGridViewRow dr in dataGridView_List.Rows)
            {
                string detailGuid = dr.Cells["Column_Guid"].Value.ToString();
                if (string.IsNullOrEmpty(detailGuid))
                {
                    continue;
                }
                bool hasStaffMoney = false;
                ModelOrderDetail orderDetailModel = (ModelOrderDetail)dr.Tag;
                // Each line can carry up to three staff entries, keyed by its guid plus a suffix;
                // a guid "abc" with keys "abc-1" and "abc-3" gets two commission records.
                foreach (string suffix in new string[] { "-1", "-2", "-3" })
                {
                    string keyString = detailGuid + suffix;
                    if (orderStaffMoneyInfoDic.ContainsKey(keyString))
                    {
                        saveStaffTCMoney(orderDetailModel, keyString);
                        hasStaffMoney = true;
                    }
                }
                if (hasStaffMoney)
                {
                    staffOrderDetailList.Add(orderDetailModel);
                }
            }

            #endregion

            #region 生成订单

            bool isSuccess_Order = false;
            bool isMemberOrder = false;
            // This stays 0 unless the referrer branch below computes it.
            int refererPoint = 0;
            if (CurrentMemCardInfo == null || CurrentMemCardInfo.CardID == "0")
            {
                // A walk-in order is logged with member ID 0, card "0" and the walk-in name;
                // otherwise it matches the member branch.
                modelOrderLog = new ModelOrderLog(OrderCode, (byte)10, 0, "0", "散客消费",
                        detailCount, TotalMoney, diacountMoney + areaRentMoney, this.payInfo
                        , orderPoint, DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(),
                        orderPayType, ""
                        , areaName + " 租赁费:" + lblAreaRent.Text);
                isMemberOrder = false;
                isSuccess_Order = new CysaLix.BLL.OrderLog().Add(modelOrderLog, staffOrderDetailList);
            }
            else
            {
                modelOrderLog = new ModelOrderLog(OrderCode, (byte)10, CurrentMemCardInfo.ID,
                        CurrentMemCardInfo.CardID, CurrentMemCardInfo.Name,
                        detailCount, TotalMoney, diacountMoney + areaRentMoney, this.payInfo
                        , orderPoint, DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(),
                        orderPayType, ""
                        , areaName + " 租赁费:" + lblAreaRent.Text);
                isMemberOrder = true;

                //判断是否有推荐会员
                if (!string.IsNullOrEmpty(CurrentMemCardInfo.RefererCard)
                    && ZENRARENConfig.Point_RefererOrderPercent != 0)
                {
                    if (ZENRARENConfig.Point_RefererOrderType == 0)
                    {
                        // Type 0 bases the referrer's points on the order's DiscountMoney; for
                        // example, 200 × 0.05 gives 10 points.
                        pointNum = Math.Round(modelOrderLog.DiscountMoney * ZENRARENConfig.Point_RefererOrderPercent);
                        refererPoint = Convert.ToInt32(pointNum.ToString());
                    }
                    else
                    {
                        // The totalPoint passed to the referrer is GavePoint, not the amount
                        // received.
                        int totalPoint = modelOrderLog.GavePoint;
                        double returnPoint = Convert.ToDouble(Convert.ToInt32(totalPoint.ToString()) / ZENRARENConfig.Point_RefererOrderPercent);
                        refererPoint = Convert.ToInt32(returnPoint.ToString());
                    }
                    //推荐会员积分
                    ModelPointLog pointModel = new ModelPointLog(CurrentMemCardInfo.RefererCard,
                                                    CurrentMemCardInfo.RefererName,
                                                    refererPoint, PointLogType.RefererOrderPoint,
                                                    "获得推荐会员:" + m_modelMemberCardInfo.Name + ", 消费提成积分",
                                                    DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderCode,
                                                    m_modelMemberCardInfo.CardID);
                    // The referrer's point log is written on its own, before the order log is
                    // added.
                    new JaldaLio.CysaLix.BLL.PointLog().Add(pointModel);
                }
                // A null referrer card is passed as an empty string.
                isSuccess_Order = new CysaLix.BLL.OrderLog().Add(modelOrderLog, staffOrderDetailList, refererPoint, CurrentMemCardInfo.RefererCard ?? "");
            }

            #endregion

            #region 对包间数据的处理

            // The rent line is added only when rent is positive and the order log was saved.
            if (areaRentMoney > decimal.Zero && isSuccess_Order)
            {
                ModelOrderDetail detailModel = new ModelOrderDetail(OrderCode, 0, 0, areaName,
                                                "包间租赁费", areaRentMoney, areaRentMoney, 1, false);
                new CysaLix.BLL.OrderDetail().Add(detailModel);
                orderDetailList.Add(detailModel);
            }
            // Room records for this order are deleted, and each settled area gets status (1, 0),
            // whether or not the order was saved.
            new CysaLix.BLL.AreaInfo().DeleteByOrderCode(OrderCode);
            foreach (ModelArea areaSettleModel in AreaSettleList)
            {
                new CysaLix.BLL.Area().UpdateStatus(areaSettleModel.ID, 1, 0);
            }
            // The commission line is named by member or walk-in, and it is the only detail added
            // here with the final flag set to true.
            string commissionName = isMemberOrder ? "会员开台消费提成" : "散客开台消费提成";
            ModelOrderDetail commissionDetail = new ModelOrderDetail(modelOrderLog.OrderCode, 0, 0, "无",
                   commissionName, diacountMoney, diacountMoney, modelOrderLog.DiscountMoney, true);
            new CysaLix.BLL.OrderDetail().Add(commissionDetail);

            #endregion

            SystemLogManager.writeOperationLog("开台消费", ManagerType.ManagerInsert, "订单号：" + OrderCode);

            if (CurrentMemCardInfo != null)
            {
                // The card is reloaded so the level update and the SMS see the balances the back
                // end changed during checkout.
                CurrentMemCardInfo = new CysaLix.BLL.MemCard().GetModel(CurrentMemCardInfo.ID);
                Program.UpdateMemberLevel(1, CurrentMemCardInfo);
                // An SMS goes out only when both the form checkbox and the global setting are on;
                // an empty template result sends nothing.
                if (cbx_SmsConsumeAccountSend.Checked == true && JaldaLio.Modules.ZENRARENConfig.isSendSMS == true)
                {
                    string sResult = SMSTemplateFunction.GetSMSContentForTemplate(CurrentMemCardInfo, totalMoney, 1);
                    if (sResult != "")
                    {
                        SMSFunctionManager.SendSMSToClient(sResult, "5", "结账", CurrentMemCardInfo.Mobile);
                    }
                }
            }

            // Printing is only started here on its own thread, so the success message does not
            // wait for it.
            pintBills();

            MessageBoxEx.Show("消费成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (orderSuccessHandler != null)
            {
                // The handler receives the order code and true before the form closes.
                orderSuccessHandler(OrderCode, true);
            }
            this.Close();
        }
        #endregion
        #region 打印
        /// <summary>
        /// 打印小票
        /// </summary>
        private void pintBills()
        {
            if (chkPrint.Checked != true)
            {
                return;
            }
            // The lambda reads the fields when it runs, not when it is created, so they must
            // already hold this order's data.
            Thread printThread = new Thread(() =>
            {
                Thread.Sleep(100);
                PrintPOS print = new PrintPOS();
                // Print type 3 uses the three-part order print; every other type uses PatternPrint
                // with the detail list, deposit and payInfo.
                if (JaldaLio.Modules.ZENRARENConfig.Print_Type != 3)
                {
                    print.PatternPrint(modelOrderLog, orderDetailList, CurrentMemCardInfo, Deposit, payInfo);
                }
                else
                {
                    OrderPrint_Three(modelOrderLog, CurrentMemCardInfo);
                }
            });
            // As a background thread it does not keep the process alive. STA is set because
            // Windows Forms and COM-based printing components expect it.
            printThread.IsBackground = true;
            printThread.SetApartmentState(ApartmentState.STA);
            printThread.Start();
        }
        #endregion
    }
}
