/*
 * Manages the count-item list, the promotion choice, member lookup by fingerprint, hotkeys and the
 * history context menu of the recharge window. Count items live in m_countInfoList, which the
 * RechargeCount dialog fills through AddCount and UpdateCountListUIControl draws into
 * dataGridViewCountListTemp; edit and delete find entries by the Guid in a grid row's first cell.
 * Fingerprint verification runs on a worker thread, and the reader's device-open and match
 * callbacks are posted to the UI thread with BeginInvoke before any control is touched. A match
 * loads m_modelMemberCardInfo and calls showMemberInfo, and the history menu's reprint and void
 * actions also rely on that member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Common.HotKey;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.TextBoxEx;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.FormsMember
{
    public partial class RechargeMoney : KeyShortcutForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCount(TempCountInfo countInfo)
        {
            // The flag records whether any entry matched, so the new item is appended only when
            // none did.
            bool flag = false;
            // When the grid shows no rows but the list still holds entries, the list is emptied
            // first, so the new item starts a fresh list instead of joining entries the grid no
            // longer shows.
            if (this.dataGridViewCountListTemp.Rows.Count == 0 && this.m_countInfoList.Count != 0)
            {
                this.m_countInfoList.Clear();
            }
            // Merges by Guid: an existing entry takes the new quantity and money in place,
            // so the list holds at most one entry per item code and editing never duplicates a
            // row.
            for (int i = 0; i < this.m_countInfoList.Count; i++)
            {
                // TempCountInfo is a reference type (FindCountInfo can return null for it), so
                // setting fields on info changes the entry held in the list.
                TempCountInfo info = this.m_countInfoList[i];
                if (info.Guid == countInfo.Guid)
                {
                    // The stored object keeps its place in the list, and so its row in the grid;
                    // only its CountInfo and RecInfo are replaced.
                    info.CountInfo = countInfo.CountInfo;
                    info.RecInfo = countInfo.RecInfo;
                    flag = true;
                }
            }
            if (!flag)
            {
                this.m_countInfoList.Add(countInfo);
            }
            // The grid is redrawn from the list after every add or merge.
            this.UpdateCountListUIControl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TempCountInfo FindCountInfo(string countCodeId)
        {
            // This is a linear search that returns the first entry whose Guid equals countCodeId,
            // or null when none matches.
            for (int i = 0; i < this.m_countInfoList.Count; i++)
            {
                TempCountInfo info = this.m_countInfoList[i];
                if (info.Guid == countCodeId)
                {
                    return info;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel_Count_Edit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // One handler serves three link labels and dispatches on the control's Name; any other
            // name does nothing.
            string name = ((LinkLabel) sender).Name;
            if (name == null)
            {
                return;
            }
            if (name == "linkLabel_Count_Add")
            {
                RechargeCount count = new RechargeCount();
                // The dialog hands back its item by raising RechargeCountSelected, so every new
                // item passes through AddCount's merge.
                count.RechargeCountSelected += new RechargeCountHandler(this.AddCount);
                count.ShowDialog(this);
            }
            else if (name == "linkLabel_Count_Edit")
            {
                // Exactly one selected row is required; with zero or several rows a hint is shown
                // and nothing changes.
                if (this.dataGridViewCountListTemp.SelectedRows.Count != 1)
                {
                    MessageBoxEx.Show("请选择要编辑的行.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Cell 0 of the grid row holds the Guid used to find the matching list
                // entry.
                string str = this.dataGridViewCountListTemp.SelectedRows[0].Cells[0].Value.ToString();
                // Editing reuses the same dialog and callback. When the returned item carries the
                // same Guid, AddCount updates the existing entry instead of appending a second
                // one.
                RechargeCount editCount = new RechargeCount();
                editCount.RechargeCountSelected += new RechargeCountHandler(this.AddCount);
                editCount.CurrentItem = this.FindCountInfo(str);
                editCount.ShowDialog(this);
            }
            else if (name == "linkLabel_Count_Del")
            {
                if (this.dataGridViewCountListTemp.SelectedRows.Count != 1)
                {
                    MessageBoxEx.Show("请选择要删除的行.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string countCodeId = this.dataGridViewCountListTemp.SelectedRows[0].Cells[0].Value.ToString();
                // The loop stops at the first entry whose Guid matches, which leaves index
                // pointing at it for RemoveAt.
                int index;
                for (index = 0; index < this.m_countInfoList.Count; index++)
                {
                    if (this.m_countInfoList[index].Guid == countCodeId)
                    {
                        break;
                    }
                }
                this.m_countInfoList.RemoveAt(index);
                // The grid is redrawn so the removed row disappears.
                this.UpdateCountListUIControl();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_Activity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is treated as "no promotion": the rule is cleared and the error text on
            // textBox_GiveMoney is turned off.
            if (this.ComboBox_Activity.SelectedIndex == 0)
            {
                this.textBox_GiveMoney.ShowErrorText = false;
                this.customActivityRule = null;
            }
            else
            {
                // The selected item is a DictionaryEntry whose Value is parsed as an integer rule
                // id for ActivityRule.GetModel. RuleXMLCastRules is then called on the loaded
                // model before the message is refreshed.
                this.customActivityRule = new ActivityRule().GetModel(int.Parse(((DictionaryEntry)this.ComboBox_Activity.SelectedItem).Value.ToString()));
                this.customActivityRule.RuleXMLCastRules();
                this.textBox_GiveMoney.ShowErrorText = true;
            }
            // The promotion message is refreshed in both branches, including after the rule has
            // been cleared.
            this.ShowActivityMsg();
        }

        #region btnVerifyFingerCode_Click - 异步指纹验证

        /// <summary>
        /// 异步指纹验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {
            // Set Controls Disabled
            btnVerifyFingerCode.Enabled = false;

            // 执行指纹验证， 创建任务，进行异步操作，以避免 UI 线程不能及时响应消息 
            Thread tFingerprintInputThread = new Thread(new ThreadStart(VerifyFingerprintInformation));
            // The reader wait runs off the UI thread. The button stays disabled until one of the
            // device or result callbacks re-enables it.
            tFingerprintInputThread.Start();
            tFingerprintInputThread.IsBackground = true;

            if (!tFingerprintInputThread.IsAlive)
            {
                Thread.Sleep(100);
            }
        }

        #endregion

        #region VerifyFingerprintInformation - 指纹验证

        /// <summary>
        /// 指纹验证
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VerifyFingerprintInformation()
        {
            // This runs on the worker thread, so it calls only the managers and touches no
            // controls.
            List<string> fingerMemberFingerList = null;

            // 获得 会员的指纹特征列表
            fingerMemberFingerList = new MemberProfileManager().getFingerMemberFingerList();

            // Verification starts only when at least one stored fingerprint exists.
            // FingerReaderManager receives the list and two callbacks, one for the match result
            // and one for the device-open outcome.
            if (fingerMemberFingerList != null && fingerMemberFingerList.Count > 0)
            {
                // 开始指纹输入验证
                FingerReaderManager.FingerprintVerification(
                    fingerMemberFingerList,
                    SafeSendFingerprintVerificationCompleteToUI,
                    FingerprintStartInputDelegateMethod);
            }
        }
        #endregion

        #region SafeSendFingerprintVerificationCompleteToUI - 指纹验证结果事件

        /// <summary>
        /// 指纹验证结果事件
        /// </summary>
        /// <param name="bVerificationSuccess">指纹验证结果</param>
        /// <param name="strIdentifyFingerprintBase64"></param>
        /// <param name="nIdentifyScore">指纹验证通过时的验证指纹得分</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess,
                                                                 string strIdentifyFingerprintBase64,
                                                                 int nIdentifyScore)
        {
            // The callback can arrive on the reader's thread, and BeginInvoke needs a window
            // handle, so without one the result is dropped. BeginInvoke queues the call and
            // returns, so the reader thread does not wait for the UI.
            if (!this.IsHandleCreated)
                return;

            this.BeginInvoke(new SendFingerprintVerificationCompleteToUIDelegate(FingerprintVerificationCompleteDelegate),
                             bVerificationSuccess,
                             strIdentifyFingerprintBase64,
                             nIdentifyScore);
        }

        #endregion

        #region FingerprintVerificationCompleteDelegate - 指纹验证结果事件

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess,
                                                     string strIdentifyFingerprintBase64,
                                                     int nIdentifyScore)
        {
            // The button is re-enabled whatever the result is.
            btnVerifyFingerCode.Enabled = true;
            // Only the length of the fingerprint data is logged, with 0 for null, never the data
            // itself.
            string LogInformation = String.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})", bVerificationSuccess, strIdentifyFingerprintBase64 == null ? 0 : strIdentifyFingerprintBase64.Length, nIdentifyScore);

            LogHelper.WriteDebugLog(typeof(RechargeMoney), LogInformation);

            // A success with null or empty data ends after logging; only a failure shows the hint.
            if (bVerificationSuccess)
            {
                // 验证成功
                if (strIdentifyFingerprintBase64 != null && strIdentifyFingerprintBase64.Length > 0)
                {
                    // 取当前验证通过的 指纹特征信息
                    m_modelMemberCardInfo = (ModelMemCard)new MemberProfileManager().getZLModelByFinger(strIdentifyFingerprintBase64);

                    // 显示会员信息
                    showMemberInfo();
                }
            }
            else
            {
                MessageBoxFunction.showHintMessageBox("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
            }
        }

        #endregion

        #region FingerprintStartInputDelegateMethod
        /// <summary>
        /// 指纹录入异步委托
        /// </summary>
        /// <param name="openCode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // This uses the same pattern as the result callback: it checks for a handle, then
            // posts the device-open code to the UI thread.
            if (!this.IsHandleCreated)
                return;

            this.BeginInvoke(new OpenFingerprintDeviceCompleteDelegate(OpenFingerprintDeviceCompleteDelegateMethod), openCode);
        }

        #endregion

        #region OpenFingerprintDeviceCompleteDelegateMethod 指纹设备打开方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // 指纹设备打开异常的处理
            if (openCode != FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                // Only a failed open re-enables the button here; after a successful open it stays
                // disabled until the verification result arrives.
                btnVerifyFingerCode.Enabled = true;

                MessageBoxEx.Show("指纹设备打开失败，请检查指纹设备");
            }
        }

        #endregion

        #region RechargeMoney_Activated - 窗体激活
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RechargeMoney_Activated(object sender, EventArgs e)
        {
            // 刷卡
            this.AddHotKey(this.Handle, 1020, KeyModifiers.None, Keys.F2);
            this.AddHotKey(this.Handle, 1030, KeyModifiers.None, Keys.F3);
        }

        #endregion

        #region ic_ICCardReaded - 读IC卡事件
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ic_ICCardReaded(string cardID)
        {
            // Writing the card ID into the search box and calling CardInputKeyDown makes an IC
            // card read follow the same path as typing the number.
            this.searchMemberControl.txtCardNumber.Text = cardID;
            this.searchMemberControl.CardInputKeyDown();
        }


        #endregion

        #region ProcessHotkey - 处理热键
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessHotkey(string hotKeyID)
        {
            // The base handler runs first for every key; this form then handles its own two ids.
            base.ProcessHotkey(hotKeyID);

            switch (hotKeyID)
            {
                case "1020":
                    {
                        // When Sys_UseICCard is nonzero, F2 opens the card-reader window and
                        // routes its read to ic_ICCardReaded. Otherwise the card box is selected
                        // and focused for manual entry.
                        if (ZENRARENConfig.Sys_UseICCard != 0)
                        {
                            ICCardMgr icCardMgr = new ICCardMgr();
                            icCardMgr.ICCardReaded += new ICCardReadDelegateFunction(ic_ICCardReaded);
                            icCardMgr.Show();
                        }
                        else
                        {
                            this.searchMemberControl.txtCardNumber.SelectAll();
                            this.searchMemberControl.txtCardNumber.Focus();
                        }
                    }
                    break;
                case "1030":
                    {
                        // F3 moves focus to the member search control.
                        this.searchMemberControl.Focus();
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The history record of the selected row (its hidden first cell holds the record's ID).
        /// </summary>
        private ModelRechargeLog SelectedHistoryRecord()
        {
            // Returns null unless exactly one row is selected, and both menu actions then do
            // nothing.
            if (this.dataGridView_His.SelectedRows.Count != 1)
            {
                return null;
            }
            // The ID in the hidden cell is parsed and the record is reloaded through Recharge, so
            // the actions work on the stored record rather than the grid text.
            return new Recharge().GetModel(int.Parse(this.dataGridView_His.SelectedRows[0].Cells[0].Value.ToString()));
        }

        #region ToolStripMenuItem_RePrint_Click
        /// <summary>
        /// 重打小票: the record's receipt, printed as the window prints one after a recharge of
        /// its kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItem_RePrint_Click(object sender, EventArgs e)
        {
            ModelRechargeLog rec = SelectedHistoryRecord();
            if (rec == null)
            {
                return;
            }
            // When CurrentRecType is 1, the record is copied into m_modelRechargeLog and
            // m_eRechargeType so that PrintRecharge prints it from the same state it uses after a
            // recharge. Other record types go to PrintPOS.RechargeCountPrint unless Print_Type is
            // 3.
            if (CurrentRecType == 1)
            {
                m_modelRechargeLog = rec;
                m_eRechargeType = rec.Type;
                PrintRecharge();
            }
            else if (ZENRARENConfig.Print_Type != 3)
            {
                new PrintPOS().RechargeCountPrint(m_modelMemberCardInfo, rec);
            }
        }
        #endregion

        #region ToolStripMenuItem_CancelOrder_Click
        /// <summary>
        /// 撤销: voids the record (money or counts, as the window shows) and shows the member again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItem_CancelOrder_Click(object sender, EventArgs e)
        {
            ModelRechargeLog rec = SelectedHistoryRecord();
            // The void goes ahead only when a record is selected and the user answers Yes.
            if (rec == null || MessageBox.Show("您确定要撤销此记录么?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // CurrentRecType chooses between voiding a money order (1) and voiding a count order
            // (any other value).
            bool cancelled = CurrentRecType == 1 ? new Recharge().CancelRecMoneyOrder(m_modelMemberCardInfo, rec) : new Recharge().CancelRecCountOrder(m_modelMemberCardInfo, rec);
            if (!cancelled)
            {
                MessageBox.Show("撤销失败,请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The operation log is written only after a successful void. It records the code, the
            // card and the amount formatted to two decimals, e.g. 50 becomes "50.00".
            SystemLogManager.writeOperationLog("会员充值", Common.ManagerType.ManagerMember, string.Format("撤销记录：{0}，会员卡号：{1}，金额：{2}", rec.ReCode, rec.CardID, rec.Money.ToString("0.00")));
            MessageBox.Show("撤销成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The card is reloaded by CardID so that the refreshed view shows the balance after
            // the void.
            m_modelMemberCardInfo = new MemCard().GetModel(m_modelMemberCardInfo.CardID);
            showMemberInfo();
        }

        #endregion

        #region contextMenuStrip_Right_Opening
        /// <summary>
        /// The menu opens only over a record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void contextMenuStrip_Right_Opening(object sender, CancelEventArgs e)
        {
            // The cursor position is converted to grid coordinates. HitTest gives RowIndex -1 over
            // headers or empty space, which cancels the menu.
            System.Drawing.Point point = this.dataGridView_His.PointToClient(Cursor.Position);
            e.Cancel = this.dataGridView_His.HitTest(point.X, point.Y).RowIndex < 0;
        }

        #endregion

        #region Dispose
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not from a
            // finalizer.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
