/*
 * Saves a quick-consumption checkout and then resets the form. finishedCheckout builds the order
 * log, credits points to a referring member, saves the order and its single detail row, and
 * records commission for up to three staff. It then reloads the member card, optionally sends an
 * SMS and prints, and clears the shared fields m_orderLog, m_modelMemberCardInfo and expenseTime.
 * PrintReceipt must run while those fields are still set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;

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

            string orderCode = getConsumeOrderNumber();
            // By default the order gets a new number and type 3. When expenseTime holds text, the
            // order reuses the existing _orderCode and is saved as type 9.
            byte orderType = 3;
            if (expenseTime != "")
            {
                orderCode = _orderCode;
                orderType = 9;
            }
            // Int32.Parse throws on empty or non-numeric text, so the points box must hold a whole
            // number before checkout.
            int point = Int32.Parse(TextBox_PointPoint.Text);
            #region 保存订单消费记录
            if (isTravelerMember)
            {
                // Walk-in orders have no card, so they use member ID 0, card "0" and a fixed
                // customer name in place of card details.
                m_orderLog = new ModelOrderLog(orderCode, orderType, 0, "0", "散客消费", m_totalNumber, m_totalMoney, GetExtraMoney(),
                    payInfo, point, m_consumeTime, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderPayType, "", txt_Beizhu.Text.Trim());
            }
            else
            {
                m_orderLog = new ModelOrderLog(orderCode, orderType, m_modelMemberCardInfo.ID, m_modelMemberCardInfo.CardID, m_modelMemberCardInfo.Name, m_totalNumber, m_totalMoney, GetExtraMoney(),
                    payInfo, point, m_consumeTime, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderPayType, "", txt_Beizhu.Text.Trim());
            }
            #endregion

            #region 推荐人积分
            int refererPoint = 0;
            // Referrer points are given only for a member order whose card has a referrer and
            // whose configured divisor is non-zero. Otherwise refererPoint stays 0.
            if (!isTravelerMember && !string.IsNullOrEmpty(m_modelMemberCardInfo.RefererCard) && ZENRARENConfig.Point_RefererOrderPercent != 0)
            {
                if (ZENRARENConfig.Point_RefererOrderType == 0)
                {
                    // Point_RefererOrderPercent is used as a divisor, and the result is rounded
                    // down. For example, DiscountMoney 257 with a value of 10 gives 25 points.
                    decimal refererMoney = Math.Floor(m_orderLog.DiscountMoney / ZENRARENConfig.Point_RefererOrderPercent);
                    refererPoint = int.Parse(refererMoney.ToString());
                }
                else
                {
                    // With any non-zero type, points come from the points granted on this order.
                    // For example, GavePoint 57 with a divisor of 10 floors to 5.
                    double refererValue = Math.Floor(double.Parse(m_orderLog.GavePoint.ToString()) / ZENRARENConfig.Point_RefererOrderPercent);
                    refererPoint = int.Parse(refererValue.ToString());
                }
                ModelPointLog pointLog = new ModelPointLog(m_modelMemberCardInfo.RefererCard, m_modelMemberCardInfo.RefererName, refererPoint, PointLogType.RefererOrderPoint,
                    "推荐会员消费获得积分:" + refererPoint.ToString(), DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderCode, m_modelMemberCardInfo.CardID);
                // The referrer's point log is written here, before the order itself is saved
                // further down.
                new PointLog().Add(pointLog);
            }
            #endregion

            bool isSuccessful;
            if (isTravelerMember)
            {               
                isSuccessful = new OrderLog().Add(m_orderLog, new List<ModelOrderDetail>());
            }
            else
            {
                // A member order also passes refererPoint and the referrer card to the save.
                // refererPoint is 0 when no referrer points were computed above.
                isSuccessful = new OrderLog().Add(m_orderLog, new List<ModelOrderDetail>(), refererPoint, m_modelMemberCardInfo.RefererCard);
            }
            // On failure the method returns early. No detail row or commission is written, and the
            // inputs and member selection are left unchanged.
            if (!isSuccessful)
            {
                MessageBoxEx.Show("操作失败");
                SystemLogManager.writeOperationLog("快速消费", ManagerType.ManagerOther, "快速消费出错");
                return;
            }

            #region 保存订单详情
            //快速消费记录也要产生一条消费记录
            ModelOrderDetail mod = new ModelOrderDetail(orderCode, 0, 0, "无", "快速消费", m_totalMoney, GetExtraMoney(), m_totalNumber, true);
            // Quick consumption has no item lines, so a single detail row carries the order
            // totals.
            new OrderDetail().Add(mod);
            #endregion

            #region 员工提成
            // Index 0 of each staff box means no staff is selected. The other items are
            // DictionaryEntry objects whose Value is the staff ID.
            if (cbxStaff1.SelectedIndex != 0)
            {
                int staffId1 = int.Parse(((DictionaryEntry)cbxStaff1.SelectedItem).Value.ToString());
                cyvanor staff1 = new JaldaLio.CysaLix.DAL.cyvanor().GetModel(staffId1);
                if (staff1 != null)
                {
                    ModelStaffClass staffClass1 = new StaffClass().GetModel(staff1.i_class_id);
                    // MoneyType 1 pays the fixed MoneyLimit amount. Any other type multiplies
                    // GetExtraMoney() by the rate. For example, 200 × 0.1 gives 20.
                    decimal commission1 = staffClass1.MoneyType == 1 ? staffClass1.MoneyLimit : GetExtraMoney() * staffClass1.MoneyLimit;
                    ModelStaffMoney staffMoney1 = new ModelStaffMoney(staffId1, staff1.v_name, staff1.i_class_id, staffClass1.ClassName, staffClass1.MoneyLimit, commission1, orderCode, 1, "快速消费提成");
                    // The commission record is stored together with the current order log.
                    new StaffMoney().Add(staffMoney1, m_orderLog);
                }
            }
            if (cbxStaff2.SelectedIndex != 0)
            {
                int staffId2 = int.Parse(((DictionaryEntry)cbxStaff2.SelectedItem).Value.ToString());
                cyvanor staff2 = new JaldaLio.CysaLix.DAL.cyvanor().GetModel(staffId2);
                ModelStaffClass staffClass2 = new StaffClass().GetModel(staff2.i_class_id);
                decimal commission2 = staffClass2.MoneyType == 1 ? staffClass2.MoneyLimit : GetExtraMoney() * staffClass2.MoneyLimit;
                ModelStaffMoney staffMoney2 = new ModelStaffMoney(staffId2, staff2.v_name, staff2.i_class_id, staffClass2.ClassName, staffClass2.MoneyLimit, commission2, orderCode, 1, "快速消费提成");
                new StaffMoney().Add(staffMoney2, m_orderLog);
            }
            if (cbxStaff3.SelectedIndex != 0)
            {
                int staffId3 = int.Parse(((DictionaryEntry)cbxStaff3.SelectedItem).Value.ToString());
                cyvanor staff3 = new JaldaLio.CysaLix.DAL.cyvanor().GetModel(staffId3);
                ModelStaffClass staffClass3 = new StaffClass().GetModel(staff3.i_class_id);
                decimal commission3 = staffClass3.MoneyType == 1 ? staffClass3.MoneyLimit : GetExtraMoney() * staffClass3.MoneyLimit;
                ModelStaffMoney staffMoney3 = new ModelStaffMoney(staffId3, staff3.v_name, staff3.i_class_id, staffClass3.ClassName, staffClass3.MoneyLimit, commission3, orderCode, 1, "快速消费提成");
                new StaffMoney().Add(staffMoney3, m_orderLog);
            }
            #endregion

            if (!isTravelerMember)
            {
                SystemLogManager.writeOperationLog("快速消费", ManagerType.ManagerOther, "卡号：" + m_modelMemberCardInfo.CardID + "支付：" + GetExtraMoney() + "元，积分：" + point);
                // The card is re-read by CardID so that the SMS and the receipt use the card as
                // stored after this order.
                m_modelMemberCardInfo = new MemCard().GetMemCardInfo(m_modelMemberCardInfo.CardID);
                if (cbx_SmsQuickConsume.Checked && ZENRARENConfig.isSendSMS)
                {
                    // The SMS is sent only when both the form checkbox and the global setting
                    // allow it.
                    JaldaLio.SMS.SMSFunctionManager.SendSMSNofityForXiaoFei(new List<ModelMemCard> { m_modelMemberCardInfo });
                }
            }

            // The input boxes are cleared for the next checkout before printing and the success
            // message.
            TextBox_PointMoney2.Text = "";
            TextBox_PointPoint.Text = "";
            TextBox_PointMoney1.Text = "";
            txt_Beizhu.Text = "";

            // This must run before m_orderLog and m_modelMemberCardInfo are cleared below,
            // because PrintReceipt reads both fields.
            PrintReceipt(payInfo);

            MessageBoxEx.Show("操作成功");

            // With this setting on, a member is deselected after checkout. Otherwise the member
            // stays loaded for the next order.
            if (ZENRARENConfig.Order_ComplededClearMem && !isTravelerMember)
            {
                m_modelMemberCardInfo = null;
                searchMemberControl.Text = "";
                ClearCurrentMemberCardInfo();
            }
            else if (isTravelerMember)
            {
                checkBox_NoMember.Checked = false;
                // The handler is called directly with null arguments so that leaving walk-in mode
                // refreshes the form at once.
                checkBox_NoMember_CheckedChanged(null, null);
            }
            m_orderLog = null;
            expenseTime = "";
            lblTime.Visible = false;
            lblPromptTime.Visible = false;
            // When a callback is attached, the form closes and reports success through
            // ExpenseTime(true).
            if (ExpenseTime != null)
            {
                this.Close();
                ExpenseTime(true);
            }
		}


		#region 打印流程
		/// <summary>
		/// Prints the receipt only when the print checkbox is ticked. The payInfo argument is not
		/// used inside this method.
		/// </summary>
		private void PrintReceipt(string payInfo)
		{
			if (!checkBox_PrintPoint.Checked)
			{
				return;
			}
			// The print thread works on these local copies because finishedCheckout sets
			// m_orderLog to null, and may set m_modelMemberCardInfo to null, right after
			// calling this method.
			ModelOrderLog orderTemp = m_orderLog;
			ModelMemCard memInfoTemp = m_modelMemberCardInfo;
			// Print_Type 3 prints on the calling thread, so it blocks until printing ends. Any
			// other value runs the same OrderPrint_Three on a new thread so the form can continue.
			if (JaldaLio.Modules.ZENRARENConfig.Print_Type == 3)
			{
				OrderPrint_Three(orderTemp);
			}
			else
			{
				new System.Threading.Thread(() => OrderPrint_Three(orderTemp)).Start();
			}
		}
		#endregion
	}
}
