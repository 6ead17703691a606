/*
 * Shows a recharge payment dialog: it displays the total, paid and gift amounts passed to the
 * constructor, lets the user pick one payment mode or a combined mode, and recomputes the change
 * as the amount boxes are edited. All six radio buttons share one handler, which sets
 * m_rechargeType and enables and prefills the matching boxes. The five amount boxes share handlers
 * that normalise input and recompute lbl_Zero. On confirm, button_Save_Click splits the amounts by
 * mode and raises PayConfirm; for the star-pay mode it instead opens TZXPayForm, whose callback
 * raises PayConfirm. m_bNotifyPending keeps the event from firing more than once and is set only
 * by the amounts constructor.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using JaldaLio.ZENRARENControls;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Modules;
using JaldaLio.FormsConsume;

namespace JaldaLio.FormsMember
{
    public class RechargePayType : KeyShortcutForm
    {
        /// <summary>
        /// Backing store for PayConfirm, invoked directly by both notifying paths; it stays null
        /// until a handler subscribes.
        /// </summary>
        private payHandler payFinishedDelegate;
        public int RType;

        public event payHandler PayConfirm
        {
            // Reads the current delegate, builds the combined one and swaps it in only if the
            // field is still unchanged, retrying otherwise, so concurrent subscribers are not
            // lost.
            add
            {
                payHandler payFinished = this.payFinishedDelegate;
                payHandler comparand;
                do
                {
                    comparand = payFinished;
                    payFinished = System.Threading.Interlocked.CompareExchange(ref this.payFinishedDelegate,(payHandler)Delegate.Combine(comparand, value),comparand);
                }
                while (payFinished != comparand);


            }
            // Same retry loop with Delegate.Remove; removing a handler that was never added leaves
            // the list as it was.
            remove
            {
                payHandler payFinished = this.payFinishedDelegate;
                payHandler comparand;
                do
                {
                    comparand = payFinished;
                    payFinished = System.Threading.Interlocked.CompareExchange(ref this.payFinishedDelegate,(payHandler)Delegate.Remove(comparand, value),comparand);
                }
                while (payFinished != comparand);
            }
        }

        /// <summary>
        /// Parameterless construction leaves m_bNotifyPending false, so a form built this way never
        /// raises PayConfirm.
        /// </summary>
        public RechargePayType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Total due (paid plus gift), the part paid, the gift, and the recharge kind (1 money). The
        /// caller hears the result once, through PayConfirm.
        /// </summary>
        public RechargePayType(decimal totalMoney, decimal actuallyPaidMoney, decimal givenMoney, int rType) : this()
        {
            m_dTotalMoney = totalMoney;
            m_dActuallyPaidMoney = actuallyPaidMoney;
            m_dGivenMoney = givenMoney;
            RType = rType;
            // Arms the single PayConfirm notification; both notifying paths clear it after firing.
            m_bNotifyPending = true;
        }
        private decimal m_dTotalMoney;
        private decimal m_dActuallyPaidMoney;
        private decimal m_dGivenMoney;
        /// <summary>
        /// Change parsed from lbl_Zero at confirmation and passed to PayConfirm.
        /// </summary>
        private decimal m_dChangeMoney;
        /// <summary>
        /// Current payment mode, written only by the radio handler; Load checks the cash button,
        /// which sets it before any confirm.
        /// </summary>
        private JaldaLio.Common.RechargeType m_rechargeType;
        private bool m_bNotifyPending;
        private void RechargePayType_Load(object sender, EventArgs e)
        {
            label_AllRechargeMoney.Text = m_dTotalMoney.ToString("0.00");
            lblGiveInfo.Text = "";

            if (m_dGivenMoney > 0)
            {
                lblGiveInfo.Text = "赠送金额：" + m_dGivenMoney.ToString("0.00");
            }

            lbl_RechargeMoney.Text = m_dActuallyPaidMoney.ToString("0.00");
            // Checking radioButton_Cash fires the shared CheckedChanged handler, which selects
            // cash mode and copies the paid amount into textBox_cash; the next line repeats that
            // copy.
            radioButton_Cash.Checked = true;
            textBox_cash.Text = lbl_RechargeMoney.Text;
        }
        /// <summary>
        /// Removes the ￥ sign and parses the rest; empty or unparsable text counts as 0, so
        /// "￥12.50" gives 12.50 and "abc" gives 0. Parsing follows the current culture.
        /// </summary>
        private decimal FormatMoney(string strMoney)
        {
            decimal outMoney;
            strMoney = strMoney.Replace("￥", "");
            if (strMoney == "")
                return 0.00M;
            if (decimal.TryParse(strMoney, out outMoney))
                return outMoney;
            else
                return 0.00M;
        }

        /// <summary>
        /// Shared by all five amount boxes: sums them and shows the sum minus the paid amount in
        /// lbl_Zero. Example: paid 100.00 and cash 120 gives "￥20.00"; cash 80 gives "￥-20.00",
        /// which confirmation then rejects.
        /// </summary>
        private void textBox_cash_TextChanged(object sender, EventArgs e)
        {
            TextBox tBox;

            tBox = (TextBox)sender;

            decimal tmp;
            // Clearing negative input re-raises this handler with empty text; both calls then stop
            // at the parse check, leaving lbl_Zero at its previous value.
            if (tBox.Text.Contains("-"))
            {
                tBox.Text = "";
            }

            // Only the sender's text is checked here; other boxes that don't parse count as 0
            // through FormatMoney.
            if (!decimal.TryParse(tBox.Text.Replace("￥", ""), out tmp))
            {
                return;
            }

            decimal actualTotalMoney;
            actualTotalMoney = FormatMoney(textBox_cash.Text.Replace("￥", "")) + FormatMoney(textBox_bank.Text.Replace("￥", ""))
            + FormatMoney(textBox_wechat.Text.Replace("￥", "")) + FormatMoney(textBox_alipay.Text.Replace("￥", "")) + FormatMoney(tzxTextBoxExTzxPay.Text.Replace("￥", ""));

            lbl_Zero.Text = "￥" + (actualTotalMoney - FormatMoney(lbl_RechargeMoney.Text)).ToString("0.00");
        }
        /// <summary>
        /// 确认支付
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            decimal CashMoney;
            decimal BankMoney;
            decimal WeChatMoney;
            decimal AliPayMoney;
            decimal tzxPay;

            FormatMoney(lbl_RechargeMoney.Text);

            decimal actualTotalMoney;
            // The change label doubles as the check that enough was tendered: a negative value
            // means underpayment.
            actualTotalMoney = FormatMoney(lbl_Zero.Text);

            if (actualTotalMoney < decimal.Zero)
            {
                MessageBox.Show("支付金额未达到所需付款金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show(string.Format("您确定要为会员进行充值操作么？", label_AllRechargeMoney.Text.Trim()), "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }

            // Star-pay hands off to TZXPayForm and returns; PayConfirm is then raised from
            // delegateTZXPayFormMethod, not here.
            if (m_rechargeType == JaldaLio.Common.RechargeType.RechargeTzxpay)
            {
                openTZXPayment(FormatMoney(tzxTextBoxExTzxPay.Text));
                return;
            }

            AliPayMoney = 0.00M;
            CashMoney = 0.00M;
            WeChatMoney = 0.00M;
            BankMoney = 0.00M;
            tzxPay = 0.00M;

            // Cash-only mode books the cash tendered less the change: paid 100 and cash 120 give
            // change 20 and CashMoney 100.
            if (m_rechargeType == JaldaLio.Common.RechargeType.RechargeCash)
            {
                CashMoney = FormatMoney(textBox_cash.Text) - FormatMoney(lbl_Zero.Text);
            }
            else if (m_rechargeType == JaldaLio.Common.RechargeType.RechargeBank)
            {
                BankMoney = FormatMoney(textBox_bank.Text);
                // Single non-cash modes report the entered amount and book the change as negative
                // cash, so the parts net to the paid amount: bank 120 and change 20 give BankMoney
                // 120 and CashMoney -20.
                CashMoney = -FormatMoney(lbl_Zero.Text);
            }
            else if (m_rechargeType == JaldaLio.Common.RechargeType.RechangeWchat)
            {
                WeChatMoney = FormatMoney(textBox_wechat.Text);
                CashMoney = -FormatMoney(lbl_Zero.Text);
            }
            else if (m_rechargeType == JaldaLio.Common.RechargeType.RechargeAlipay)
            {
                AliPayMoney = FormatMoney(textBox_alipay.Text);
                CashMoney = -FormatMoney(lbl_Zero.Text);
            }
            else if (m_rechargeType == JaldaLio.Common.RechargeType.RechargeUnion)
            {
                // Combined mode takes the change out of cash alone: paid 100, cash 50 and bank 60
                // give change 10, CashMoney 40 and BankMoney 60.
                CashMoney = FormatMoney(textBox_cash.Text) - FormatMoney(lbl_Zero.Text);
                BankMoney = FormatMoney(textBox_bank.Text);
                WeChatMoney = FormatMoney(textBox_wechat.Text);
                AliPayMoney = FormatMoney(textBox_alipay.Text);
                tzxPay = FormatMoney(tzxTextBoxExTzxPay.Text);
            }

            m_dChangeMoney = decimal.Parse(lbl_Zero.Text.Replace("￥", ""));

            // Fires once; the argument order is mode, zero, cash, bank, WeChat, Alipay, change,
            // star-pay.
            if (payFinishedDelegate != null && m_bNotifyPending)
            {
                payFinishedDelegate(m_rechargeType, decimal.Zero, CashMoney, BankMoney, WeChatMoney, AliPayMoney, m_dChangeMoney, tzxPay);
                m_bNotifyPending = false;
            }
            // The form closes even when no handler is subscribed or the notification was already
            // sent.
            this.Close();
        }

        /// <summary>
        /// Wired to the cash, bank and WeChat boxes only; it clears the "0.00" placeholder so
        /// typing does not append to it.
        /// </summary>
        private void textBox_cash_Enter(object sender, EventArgs e)
        {

            TextBox tBox;
            tBox = (TextBox)sender;
            if (tBox.Text == "0.00")
            {
                tBox.Text = "";
            }

        }

        /// <summary>
        /// Maps full-width digits 65296 to 65305 to ASCII by subtracting 65248, so full-width one
        /// (65297) becomes '1' (49); every other key passes unchanged.
        /// </summary>
        private void textBox_cash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((int)e.KeyChar > 65305) || ((int)e.KeyChar < 65296))
            {
                return;
            }
            e.KeyChar = (char)((int)e.KeyChar - 65248);
        }

        /// <summary>
        /// Rewrites a nonzero amount with a ￥ prefix and two decimals (5 becomes "￥5.00"); zero or
        /// unparsable text becomes "0.00". The rewrite raises TextChanged, which recomputes the
        /// change.
        /// </summary>
        private void textBox_cash_Leave(object sender, EventArgs e)
        {

            TextBox tBox;

            tBox = (TextBox)sender;

            decimal tmp;
            if (decimal.TryParse(tBox.Text.Replace("￥", ""), out tmp))
            {
                if (tmp != 0) tBox.Text = "￥" + tmp.ToString(".00");

                else
                {
                    tBox.Text = "0.00";
                }
            }
            else
            {
                tBox.Text = "0.00";
            }

        }

        #region 选择支付模式
        /// <summary>
        /// Reads which button is checked rather than the sender, so the unchecking and checking
        /// calls both leave the newly selected mode in place. Each mode enables its own box or
        /// boxes and zeroes the rest.
        /// </summary>
        private void radioButton_Cash_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Cash.Checked)
            {
                // Every Text assignment below raises the shared TextChanged handler, so lbl_Zero
                // is recomputed several times and only the final state counts.
                m_rechargeType = JaldaLio.Common.RechargeType.RechargeCash;
                tzxTextBoxExTzxPay.Enabled = false;
                tzxTextBoxExTzxPay.Text = "0.00";
                textBox_cash.Enabled = true;
                textBox_cash.Text = lbl_RechargeMoney.Text;
                textBox_bank.Enabled = false;
                textBox_bank.Text = "0.00";
                textBox_wechat.Enabled = false;
                textBox_wechat.Text = "0.00";
                textBox_alipay.Enabled = false;
                textBox_alipay.Text = "0.00";
            }
            else if (radioButton_Bank.Checked)
            {
                m_rechargeType = JaldaLio.Common.RechargeType.RechargeBank;
                tzxTextBoxExTzxPay.Enabled = false;
                tzxTextBoxExTzxPay.Text = "0.00";
                textBox_cash.Enabled = false;
                textBox_bank.Enabled = true;
                textBox_bank.Text = lbl_RechargeMoney.Text;
                textBox_wechat.Enabled = false;
                textBox_wechat.Text = "0.00";
                textBox_cash.Text = "0.00";
                textBox_alipay.Enabled = false;
                textBox_alipay.Text = "0.00";
            }
            else if (radioButton_WeChat.Checked)
            {
                m_rechargeType = JaldaLio.Common.RechargeType.RechangeWchat;
                tzxTextBoxExTzxPay.Enabled = false;
                tzxTextBoxExTzxPay.Text = "0.00";
                textBox_cash.Enabled = false;
                textBox_bank.Enabled = false;
                textBox_wechat.Enabled = true;
                textBox_wechat.Text = lbl_RechargeMoney.Text;
                textBox_cash.Text = "0.00";
                textBox_bank.Text = "0.00";
                textBox_alipay.Enabled = false;
                textBox_alipay.Text = "0.00";
            }
            else if (radioButton_Alipay.Checked)
            {
                m_rechargeType = JaldaLio.Common.RechargeType.RechargeAlipay;
                tzxTextBoxExTzxPay.Enabled = false;
                tzxTextBoxExTzxPay.Text = "0.00";
                textBox_cash.Enabled = false;
                textBox_bank.Enabled = false;
                textBox_wechat.Enabled = false;
                textBox_wechat.Text = "0.00";
                textBox_cash.Text = "0.00";
                textBox_bank.Text = "0.00";
                textBox_alipay.Enabled = true;
                textBox_alipay.Text = lbl_RechargeMoney.Text;
            }
            else if (radioButton_Union.Checked)
            {
                // Combined mode enables every box and starts each at 0.00, so the change first
                // shows the full paid amount as negative.
                m_rechargeType = JaldaLio.Common.RechargeType.RechargeUnion;
                tzxTextBoxExTzxPay.Enabled = true;
                tzxTextBoxExTzxPay.Text = "0.00";
                textBox_cash.Enabled = true;
                textBox_cash.Text = "0.00";
                textBox_bank.Enabled = true;
                textBox_bank.Text = "0.00";
                textBox_wechat.Enabled = true;
                textBox_wechat.Text = "0.00";
                textBox_alipay.Enabled = true;
                textBox_alipay.Text = "0.00";
            }
            else if (radioButtonTzxPay.Checked)
            {
                // Star-pay prefills its box with the paid amount, so the change starts at zero.
                m_rechargeType = JaldaLio.Common.RechargeType.RechargeTzxpay;
                tzxTextBoxExTzxPay.Enabled = true;
                tzxTextBoxExTzxPay.Text = lbl_RechargeMoney.Text;
                textBox_cash.Enabled = false;
                textBox_cash.Text = "0.00";
                textBox_bank.Enabled = false;
                textBox_bank.Text = "0.00";
                textBox_wechat.Enabled = false;
                textBox_wechat.Text = "0.00";
                textBox_alipay.Enabled = false;
                textBox_alipay.Text = "0.00";
            }
        }
        #endregion

        /// <summary>
        /// Reads star-pay settings for this machine, keyed by its MAC address. The merchant number,
        /// terminal id and token (taken from v_lp_no) must all be present; otherwise a warning is
        /// shown and false is returned.
        /// </summary>
        private bool openTZXPayment(decimal payMoney)
        {
            string merchant_no = null;

            string terminal_id = null;

            string access_token = null;

            JaldaLio.CysaLix.Model.zenraren_zf_jcsj model = ZENRARENPaymentManager.Instance.getJCSJModel(ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress());

            if (model != null)
            {
                merchant_no = model.v_merchant_no;

                terminal_id = model.v_terminal_id;

                access_token = model.v_lp_no;
            }

            if (merchant_no == null || terminal_id == null || access_token == null)
            {
                MessageBoxFunction.showWarningMessageBox("“星支付”是蓝海软件的第三方聚合支付功能，支持各种支付平台收款，在\"后台管理\"->\"星支付\"进行配置后才能使用，如需此功能请联系当地经销商或软件厂商进行免费开通。");

                return false;
            }

            // The dialog is modal and its callback raises PayConfirm; a true result only means the
            // dialog was shown.
            TZXPayForm payForm = new TZXPayForm()
            {
                m_payMoney = payMoney,

                m_strMerchantNo = merchant_no,//商户码

                m_strTerminalId = terminal_id,//终端机号

                m_strAccessToken = access_token,//Token

                delegateTZXPayForm = delegateTZXPayFormMethod

            };

            payForm.ShowDialog();

            return true;
        }

        /// <summary>
        /// Callback from TZXPayForm: reports the amount it passes as the star-pay part, with every
        /// other part zero and the change read from lbl_Zero. It uses the same once-only guard,
        /// then closes.
        /// </summary>
        private void delegateTZXPayFormMethod(decimal inputMoney)
        {
            m_dChangeMoney = decimal.Parse(lbl_Zero.Text.Replace("￥", ""));

            if (payFinishedDelegate != null && m_bNotifyPending)
            {
                payFinishedDelegate(m_rechargeType, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, m_dChangeMoney, inputMoney);

                m_bNotifyPending = false;
            }

            this.Close();
        }

        private void delegateTZXReturnPayFormMethod(decimal inputMoney)
        {

        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private Label lbl_Zero;
        private Label label8;
        private Label lblGiveInfo;
        private Label label5;
        private Label lbl_RechargeMoney;
        private Label label4;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_alipay;
        private Label label3;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_wechat;
        private Label label2;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_cash;
        private Label label20;
        private Label label_AllRechargeMoney;
        private ZENRARENGroupBox groupPay;
        private RadioButton radioButton_Alipay;
        private RadioButton radioButton_WeChat;
        private RadioButton radioButton_Bank;
        private RadioButton radioButton_Union;
        private RadioButton radioButton_Cash;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_bank;
        private Label label1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnExit;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button_Save;
        private RadioButton radioButtonTzxPay;
        private ZENRARENGroupBox tzxGroupBox1;
        private Label label6;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx tzxTextBoxExTzxPay;

        /// <summary>
        /// All six radio buttons share radioButton_Cash_CheckedChanged, and all five amount boxes
        /// share the TextChanged, KeyPress and Leave handlers; Enter is wired only on cash, bank
        /// and WeChat. btnExit has no click handler, so leaving through it raises no PayConfirm.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.btnExit = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.button_Save = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.groupPay = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.radioButtonTzxPay = new System.Windows.Forms.RadioButton();
            this.radioButton_Alipay = new System.Windows.Forms.RadioButton();
            this.radioButton_WeChat = new System.Windows.Forms.RadioButton();
            this.radioButton_Bank = new System.Windows.Forms.RadioButton();
            this.radioButton_Union = new System.Windows.Forms.RadioButton();
            this.radioButton_Cash = new System.Windows.Forms.RadioButton();
            this.tzxGroupBox1 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tzxTextBoxExTzxPay = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.lbl_Zero = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblGiveInfo = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_RechargeMoney = new System.Windows.Forms.Label();
            this.textBox_bank = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label_AllRechargeMoney = new System.Windows.Forms.Label();
            this.textBox_alipay = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.textBox_cash = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_wechat = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.panelEx11.SuspendLayout();
            this.groupPay.SuspendLayout();
            this.tzxGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx11
            // 
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.btnExit);
            this.panelEx11.Controls.Add(this.button_Save);
            this.panelEx11.Controls.Add(this.groupPay);
            this.panelEx11.Controls.Add(this.tzxGroupBox1);
            this.panelEx11.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(450, 484);
            this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 18;
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new System.Drawing.Point(352, 434);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 38);
            this.btnExit.TabIndex = 80;
            this.btnExit.Text = "退出";
            // 
            // button_Save
            // 
            this.button_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Save.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.button_Save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.button_Save.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Save.ForeColor = System.Drawing.Color.White;
            this.button_Save.ImageTextSpace = 5;
            this.button_Save.Location = new System.Drawing.Point(261, 435);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(86, 37);
            this.button_Save.TabIndex = 79;
            this.button_Save.Text = "确定";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // groupPay
            // 
            this.groupPay.BackColor = System.Drawing.Color.Transparent;
            this.groupPay.BorderColor = System.Drawing.Color.Gainsboro;
            this.groupPay.Controls.Add(this.radioButtonTzxPay);
            this.groupPay.Controls.Add(this.radioButton_Alipay);
            this.groupPay.Controls.Add(this.radioButton_WeChat);
            this.groupPay.Controls.Add(this.radioButton_Bank);
            this.groupPay.Controls.Add(this.radioButton_Union);
            this.groupPay.Controls.Add(this.radioButton_Cash);
            this.groupPay.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPay.Location = new System.Drawing.Point(12, 352);
            this.groupPay.Name = "groupPay";
            this.groupPay.Size = new System.Drawing.Size(426, 76);
            this.groupPay.TabIndex = 44;
            this.groupPay.TabStop = false;
            this.groupPay.Text = "选择支付方式";
            // 
            // radioButtonTzxPay
            // 
            this.radioButtonTzxPay.AutoSize = true;
            this.radioButtonTzxPay.Location = new System.Drawing.Point(341, 32);
            this.radioButtonTzxPay.Name = "radioButtonTzxPay";
            this.radioButtonTzxPay.Size = new System.Drawing.Size(69, 24);
            this.radioButtonTzxPay.TabIndex = 28;
            this.radioButtonTzxPay.Text = "星支付";
            this.radioButtonTzxPay.UseVisualStyleBackColor = true;
            this.radioButtonTzxPay.CheckedChanged += new System.EventHandler(this.radioButton_Cash_CheckedChanged);
            // 
            // radioButton_Alipay
            // 
            this.radioButton_Alipay.AutoSize = true;
            this.radioButton_Alipay.Location = new System.Drawing.Point(205, 32);
            this.radioButton_Alipay.Name = "radioButton_Alipay";
            this.radioButton_Alipay.Size = new System.Drawing.Size(69, 24);
            this.radioButton_Alipay.TabIndex = 27;
            this.radioButton_Alipay.Text = "支付宝";
            this.radioButton_Alipay.UseVisualStyleBackColor = true;
            this.radioButton_Alipay.CheckedChanged += new System.EventHandler(this.radioButton_Cash_CheckedChanged);
            // 
            // radioButton_WeChat
            // 
            this.radioButton_WeChat.AutoSize = true;
            this.radioButton_WeChat.Location = new System.Drawing.Point(144, 32);
            this.radioButton_WeChat.Name = "radioButton_WeChat";
            this.radioButton_WeChat.Size = new System.Drawing.Size(55, 24);
            this.radioButton_WeChat.TabIndex = 26;
            this.radioButton_WeChat.Text = "微信";
            this.radioButton_WeChat.UseVisualStyleBackColor = true;
            this.radioButton_WeChat.CheckedChanged += new System.EventHandler(this.radioButton_Cash_CheckedChanged);
            // 
            // radioButton_Bank
            // 
            this.radioButton_Bank.AutoSize = true;
            this.radioButton_Bank.Location = new System.Drawing.Point(83, 32);
            this.radioButton_Bank.Name = "radioButton_Bank";
            this.radioButton_Bank.Size = new System.Drawing.Size(55, 24);
            this.radioButton_Bank.TabIndex = 3;
            this.radioButton_Bank.Text = "银联";
            this.radioButton_Bank.UseVisualStyleBackColor = true;
            this.radioButton_Bank.CheckedChanged += new System.EventHandler(this.radioButton_Cash_CheckedChanged);
            // 
            // radioButton_Union
            // 
            this.radioButton_Union.AutoSize = true;
            this.radioButton_Union.Location = new System.Drawing.Point(280, 32);
            this.radioButton_Union.Name = "radioButton_Union";
            this.radioButton_Union.Size = new System.Drawing.Size(55, 24);
            this.radioButton_Union.TabIndex = 5;
            this.radioButton_Union.Text = "联合";
            this.radioButton_Union.UseVisualStyleBackColor = true;
            this.radioButton_Union.CheckedChanged += new System.EventHandler(this.radioButton_Cash_CheckedChanged);
            // 
            // radioButton_Cash
            // 
            this.radioButton_Cash.AutoSize = true;
            this.radioButton_Cash.Location = new System.Drawing.Point(22, 32);
            this.radioButton_Cash.Name = "radioButton_Cash";
            this.radioButton_Cash.Size = new System.Drawing.Size(55, 24);
            this.radioButton_Cash.TabIndex = 2;
            this.radioButton_Cash.Text = "现金";
            this.radioButton_Cash.UseVisualStyleBackColor = true;
            this.radioButton_Cash.CheckedChanged += new System.EventHandler(this.radioButton_Cash_CheckedChanged);
            // 
            // tzxGroupBox1
            // 
            this.tzxGroupBox1.BorderColor = System.Drawing.Color.Gainsboro;
            this.tzxGroupBox1.Controls.Add(this.label6);
            this.tzxGroupBox1.Controls.Add(this.tzxTextBoxExTzxPay);
            this.tzxGroupBox1.Controls.Add(this.lbl_Zero);
            this.tzxGroupBox1.Controls.Add(this.label8);
            this.tzxGroupBox1.Controls.Add(this.lblGiveInfo);
            this.tzxGroupBox1.Controls.Add(this.label20);
            this.tzxGroupBox1.Controls.Add(this.label5);
            this.tzxGroupBox1.Controls.Add(this.label1);
            this.tzxGroupBox1.Controls.Add(this.lbl_RechargeMoney);
            this.tzxGroupBox1.Controls.Add(this.textBox_bank);
            this.tzxGroupBox1.Controls.Add(this.label4);
            this.tzxGroupBox1.Controls.Add(this.label_AllRechargeMoney);
            this.tzxGroupBox1.Controls.Add(this.textBox_alipay);
            this.tzxGroupBox1.Controls.Add(this.textBox_cash);
            this.tzxGroupBox1.Controls.Add(this.label3);
            this.tzxGroupBox1.Controls.Add(this.label2);
            this.tzxGroupBox1.Controls.Add(this.textBox_wechat);
            this.tzxGroupBox1.Location = new System.Drawing.Point(12, 3);
            this.tzxGroupBox1.Name = "tzxGroupBox1";
            this.tzxGroupBox1.Size = new System.Drawing.Size(426, 343);
            this.tzxGroupBox1.TabIndex = 81;
            this.tzxGroupBox1.TabStop = false;
            this.tzxGroupBox1.Text = "充值核算";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(64, 272);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 21);
            this.label6.TabIndex = 61;
            this.label6.Text = "星支付：";
            // 
            // tzxTextBoxExTzxPay
            // 
            this.tzxTextBoxExTzxPay.BorderColor = System.Drawing.Color.DimGray;
            this.tzxTextBoxExTzxPay.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxTextBoxExTzxPay.ForeColor = System.Drawing.Color.Red;
            this.tzxTextBoxExTzxPay.HasBorder = true;
            this.tzxTextBoxExTzxPay.ItemHeight = 0;
            this.tzxTextBoxExTzxPay.Location = new System.Drawing.Point(149, 266);
            this.tzxTextBoxExTzxPay.Name = "tzxTextBoxExTzxPay";
            this.tzxTextBoxExTzxPay.NullText = "";
            this.tzxTextBoxExTzxPay.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxTextBoxExTzxPay.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tzxTextBoxExTzxPay.Size = new System.Drawing.Size(178, 33);
            this.tzxTextBoxExTzxPay.TabIndex = 60;
            this.tzxTextBoxExTzxPay.Text = "0.00";
            this.tzxTextBoxExTzxPay.TextChanged += new System.EventHandler(this.textBox_cash_TextChanged);
            this.tzxTextBoxExTzxPay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cash_KeyPress);
            this.tzxTextBoxExTzxPay.Leave += new System.EventHandler(this.textBox_cash_Leave);
            // 
            // lbl_Zero
            // 
            this.lbl_Zero.AutoSize = true;
            this.lbl_Zero.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Zero.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Zero.ForeColor = System.Drawing.Color.Red;
            this.lbl_Zero.Location = new System.Drawing.Point(149, 305);
            this.lbl_Zero.Name = "lbl_Zero";
            this.lbl_Zero.Size = new System.Drawing.Size(53, 26);
            this.lbl_Zero.TabIndex = 59;
            this.lbl_Zero.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(70, 308);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 21);
            this.label8.TabIndex = 58;
            this.label8.Text = "找  零：";
            // 
            // lblGiveInfo
            // 
            this.lblGiveInfo.AutoSize = true;
            this.lblGiveInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblGiveInfo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGiveInfo.ForeColor = System.Drawing.Color.Red;
            this.lblGiveInfo.Location = new System.Drawing.Point(149, 86);
            this.lblGiveInfo.Name = "lblGiveInfo";
            this.lblGiveInfo.Size = new System.Drawing.Size(121, 21);
            this.lblGiveInfo.TabIndex = 57;
            this.lblGiveInfo.Text = "赠送金额：0.00";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(48, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 21);
            this.label20.TabIndex = 45;
            this.label20.Text = "合计金额：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(70, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 21);
            this.label5.TabIndex = 55;
            this.label5.Text = "实  付：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(70, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 21);
            this.label1.TabIndex = 48;
            this.label1.Text = "现  金：";
            // 
            // lbl_RechargeMoney
            // 
            this.lbl_RechargeMoney.AutoSize = true;
            this.lbl_RechargeMoney.BackColor = System.Drawing.Color.Transparent;
            this.lbl_RechargeMoney.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_RechargeMoney.ForeColor = System.Drawing.Color.Red;
            this.lbl_RechargeMoney.Location = new System.Drawing.Point(149, 54);
            this.lbl_RechargeMoney.Name = "lbl_RechargeMoney";
            this.lbl_RechargeMoney.Size = new System.Drawing.Size(53, 26);
            this.lbl_RechargeMoney.TabIndex = 56;
            this.lbl_RechargeMoney.Text = "0.00";
            // 
            // textBox_bank
            // 
            this.textBox_bank.BorderColor = System.Drawing.Color.DimGray;
            this.textBox_bank.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_bank.ForeColor = System.Drawing.Color.Red;
            this.textBox_bank.HasBorder = true;
            this.textBox_bank.ItemHeight = 0;
            this.textBox_bank.Location = new System.Drawing.Point(149, 149);
            this.textBox_bank.Name = "textBox_bank";
            this.textBox_bank.NullText = "";
            this.textBox_bank.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_bank.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_bank.Size = new System.Drawing.Size(178, 33);
            this.textBox_bank.TabIndex = 49;
            this.textBox_bank.Text = "0.00";
            this.textBox_bank.TextChanged += new System.EventHandler(this.textBox_cash_TextChanged);
            this.textBox_bank.Enter += new System.EventHandler(this.textBox_cash_Enter);
            this.textBox_bank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cash_KeyPress);
            this.textBox_bank.Leave += new System.EventHandler(this.textBox_cash_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(64, 233);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 54;
            this.label4.Text = "支付宝：";
            // 
            // label_AllRechargeMoney
            // 
            this.label_AllRechargeMoney.AutoSize = true;
            this.label_AllRechargeMoney.BackColor = System.Drawing.Color.Transparent;
            this.label_AllRechargeMoney.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AllRechargeMoney.ForeColor = System.Drawing.Color.Red;
            this.label_AllRechargeMoney.Location = new System.Drawing.Point(149, 19);
            this.label_AllRechargeMoney.Name = "label_AllRechargeMoney";
            this.label_AllRechargeMoney.Size = new System.Drawing.Size(53, 26);
            this.label_AllRechargeMoney.TabIndex = 46;
            this.label_AllRechargeMoney.Text = "0.00";
            // 
            // textBox_alipay
            // 
            this.textBox_alipay.BorderColor = System.Drawing.Color.DimGray;
            this.textBox_alipay.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_alipay.ForeColor = System.Drawing.Color.Red;
            this.textBox_alipay.HasBorder = true;
            this.textBox_alipay.ItemHeight = 0;
            this.textBox_alipay.Location = new System.Drawing.Point(149, 227);
            this.textBox_alipay.Name = "textBox_alipay";
            this.textBox_alipay.NullText = "";
            this.textBox_alipay.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_alipay.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_alipay.Size = new System.Drawing.Size(178, 33);
            this.textBox_alipay.TabIndex = 53;
            this.textBox_alipay.Text = "0.00";
            this.textBox_alipay.TextChanged += new System.EventHandler(this.textBox_cash_TextChanged);
            this.textBox_alipay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cash_KeyPress);
            this.textBox_alipay.Leave += new System.EventHandler(this.textBox_cash_Leave);
            // 
            // textBox_cash
            // 
            this.textBox_cash.BorderColor = System.Drawing.Color.DimGray;
            this.textBox_cash.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_cash.ForeColor = System.Drawing.Color.Red;
            this.textBox_cash.HasBorder = true;
            this.textBox_cash.ItemHeight = 0;
            this.textBox_cash.Location = new System.Drawing.Point(149, 110);
            this.textBox_cash.Name = "textBox_cash";
            this.textBox_cash.NullText = "";
            this.textBox_cash.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_cash.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_cash.Size = new System.Drawing.Size(178, 33);
            this.textBox_cash.TabIndex = 47;
            this.textBox_cash.Text = "0.00";
            this.textBox_cash.TextChanged += new System.EventHandler(this.textBox_cash_TextChanged);
            this.textBox_cash.Enter += new System.EventHandler(this.textBox_cash_Enter);
            this.textBox_cash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cash_KeyPress);
            this.textBox_cash.Leave += new System.EventHandler(this.textBox_cash_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(70, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 21);
            this.label3.TabIndex = 52;
            this.label3.Text = "微  信：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(70, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 21);
            this.label2.TabIndex = 50;
            this.label2.Text = "银  联：";
            // 
            // textBox_wechat
            // 
            this.textBox_wechat.BorderColor = System.Drawing.Color.DimGray;
            this.textBox_wechat.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_wechat.ForeColor = System.Drawing.Color.Red;
            this.textBox_wechat.HasBorder = true;
            this.textBox_wechat.ItemHeight = 0;
            this.textBox_wechat.Location = new System.Drawing.Point(149, 188);
            this.textBox_wechat.Name = "textBox_wechat";
            this.textBox_wechat.NullText = "";
            this.textBox_wechat.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_wechat.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_wechat.Size = new System.Drawing.Size(178, 33);
            this.textBox_wechat.TabIndex = 51;
            this.textBox_wechat.Text = "0.00";
            this.textBox_wechat.TextChanged += new System.EventHandler(this.textBox_cash_TextChanged);
            this.textBox_wechat.Enter += new System.EventHandler(this.textBox_cash_Enter);
            this.textBox_wechat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cash_KeyPress);
            this.textBox_wechat.Leave += new System.EventHandler(this.textBox_cash_Leave);
            // 
            // RechargePayType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 484);
            this.Controls.Add(this.panelEx11);
            this.Name = "RechargePayType";
            this.Text = "充值";
            this.Load += new System.EventHandler(this.RechargePayType_Load);
            this.panelEx11.ResumeLayout(false);
            this.groupPay.ResumeLayout(false);
            this.groupPay.PerformLayout();
            this.tzxGroupBox1.ResumeLayout(false);
            this.tzxGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
