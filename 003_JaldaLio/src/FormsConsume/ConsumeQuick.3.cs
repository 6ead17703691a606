using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Common.Spjs;
using JaldaLio.Objects;
using JaldaLio.Modules;
using JaldaLio.DAL;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
using ZenrarenFunctionLibrary;

namespace JaldaLio.FormsConsume
{
	public partial class ConsumeQuick : KeyShortcutForm
	{
		/// <summary>
		/// 完成结算
		/// </summary>
		private void finishedCheckout(OrderPayType orderPayType, decimal payTypeMoney1, decimal payTypeMoney2, decimal payTypeMoney3, decimal payTypeMoney4, decimal payTypeMoney5, decimal payTypeMoney6, decimal payTypeMoney7, decimal payTypeMoney8, float fMLMoney, decimal zenrarenPay)
		{
			// This is a nine-field pipe string in a fixed order, from payTypeMoney2 through
			// zenrarenPay. payTypeMoney1 is not part of it.
			string payInfo = payTypeMoney2 + "|" + payTypeMoney3 + "|" + payTypeMoney4 + "|" + payTypeMoney5 + "|" + payTypeMoney6 + "|" + payTypeMoney7 + "|" + payTypeMoney8 + "|" + fMLMoney +"|"+ zenrarenPay;

            string orderCode = method_10();
            byte orderType = 3;
            // An order that comes from an expense time keeps its existing code and is saved as
            // type 9. Otherwise a new code is made with type 3.
            if (expenseTime != "")
            {
                orderCode = _orderCode;
                orderType = 9;
            }
            // The point box must hold an integer, or this throws before anything is saved.
            int point = Int32.Parse(TextBox_PointPoint.TextEx);
            #region 保存订单消费记录
            if (isTravelerMember)
            {
                modelOrderLog_0 = new ModelOrderLog(orderCode, orderType, 0, "0", "散客消费", decimal_1, decimal_0, method_6(),
                    payInfo, point, dateTime_0, LoginUser.Current.Id, LoginUser.Current.Name, orderPayType, "", txt_Beizhu.TextEx.Trim());
            }
            else
            {
                modelOrderLog_0 = new ModelOrderLog(orderCode, orderType, m_modelMemberCardInfo.LevelCode, m_modelMemberCardInfo.CardNo, m_modelMemberCardInfo.CardTypeName, decimal_1, decimal_0, method_6(),
                    payInfo, point, dateTime_0, LoginUser.Current.Id, LoginUser.Current.Name, orderPayType, "", txt_Beizhu.TextEx.Trim());
            }
            #endregion

            #region 推荐人积分
            int refererPoint = 0;
            // Referrer points apply only to a member with a referrer and a nonzero setting. The
            // zero check also keeps the division below from dividing by zero.
            if (!isTravelerMember && m_modelMemberCardInfo.Referer != "" && ZENRARENConfig.Point_RefererOrderPercent != 0)
            {
                if (ZENRARENConfig.Point_RefererOrderType == 0)
                {
                    // Point_RefererOrderPercent is used as a divisor, and the result is rounded
                    // down. For example, PayMoney 257 with a value of 10 gives 25 points.
                    decimal refererMoney = Math.Floor(modelOrderLog_0.PayMoney / ZENRARENConfig.Point_RefererOrderPercent);
                    refererPoint = int.Parse(refererMoney.ToString());
                }
                else
                {
                    // The points here come from the order's points, not its money. For example, 95
                    // points with a value of 10 gives 9.
                    double refererValue = Math.Floor(double.Parse(modelOrderLog_0.Point.ToString()) / ZENRARENConfig.Point_RefererOrderPercent);
                    refererPoint = int.Parse(refererValue.ToString());
                }
                m_modelMemberCardInfo.RefererCardNo = new MemCard().GetModel(m_modelMemberCardInfo.Referer).CardNo;
                ModelPointLog pointLog = new ModelPointLog(m_modelMemberCardInfo.Referer, m_modelMemberCardInfo.RefererCardNo, refererPoint, PointLogType.RefererOrderPoint,
                    "推荐会员消费获得积分:" + refererPoint.ToString(), DateTime.Now, LoginUser.Current.Id, LoginUser.Current.Name, orderCode, m_modelMemberCardInfo.CardNo);
                new PointLog().Add(pointLog);
            }
            #endregion

            bool isSuccessful;
            if (isTravelerMember)
            {               
                isSuccessful = new OrderLog().Add(modelOrderLog_0, new List<ModelOrderDetail>());
            }
            else
            {
                isSuccessful = new OrderLog().Add(modelOrderLog_0, new List<ModelOrderDetail>(), refererPoint, m_modelMemberCardInfo.Referer);
            }
            // A failed save returns before the detail, commissions, SMS, printing and form reset,
            // so the entered values stay on screen.
            if (!isSuccessful)
            {
                MessageBoxEx.Show("操作失败");
                LogHelper.WriteLog("快速消费出错", "", "");
                return;
            }

            #region 保存订单详情
            //快速消费记录也要产生一条消费记录
            ModelOrderDetail mod = new ModelOrderDetail(orderCode, 0, 0, "无", "快速消费", decimal_0, method_6(), decimal_1, true);
            new OrderDetail().Add(mod);
            #endregion

            #region 员工提成
            // Index 0 means no staff member is selected. Each item is a DictionaryEntry whose
            // Value holds the staff id.
            if (cbxStaff1.SelectedIndex != 0)
            {
                int staffId1 = int.Parse(((DictionaryEntry)cbxStaff1.SelectedItem).Value.ToString());
                cyvanor staff1 = (cyvanor)StaffCache.StaffTable[staffId1];
                if (staff1 != null)
                {
                    ModelStaffClass staffClass1 = new StaffClass().GetModel(staff1.StaffClassId);
                    // CommissionType 1 pays the fixed Commission amount. Any other type multiplies
                    // method_6() by the rate. For example, 200 × 0.1 gives 20.
                    decimal commission1 = staffClass1.CommissionType == 1 ? staffClass1.Commission : method_6() * staffClass1.Commission;
                    ModelStaffMoney staffMoney1 = new ModelStaffMoney(staffId1, staff1.Name, staff1.StaffClassId, staffClass1.ClassName, staffClass1.Commission, commission1, orderCode, 1, "快速消费提成");
                    // The commission row is linked to the quick-consume detail saved above, so
                    // that detail has to be added first.
                    staffMoney1.OrderDetailId = mod.Id;
                    new StaffMoney().Add(staffMoney1, modelOrderLog_0);
                }
            }
            if (cbxStaff2.SelectedIndex != 0)
            {
                int staffId2 = int.Parse(((DictionaryEntry)cbxStaff2.SelectedItem).Value.ToString());
                cyvanor staff2 = (cyvanor)StaffCache.StaffTable[staffId2];
                ModelStaffClass staffClass2 = new StaffClass().GetModel(staff2.StaffClassId);
                decimal commission2 = staffClass2.CommissionType == 1 ? staffClass2.Commission : method_6() * staffClass2.Commission;
                ModelStaffMoney staffMoney2 = new ModelStaffMoney(staffId2, staff2.Name, staff2.StaffClassId, staffClass2.ClassName, staffClass2.Commission, commission2, orderCode, 1, "快速消费提成");
                staffMoney2.OrderDetailId = mod.Id;
                new StaffMoney().Add(staffMoney2, modelOrderLog_0);
            }
            if (cbxStaff3.SelectedIndex != 0)
            {
                int staffId3 = int.Parse(((DictionaryEntry)cbxStaff3.SelectedItem).Value.ToString());
                cyvanor staff3 = (cyvanor)StaffCache.StaffTable[staffId3];
                ModelStaffClass staffClass3 = new StaffClass().GetModel(staff3.StaffClassId);
                decimal commission3 = staffClass3.CommissionType == 1 ? staffClass3.Commission : method_6() * staffClass3.Commission;
                ModelStaffMoney staffMoney3 = new ModelStaffMoney(staffId3, staff3.Name, staff3.StaffClassId, staffClass3.ClassName, staffClass3.Commission, commission3, orderCode, 1, "快速消费提成");
                staffMoney3.OrderDetailId = mod.Id;
                new StaffMoney().Add(staffMoney3, modelOrderLog_0);
            }
            #endregion

            if (!isTravelerMember)
            {
                ManagerLog.WriteLog("快速消费", ManagerType.ManagerOther, "卡号：" + m_modelMemberCardInfo.CardNo + "支付：" + method_6() + "元，积分：" + point);
                // The card is reloaded after the save so the change event and the SMS use the
                // stored balances.
                m_modelMemberCardInfo = new MemCard().GetMemCardInfo(m_modelMemberCardInfo.CardNo);
                MemberCardEvent.OnChanged(1, m_modelMemberCardInfo);
                if (cbx_SmsQuickConsume.Checked && ZENRARENConfig.isSendSMS)
                {
                    string s = SmsHelper.GetConsumeSmsContent(m_modelMemberCardInfo, method_6(), 1, point);
                    // An empty template result means no SMS is sent.
                    if (s != string.Empty)
                    {
                        SmsHelper.SendSms(s, "5", "商品消费", m_modelMemberCardInfo.Mobile);
                    }
                }
            }

            TextBox_PointMoney2.Text = "";
            TextBox_PointPoint.TextEx = "";
            TextBox_PointMoney1.Text = "";
            txt_Beizhu.TextEx = "";

            // This must run before modelOrderLog_0 and m_modelMemberCardInfo are cleared below,
            // because method_15 reads both fields.
            method_15(payInfo);

            if (CloudConfig.IsEnabled() && !isTravelerMember)
            {
                // The operator is read on the UI thread before the upload thread starts.
                string opera = LoginUser.GetOperator();
                new System.Threading.Thread(() => UploadQuickConsume(payInfo, opera)).Start();
            }
            MessageBoxEx.Show("操作成功");

            if (ZENRARENConfig.Order_ComplededClearMem && !isTravelerMember)
            {
                m_modelMemberCardInfo = null;
                searchMemberControl.Text = "";
                ClearCurrentMemberCardInfo();
            }
            else if (isTravelerMember)
            {
                checkBox_NoMember.Checked = false;
                checkBox_NoMember_CheckedChanged(null, null);
            }
            modelOrderLog_0 = null;
            expenseTime = "";
            lblTime.Visible = false;
            lblPromptTime.Visible = false;
            if (expenseTimeHandler_0 != null)
            {
                // The form is closed first, and then the caller is told that the checkout
                // succeeded.
                this.Close();
                expenseTimeHandler_0(true);
            }
		}


		#region 打印流程
		private void method_15(string payInfo)
		{
			if (!checkBox_PrintPoint.Checked)
			{
				return;
			}
			// The print thread works on these local copies because finishedCheckout sets
			// modelOrderLog_0 to null, and may set m_modelMemberCardInfo to null, right after
			// calling this method.
			ModelOrderLog orderTemp = modelOrderLog_0;
			ModelMemCard memInfoTemp = m_modelMemberCardInfo;
			// Print type 3 prints on this thread. All other types print on a new thread.
			if (JaldaLio.Modules.ZENRARENConfig.Print_Type == 3)
			{
				OrderPrint_Three(orderTemp);
			}
			else
			{
				new System.Threading.Thread(() => PrintConsumeTicket(orderTemp, memInfoTemp, payInfo)).Start();
			}
		}
		#endregion
	}
}
