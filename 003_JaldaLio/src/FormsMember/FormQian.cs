/*
 * Records a member's daily check-in and shows the member's card details and check-in history. A
 * member reaches the form through the search control, an IC card read started by F2, or a
 * fingerprint match run on a background thread. Each path sets m_modelMemberCardInfo and then
 * calls showMemberInfo. That method rejects expired cards, asks before a second check-in on the
 * same day, and then calls ShowQianDaoInfo. ShowQianDaoInfo fills the labels, stores the check-in,
 * awards any configured points, logs the action and reloads the grid. Fingerprint callbacks arrive
 * off the UI thread and are passed back to it with Invoke before they touch any control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ZENRARENCommonFunction.Log;
using JaldaLio.Common;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsMember
{
    //会员签到
    public partial class FormQian : KeyShortcutForm
    {
        /// <summary>
        /// 当前选择的会员卡信息
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo = null;
        /// <summary>
        /// Card ID of the member whose history fills the grid. showMemberInfo sets it before any
        /// check-in is written, and LoadQianDaoRecords reads it for both its queries.
        /// </summary>
        private String m_strCurrentCardID = null;
        
        public FormQian()
        {
            InitializeComponent();
        }

     
        /// <summary>
        /// 清空会员信息
        /// </summary>
        public void ClearMemInfo()
        {
            label_ID.Text = "";
            label_CardID.Text = "";
            label_Mobile.Text = "";
            label_TotalMoney.Text = "";
            label_Name.Text = "";
            label_Money.Text = "";
            label_CardMian.Text = "";
            label_sex.Text = "";
            label_Time.Text = "";
            label_Point.Text = "";
            label_State.Text = "";
            lable_StartTime.Text = "";
            // The prompt beside the fingerprint button appears only when fingerprint support is
            // switched on in the configuration; otherwise the label is blank.
            lblFingerinfo.Text = ZENRARENConfig.SysIsFinger == true ? "输入指纹请点击：" : "";
        }

        /// <summary>
        /// 当前窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormQian_Load(object sender, EventArgs e)
        {
            ClearMemInfo();
            // The fingerprint button is hidden when the configuration turns fingerprint support
            // off, so its click handler cannot run then.
            this.btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;
            lblFingerinfo.Text = ZENRARENConfig.SysIsFinger == true ? "输入指纹请点击：" : "";
            // Focus goes to the card number box so a card swipe or typed number goes straight into
            // the search.
            searchMemberControl.txtCardNumber.Focus();
            searchMemberControl.txtCardNumber.Select();
        }

        private void FormQian_Activated(object sender, EventArgs e)
        {
            //只有当前窗体才可以注册快捷键
            AddHotKey(this.Handle, 1020, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F2);
            // IDs 1020 and 1030 are the strings that ProcessHotkey compares against, so F2 and F3
            // map to them only through these registrations.
            AddHotKey(this.Handle, 1030, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F3);
        }

        #region IC卡读卡
        public void ic_ICCardReaded(string cardID)
        {
            // The card number read from the reader is put into the search box, and the search
            // control then runs its own lookup on it as if the number had been typed.
            searchMemberControl.txtCardNumber.Text = cardID;
            searchMemberControl.CardInputKeyDown();
        }
        #endregion
        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="hotKeyID"></param>
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            // F3 (1030) opens the member list, and F2 (1020) reads a card; any other ID is handled
            // only by the base class.
            if (hotKeyID == "1030")
            {
                searchMemberControl.ShowMemberList();
            }
            else if (hotKeyID == "1020")
            {
                // A nonzero Sys_UseICCard opens the IC reader window and subscribes
                // ic_ICCardReaded to its result; with zero, the card box is focused and its text
                // selected so the next input replaces it.
                if (ZENRARENConfig.Sys_UseICCard != 0)
                {
                    ICCardMgr ic = new ICCardMgr();
                    ic.ICCardReaded += new ICCardReadDelegateFunction(ic_ICCardReaded);
                    ic.Show();
                }
                else
                {
                    searchMemberControl.txtCardNumber.Focus();
                    searchMemberControl.txtCardNumber.SelectAll();
                }
            }
        }

        /// <summary>
        /// 检测会员今天是否已经签到过
        /// </summary>
        /// <returns></returns>
        public Boolean CheckMemIsQian()
        {
            string strSelect;
            DateTime minTodayDateTime = DateTime.Today; ;
            DateTime maxTmpTodayDateTime = DateTime.Today;
            // The range covers today from 00:00:00 to 23:59:59, so any check-in at any time today
            // counts.
            maxTmpTodayDateTime = maxTmpTodayDateTime.AddHours(23).AddMinutes(59).AddSeconds(59);

            string strCardID = m_modelMemberCardInfo.CardID;
            // Both bounds use the default DateTime string form, wrapped in '#' and joined by
            // "and". GetHadQianCount receives the result as its range text.
            strSelect = "#" + minTodayDateTime + "#and  #" + maxTmpTodayDateTime + "#";
            QianDao bllqiandao = new QianDao();
            DataSet dsHadQian = bllqiandao.GetHadQianCount(strCardID, strSelect);
            // Returns true when the query finds at least one check-in row for this card in today's
            // range.
            return dsHadQian.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 会员签到信息显示
        /// </summary>
        /// <param name="modelMemCard"></param>
        private void ShowQianDaoInfo(ModelMemCard modelMemCard)
        {
            label_ID.Text = modelMemCard.ID.ToString();
            label_CardID.Text = modelMemCard.CardID;
            label_CardMian.Text = modelMemCard.CardmianID;
            label_Name.Text = modelMemCard.Name;
            label_Mobile.Text = modelMemCard.Mobile;
            label_Money.Text = modelMemCard.Money.ToString("0.00");
            label_Point.Text = modelMemCard.Point.ToString();
            // Sex 0 shows 男 and 1 shows 女; any other value leaves the label as it was.
            if (modelMemCard.Sex == 0)
            {
                label_sex.Text = "男";
            }
            else if (modelMemCard.Sex == 1)
            {
                label_sex.Text = "女";
            }
            // Only the Normal, Locked and Lossed states set text; any other state leaves the label
            // as it was.
            switch (modelMemCard.State)
            {
                case CardState.Normal:
                    label_State.Text = "正常";
                    break;
                case CardState.Locked:
                    label_State.Text = "锁定";
                    break;
                case CardState.Lossed:
                    label_State.Text = "挂失";
                    break;

            }
            lable_StartTime.Text = modelMemCard.CreateTime.ToString("yyyy-MM-dd");
            // A nonzero IsPast means the card has an expiry date, so PastTime is shown; zero shows
            // 不限.
            if (modelMemCard.IsPast != 0)
            {
                label_Time.Text = modelMemCard.PastTime.ToString("yyyy-MM-dd");
            }
            else
            {
                label_Time.Text = "不限";
            }
            this.memberPhoto1.PhotoPath = modelMemCard.Photo;
            // Total spending is read from the m_modelMemberCardInfo field, not from the parameter.
            // Every caller passes that same field.
            label_TotalMoney.Text = m_modelMemberCardInfo.TotalMoney.ToString("0.00");

            if (modelMemCard == null)
            {
                return;
            }

            // 添加签到信息
            ModelQianDao modelqiandao = new ModelQianDao();
            modelqiandao.CardID = modelMemCard.CardID;
            modelqiandao.Name = modelMemCard.Name;
            modelqiandao.Time = DateTime.Now;
            // The check-in is stored in every case. Only when Member_IsQianDao is on does the
            // record carry the configured point amount; otherwise GetPoint is 0.
            if (ZENRARENConfig.Member_IsQianDao)
            {
                modelqiandao.GetPoint = ZENRARENConfig.Member_QianDaoGivePoint;         // 签到获得的积分
            }
            else
            {
                modelqiandao.GetPoint = 0;       // 签到获得的积分
            }

            int nRet = new QianDao().Add(modelqiandao);

            // A result above zero is the success condition. Points, the point log and the
            // operation log are written only after it.
            if (nRet > 0)
            {
                // Points change only when the feature is on and the amount is positive. For
                // example, with the feature on and an amount of 5, the card is credited 5 and a
                // 5-point MemQianDaoGet log entry is added.
                if (ZENRARENConfig.Member_IsQianDao && ZENRARENConfig.Member_QianDaoGivePoint > 0)
                {
                    new MemCard().PointChange(modelMemCard, 0, ZENRARENConfig.Member_QianDaoGivePoint);
                    // The card is fetched again by ID so the field holds the updated point
                    // balance, not the balance from before the award.
                    m_modelMemberCardInfo = new MemCard().GetModel(modelMemCard.ID);
                    Program.UpdateMemberLevel(1, modelMemCard);

                    PointLog pointLog = new PointLog();
                    ModelPointLog model = new ModelPointLog(modelMemCard.CardID, modelMemCard.Name, (decimal)ZENRARENConfig.Member_QianDaoGivePoint, PointLogType.MemQianDaoGet,
                        "会员签到获得积分:" + ZENRARENConfig.Member_QianDaoGivePoint, DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(),
                        LoginManager.Instance.getLoginerEmployeeName(), "", modelMemCard.CardID);
                    pointLog.Add(model);
                }
                // The operation log is written after every successful insert, even when no points
                // were awarded. In that case it records the configured amount.
                SystemLogManager.writeOperationLog("会员签到", ManagerType.ManagerMember, string.Format("会员：{0}刷卡签到，获得签到积分:{1}", modelMemCard.Name, ZENRARENConfig.Member_QianDaoGivePoint));
            }

            // The grid and point label are refreshed from storage, and the card box is cleared and
            // focused for the next member.
            LoadQianDaoRecords();
            searchMemberControl.txtCardNumber.Text = "";
            searchMemberControl.txtCardNumber.Focus();
        }

        #region 加载签到记录
        /// <summary>
        /// 加载当前会员的签到记录并刷新积分
        /// </summary>
        private void LoadQianDaoRecords()
        {
            // The grid is cleared first, so repeated loads replace the rows instead of appending
            // to them.
            dGMeminfoALL.Rows.Clear();
            DataSet ds = new JaldaLio.CysaLix.BLL.QianDao().GetList(m_strCurrentCardID);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Values are added in column order: the ID goes to the hidden Column1, then card
                // ID, name, check-in time and points earned.
                this.dGMeminfoALL.Rows.Add(dr["ID"],dr["CardID"], dr["Name"], dr["Time"], dr["GetPoint"]);
            }

            ModelMemCard modelmem = new JaldaLio.CysaLix.BLL.MemCard().GetModel(m_strCurrentCardID);
            // The point label is reloaded from storage by card ID, so it shows the balance after
            // any award just made.
            label_Point.Text = modelmem.Point.ToString();
        }
        #endregion

        #region 会员卡搜索
        private void searchMember_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            m_modelMemberCardInfo = selectedMemInfo;
            showMemberInfo();
        }
        #endregion
        /// <summary>
        /// 显示会员信息
        /// </summary>
        private void showMemberInfo()
        {
            // A card is rejected only when it has an expiry date (IsPast 1) that is now or
            // earlier. For example, a card that expired yesterday is cleared, the user is warned
            // and nothing is stored.
            if (m_modelMemberCardInfo.IsPast == 1 && m_modelMemberCardInfo.PastTime <= DateTime.Now)
            {
                m_modelMemberCardInfo = null;
                MessageBox.Show("对不起,此会员卡有效期限已过,无法进行签到操作.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                searchMemberControl.CardID = "";
                return;
            }

            // The card ID must be stored before ShowQianDaoInfo runs, because LoadQianDaoRecords
            // queries by this field.
            m_strCurrentCardID = m_modelMemberCardInfo.CardID;
            if (CheckMemIsQian() == true)
            {
                // Yes records another check-in for today. No drops the selected member and clears
                // the search control's card ID.
                DialogResult drCheck = MessageBox.Show("此会员今天已经签到过,是否继续签到?", "提示", MessageBoxButtons.YesNo);
                if (drCheck == DialogResult.Yes)
                {
                    ShowQianDaoInfo(m_modelMemberCardInfo);
                }
                else if (drCheck == DialogResult.No)
                {
                    m_modelMemberCardInfo = null;
                    searchMemberControl.CardID = "";
                }
            }
            else
            {
                ShowQianDaoInfo(m_modelMemberCardInfo);
            }
        }

            #region 指纹识别会员验证快捷按钮
        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {
            //获取界面控件的值时，按钮自动禁用
            btnVerifyFingerCode.Enabled = false;

            // Fingerprint reading runs on a background thread so the form stays responsive while
            // waiting for a finger. Because IsBackground is true, the thread does not keep the
            // process alive.
            Thread threadVerifyFingerCode = new Thread(VerifyFingerprintInformation);
            threadVerifyFingerCode.IsBackground = true;
            threadVerifyFingerCode.Start();
            if (!threadVerifyFingerCode.IsAlive)
            {
                Thread.Sleep(100);
            }
        }
        
        /// <summary>
        /// 新线程中去验证指纹（调用指纹识别界面显示并开启读取功能）
        /// </summary>
        private void VerifyFingerprintInformation()
        {
            List<String> listfinger = MemberProfileManager.Instance.getFingerMemberFingerList();
            // Verification starts only when at least one enrolled fingerprint is available to
            // match against.
            if (listfinger != null && listfinger.Count > 0)
            {
                FingerReaderManager.FingerprintVerification(listfinger,
                    new FingerReaderManager.FingerprintVerificationCompleteDelegate(SafeSendFingerprintVerificationCompleteToUI),
                    new FingerReaderManager.FingerprintDeviceOpenDelegate(FingerprintStartInputDelegateMethod));

            }
        }
        
        /// <summary>
        /// 将指纹验证结果安全地转到界面线程处理
        /// </summary>
        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, String strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // Results arrive on a non-UI thread, so they are passed with Invoke to
            // FingerprintVerificationCompleteDelegate, which updates controls.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SendFingerprintVerificationCompleteToUIDelegate(FingerprintVerificationCompleteDelegate),
                    new object[] { bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore });
            }
        }

        /// <summary>
        /// 指纹验证结果处理
        /// </summary>
        /// <param name="bVerificationSuccess">是否验证成功</param>
        /// <param name="strIdentifyFingerprintBase64">验证成功时识别出的指纹</param>
        /// <param name="nIdentifyScore">识别分数</param>
        private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, String strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            LogHelper.WriteDebugLog(this.GetType(), string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})",
                    bVerificationSuccess, strIdentifyFingerprintBase64 == null ? 0 : strIdentifyFingerprintBase64.Length, nIdentifyScore));
            // The button is re-enabled on both outcomes, so another attempt can be started.
            btnVerifyFingerCode.Enabled = true;
            if (bVerificationSuccess == true)
            {
                // A reported success with a null or empty fingerprint string does nothing more
                // than re-enable the button.
                if (strIdentifyFingerprintBase64 != null && strIdentifyFingerprintBase64.Length > 0)
                {
                    // The matched fingerprint is turned into a member card, which then goes
                    // through the same expiry and duplicate checks as a searched member.
                    m_modelMemberCardInfo = (JaldaLio.CysaLix.Model.ModelMemCard)MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);
                    this.showMemberInfo();
                }
            }
            else
            {
                MessageBoxFunction.showWarningMessageBox("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
            }
        }

        /// <summary>
        /// 打开指纹设备完成
        /// </summary>
        /// <param name="openCode"></param>
        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // The device-open result is passed to the UI thread the same way as the verification
            // result, because the handler touches the button and shows a message.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new OpenFingerprintDeviceCompleteDelegate(OpenFingerprintDeviceCompleteDelegateMethod), new object[] { openCode });
            }
        }

        /// <summary>
        /// 打开指纹设备完成代码块
        /// </summary>
        /// <param name="openCode"></param>
        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // Any open code other than DeviceOpenSuccess re-enables the button, because no
            // verification result will follow to do it.
            if (openCode != FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                btnVerifyFingerCode.Enabled = true;
                MessageBoxFunction.showInfoMessageBox("指纹设备打开失败，请检查指纹设备");
            }
        }
        #endregion

        /// <summary>
        /// Delegate types used with Invoke to carry fingerprint results from the background thread
        /// to the UI thread.
        /// </summary>
        private delegate void OpenFingerprintDeviceCompleteDelegate(FingerReaderManager.FingerprintDeviceOpenCode openCode);

        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);
    }
}
