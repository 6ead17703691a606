/*
 * Runs the count-recharge part of the member recharge form. Key handlers turn full-width digits
 * into ASCII ones, and the bonus box keeps the total label in step. Picking a member checks the
 * card's expiry and shows its details. The count-recharge button saves the pending items in
 * m_countInfoList. Saving reads the card number, member ID and name back from the labels that
 * showing a member filled, so a member must be shown first. It then writes each item through
 * Recharge.Add, refreshes the grids, may send SMS, logs the operation and clears the member
 * display.
 */
using System;
using System.Text;
using System.Windows.Forms;
using JaldaLio.SMS;
using JaldaLio.CysaLix.Model;
using JaldaLio;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsMember
{
    public partial class RechargeMoney : KeyShortcutForm
    {
        private void textBox_GiveMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 65296–65305 are the full-width digits U+FF10–U+FF19. Subtracting 65248 (0xFEE0) maps
            // each to its ASCII digit, e.g. 65297 becomes 49, which is '1'.
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }
        private void textBox_GiveMoney_TextChanged(object sender, EventArgs e)
        {
            // Any minus sign wipes the box, so a negative bonus cannot be typed. Setting the text
            // raises TextChanged again, this time with empty text.
            if (textBox_GiveMoney.Text.Contains("-"))
            {
                textBox_GiveMoney.Text = "";
            }
            else if (ComboBox_Activity.SelectedIndex == 0)
            {
                decimal b;
                decimal a;

                a = 0;
                if (textBox_GiveMoney.Text != "" && textBox_GiveMoney.Text.Replace("￥", "") != "")
                {
                    // An empty box, or one holding only "￥", counts as 0; other non-numeric text
                    // such as "1.2" with a second dot also counts as 0.
                    decimal.TryParse(textBox_GiveMoney.Text.Replace("￥", ""), out a);//返利金额
                }
                // The total is recalculated only when the recharge box has text; otherwise the
                // label keeps its old value. Example: recharge "￥100" and bonus "20" give
                // "120.00". An unparsable recharge amount counts as 0.
                if (textBox_Money.Text != "")
                {
                    decimal.TryParse(textBox_Money.Text.Replace("￥", ""), out b);
                    label_AllMoney.Text = (b + a).ToString("0.00");
                }
            }
            else
            {
                // With an activity other than index 0 selected, no total is computed here and the
                // bonus box is only re-enabled.
                textBox_GiveMoney.Enabled = true;
            }
        }
        private void textBox_Remark1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the remark box runs the same save as the button. Null sender and args
                // are passed, so button_Save_Click must not rely on them.
                button_Save_Click(null, null);
            }
        }
        private void textBox_Remark1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same full-width to ASCII digit mapping as the bonus box.
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }
        private void dataGridView_His_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click selects the clicked record, which the history menu acts on.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dataGridView_His.ClearSelection();
                dataGridView_His.Rows[e.RowIndex].Selected = true;
            }
        }
        private void searchMember_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            // The chosen card becomes the form's current card, and showMemberInfo then validates
            // and displays it.
            m_modelMemberCardInfo = selectedMemInfo;
            showMemberInfo();
        }
        private void showMemberInfo()
        {
            // A card that expires (IsPast == 1) and whose PastTime has gone by is rejected. The
            // current card and birthday rule are cleared and the search box emptied. Returning
            // here skips loading payment history.
            if (m_modelMemberCardInfo.IsPast == 1 && m_modelMemberCardInfo.PastTime < DateTime.Now)
            {
                m_modelMemberCardInfo = null;
                birthdayActivityRule = null;
                ShowActivityMsg();
                MessageBox.Show("对不起,此会员卡有效期限已过,无法进行充值充次操作.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                searchMemberControl.Text = "";
                return;
            }
            // When isSure_0 is null, label3 is shown, and in count mode (CurrentRecType == 2) the
            // count history is refreshed too. Otherwise label3 is hidden. Both paths then load
            // payment history.
            if (isSure_0 == null)
            {
                label3.Visible = true;
                ShowCurrentMemberCardInfo(m_modelMemberCardInfo);
                if (CurrentRecType == 2)
                {
                    UpdateCountHistoryListUIControl();
                }
            }
            else
            {
                label3.Visible = false;
                ShowCurrentMemberCardInfo(m_modelMemberCardInfo);
            }
            loadPaymentHistoryList();
        }
        private void btnCHONG_Click(object sender, EventArgs e)
        {
            if (m_modelMemberCardInfo == null)
            {
                MessageBox.Show("请先选择会员,再保存计次数据.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Any state other than Normal blocks the operation. Locked is reported as "锁定"; every
            // other state is reported as "挂失".
            if (m_modelMemberCardInfo.State != CardState.Normal)
            {
                string a = "挂失";

                if (m_modelMemberCardInfo.State == CardState.Locked)
                {
                    a = "锁定";
                }

                MessageBox.Show("当前会员状态为:" + a + ",此状态会员将无法任何操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // With pending items the button saves them. With none, it only returns the count tab
            // to its first page and refreshes the history grid.
            if (m_countInfoList.Count > 0)
            {
                SaveCountRecharge();
                return;
            }
            tabControl_Count.SelectedIndex = 0;
            dataGridViewCountListTemp.Rows.Clear();
            UpdateCountHistoryListUIControl();
        }

        private void SaveCountRecharge()
        {
            // The total of all pending items' money is used both in the confirmation prompt and in
            // each staff commission remark.
            decimal num = 0M;
            foreach (TempCountInfo temp in m_countInfoList)
            {
                num = num + temp.RecInfo.Money;
            }
            string str = "您确定要为会员 " + this.label_Name.Text + " 充次" + num.ToString("0.00") + "吗?";

            if (string.IsNullOrEmpty(label_CardID.Text))
            {
                MessageBoxFunction.showErrorMessageBox("请输入会员卡号");
                return;
            }

            // The Yes button is the default, so pressing Enter confirms the save.
            if (DialogResult.No == MessageBox.Show(str, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                return;
            }

            Recharge recharge = new Recharge();
            StringBuilder strBuilder = new StringBuilder();

            int number = 1;
            foreach (TempCountInfo temp in m_countInfoList)
            {
                // The ID has a resolution of hundredths of a second; the item's number keeps the
                // items saved within the same hundredth apart.
                string paymentID = "CC" + DateTime.Now.ToString("yyMMddHHmmssff") + number;
                // One payment ID links the recharge record, the count record and any staff
                // commission record of the same item.
                temp.RecInfo.CardID = this.label_CardID.Text;
                temp.RecInfo.ReCode = paymentID;
                // int.Parse throws on a label_ID that is not an integer. This happens before the
                // try block, so the exception leaves the method.
                temp.RecInfo.MemID = int.Parse(this.label_ID.Text);
                temp.CountInfo.CardID = this.label_CardID.Text;
                temp.RecInfo.MemName = this.label_Name.Text;
                temp.CountInfo.ReCountCode = paymentID;
                if (temp.StaffMoneyInfo != null)
                {
                    temp.StaffMoneyInfo.GoodsID = temp.CountInfo.GoodsID;
                    temp.StaffMoneyInfo.GoodsName = temp.CountInfo.Msg;
                    temp.StaffMoneyInfo.OrderCode = paymentID;
                    temp.StaffMoneyInfo.Remark = "会员[" + this.label_Name.Text + "],充次[" + num.ToString("0.00") + "获得提成";
                }

                // Each item is added on its own. One item failing does not stop the later ones,
                // and its result line is recorded in strBuilder.
                if (recharge.Add(temp.RecInfo, temp.CountInfo, temp.StaffMoneyInfo))
                {
                    strBuilder.AppendFormat(number + ":[成功] 名称:{0} 类型:{1} 金额:{2} 次数:{3}", temp.CountInfo.Msg, (temp.CountInfo.GoodsID == 0) ? "分类" : "产品", temp.RecInfo.Money.ToString("0.00"), temp.CountInfo.TotalCount.ToString());
                }
                else
                {
                    strBuilder.AppendFormat(number + ":[失败] 名称:{0} 类型:{1} 金额:{2} 次数:{3}", temp.CountInfo.Msg, (temp.CountInfo.GoodsID == 0) ? "分类" : "产品", temp.RecInfo.Money.ToString("0.00"), temp.CountInfo.TotalCount.ToString());
                }
                number++;
            }

            MessageBox.Show("会员充次成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Errors from the refresh, SMS, log or reset steps are shown in a message box and do
            // not undo the saved records.
            try
            {
                tabControl_Count.SelectedIndex = 0;
                dataGridViewCountListTemp.Rows.Clear();
                UpdateCountHistoryListUIControl();
                // SMS is sent only when it is enabled globally and the form's checkbox is ticked.
                // One message goes to each pending item, using that item's count and the overall
                // total.
                if (ZENRARENConfig.isSendSMS && cbx_SmsRechargeCount.Checked)                    //短信提示
                {
                    foreach (TempCountInfo temp in m_countInfoList)
                    {
                        int count = temp.CountInfo.TotalCount;
                        // The card is reloaded by CardID on each pass so the SMS template gets the
                        // card's data as stored after the save.
                        m_modelMemberCardInfo = new MemCard().GetModel(m_modelMemberCardInfo.CardID);
                        string smsContent = SMSTemplateFunction.GetSMSContentForTemplate_jicichongzhi(m_modelMemberCardInfo, num, 3, count);
                        if (smsContent != "")
                        {
                            SMSFunctionManager.SendSMSToClient(smsContent, "5", "商品消费", m_modelMemberCardInfo.Mobile);
                        }
                    }
                }
                SystemLogManager.writeOperationLog("会员充次", Common.ManagerType.ManagerMember, string.Format("会员卡号：{0}，姓名：{1}", this.label_CardID.Text, this.label_Name.Text));
                loadPaymentHistoryList();
                // This clears the member display, including label_CardID and label_ID, which
                // SaveCountRecharge needs before another save.
                ResetUIControlValue();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void ResetUIControlValue()
        {
            label_CardID.Text = "";
            label_Name.Text = "";
            label_Level.Text = "";
            label_Money.Text = "";
            label_TotalMoney.Text = "";
            label_Point.Text = "";
            label_Birthday.Text = "";
            memberPhoto1.PicAttach = "";
            label_ID.Text = "";
            label_Time.Text = "";
            searchMemberControl.txtCardNumber.Text = "";

            #region 计次
            dataGridViewCountListTemp.Rows.Clear();
            dataGridViewCountHistory.Rows.Clear();

            // The Tag is cleared along with the text so that no earlier card search result is left
            // on the control.
            searchMemberControl.txtCardNumber.Tag = null;
            #endregion

            birthdayActivityRule = null;
            // The birthday rule is cleared before ShowActivityMsg so the activity message no
            // longer reflects the previous member.
            ShowActivityMsg();
        }
        private void UpdateCountListUIControl()
        {
            // The grid is rebuilt from m_countInfoList, which is the source of truth. A GoodsID of
            // 0 marks a category item ("类别"); any other value marks a product ("产品").
            dataGridViewCountListTemp.Rows.Clear();
            for (int num = 0; num < m_countInfoList.Count; num++)
            {
                TempCountInfo temp = m_countInfoList[num];
                // Value order must match the grid's column order: Guid, name, type, count, payment
                // code, money, seller.
                dataGridViewCountListTemp.Rows.Add(new object[] { temp.Guid, temp.CountInfo.Msg, (temp.CountInfo.GoodsID == 0) ? "类别" : "产品", temp.CountInfo.TotalCount, temp.RecInfo.ReCode, temp.RecInfo.Money, temp.StaffMoneyInfo == null ? "" : temp.StaffMoneyInfo.StaffName });
            }
        }
    }
}
