/*
 * Collects a payment code, sends a barcode payment for m_payMoney through
 * OnlinePaymentManager.BarCodePay and reports the outcome. The caller sets m_payMoney,
 * currentBillsNo and the three merchant fields before the form loads, because Load and the OK
 * handler read them. The gateway answers through SafeSendOnlinePayInfoToUI, which moves the call
 * onto the UI thread. The result is judged by result_code, and a successful one is stored as a
 * payment order. A two-second timer then either fires delegateTZXPayForm and closes the form, or
 * re-enables input for another try; a disabled bottom panel marks a payment in flight.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TZXCommonFunction.Common;
using DevComponents.DotNetBar;
using BelleRa;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
    public partial class TZXPayForm : Form
    {
        //委托，如果吸费金额成功，产生委托事件
        public delegate void TZXPayFormDelegate(decimal inputMoney);

        //委托
        public TZXPayFormDelegate delegateTZXPayForm = null;

        //分次输入委托，支付成功的的支付金额
        public decimal m_payMoney = 0;

        //当前需要操作的单号
        public string currentBillsNo;

        //联网认证需要用到的参数
        public string m_strMerchantNo = null;
        /// <summary>
        /// Passed unchanged to BarCodePay together with m_strMerchantNo and m_strAccessToken; this
        /// form does not check them before sending.
        /// </summary>
        public string m_strTerminalId = null;
        public string m_strAccessToken = null;

        //自动收银结果：成功或者其他
        public bool isPaySuccess = false;

        //标示支付设置的线上支付扫码枪类型
        private int m_i_payment_user_scan_qrcode_flag = 0;

        //标示支付返回结果
        private bool m_bCurrentPaymentReturnResult = false;

        //自动关闭结果显示面板的计时器
        System.Windows.Forms.Timer m_timerAutoHideResult = null;
        
        //构造函数
        public TZXPayForm()
        {
            //设置控件的默认样式
            CommonFunction.SetAllControlsDefaultStytle(this);

            // Styling runs before the designer code creates the child controls, so at that point
            // only the form itself exists.
            InitializeComponent();
        }

        //当窗体加载完成后，处理的动作
        private void MagcardForm_Load(object sender, EventArgs e)
        {
            // The spinner is started here but stays hidden (Visible is false in the designer)
            // until the OK handler calls Show, so it is already animating when it appears.
            circularProgressWaiting.IsRunning = true;

            // Fixed two decimals, e.g. 45.5 shows as "45.50 元"; m_payMoney must be set before the
            // form loads or this shows 0.00.
            labelPayMoney.Text = m_payMoney.ToString("0.00") + " 元";

            //刷新联机账户界面上的数据
            if (m_i_payment_user_scan_qrcode_flag == 1)
            {
                //动态二维码类型，自动屏蔽输入权限
                this.tzxTextBoxSearch.Enabled = false;
            }
            else
            {
                //条形码类型，默认显示
                this.tzxTextBoxSearch.Select();
            }
        }

        //确定
        private void tzxRoundedButtonOK_Click(object sender, EventArgs e)
        {
            //处理消费操作
            string barCode = "";

            //支付进行中，忽略重复提交
            if (!tzxPanelBottom.Enabled)
            {
                // The bottom panel is disabled while a request is outstanding, so a second click
                // or Enter press cannot send the same payment twice.
                return;
            }

            // With flag 1 the text box was disabled in Load, and the result is expected to arrive
            // without a submitted code.
            if (m_i_payment_user_scan_qrcode_flag == 1)
            {
                //动态二维码支付，不允许输入验证码
                MessageBoxFunction.showWarningMessageBox("请等待用户付款成功后，自动关闭此窗口！");
                return;
            }

            // Whitespace-only input counts as empty; the trimmed value is what gets sent.
            if (tzxTextBoxSearch.Text.Trim().Length <= 0)
            {
                MessageBoxFunction.showWarningMessageBox("请扫描或输入付款码");
                return;
            }

            barCode = tzxTextBoxSearch.Text.Trim();
            circularProgressWaiting.Show();

            labelPayResultInfo.Text = "支付中...";
            labelPayResultInfo.Show();

            //条码支付模式，支付过程中禁止输入
            tzxTextBoxSearch.Enabled = false;
            // Disabling the panel also disables both buttons inside it; only the failure branch of
            // the timer tick turns it back on.
            tzxPanelBottom.Enabled = false;

            // The gateway takes the amount in cents as a string; the cast truncates, so 45.56
            // becomes 4556 and 12.345 becomes 1234.
            int amount_const = (int)(m_payMoney * 100);
            string out_trade_no = currentBillsNo;

            // Without a bill number the payment still goes out under a timestamp order number, but
            // saveTZXPayment later returns without writing a record.
            if (null == currentBillsNo)
            {
                //没有单号时，使用当前时间戳作为商户订单号
                out_trade_no = ToolsFunction.timeToTimeStamp(DateTime.Now);
            }

            //半联网认证支付
            OnlinePaymentManager.BarCodePay(m_strMerchantNo, m_strTerminalId, m_strAccessToken,
                out_trade_no, barCode, amount_const.ToString(),
                SafeSendOnlinePayInfoToUI);
        }

        //预览快捷键
        private void MagcardForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed while the text box has focus also reaches this
            // handler and submits.
            if (Keys.Return == e.KeyCode)
            {
                // Goes through the same guards as a click, including the in-flight check.
                tzxRoundedButtonOK_Click(null, null);
            }
        }

        //线上支付异步返回结果
        public void SafeSendOnlinePayInfoToUI(bool isPayStatus, string return_msg, Dictionary<string, string> dictBarCodePayResult)
        {
            // The payment callback may arrive on another thread; Invoke blocks that thread until
            // the handler has run on the UI thread, which owns these controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new SendOnlinePayInfoToUIDelegate(SendOnlinePayInfoToUIDelegateMethod), new object[] { isPayStatus, return_msg, dictBarCodePayResult });
            }
            else
            {
                SendOnlinePayInfoToUIDelegateMethod(isPayStatus, return_msg, dictBarCodePayResult);
            }
        }

        //回传线上支付，线程类型
        delegate void SendOnlinePayInfoToUIDelegate(bool isPayStatus, string return_msg, Dictionary<string, string> dictBarCodePayResult);

        //具体的调度中心处理代码
        void SendOnlinePayInfoToUIDelegateMethod(bool isPayStatus, string return_msg, Dictionary<string, string> dictBarCodePayResult)
        {
            // return_msg is shown whatever the outcome, so on failure the user sees the gateway's
            // own text.
            circularProgressWaiting.Hide();
            labelPayResultInfo.Text = return_msg;

            // Reset before every result so an earlier success cannot carry over; success needs
            // both the transport flag and result_code "01".
            m_bCurrentPaymentReturnResult = false;
            if (isPayStatus)
            {
                //返回结果有：SUCCESS/FAIL，此字段是通信标识，非交易标识，交易是否成功需要查看result_code来判断
                m_bCurrentPaymentReturnResult = ParseOnlinePayInfoReturnResult(dictBarCodePayResult);
            }

            // Both branches start the same two-second timer, and the tick acts on
            // m_bCurrentPaymentReturnResult; only the success branch plays the sound.
            if (m_bCurrentPaymentReturnResult)
            {
                //声音提示
                ((MainForm)Program.m_mainForm).PlayPaymentSuccessVoicePrompt();

                //自动关闭消费成功的提示，默认设置为2000毫秒
                StartAutoHideResultTimer();
                
            }
            else
            {
                //自动关闭消费不成功的提示，默认设置为2000毫秒
                StartAutoHideResultTimer();
                
            }
        }

        //启动自动关闭定时器
        void StartAutoHideResultTimer()
        {
            // A timer that is already pending is left alone, so a second result within the two
            // seconds does not restart it; the tick clears the field so a later result can start a
            // new one.
            if (null == m_timerAutoHideResult)
            {
                m_timerAutoHideResult = new System.Windows.Forms.Timer();

                //自动关闭消费成功的提示，默认设置为2000毫秒
                m_timerAutoHideResult.Interval = 2000;
                m_timerAutoHideResult.Tick += new EventHandler(timerAutoHideResult_Tick);

                m_timerAutoHideResult.Enabled = true;
            }
        }

        //自动关闭定时器事件
        void timerAutoHideResult_Tick(object sender, EventArgs e)
        {
            // Stopped and dropped at once so the handler runs only once per timer.
            m_timerAutoHideResult.Stop();
            m_timerAutoHideResult = null;

            // Reads the flag as set by the latest result, which may differ from the result that
            // started the timer.
            if (m_bCurrentPaymentReturnResult)
            {
                // Fires before Close, passing the full m_payMoney, so the subscriber runs while
                // the form is still open.
                if (null != delegateTZXPayForm)
                {
                    //吸费完成后，触发委托事件，或者触发缓存窗体保存到专门的接口内
                    delegateTZXPayForm(m_payMoney);
                }

                //如果支付成功，设置标志位，方面调用方，如果使用线上支付模式，调整方式
                isPaySuccess = true;

                //关闭窗体
                this.Close();
            }
            else
            {
                // Failure restores the inputs disabled by the OK handler; the typed code stays in
                // the box for correction or resubmission.
                labelPayResultInfo.Hide();
                tzxTextBoxSearch.Enabled = true;
                tzxPanelBottom.Enabled = true;
            }
        }

        //解析好银线上支付返回结果
        bool ParseOnlinePayInfoReturnResult(Dictionary<string, string> dictBarCodePayResult)
        {
            //公共参数：
            //channel_order_no      //第三方支付平台返回的，微信支付宝的返回号。
            //channel_trade_no      //第三方支付平台交易号，如果是微信、支付宝则有交易号，如果是电子账户，则没有交易号。
            //merchant_name     //商户名称
            //merchant_no       //商户号
            //out_trade_no      //商户订单号。
            //pay_type          //支付方式 010：微信，020：支付宝，060：天天爱心卡，080：W3C卡，090：百富电子钱包。
            //result_code       //">01：成功<br>02：失败"
            //terminal_id       //终端号
            //user_id       //用户ID

            //支付返回状态
            bool isResultStatus = false;
            // A missing result_code, or any value other than "01", leaves the result false; the
            // "02" branch only makes the failure explicit.
            if (dictBarCodePayResult.ContainsKey("result_code"))
            {
                string result_code = dictBarCodePayResult["result_code"];

                //01：成功；02：失败
                if (result_code == "01")
                {
                    //线上支付完成，并保存到本地数据库，同时显示线上支付显示区域
                    isResultStatus = true;
                }
                else if (result_code == "02")
                {
                    //线上支付未成功，提出警告信息
                    isResultStatus = false;
                }
            }

            // Saving happens inside the parse, so the record is written before the success sound
            // plays and before the form closes.
            if (isResultStatus)
            {
                //显示支付结果，保存相应，支付信息到本地
                saveTZXPayment(dictBarCodePayResult);
            }

            return isResultStatus;
        }

        //识别码
        //result_code       //">01：成功<br>02：失败"
        //result_msg        //返回码的说明，如成功时返回“交易成功”。

        //公共参数：
        //auth_code     //收钱码，被扫支付，设备读取用户展示的条码获取该参数值（条码信息）。
        //channel_order_no      //第三方支付平台返回的，微信支付宝的返回号。
        //channel_trade_no      //第三方支付平台交易号，如果是微信、支付宝则有交易号，如果是电子账户，则没有交易号。
        //merchant_name     //商户名称
        //merchant_no       //商户号
        //out_trade_no      //商户订单号。
        //pay_type          //支付方式 010：微信，020：支付宝，060：天天爱心卡，080：W3C卡，090：百富电子钱包。
        //result_code       //">01：成功<br>02：失败"
        //terminal_id       //终端号
        //total_amount      //金额 总金额（元）
        //trade_state       //交易状态 交易状态。返回结果有：
        //                      SUCCESS–支付成功
        //                      REFUND–转入退款
        //                      NOTPAY–未支付
        //                      CLOSED–已关闭
        //                      REVOKED–已撤销
        //                      USERPAYING-正在支付
        //                      PAYERROR–支付失败
        //user_id       //用户ID

        void saveTZXPayment(Dictionary<string, string> dictBarCodePayResult)
        {
            // A null or empty reply has nothing to store.
            if (null == dictBarCodePayResult || dictBarCodePayResult.Count == 0)
            {
                return;
            }

            // Payments sent under a timestamp order number stop here, so only bill-linked payments
            // are recorded.
            if (null == currentBillsNo)
            {
                return;
            }

            // Gateway pay_type codes map to local types: 010→1, 020→2, 060→4, 080→5, 090→6, 110→7.
            // A missing or unlisted code keeps the default 1.
            int payType = 1;
            if (dictBarCodePayResult.ContainsKey("pay_type"))
            {
                string current_pay_type = dictBarCodePayResult["pay_type"];

                if (current_pay_type == "010")
                {
                    payType = 1;
                }
                else if (current_pay_type == "020")
                {
                    payType = 2;
                }
                else if (current_pay_type == "060")
                {
                    payType = 4;
                }
                else if (current_pay_type == "080")
                {
                    payType = 5;
                }
                else if (current_pay_type == "090")
                {
                    payType = 6;
                }
                else if (current_pay_type == "110")
                {
                    payType = 7;
                }
            }

            // The amount comes from m_payMoney, not from any amount in the gateway reply; status 0
            // and both timestamps are set to the moment of saving.
            zenraren_zf_dd tzxZfDdModel = new zenraren_zf_dd();

            tzxZfDdModel.f_total_money = m_payMoney;
            tzxZfDdModel.i_operator_pk = LoginManager.Instance.getLoginerEmployeePK();
            tzxZfDdModel.v_operator_name = LoginManager.Instance.getLoginerEmployeeName();
            tzxZfDdModel.i_pay_type = payType.ToString();
            tzxZfDdModel.i_status = 0;
            tzxZfDdModel.t_create_time = DateTime.Now;
            tzxZfDdModel.t_end_time = DateTime.Now;

            //第三方支付订单号
            if (dictBarCodePayResult.ContainsKey("channel_order_no"))
            {
                // Each optional reply field is copied only when present, so an absent key leaves
                // the model's default instead of throwing KeyNotFoundException.
                tzxZfDdModel.v_channel_order_no = dictBarCodePayResult["channel_order_no"];
            }

            //第三方支付平台交易号
            if (dictBarCodePayResult.ContainsKey("channel_trade_no"))
            {
                tzxZfDdModel.v_channel_trade_no = dictBarCodePayResult["channel_trade_no"];
            }

            //商户名称
            if (dictBarCodePayResult.ContainsKey("merchant_name"))
            {
                tzxZfDdModel.v_merchant_name = dictBarCodePayResult["merchant_name"];
            }

            //商户号
            if (dictBarCodePayResult.ContainsKey("merchant_no"))
            {
                tzxZfDdModel.v_merchant_no = dictBarCodePayResult["merchant_no"];
            }

            //商户单号
            if (dictBarCodePayResult.ContainsKey("out_trade_no"))
            {
                tzxZfDdModel.v_out_trade_no = dictBarCodePayResult["out_trade_no"];
            }

            //终端号
            if (dictBarCodePayResult.ContainsKey("terminal_id"))
            {
                tzxZfDdModel.v_terminal_id = dictBarCodePayResult["terminal_id"];
            }

            //用户ID
            if (dictBarCodePayResult.ContainsKey("user_id"))
            {
                tzxZfDdModel.v_user_id = dictBarCodePayResult["user_id"];
            }

            // Links the payment order to the bill being paid; the return number is left null here.
            tzxZfDdModel.v_dd_no = currentBillsNo;
            tzxZfDdModel.v_return_no = null;

            //指付业务订单(zenraren_zf_dd)
            ZENRARENPaymentManager.Instance.ddAdd(tzxZfDdModel);
        }

    }
}
