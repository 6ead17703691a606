/*
 * Handles the timed-consumption grid and member lookup on this form. A click on the grid's
 * operation column opens a settlement form for a timed session that has ended, and a click on its
 * delete column removes the record. Fingerprint verification starts from a button: the reader gets
 * the enrolled fingerprints and two callbacks, and each callback uses Invoke to move its result
 * onto the form's thread before the controls are touched. The F2 and F3 hotkeys are registered
 * whenever the form is activated, and ProcessHotkey uses them to start card entry or open the
 * member list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Common.HotKey;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using NickLee.Common;
using JaldaLio.FormsMember;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeTime : KeyShortcutForm
    {
        private void dataGridView_List_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int clickColumnIndex = e.ColumnIndex;//点击列
            // Only the operation and delete columns act on a click, and a click in any other
            // column is ignored. Each action reads its values from the current row, not from
            // e.RowIndex.
            if (clickColumnIndex == (int)ColumnEnum.titGrid_Oper)//操作
            {
                #region 结束计时
                // A session can be settled only after its end time is filled in. If the cell is
                // empty, the else branch asks the user to stop the timer first.
                if (!string.IsNullOrEmpty(dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.endTime].Value.ToString()))
                {
                    ModelTimeRule ruleModel = new ModelTimeRule();
                    DateTime endDateTime = Convert.ToDateTime(dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.endTime].Value.ToString());
                    DateTime startDateTime = Convert.ToDateTime(dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.startTime].Value.ToString());
                    TimeSpan ts2 = endDateTime - startDateTime;
                    // The TimeSpan's ToString gives the duration text. For example, a start of
                    // 10:00 and an end of 11:30 give "01:30:00".
                    string expenseTime = ts2.ToString();
                    // The row's rule ID selects the timing rule. That rule prices the session
                    // through CalculateTimeCharge and passes on the rule's TimeRule label.
                    int timeRuleID = Convert.ToInt32(dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.TimerRule].Value.ToString());
                    ruleModel = new BllTimeRule().GetModel(timeRuleID);
                    ConsumeQuick frm = new ConsumeQuick()
                    {
                        expenseTime = expenseTime,
                        startTime = dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.startTime].Value.ToString(),
                        endTime = dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.endTime].Value.ToString(),
                        _orderCode = dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.orderCode].Value.ToString(),
                        cardType = System.Convert.ToInt32(dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.cardType].Value.ToString()),
                        cardId = dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.cardCode].Value.ToString(),
                        money = CalculateTimeCharge(startDateTime, endDateTime, ruleModel),
                        TimeRule = ruleModel.TimeRule
                    };
                    // Subscribing here makes this form's eventExpenseTimeHandler run when the
                    // settlement form raises ExpenseTime. Show opens that form without blocking
                    // this one.
                    frm.ExpenseTime += eventExpenseTimeHandler;
                    frm.Show();
                }
                else
                {
                    MessageBox.Show("请先结束计时!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion
            }
            else if (clickColumnIndex == (int)ColumnEnum.titGrid_Delete)//删除
            {
                #region 删除计时信息
                // The record is deleted only when the user answers Yes to the confirmation.
                if (MessageBox.Show("确定要删除吗?\n删除后将不可恢复!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // The IDtime cell holds the record key that is passed to OrderTime.Delete.
                    int id = Convert.ToInt32(dataGridView_List.Rows[dataGridView_List.CurrentRow.Index].Cells[(int)ColumnEnum.IDtime].Value.ToString());
                    new CysaLix.BLL.OrderTime().Delete(id);
                    // The grid is emptied first so that ShowTimeRuleList refills it from the remaining
                    // records.
                    dataGridView_List.Rows.Clear();
                    ShowTimeRuleList();
                }
                #endregion
            }
        }

        /// <summary>
        /// 指纹验证按钮Click events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {
            // The button stays disabled while verification is under way. It is enabled again when
            // verification completes or when the device fails to open.
            btnVerifyFingerCode.Enabled = false;

            List<string> memberFingerprintList = null;

            if (memberFingerprintList == null || memberFingerprintList.Count == 0)
            {
                // The list of enrolled member fingerprints is loaded from MemberProfileManager.
                memberFingerprintList = MemberProfileManager.Instance.getFingerMemberFingerList();
            }
            // Verification starts only when at least one enrolled fingerprint exists. The reader
            // is given the completion callback and the device-open callback.
            if (memberFingerprintList != null && memberFingerprintList.Count > 0)
            {
                FingerReaderManager.FingerprintVerification(memberFingerprintList, SafeSendFingerprintVerificationCompleteToUI, FingerprintStartInputDelegateMethod);
            }
        }

        /// <summary>
        /// 必须在主线程之中处理。
        /// </summary>
        /// <param name="bVerificationSuccess"></param>
        /// <param name="strIdentifyFingerprintBase64"></param>
        /// <param name="nIdentifyScore"></param>
        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // When this is called from a thread other than the form's, Invoke runs
            // FingerprintVerificationCompleteDelegate on the form's thread and waits for it to
            // finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new SendFingerprintVerificationCompleteToUIDelegate(FingerprintVerificationCompleteDelegate), bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore);
            }
        }

        /// <summary>
        /// 指纹验证完成回调函数
        /// </summary>
        /// <param name="bVerificationSuccess"></param>
        /// <param name="strIdentifyFingerprintBase64"></param>
        /// <param name="nIdentifyScore"></param>
        private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // The button is enabled again on every completion, whether or not the fingerprint
            // matched.
            btnVerifyFingerCode.Enabled = true;
            // The log line records the success flag, the matched fingerprint text and the score.
            string msg = string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64 = {1}, nIdentifyScore = {2})", bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore);

            Program.LoggingFeapper.LogInfo(msg);

            if (bVerificationSuccess)
            {
                // A successful result with a null or empty fingerprint string changes nothing on
                // the form.
                if (strIdentifyFingerprintBase64 != null && strIdentifyFingerprintBase64.Length > 0)
                {
                    //获取会员信息
                    m_modelMemberCardInfo = MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);

                    showMemberInfo(m_modelMemberCardInfo);
                }
            }
            else
            {
                MessageBox.Show("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
                return;
            }
        }
        /// <summary>
        /// 必须在主线程之中处理。
        /// </summary>
        /// <param name="openCode"></param>
        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // This works like SafeSendFingerprintVerificationCompleteToUI: Invoke moves the
            // device-open result onto the form's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new OpenFingerprintDeviceCompleteDelegate(OpenFingerprintDeviceCompleteDelegateMethod), openCode);
            }
        }

        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // If the device fails to open, the button is enabled again so the user can retry. If
            // it opens, the button stays disabled until verification completes.
            if (openCode != FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                btnVerifyFingerCode.Enabled = true;
                MessageBox.Show("指纹设备打开失败，请检查指纹设备");
            }
        }

        private void ConsumeTime_Activated(object sender, EventArgs e)
        {
            // The hotkeys are registered against this window's handle each time the form is
            // activated. ID 1020 is bound to F2 and ID 1030 to F3, with no modifier key.
            this.AddHotKey(this.Handle, 1020, KeyModifiers.None, Keys.F2);
            this.AddHotKey(this.Handle, 1030, KeyModifiers.None, Keys.F3);
        }

        /// <summary>
        /// IC卡读取形成完成的回调函数。
        /// </summary>
        /// <param name="cardID"></param>
        public void ic_ICCardReaded(string cardID)
        {
            // The card ID is put in the search control's card box. CardInputKeyDown then runs the
            // same handling as typed card entry.
            searchMemberControl.txtCardNumber.Text = cardID;
            searchMemberControl.CardInputKeyDown();
        }

        public override void ProcessHotkey(string hotKeyID)
        {
            // The base handling runs first. The IDs arrive as strings, so they are compared with
            // "1020" and "1030", the values registered in ConsumeTime_Activated.
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID == "1020")
            {
                // When the IC card setting is nonzero, a card reader form opens, and each card it
                // reads is sent to ic_ICCardReaded. Otherwise the card box is cleared and focused
                // so the number can be typed in.
                if (JaldaLio.Modules.ZENRARENConfig.Sys_UseICCard != 0)
                {
                    ICCardMgr ICReaderInstance = new ICCardMgr();
                    ICReaderInstance.ICCardReaded += ic_ICCardReaded;
                    ICReaderInstance.Show();
                }
                else
                {
                    searchMemberControl.txtCardNumber.Clear();
                    searchMemberControl.txtCardNumber.Focus();
                }
            }
            else if (hotKeyID == "1030")
            {
                // F3 opens the search control's member list.
                searchMemberControl.ShowMemberList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when disposing is true, meaning an
            // explicit Dispose call and not finalization. The base class is disposed last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
