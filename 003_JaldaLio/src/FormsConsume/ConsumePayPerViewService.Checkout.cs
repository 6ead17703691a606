/*
 * Handles checkout for a count-based member consumption screen. BindOrderList rebuilds the order
 * grid from listOrder and totals the quantity. When order points are enabled, it also builds
 * m_consumptionPoint, which the confirm step rounds into the saved order points, so it must run
 * after listOrder changes. button_Expense_Click validates through checkOrderOK. It then either
 * opens a password dialog whose eventEnter callback is PasswordConfirmEventEnter, or calls that
 * method directly with true. PasswordConfirmEventEnter builds detail rows with staff commissions,
 * a CountID-to-count table and optional referrer points, saves them through OrderLog.Add, and on
 * success resets the form for the next order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Modules;
using JaldaLio.Common;
using ZENRARENCommonFunction;
using ZENRARENControlLibrary.Common; 
using JaldaLio.Controls;
using JaldaLio.FormsMember;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewService : KeyShortcutForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindOrderList()
        {
            // Grid and both totals are reset first so every call recomputes from listOrder instead
            // of adding to earlier totals.
            dataGridView_List.Rows.Clear();
            m_consumptionPoint = 0;
            m_nConsumptionQuantity = 0;
            foreach (ConsumeProductTempOrde tempOrder in listOrder)
            {
                if (JaldaLio.Modules.ZENRARENConfig.Order_AllowCountOrderPoint)
                {
                    // Caps the item discount at the member's level percent: an item at 0.9 with
                    // level 0.8 uses 0.8, while an item at 0.7 keeps 0.7. Only the price-based
                    // point branch uses it.
                    decimal discount = (tempOrder.Discount > m_modelMemberCardInfo.LevelPercent) ? m_modelMemberCardInfo.LevelPercent : tempOrder.Discount;
                    // A goods Point of 0 derives points as price × count × discount / LevelPoint, so 100
                    // × 2 × 0.8 / 10 gives 16. Any other Point value is taken as points per
                    // use, so Point 5 × 3 gives 15. LevelPoint must be non-zero here.
                    m_consumptionPoint = m_consumptionPoint + ((tempOrder.GInfo.Point == 0)
                        ? (tempOrder.GInfo.Price * tempOrder.Number * discount / m_modelMemberCardInfo.LevelPoint)
                        : (Convert.ToDecimal(tempOrder.GInfo.Point) * tempOrder.Number));
                }

                // Convert.ToInt32 rounds a fractional Number to the nearest whole value, with
                // halves going to even, before it is added to the quantity label.
                m_nConsumptionQuantity += Convert.ToInt32(tempOrder.Number);

                // Cell values must follow the grid's column order, with Guid first and CountID
                // last.
                dataGridView_List.Rows.Add(tempOrder.Guid, tempOrder.GInfo.Name, tempOrder.GInfo.Price.ToString("0.00"), tempOrder.Number.ToString("0"), tempOrder.GInfo.Point, tempOrder.CountID);
            }
            label_OTNumber.Text = m_nConsumptionQuantity.ToString();

            if (!JaldaLio.Modules.ZENRARENConfig.Order_AllowCountOrderPoint)
            {
                // In this case m_consumptionPoint stays 0, so the confirm step saves zero order
                // points.
                label_OTPoint.Text = "不计算积分";
            }
            else
            {
                // Math.Round on decimal rounds halves to even, so 16.5 shows 16 and 17.5 shows 18.
                // The confirm step rounds the same way.
                label_OTPoint.Text = Math.Round(m_consumptionPoint).ToString();
            }

            Font font = new Font(
                dataGridView_List.DefaultCellStyle.Font.FontFamily,
                15, FontStyle.Bold
                );
            // The bold red quantity style is only applied when at least one row exists.
            if (dataGridView_List.Rows.Count > 0)
            {
                dataGridView_List.Columns["Column_Number"].DefaultCellStyle.Font = font;
                dataGridView_List.Columns["Column_Number"].DefaultCellStyle.ForeColor = Color.Red;
            }

            //员工信息
            if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
            {
                // Resets each staff selector to its first entry, so each combo box needs at least
                // one item or setting index 0 throws.
                cbxStaff1.SelectedIndex = 0;
                cbxStaff2.SelectedIndex = 0;
                cbxStaff3.SelectedIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasswordConfirmEventEnter(bool bVerifyPassword)
        {
            // A false result from the password dialog ends here with nothing saved.
            if (!bVerifyPassword)
                return;

            // One code links every detail row, staff commission, referrer point log and the order
            // log.
            String orderCode = CreateOrderCode();
            decimal roundedPoint = Math.Round(m_consumptionPoint);
            int orderPoint = Convert.ToInt32(roundedPoint.ToString());

            decimal total = 0;//消费总额
            List<JaldaLio.CysaLix.Model.ModelOrderDetail> list = new List<JaldaLio.CysaLix.Model.ModelOrderDetail>();
            foreach (ConsumeProductTempOrde tempOrder in listOrder)
            {
                List<ModelStaffMoney> staffMoneyList = new List<ModelStaffMoney>();
                foreach (TempOrderStaffMoneyInfo var in tempOrder.StaffList)
                {
                    // Each staff commission is scaled by quantity: Money 5 for Number 3 records
                    // 15.
                    staffMoneyList.Add(new ModelStaffMoney(var.StaffID, var.StaffName, var.ClassID, var.ClassName, var.MoneyLimit,
                        var.Money * tempOrder.Number, orderCode, 1, "会员[" + m_modelMemberCardInfo.Name + "],计次消费获得提成"));
                }
                // The final argument is true for any goods type other than 0.
                list.Add(new ModelOrderDetail(orderCode, tempOrder.GInfo.ID, tempOrder.GInfo.GoodsType, tempOrder.GInfo.GoodsCode,
                        tempOrder.GInfo.Name, tempOrder.GInfo.Price, tempOrder.DiscountPrice, tempOrder.Number, tempOrder.GInfo.GoodsType != 0) { StaffMoneyList = staffMoneyList });
                // The total uses list price, not DiscountPrice, and is the base for type-0
                // referrer points.
                total = total + tempOrder.GInfo.Price * tempOrder.Number;
            }//foreach>>End

            Hashtable countTable = new Hashtable();
            foreach (TempOrderCountInfo var in m_tempOrderCountInfoList)
            {
                // Hashtable.Add throws on a duplicate key, so m_tempOrderCountInfoList must hold one entry per
                // CountID.
                countTable.Add(var.CountID, var.CurrentCount);
            }

            int shopPoint = 0; //推荐人积分
            // Referrer points need a referrer card and a non-zero percent. The non-zero check also
            // keeps both divisions below from dividing by zero.
            if (!string.IsNullOrEmpty(MemInfo.RefererCard) && JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderPercent != 0)
            {
                if (JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderType == 0)
                {
                    // Type 0 divides the order total by the percent, so 250 / 10 gives 25.
                    decimal refererPoint = Math.Round(total / Convert.ToDecimal(JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderPercent));
                    shopPoint = Convert.ToInt32(refererPoint.ToString());
                }
                else
                {
                    // Other types divide the order points instead, so 37 / 10 = 3.7 rounds to 4.
                    double refererPoint = Math.Round(Convert.ToDouble(orderPoint.ToString()) / JaldaLio.Modules.ZENRARENConfig.Point_RefererOrderPercent);
                    shopPoint = Convert.ToInt32(refererPoint.ToString());
                }

                // A result of 0 or less writes no referrer point log.
                if (shopPoint > 0)
                {
                    ModelPointLog pointLog = new ModelPointLog(m_modelMemberCardInfo.RefererCard, m_modelMemberCardInfo.RefererName, Convert.ToDecimal(shopPoint),
                        PointLogType.RefererOrderPoint, "推荐会员:" + m_modelMemberCardInfo.Name + ",消费获得积分", DateTime.Now,
                        LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderCode, m_modelMemberCardInfo.CardID);
                    new PointLog().Add(pointLog);
                }
            }

            OrderLog orderLog = new OrderLog();
            // The order records zero money amounts with CountPay, since payment comes from counts.
            // The quantity comes from BindOrderList.
            m_modelOrderLog = new ModelOrderLog(orderCode, (byte)OrderType.OrderTypeJCXF, 
                m_modelMemberCardInfo.ID, m_modelMemberCardInfo.CardID, m_modelMemberCardInfo.Name,
                m_nConsumptionQuantity, decimal.Zero,decimal.Zero, "",
                orderPoint,
                m_consumeTime, 
                LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), OrderPayType.CountPay, "",textBox_Remark.Text.Trim());
            // On failure the member, listOrder and grids are left as they are, so the same order
            // can be submitted again.
            if (!orderLog.Add(m_modelOrderLog, list, countTable, shopPoint, m_modelMemberCardInfo.RefererCard))
            {
                SystemLogManager.writeOperationLog("会员计次消费", ManagerType.ManagerMember, string.Concat("会员：", m_modelMemberCardInfo.Name, " 消费失败"));
                DevComponents.DotNetBar.MessageBoxEx.ShowError("消费失败");
                return;
            }

            SystemLogManager.writeOperationLog("会员计次消费", ManagerType.ManagerMember, "会员：" + m_modelMemberCardInfo.Name + " 卡号：" + m_modelMemberCardInfo.CardID + " 消费成功");
            // Reloads the card from storage so the SMS and the later display use values after this
            // consumption.
            m_modelMemberCardInfo = new MemCard().GetModel(m_modelMemberCardInfo.ID);

            if (cbx_SmsCountConsume.Checked && JaldaLio.Modules.ZENRARENConfig.isSendSMS)
            {
                JaldaLio.SMS.SMSFunctionManager.SendSMSNofityForXiaoFei(new List<ModelMemCard> { m_modelMemberCardInfo });
            }

            MessageBox.Show("消费成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // A config setting decides whether the member is cleared for the next customer or the
            // current member is reloaded.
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
                searchMemberControl.CardID = "";
                searchMemberControl.Focus();
            }
            else
            {
                InitCurrentMemberInfo();
            }

            label_OTNumber.Text = "";
            label_OTPoint.Text = "";
            // Setting listOrder to null makes checkOrderOK report no order until new goods are
            // added.
            listOrder = null;
            m_tempOrderCountInfoList = new List<TempOrderCountInfo>();
            dataGridView_List.Rows.Clear();
            // Rebinds the goods list against the fresh, empty count info list.
            BindGoodsCountList();
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkOrderOK()
        {
            // A missing member, a null list or an empty list all give the same no-order message.
            if (m_modelMemberCardInfo == null || null == listOrder || listOrder.Count == 0)
            {
                MessageBox.Show("当前没有可用订单.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (m_modelMemberCardInfo.State != CardState.Normal)
            {
                // Any non-normal state other than Locked is shown with the reported-lost wording.
                string sState = m_modelMemberCardInfo.State == CardState.Locked ? "锁定" : "挂失";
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
                    passwordConfirmForm.CurrentMember = m_modelMemberCardInfo;
                    passwordConfirmForm.eventEnter += PasswordConfirmEventEnter;
                    // ShowDialog blocks, and eventEnter fires while the dialog is open, so the
                    // code below runs only after the dialog closes.
                    passwordConfirmForm.ShowDialog();
                }
                else
                {
                    PasswordConfirmEventEnter(true);
                }

                // Only a call with a sender clears and refocuses the card box; a call passing null
                // leaves the search control as it is.
                if (sender != null)
                {
                    searchMemberControl.CardID = "";
                    searchMemberControl.Focus();
                    searchMemberControl.txtCardNumber.SelectAll();
                }
            }
        }
    }
}
