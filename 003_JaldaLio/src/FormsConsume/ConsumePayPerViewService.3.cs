using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.BasicSet.BaseForms;
using JaldaLio.Modules;
using JaldaLio.Common;
using ZENRARENCommon;
using ZENRARENCommonFunction;
using ZENRARENControlLibrary.Common; 
using JaldaLio.Controls;
using JaldaLio.FormsMember;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewService : KeyShortcutForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void method_15()
        {
            // The grid and both accumulators are reset first, so calling this again rebuilds from
            // listOrder without double counting.
            dataGridView_List.Rows.Clear();
            bbhYfxsTbe = 0;
            m_nConsumptionQuantity = 0;
            foreach (ConsumeProductTempOrde orde0 in listOrder)
            {
                if (JaldaLio.Modules.ZENRARENConfig.Order_AllowCountOrderPoint)
                {
                    // The item discount is capped by the member level discount, so the smaller of
                    // the two is used. For example, 0.9 on the item and 0.8 on the level gives
                    // 0.8.
                    decimal discount = (orde0.Discount > m_modelMemberCardInfo.MemberLevel.Discount) ? m_modelMemberCardInfo.MemberLevel.Discount : orde0.Discount;
                    // SaleMode 0 derives points as price × count × discount / PointPercent, so 100
                    // × 2 × 0.8 / 10 gives 16. Any other SaleMode value is taken as points per
                    // use, so SaleMode 5 × 3 gives 15. PointPercent must be non-zero here.
                    bbhYfxsTbe = bbhYfxsTbe + ((orde0.SaleMode == 0)
                        ? (orde0.Price * orde0.nConsumptionQuantity * discount / m_modelMemberCardInfo.MemberLevel.PointPercent)
                        : (Convert.ToDecimal(orde0.SaleMode) * orde0.nConsumptionQuantity));
                }

                m_nConsumptionQuantity += Convert.ToInt32(orde0.nConsumptionQuantity.ToString());

                dataGridView_List.Rows.Add(orde0.ProductCode, orde0.ProductName, orde0.Price.ToString("0.00"), orde0.nConsumptionQuantity.ToString(), orde0.SaleMode, orde0.Total);
            }
            label_OTNumber.Text = m_nConsumptionQuantity.ToString();

            if (!JaldaLio.Modules.ZENRARENConfig.Order_AllowCountOrderPoint)
            {
                label_OTPoint.Text = "不计算积分";
            }
            else
            {
                label_OTPoint.Text = Math.Round(bbhYfxsTbe).ToString();
            }

            Font font0 = new Font(
                dataGridView_List.DefaultCellStyle.Font.FontFamily,
                15, FontStyle.Bold
                );
            // The number column is emphasised only when rows exist.
            if (dataGridView_List.Rows.Count > 0)
            {
                dataGridView_List.Columns["Column_Number"].DefaultCellStyle.Font = font0;
                dataGridView_List.Columns["Column_Number"].DefaultCellStyle.ForeColor = Color.Red;
            }

            //员工信息
            if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
            {
                // Each staff selection is reset to its first entry.
                cbxStaff1.SelectedIndex = 0;
                cbxStaff2.SelectedIndex = 0;
                cbxStaff3.SelectedIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasswordConfirmEventEnter(bool bVerifyPassword)
        {
            if (!bVerifyPassword)
                return;

            String orderCode = GetOrderCode();
            // This is the same rounding as the label, so saved points match the shown points.
            // Decimal Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            decimal num = Math.Round(bbhYfxsTbe);
            int orderPoint = Convert.ToInt32(num.ToString());

            decimal total = 0;//消费总额
            List<JaldaLio.CysaLix.Model.ModelOrderDetail> list = new List<JaldaLio.CysaLix.Model.ModelOrderDetail>();
            foreach (ConsumeProductTempOrde orde0 in listOrder)
            {
                List<ModelStaffMoney> staffMoneyList = new List<ModelStaffMoney>();
                foreach (TempOrderStaffMoneyInfo var in orde0.StaffList)
                {
                    // The per-use commission is scaled by the number of uses. For example, 5 × 3
                    // uses gives 15.
                    staffMoneyList.Add(new ModelStaffMoney(var.StaffID, var.StaffName, var.PositionID, var.PositionName, var.MoneyGive,
                        var.MoneyPercent * orde0.nConsumptionQuantity, orderCode, 1, "会员[" + m_modelMemberCardInfo.MEMBER_NAME + "],计次消费获得提成"));
                }
                list.Add(new ModelOrderDetail(orderCode, orde0.ClassUpGoodID, (int)orde0.StoreStrategy, orde0.ClassUpGoodName,
                        orde0.ProductName, orde0.Price, orde0.Amount, orde0.nConsumptionQuantity, orde0.StoreStrategy != 0) { StaffMoneyList = staffMoneyList });
                // This total is price × count with no discount. It feeds only the referrer points.
                total = total + orde0.Price * orde0.nConsumptionQuantity;
            }//foreach>>End

            Hashtable countTable = new Hashtable();
            foreach (TempOrderCountInfo var in list_1)
            {
                // Hashtable.Add throws on a duplicate key, so list_1 must hold one entry per
                // nClassUpID.
                countTable.Add(var.nClassUpID, var.nTotal);
            }

            int shopPoint = 0; //推荐人积分
            // Both conditions must hold before any referrer points are given. The non-zero percent
            // check also guards the divisions below.
            if (MemInfo.REFERER_ID != "" && JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderPercent != 0)
            {
                if (JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderType == 0)
                {
                    // Type 0 bases referrer points on the undiscounted total, so 300 / 10 gives
                    // 30.
                    decimal refererPoint = Math.Round(total / Convert.ToDecimal(JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderPercent));
                    shopPoint = Convert.ToInt32(refererPoint.ToString());
                }
                else
                {
                    // Other types base referrer points on this order's points, so 16 / 4 gives 4.
                    double refererPoint = Math.Round(Convert.ToDouble(orderPoint.ToString()) / JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderPercent);
                    shopPoint = Convert.ToInt32(refererPoint.ToString());
                }

                if (shopPoint > 0)
                {
                    ModelPointLog pointLog = new ModelPointLog(m_modelMemberCardInfo.REFERER_ID, m_modelMemberCardInfo.REFERER_NAME, Convert.ToDecimal(shopPoint),
                        PointLogType.RefererOrderPoint, "推荐会员:" + m_modelMemberCardInfo.MEMBER_NAME + ",消费获得积分", DateTime.Now,
                        JaldaLio.Modules.ZENRARENConfig.CurrentUser.UserID, JaldaLio.Modules.ZENRARENConfig.CurrentUser.UserName, orderCode, m_modelMemberCardInfo.MEMBER_CODE);
                    new PointLog().Add(pointLog);
                }
            }

            OrderLog orderLog = new OrderLog();
            modelOrderLog_0 = new ModelOrderLog(orderCode, OperationType.OrderCountPay, 
                m_modelMemberCardInfo.MEMBER_ID, m_modelMemberCardInfo.MEMBER_CODE, m_modelMemberCardInfo.MEMBER_NAME,
                m_nConsumptionQuantity, decimal.Zero,decimal.Zero, "",
                orderPoint,
                dateTime_0, 
                JaldaLio.Modules.ZENRARENConfig.CurrentUser.UserID, JaldaLio.Modules.ZENRARENConfig.CurrentUser.UserName, OrderPayType.CountPay, "",textBox_Remark.Text.Trim());
            // On failure this returns before the reset below, so the order list and grid stay
            // filled.
            if (!orderLog.Add(modelOrderLog_0, list, countTable, shopPoint, m_modelMemberCardInfo.REFERER_ID))
            {
                SysLogHelper.AddLog("会员计次消费", ManagerType.ManagerMember, string.Concat("会员：", m_modelMemberCardInfo.MEMBER_NAME, " 消费失败"));
                MsgHelper.ShowError("消费失败");
                return;
            }

            SysLogHelper.AddLog("会员计次消费", ManagerType.ManagerMember, "会员：" + m_modelMemberCardInfo.MEMBER_NAME + " 卡号：" + m_modelMemberCardInfo.MEMBER_CODE + " 消费成功");
            // The card is reloaded after the save so the cache and screen show the spent counts
            // and new points.
            m_modelMemberCardInfo = new MemCard().GetModel(m_modelMemberCardInfo.MEMBER_ID);
            MemCardCache.Update(1, m_modelMemberCardInfo);
            method_24();

            if (cbx_SmsCountConsume.Checked && JaldaLio.Modules.ZENRARENConfig.isSendSMS)
            {
                ModelMemCard card = m_modelMemberCardInfo;
                decimal cashPay = modelOrderLog_0.CashPay;
                String content = SendSmsService.PointToMsgConsume(card, Convert.ToInt32(cashPay.ToString()), orderPoint);
                if (content != "")
                {
                    SendSmsService.SendSmsWxTemplateMsg5(content, "5", "计次消费", m_modelMemberCardInfo.OPEN_ID);
                }
            }

            if (SendSmsService.IsWxTemplateEnabled())
            {
                // The send runs on its own thread so the form is not blocked while it runs.
                new Thread(new ThreadStart(() =>
                {
                    SendSmsService.DataSend();
                })).Start();
            }

            MessageBox.Show("消费成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            if (JaldaLio.Modules.ZENRARENConfig.Order_ComplededClearMem)
            {
                ClearCurrentMemberInfo();
                //员工信息
                if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
                {
                    cbxStaff1.SelectedIndex = 0;
                    cbxStaff2.SelectedIndex = 0;
                    cbxStaff3.SelectedIndex = 0;
                }
                m_modelMemberCardInfo = null;
                m_CurrentOrderDetail = null;
                m_tempOrderStaffMoneyInfoList.Clear();
                dataGridView_Goods.Rows.Clear();
                searchMemberControl.SetText("");
                searchMemberControl.Focus();
            }
            else
            {
                InitCurrentMemberInfo();
            }

            label_OTNumber.Text = "";
            label_OTPoint.Text = "";
            // Nulling the list makes checkOrderOK reject a second click, so the same order is not
            // saved twice.
            listOrder = null;
            list_1 = new List<TempOrderCountInfo>();
            dataGridView_List.Rows.Clear();
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkOrderOK()
        {
            if (m_modelMemberCardInfo == null || null == listOrder || listOrder.Count == 0)
            {
                MsgHelper.ShowError("");
                MessageBox.Show("当前没有可用订单.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (m_modelMemberCardInfo.CARD_STATE != CardState.Normal)
            {
                // Every non-normal state other than Locked is reported as lost.
                string sState = m_modelMemberCardInfo.CARD_STATE == CardState.Locked ? "锁定" : "挂失";
                MessageBox.Show("当前会员状态为:" + sState + ",此状态会员将无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button_Expense_Click(object sender, EventArgs e)
        {
            if (checkOrderOK())
            {
                if (JaldaLio.Modules.ZENRARENConfig.Member_EnablePassword)
                {
                    JaldaLio.FormsMember.PasswordConfirm passwordConfirmForm = new JaldaLio.FormsMember.PasswordConfirm();
                    passwordConfirmForm.MemInfo = m_modelMemberCardInfo;
                    passwordConfirmForm.InitEnterEvent(PasswordConfirmEventEnter);
                    // ShowDialog blocks until the form closes, so the order is handled before the
                    // search box is reset below.
                    passwordConfirmForm.ShowDialog();
                }
                else
                {
                    PasswordConfirmEventEnter(true);
                }

                // A null sender skips the focus change.
                if (sender != null)
                {
                    searchMemberControl.SetText("");
                    searchMemberControl.Focus();
                    searchMemberControl.SelectAll();
                }
            }
        }
    }
}
