/*
 * Runs a WinForms dialog that turns a member's points into a cash-back payout. A member is picked
 * through the search control, an IC card reader on F2, the member list on F3, or a fingerprint
 * match run on a background thread. Each of these paths stores the card in m_modelMemberCardInfo
 * and displays it through showMemberInfo. Typing points recomputes the cash and the remaining
 * points from the ratio in ZENRARENConfig. Saving checks the member and the input, then writes the
 * order, an optional card-balance recharge, an operation log and a negative point log, and finally
 * clears and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using ZENRARENCommonFunction.Log;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
using JaldaLio.Modules;
using HotKey = JaldaLio.Common.HotKey;
using JaldaLio.FormsMember;

namespace JaldaLio.frmGiftExchange
{
    /// <summary>
    /// 功能：会员积分返现
    /// </summary> 
    public class Point2Cash : KeyShortcutForm
    {
        /// <summary>
        /// 会员信息
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;

        /// <summary>
        /// 返现订单
        /// </summary>
        private ModelOrderLog m_modelOrderLog;

        /// <summary>
        /// 返余额充值流水
        /// </summary>
        private ModelRechargeLog m_modelRechargeLog;

        /// <summary>
        /// Designer-owned controls created in InitializeComponent; components is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.RadioButton rdo_PointToWeChat;
        private System.Windows.Forms.RadioButton rdo_PointToBank;
        private System.Windows.Forms.RadioButton rdo_PointToCash;
        private System.Windows.Forms.RadioButton rdo_PointToCard;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rdo_PointToAlipay;
        private System.Windows.Forms.LinkLabel linkLabel_cash;
        private JaldaLio.ZENRARENControls.ZENRARENNumberTextBox txtCash;
        private JaldaLio.ZENRARENControls.ZENRARENNumberTextBox txtPoint;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txtTotalPoint;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        private System.Windows.Forms.Label lblFingerinfo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_MemPoint;
        private System.Windows.Forms.Label label_MemTotalMoney;
        private System.Windows.Forms.Label label_MemMoney;
        private System.Windows.Forms.Label label_MemLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_MemName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolTip toolTip;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSave;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
        private JaldaLio.Controls.ZenrarenSearchMember searchMemberControl;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox zenrarenGroupBox1;

        /// <summary>
        /// All control creation and event wiring happens in InitializeComponent, so handlers such
        /// as Load and Activated are live once it returns.
        /// </summary>
        public Point2Cash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void Point2Cash_Load(object sender, EventArgs e)
        {
            // The fingerprint button and its prompt are shown only when the system setting enables
            // fingerprint payment.
            btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;  // 获取系统参数，是否启用指纹支付
            lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";           
            // Wipes the sample values the designer put into the member labels, such as the
            // placeholder name and balances.
            ClearFormLabel();
        }

        /// <summary>
        /// 使用IC读取会员ID
        /// </summary>
        /// <param name="ID"></param>
        void loadICCardID(string ID)// 根据会员ID加载会员信息
        {
            // Puts the card ID read from the IC card into the search box and runs the search
            // control's key-down lookup. That lookup is expected to raise EventMemberSelected when
            // it finds the card.
            searchMemberControl.txtCardNumber.Text = ID;
            searchMemberControl.CardInputKeyDown();
        }

        /// <summary>
        /// 处理热键
        /// </summary>
        /// <param name="hotKeyID">热键ID</param>
        public override void ProcessHotkey(string hotKeyID)
        {
            // IDs "1020" and "1030" match the F2 and F3 hotkeys registered in
            // Point2Cash_Activated.
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID == "1020") // F2
            {
                // When IC cards are enabled, a reader window is opened and its ICCardReaded event
                // feeds loadICCardID. Otherwise focus moves to the card number box for typed or
                // scanned input.
                if (ZENRARENConfig.Sys_UseICCard != 0)
                {
                    ICCardMgr cardMgr = new ICCardMgr();
                    cardMgr.ICCardReaded += new ICCardReadDelegateFunction(loadICCardID);
                    cardMgr.Show();                    
                }
                else
                {
                    searchMemberControl.txtCardNumber.Focus();
                    searchMemberControl.txtCardNumber.SelectAll();
                }
            }
            else if (hotKeyID == "1030") // F3
            {
                searchMemberControl.ShowMemberList();
            }
        }

        /// <summary>
        /// 窗体激活时注册快捷键
        /// </summary>
        private void Point2Cash_Activated(object sender, EventArgs e)
        {
            // Hotkeys are registered against this window handle each time the form is activated.
            searchMemberControl.Focus();
            AddHotKey(this.Handle, 1020, HotKey.KeyModifiers.None, Keys.F2);
            AddHotKey(this.Handle, 1030, HotKey.KeyModifiers.None, Keys.F3);
        }
        /// <summary>
        /// 光标聚焦在输入框按Enter键
        /// </summary>
        private void txtPoint_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter, so pressing Enter in the points box acts like clicking the
            // cash-back button.
            if (e.KeyValue == 13)
            {
                // btnSave_Click does not read sender or e, so null arguments are accepted.
                btnSave_Click(null, null);
            }
        }

        /// <summary>
        /// 全角数字转换为半角数字
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by txtPoint, txtCash and txtTotalPoint. Full-width digits U+FF10 to U+FF19
            // are shifted by 65248 to ASCII, for example '５' (65301) becomes 53, which is '5'.
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        /// <summary>
        /// 控制用户只能输入数字
        /// </summary>
        private void txtPoint_TextChanged(object sender, EventArgs e)
        {
            // Accepts digits, at most one dot and at most one digit after it. "250" and "12.5"
            // pass, "12.55" does not, and "" passes.
            string pattern = @"^\d*\.{0,1}\d{0,1}$";

            if (!System.Text.RegularExpressions.Regex.IsMatch(txtPoint.Text, pattern))
            {
                MessageBox.Show("本次兑换积分只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtCash.Text, pattern))
            {
                MessageBox.Show("本次兑换现金只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A zero in either ratio value would divide by zero or always yield nothing, so both
            // inputs are disabled and cash is forced to "0".
            if (ZENRARENConfig.Point_Number == 0 || ZENRARENConfig.Point_Cash == 0)
            {
                MessageBox.Show("请到系统管理-设置系统参数-设置会员积分兑换现金比例!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCash.Enabled = false;
                txtPoint.Enabled = false;
                txtCash.Text = "0";
                return;
            }
            // An empty box or a lone dot cannot be parsed as a decimal, so cash is shown as 0
            // before parsing.
            if (txtPoint.Text == "" || txtPoint.Text == ".")
            {
                txtCash.Text = "0";
                return;
            }
            // Cash equals points / Point_Number * Point_Cash, rounded to one decimal. For example,
            // 250 points with Point_Number 100 and Point_Cash 1 gives 2.5.
            txtCash.Text = Math.Round(decimal.Parse(txtPoint.Text) / decimal.Parse(ZENRARENConfig.Point_Number.ToString()) * ZENRARENConfig.Point_Cash, 1).ToString();
            // No member has been loaded yet, so there is no balance to subtract from.
            if (label_MemPoint.Text == "")
            {
                return;
            }
            // Previews the balance after saving. For example, 390 current points minus 250 typed
            // points gives 140. A typed value above the balance gives a negative preview, and
            // btnSave_Click rejects it.
            txtTotalPoint.Text = (decimal.Parse(label_MemPoint.Text) - decimal.Parse(txtPoint.Text)).ToString();
        }

        /// <summary>
        /// 积分兑换现金比例
        /// </summary>
        private void bandingPoint_Cash(string value)
        {

        }

        /// <summary>
        /// 设置积分兑换现金
        /// </summary>
        private void linkLabel_cash_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the system settings modally, centred on this form, so the point-to-cash ratio
            // can be edited. Ratio values are read from ZENRARENConfig again on each recalculation
            // and on save.
            SystemManager.SystemSetting frmSystemSetting = new SystemManager.SystemSetting();
            //将弹出窗口放在父窗口的中心  
            frmSystemSetting.StartPosition = FormStartPosition.CenterParent;
            //让父窗口事件中的下面代码得以执行  
            frmSystemSetting.CashFormClosed += new SystemManager.CashFormClosedHandler(bandingPoint_Cash);
            //用ShowDialog显示窗口，即弹出模态窗口  
            frmSystemSetting.ShowDialog();
        }

        /// <summary>
        /// 清空会员信息
        /// </summary>
        public void ClearFormLabel()
        {
            // Clearing txtPoint raises txtPoint_TextChanged, which may set txtCash to "0". txtCash
            // is cleared afterwards, so it ends up empty. The stored member is not reset here;
            // callers null m_modelMemberCardInfo themselves.
            label_MemName.Text = "";    //初始化会员查询结果显示
            label_MemPoint.Text = "";   //初始化会员查询结果显示
            label_MemTotalMoney.Text = ""; //初始化会员查询结果显示
            label_MemMoney.Text = ""; //初始化会员查询结果显示
            label_MemLevel.Text = "";   //初始化会员查询结果显示
            searchMemberControl.CardID = ""; //初始化会员查询结果显示
            txtPoint.Text = ""; //初始化会员查询结果显示
            txtCash.Text = "";  //初始化会员查询结果显示
            txtTotalPoint.Text = "";    //初始化会员查询结果显示
        }

        /// <summary>
        /// 点击了会员选择查找按钮的事件处理
        /// </summary>
        /// <param name="selectedMemInfo">被选中的会员</param>
        private void searchMemberControl_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            // The search control hands over the chosen card, which becomes the member used by
            // btnSave_Click.
            m_modelMemberCardInfo = selectedMemInfo;
            this.showMemberInfo();
        }

        /// <summary> 
        /// 显示输入卡号的会员信息
        /// </summary>
        private void showMemberInfo()
        {
            // Expiry applies only to cards with IsPast == 1 whose PastTime is now or earlier.
            if (m_modelMemberCardInfo.IsPast == 1)
            {
                if (m_modelMemberCardInfo.PastTime <= DateTime.Now)
                {
                    if (m_modelMemberCardInfo.State == CardState.Normal)
                    {
                        // A still-Normal expired card gets its stored state changed through
                        // MemCard.UpdateState with the value 1, before it is rejected.
                        new MemCard().UpdateState(m_modelMemberCardInfo.ID, 1);
                    }
                    // Dropping the member makes a later save stop at the "please select member"
                    // check.
                    m_modelMemberCardInfo = null;
                    MessageBox.Show("对不起,此会员卡有效期限已过,无法兑换礼品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    searchMemberControl.CardID = "";
                    return;
                }
            }
            // Fills the display labels. label_MemPoint is later parsed as a decimal by
            // txtPoint_TextChanged to preview the remaining points.
            label_MemName.Text = m_modelMemberCardInfo.Name;   //初始化会员查询结果显示
            label_MemPoint.Text = m_modelMemberCardInfo.Point.ToString();   //初始化会员查询结果显示
            label_MemTotalMoney.Text = m_modelMemberCardInfo.TotalMoney.ToString("0.00"); //初始化会员查询结果显示
            label_MemMoney.Text = m_modelMemberCardInfo.Money.ToString("0.00"); //初始化会员查询结果显示
            label_MemLevel.Text = m_modelMemberCardInfo.v_lx_name;   //初始化会员查询结果显示
            searchMemberControl.CardID = m_modelMemberCardInfo.CardID;  //初始化会员查询结果显示
        }

        /// <summary>
        /// 保存会员积分返现
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Same pattern as in txtPoint_TextChanged, applied again at save time.
            string pattern = @"^\d*\.{0,1}\d{0,1}$";
            // Saving requires a loaded member. It also stops when both the card box and the name
            // label are empty.
            if (m_modelMemberCardInfo == null || (searchMemberControl.txtCardNumber.Text == "" && label_MemName.Text == ""))
            {
                MessageBox.Show("请选择会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                searchMemberControl.Focus();
                return;
            }
            // Any state other than Normal blocks cash-back. The message names Locked as 锁定 and
            // every other state as 挂失.
            if (m_modelMemberCardInfo.State != CardState.Normal)
            {
                string stateName = "挂失";

                if (m_modelMemberCardInfo.State == CardState.Locked)
                    stateName = "锁定";

                MessageBox.Show("当前会员状态为:" + stateName + ",此状态会员将无法进行返现.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                searchMemberControl.Focus();
                return;
            }
            int exchangePoint;
            // The regex allows one decimal digit, but int.TryParse then rejects any dot, so only
            // whole points can be exchanged. For example, "12.5" fails here.
            if (!Regex.IsMatch(this.txtPoint.Text, pattern) || !int.TryParse(this.txtPoint.Text, out exchangePoint))
            {
                MessageBox.Show("兑换积分只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtPoint.Focus();
                return;
            }
            if (!Regex.IsMatch(this.txtCash.Text, pattern))
            {
                MessageBox.Show("兑换现金只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtCash.Focus();
                return;
            }
            // The order number is "FX" followed by 14 digits built from DateTime.Now. The same
            // number links the order, the recharge log and the point log.
            string orderNo = "FX" + DateTime.Now.ToString("yyMMddHHssmmff");
            // Card balance is the default, matching rdo_PointToCard, which is checked in the
            // designer. The radio buttons share one group box, so at most one of the following
            // branches replaces the default.
            OrderPayType payType = OrderPayType.CardPay;
            string payTypeName = "卡片余额";
            if (this.rdo_PointToCash.Checked)
            {
                payType = OrderPayType.CashPay;
                payTypeName = "现金";
            }
            if (this.rdo_PointToBank.Checked)
            {
                payType = OrderPayType.CreditPay;
                payTypeName = "银联";
            }
            if (this.rdo_PointToWeChat.Checked)
            {
                payType = OrderPayType.Wechat;
                payTypeName = "微信";
            }
            if (this.rdo_PointToAlipay.Checked)
            {
                payType = OrderPayType.Alipay;
                payTypeName = "支付宝";
            }

            // The order carries the member, the operator and the chosen pay type. Recash holds the
            // cash amount parsed from txtCash, and the remark repeats the card ID, amount and pay
            // type name.
            this.m_modelOrderLog = new ModelOrderLog(orderNo, 8, this.m_modelMemberCardInfo.ID, this.m_modelMemberCardInfo.CardID, this.m_modelMemberCardInfo.Name, 0m, 0m, 0m, "", int.Parse(this.txtPoint.Text), DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), payType, "", string.Concat(new object[]
            {
                "会员卡号:",
                this.m_modelMemberCardInfo.CardID,
                ",积分返现:",
                decimal.Parse(this.txtCash.Text),
                "元,返现方式:",
                payTypeName
            })) { Recash = decimal.Parse(this.txtCash.Text) };
            OrderLog orderLog = new OrderLog();
            // The ratio is checked again, because txtCash may hold a stale value if the
            // configuration changed after it was computed.
            if (ZENRARENConfig.Point_Number == 0 || ZENRARENConfig.Point_Cash == 0)
            {
                MessageBox.Show("积分返现失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A zero balance is rejected before the comparison against the typed points.
            if (m_modelMemberCardInfo.Point == 0)
            {
                MessageBox.Show("对不起,您当前账户积分为0,无法兑换现金.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                searchMemberControl.Focus();
                return;
            }
            // Exchanging more points than the card holds is refused. Exchanging exactly the
            // balance is allowed.
            if (int.Parse(this.txtPoint.Text) > m_modelMemberCardInfo.Point)
            {
                MessageBox.Show("对不起,您当前账户没有足够的积分兑换钱.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtPoint.Focus();
                return;
            }
            // If OrderLog.AddCash fails, the method returns and none of the follow-up logs or
            // point deductions are written.
            if (!orderLog.AddCash(this.m_modelOrderLog))
            {
                return;
            }
            MessageBox.Show("积分返现成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);                            
            // Only a card-balance payout credits the card. Cash, bank, WeChat and Alipay payouts
            // record just the order.
            if (payType == OrderPayType.CardPay)
            {
                // The recharge entry credits the cash amount as RechargeType.CardMoney, carries no
                // bonus money, and uses the order number as ReCode.
                this.m_modelRechargeLog = new ModelRechargeLog { MemID = this.m_modelMemberCardInfo.ID, CardID = this.m_modelMemberCardInfo.CardID, MemName = this.m_modelMemberCardInfo.Name, Type = RechargeType.CardMoney, Money = decimal.Parse(this.txtCash.Text), MoneyInfo = "0.00|0.00|0.00|0.00|0.00|0.00", CountInfo = "", MasterID = LoginManager.Instance.getLoginerEmployeePK(), MasterName = LoginManager.Instance.getLoginerEmployeeName(), CreateTime = DateTime.Now, Remark = string.Concat(new object[]
                {
                    "会员卡号:",
                    this.m_modelMemberCardInfo.CardID,
                    ",积分返余额:",
                    decimal.Parse(this.txtCash.Text)
                }), ReCode = orderNo, GiveMoney = 0m };
                new Recharge().AddSubtract(this.m_modelRechargeLog);
            }
            // Records the member, amount, points and pay name under ManagerType.ManagerDelete.
            SystemLogManager.writeOperationLog("会员积分返现", ManagerType.ManagerDelete, string.Format("会员：{0}，金额：{1}，积分：{2}，返现方式：{3}", new object[]
            {
                this.m_modelMemberCardInfo.Name,
                this.txtCash.Text,
                this.txtPoint.Text,
                ModelOrderLog.getPayName(payType)
            }));
            // Point deduction is logged as a negative amount, so 250 exchanged points are stored
            // as -250 with type ExchangPoint and the order number.
            new PointLog().Add(new ModelPointLog(this.m_modelMemberCardInfo.CardID, this.m_modelMemberCardInfo.Name, (decimal)(int.Parse(this.txtPoint.Text) * -1), PointLogType.ExchangPoint, "积分返现,减少积分:" + int.Parse(this.txtPoint.Text), DateTime.Now, LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), orderNo, this.m_modelMemberCardInfo.CardID));
            // Resets the member and the fields before closing, so nothing from this payout remains
            // in the form state.
            this.m_modelMemberCardInfo = null;
            this.ClearFormLabel();                            
            this.Close();
        }

       
        /// <summary>
        /// The button stays disabled while matching runs; it is re-enabled in the completion
        /// callback or when the device fails to open.
        /// </summary>
        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {
            this.btnVerifyFingerCode.Enabled = false;
            // Matching runs on a separate thread, so the UI thread keeps pumping messages while
            // waiting for a finger.
            Thread thread = new Thread(VerifyFingerprintInformation);
            thread.Start();
            thread.IsBackground = true;
            if (!thread.IsAlive)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 开始进行指纹比对
        /// 系统从本地存储区统一获取已录入的指纹信息
        /// </summary>
        private void VerifyFingerprintInformation()
        {
            // Fingerprints on file are fetched once per attempt; matching starts only when at
            // least one exists.
            List<string> fingerList = MemberProfileManager.Instance.getFingerMemberFingerList();
            if (null != fingerList && fingerList.Count > 0)
            {
                // Two callbacks are passed in: one for the match result and one for the
                // device-open result. Both marshal to the UI thread before touching controls.
                FingerReaderManager.FingerprintVerification(fingerList, SafeSendFingerprintVerificationCompleteToUI, FingerprintStartInputDelegateMethod);
            }
        }

        /// <summary>
        /// 指纹比对回调函数
        /// </summary>
        /// <param name="bVerificationSuccess">是否验证成功：true 成功,false 失败</param>
        /// <param name="strIdentifyFingerprintBase64">验证的指纹Base64格式指纹数据</param>
        /// <param name="nIdentifyScore">指纹比对得分</param>
        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // Control updates must happen on the UI thread. When called from another thread, the
            // result is forwarded through Invoke to FingerprintVerificationCompleteDelegate.
            if (this.InvokeRequired)
            {
                this.Invoke(new SendFingerprintVerificationCompleteToUIDelegate(FingerprintVerificationCompleteDelegate), bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore);
            }
        }

        /// <summary>
        /// Signature used to marshal the verification result through Control.Invoke.
        /// </summary>
        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);

        /// <summary>
        /// Signature used to marshal the device-open result through Control.Invoke.
        /// </summary>
        private delegate void OpenFingerprintDeviceCompleteDelegate(FingerReaderManager.FingerprintDeviceOpenCode openCode);

        /// <summary>
        /// 指纹比对回调函数
        /// </summary>
        /// <param name="bVerificationSuccess">是否验证成功：true 成功,false 失败</param>
        /// <param name="strIdentifyFingerprintBase64">验证的指纹Base64格式指纹数据</param>
        /// <param name="nIdentifyScore">指纹比对得分</param>
        private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // Re-enabled first, so the user can retry after either a failed or a successful match.
            this.btnVerifyFingerCode.Enabled = true;
            // Only the length of the fingerprint data is logged, together with the success flag
            // and the score.
            LogHelper.WriteDebugLog(MethodBase.GetCurrentMethod().ReflectedType, string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})", bVerificationSuccess, null == strIdentifyFingerprintBase64 ? 0 : strIdentifyFingerprintBase64.Length, nIdentifyScore));
            if (bVerificationSuccess == false)
            {
                MessageBoxFunction.showWarningMessageBox("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
                return;
            }

            // The member is looked up only when the callback supplied non-empty fingerprint data.
            if (null != strIdentifyFingerprintBase64 && strIdentifyFingerprintBase64.Length > 0)
            {
                // The matched member replaces any member loaded earlier. It then goes through the
                // same expiry check and display as a searched member.
                m_modelMemberCardInfo = MemberProfileManager.Instance.getZLModelByFinger(strIdentifyFingerprintBase64);
                showMemberInfo();
            }
        }

        /// <summary>
        /// 指纹开始输入
        /// </summary>
        /// <param name="openCode"></param>
        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // Forwards the device-open code to the UI thread when called from a background thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new OpenFingerprintDeviceCompleteDelegate(OpenFingerprintDeviceCompleteDelegateMethod), openCode);
            }
        }

        /// <summary>
        /// 指纹设备打开结果
        /// </summary>
        /// <param name="openCode"></param>
        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // Success needs no action, because matching continues. Any other code ends the attempt
            // and re-enables the button.
            if (openCode != FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess)
            {
                btnVerifyFingerCode.Enabled = true;
                MessageBoxFunction.showInfoMessageBox("指纹设备打开失败，请检查指纹设备");
                return;
            }
        }

        /// <summary>
        /// Releases designer components such as the tooltip, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires Load, Activated, the txtPoint text and key handlers,
        /// EventMemberSelected and the save button. buttonX1 closes the dialog through
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.zenrarenGroupBox1 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.rdo_PointToCard = new System.Windows.Forms.RadioButton();
            this.rdo_PointToWeChat = new System.Windows.Forms.RadioButton();
            this.rdo_PointToAlipay = new System.Windows.Forms.RadioButton();
            this.rdo_PointToBank = new System.Windows.Forms.RadioButton();
            this.rdo_PointToCash = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.linkLabel_cash = new System.Windows.Forms.LinkLabel();
            this.txtCash = new JaldaLio.ZENRARENControls.ZENRARENNumberTextBox();
            this.txtPoint = new JaldaLio.ZENRARENControls.ZENRARENNumberTextBox();
            this.txtTotalPoint = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Query = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.searchMemberControl = new JaldaLio.Controls.ZenrarenSearchMember();
            this.lblFingerinfo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_MemPoint = new System.Windows.Forms.Label();
            this.label_MemTotalMoney = new System.Windows.Forms.Label();
            this.label_MemMoney = new System.Windows.Forms.Label();
            this.label_MemLevel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_MemName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnVerifyFingerCode = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnSave = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx1.SuspendLayout();
            this.zenrarenGroupBox1.SuspendLayout();
            this.groupBox_Query.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.zenrarenGroupBox1);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.linkLabel_cash);
            this.panelEx1.Controls.Add(this.txtCash);
            this.panelEx1.Controls.Add(this.txtPoint);
            this.panelEx1.Controls.Add(this.txtTotalPoint);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.groupBox_Query);
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(612, 434);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // zenrarenGroupBox1
            // 
            this.zenrarenGroupBox1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.zenrarenGroupBox1.Controls.Add(this.rdo_PointToCard);
            this.zenrarenGroupBox1.Controls.Add(this.rdo_PointToWeChat);
            this.zenrarenGroupBox1.Controls.Add(this.rdo_PointToAlipay);
            this.zenrarenGroupBox1.Controls.Add(this.rdo_PointToBank);
            this.zenrarenGroupBox1.Controls.Add(this.rdo_PointToCash);
            this.zenrarenGroupBox1.Location = new System.Drawing.Point(181, 298);
            this.zenrarenGroupBox1.Name = "zenrarenGroupBox1";
            this.zenrarenGroupBox1.Size = new System.Drawing.Size(335, 44);
            this.zenrarenGroupBox1.TabIndex = 1052;
            this.zenrarenGroupBox1.TabStop = false;
            // 
            // rdo_PointToCard
            // 
            this.rdo_PointToCard.AutoSize = true;
            this.rdo_PointToCard.BackColor = System.Drawing.Color.Transparent;
            this.rdo_PointToCard.Checked = true;
            this.rdo_PointToCard.Location = new System.Drawing.Point(8, 12);
            this.rdo_PointToCard.Name = "rdo_PointToCard";
            this.rdo_PointToCard.Size = new System.Drawing.Size(69, 24);
            this.rdo_PointToCard.TabIndex = 1047;
            this.rdo_PointToCard.TabStop = true;
            this.rdo_PointToCard.Text = "储值卡";
            this.rdo_PointToCard.UseVisualStyleBackColor = false;
            // 
            // rdo_PointToWeChat
            // 
            this.rdo_PointToWeChat.AutoSize = true;
            this.rdo_PointToWeChat.BackColor = System.Drawing.Color.Transparent;
            this.rdo_PointToWeChat.Location = new System.Drawing.Point(196, 12);
            this.rdo_PointToWeChat.Name = "rdo_PointToWeChat";
            this.rdo_PointToWeChat.Size = new System.Drawing.Size(55, 24);
            this.rdo_PointToWeChat.TabIndex = 1050;
            this.rdo_PointToWeChat.Text = "微信";
            this.rdo_PointToWeChat.UseVisualStyleBackColor = false;
            // 
            // rdo_PointToAlipay
            // 
            this.rdo_PointToAlipay.AutoSize = true;
            this.rdo_PointToAlipay.BackColor = System.Drawing.Color.Transparent;
            this.rdo_PointToAlipay.Location = new System.Drawing.Point(254, 12);
            this.rdo_PointToAlipay.Name = "rdo_PointToAlipay";
            this.rdo_PointToAlipay.Size = new System.Drawing.Size(69, 24);
            this.rdo_PointToAlipay.TabIndex = 1051;
            this.rdo_PointToAlipay.Text = "支付宝";
            this.rdo_PointToAlipay.UseVisualStyleBackColor = false;
            // 
            // rdo_PointToBank
            // 
            this.rdo_PointToBank.AutoSize = true;
            this.rdo_PointToBank.BackColor = System.Drawing.Color.Transparent;
            this.rdo_PointToBank.Location = new System.Drawing.Point(138, 12);
            this.rdo_PointToBank.Name = "rdo_PointToBank";
            this.rdo_PointToBank.Size = new System.Drawing.Size(55, 24);
            this.rdo_PointToBank.TabIndex = 1049;
            this.rdo_PointToBank.Text = "银联";
            this.rdo_PointToBank.UseVisualStyleBackColor = false;
            // 
            // rdo_PointToCash
            // 
            this.rdo_PointToCash.AutoSize = true;
            this.rdo_PointToCash.BackColor = System.Drawing.Color.Transparent;
            this.rdo_PointToCash.Location = new System.Drawing.Point(80, 12);
            this.rdo_PointToCash.Name = "rdo_PointToCash";
            this.rdo_PointToCash.Size = new System.Drawing.Size(55, 24);
            this.rdo_PointToCash.TabIndex = 1048;
            this.rdo_PointToCash.Text = "现金";
            this.rdo_PointToCash.UseVisualStyleBackColor = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(97, 310);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(79, 20);
            this.label26.TabIndex = 1046;
            this.label26.Text = "返现方式：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.OrangeRed;
            this.label13.Location = new System.Drawing.Point(31, 156);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(555, 20);
            this.label13.TabIndex = 1045;
            this.label13.Text = "温馨提示：设置积分返现比例请在【系统管理】--->【系统全局设置】--->【其他设置】\r\n";
            // 
            // linkLabel_cash
            // 
            this.linkLabel_cash.AutoSize = true;
            this.linkLabel_cash.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_cash.Location = new System.Drawing.Point(326, 196);
            this.linkLabel_cash.Name = "linkLabel_cash";
            this.linkLabel_cash.Size = new System.Drawing.Size(37, 20);
            this.linkLabel_cash.TabIndex = 1044;
            this.linkLabel_cash.TabStop = true;
            this.linkLabel_cash.Text = "设置";
            this.linkLabel_cash.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_cash_LinkClicked);
            // 
            // txtCash
            // 
            this.txtCash.BackColor = System.Drawing.Color.White;
            this.txtCash.Enabled = false;
            this.txtCash.Location = new System.Drawing.Point(182, 231);
            this.txtCash.MaxLength = 8;
            this.txtCash.Name = "txtCash";
            this.txtCash.ReadOnly = true;
            this.txtCash.Size = new System.Drawing.Size(138, 26);
            this.txtCash.TabIndex = 1043;
            this.txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(182, 193);
            this.txtPoint.MaxLength = 8;
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(138, 26);
            this.txtPoint.TabIndex = 1042;
            this.txtPoint.TextChanged += new System.EventHandler(this.txtPoint_TextChanged);
            this.txtPoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPoint_KeyDown);
            this.txtPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            // 
            // txtTotalPoint
            // 
            this.txtTotalPoint.BackColor = System.Drawing.Color.White;
            this.txtTotalPoint.BorderColor = System.Drawing.Color.DimGray;
            this.txtTotalPoint.Enabled = false;
            this.txtTotalPoint.HasBorder = true;
            this.txtTotalPoint.ItemHeight = 0;
            this.txtTotalPoint.Location = new System.Drawing.Point(182, 266);
            this.txtTotalPoint.MaxLength = 8;
            this.txtTotalPoint.Name = "txtTotalPoint";
            this.txtTotalPoint.NullText = "";
            this.txtTotalPoint.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTotalPoint.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtTotalPoint.ReadOnly = true;
            this.txtTotalPoint.Size = new System.Drawing.Size(138, 26);
            this.txtTotalPoint.TabIndex = 1039;
            this.txtTotalPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(55, 272);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 20);
            this.label6.TabIndex = 1038;
            this.label6.Text = "保存后的总积分：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(69, 234);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 20);
            this.label4.TabIndex = 1037;
            this.label4.Text = "本次兑换现金：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(69, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 20);
            this.label1.TabIndex = 1036;
            this.label1.Text = "本次兑换积分：";
            // 
            // groupBox_Query
            // 
            this.groupBox_Query.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Query.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBox_Query.Controls.Add(this.searchMemberControl);
            this.groupBox_Query.Controls.Add(this.lblFingerinfo);
            this.groupBox_Query.Controls.Add(this.label8);
            this.groupBox_Query.Controls.Add(this.label7);
            this.groupBox_Query.Controls.Add(this.label_MemPoint);
            this.groupBox_Query.Controls.Add(this.label_MemTotalMoney);
            this.groupBox_Query.Controls.Add(this.label_MemMoney);
            this.groupBox_Query.Controls.Add(this.label_MemLevel);
            this.groupBox_Query.Controls.Add(this.label2);
            this.groupBox_Query.Controls.Add(this.label_MemName);
            this.groupBox_Query.Controls.Add(this.label3);
            this.groupBox_Query.Controls.Add(this.label9);
            this.groupBox_Query.Controls.Add(this.btnVerifyFingerCode);
            this.groupBox_Query.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Query.Name = "groupBox_Query";
            this.groupBox_Query.Size = new System.Drawing.Size(588, 132);
            this.groupBox_Query.TabIndex = 1035;
            this.groupBox_Query.TabStop = false;
            this.groupBox_Query.Text = "查找会员";
            // 
            // searchMemberControl
            // 
            this.searchMemberControl.BackColor = System.Drawing.Color.Transparent;
            this.searchMemberControl.CardID = "";
            this.searchMemberControl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.searchMemberControl.IsSmallControl = true;
            this.searchMemberControl.Location = new System.Drawing.Point(12, 20);
            this.searchMemberControl.Margin = new System.Windows.Forms.Padding(0);
            this.searchMemberControl.MemberCardNumber = 0;
            this.searchMemberControl.Name = "searchMemberControl";
            this.searchMemberControl.Padding = new System.Windows.Forms.Padding(1);
            this.searchMemberControl.Size = new System.Drawing.Size(315, 33);
            this.searchMemberControl.TabIndex = 1027;
            this.searchMemberControl.EventMemberSelected += new JaldaLio.Controls.EventMemberSelectedHandler(this.searchMemberControl_EventMemberSelected);
            // 
            // lblFingerinfo
            // 
            this.lblFingerinfo.AutoSize = true;
            this.lblFingerinfo.Location = new System.Drawing.Point(330, 25);
            this.lblFingerinfo.Name = "lblFingerinfo";
            this.lblFingerinfo.Size = new System.Drawing.Size(121, 20);
            this.lblFingerinfo.TabIndex = 1026;
            this.lblFingerinfo.Text = "输入指纹请点击：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(177, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 1005;
            this.label8.Text = "累计消费：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 1006;
            this.label7.Text = "当前积分：";
            // 
            // label_MemPoint
            // 
            this.label_MemPoint.AutoSize = true;
            this.label_MemPoint.Location = new System.Drawing.Point(104, 97);
            this.label_MemPoint.Name = "label_MemPoint";
            this.label_MemPoint.Size = new System.Drawing.Size(52, 20);
            this.label_MemPoint.TabIndex = 1011;
            this.label_MemPoint.Text = "390.22";
            // 
            // label_MemTotalMoney
            // 
            this.label_MemTotalMoney.AutoSize = true;
            this.label_MemTotalMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemTotalMoney.Location = new System.Drawing.Point(262, 97);
            this.label_MemTotalMoney.Name = "label_MemTotalMoney";
            this.label_MemTotalMoney.Size = new System.Drawing.Size(60, 20);
            this.label_MemTotalMoney.TabIndex = 1010;
            this.label_MemTotalMoney.Text = "3900.23";
            // 
            // label_MemMoney
            // 
            this.label_MemMoney.AutoSize = true;
            this.label_MemMoney.ForeColor = System.Drawing.Color.Red;
            this.label_MemMoney.Location = new System.Drawing.Point(431, 97);
            this.label_MemMoney.Name = "label_MemMoney";
            this.label_MemMoney.Size = new System.Drawing.Size(60, 20);
            this.label_MemMoney.TabIndex = 1009;
            this.label_MemMoney.Text = "1000.23";
            // 
            // label_MemLevel
            // 
            this.label_MemLevel.AutoSize = true;
            this.label_MemLevel.ForeColor = System.Drawing.Color.Blue;
            this.label_MemLevel.Location = new System.Drawing.Point(262, 64);
            this.label_MemLevel.Name = "label_MemLevel";
            this.label_MemLevel.Size = new System.Drawing.Size(65, 20);
            this.label_MemLevel.TabIndex = 1008;
            this.label_MemLevel.Text = "金卡会员";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 1002;
            this.label2.Text = "会员姓名：";
            // 
            // label_MemName
            // 
            this.label_MemName.AutoSize = true;
            this.label_MemName.Location = new System.Drawing.Point(104, 64);
            this.label_MemName.Name = "label_MemName";
            this.label_MemName.Size = new System.Drawing.Size(37, 20);
            this.label_MemName.TabIndex = 1007;
            this.label_MemName.Text = "张三";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(177, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 1003;
            this.label3.Text = "当前等级：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(346, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 1004;
            this.label9.Text = "账户余额：";
            // 
            // btnVerifyFingerCode
            // 
            this.btnVerifyFingerCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVerifyFingerCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnVerifyFingerCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnVerifyFingerCode.ForeColor = System.Drawing.Color.White;
            this.btnVerifyFingerCode.ImageTextSpace = 5;
            this.btnVerifyFingerCode.Location = new System.Drawing.Point(457, 18);
            this.btnVerifyFingerCode.Name = "btnVerifyFingerCode";
            this.btnVerifyFingerCode.Size = new System.Drawing.Size(86, 35);
            this.btnVerifyFingerCode.TabIndex = 5;
            this.btnVerifyFingerCode.Text = "录取指纹";
            this.btnVerifyFingerCode.Click += new System.EventHandler(this.btnVerifyFingerCode_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnSave.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImageTextSpace = 5;
            this.btnSave.Location = new System.Drawing.Point(390, 372);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 40);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "返现";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(498, 372);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "帮助提示";
            // 
            // Point2Cash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 434);
            this.Controls.Add(this.panelEx1);
            this.Name = "Point2Cash";
            this.Text = "积分返现";
            this.Activated += new System.EventHandler(this.Point2Cash_Activated);
            this.Load += new System.EventHandler(this.Point2Cash_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.zenrarenGroupBox1.ResumeLayout(false);
            this.zenrarenGroupBox1.PerformLayout();
            this.groupBox_Query.ResumeLayout(false);
            this.groupBox_Query.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
