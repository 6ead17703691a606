/*
 * Refunds an amount across one or more earlier online payments, one payment at a time. On load the
 * form lists the payment records stored for the return bill, with each record's refundable amount,
 * and selects the first record. Each confirm, by button or Enter, takes part of the remaining
 * amount from the selected record and sends an asynchronous refund request. The callback is moved
 * onto the UI thread, where it saves a refund record on success or gives the amount back on
 * failure. A two-second timer then hides the result and, once nothing is still owed or every
 * listed amount has been refunded, reports the refunded total and closes the form. Callers set the
 * amount, both bill numbers and the online credentials before the form loads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using JaldaLio.Modules;

//支付库
using BelleRa;

namespace JaldaLio.FormsConsume
{
    public class TZXReturnPayForm : Form
    {
        /// <summary>
        /// Matches the refund callback's parameters, so SafeSendOnlinePayInfoToUI can pass the
        /// UI-thread handler to Invoke.
        /// </summary>
        private delegate void OnlinePaymentPayRefundResultDelegate(string result_code, string return_msg, System.Collections.Generic.Dictionary<string, string> dictPayRefundResult);

        //事件
        public TZXReturnPayForm.TZXReturnPayFormDelegate delegateTZXReturnPayForm;
        /// <summary>
        /// Receives the total refunded, just before the form closes after a successful refund.
        /// </summary>
        public delegate void TZXReturnPayFormDelegate(decimal inputMoney);

        //属性
        public decimal m_payMoney; //需要支付的金额

        //私有属性
        private decimal returnMoney;
        /// <summary>
        /// Sum of the refundable amounts of every listed payment record, filled by loadTzxPayment;
        /// the timer compares returnMoney with it to decide whether the form is finished.
        /// </summary>
        private decimal needReturnMoney;
        /// <summary>
        /// Nonzero only while a refund request is waiting for its callback, which blocks further
        /// confirms.
        /// </summary>
        private decimal currentingReturnMoney; //表示当前正在进行的退款金额

        /// <summary>
        /// Sent as the refund's order number and stored as v_dd_no on each saved refund record.
        /// </summary>
        public string currentBillsNo;
        /// <summary>
        /// Selects the payment records to list; when it is null or empty nothing is listed and
        /// confirm only shows the selection prompt.
        /// </summary>
        public string returnBillsNo;

        public string m_strMerchantNo; //商户号（在线支付需要）硬件支付不需要
        public string m_strTerminalId; //终端号（在线支付需要）硬件支付不需要
        public string m_strAccessToken; //授权（在线支付需要）硬件支付不需要

        /// <summary>
        /// Outcome of the last refund callback, read by the timer tick to choose between closing or
        /// continuing, and just hiding the message.
        /// </summary>
        private bool m_bCurrentPaymentReturnResult;
        /// <summary>
        /// Non-null only while a result message is waiting to be hidden; the tick sets it back to
        /// null.
        /// </summary>
        private System.Windows.Forms.Timer m_timerAutoHideResult;

        /// <summary>
        /// Payment record the next refund is taken from; while it is null, confirm asks for a
        /// payment method.
        /// </summary>
        private JaldaLio.CysaLix.Model.zenraren_zf_dd zfModel;

        private System.ComponentModel.IContainer components = null;
        
        /**
        * 构造方法
        */
        public TZXReturnPayForm()
        {
            InitializeComponent();
        }

        /**
         * 装入事件
         */
        private void MagcardForm_Load(object sender, EventArgs e)
        {
            //清空
            this.returnMoney = 0;
            this.needReturnMoney = 0;
            this.currentingReturnMoney = 0;
            //退款金额取反
            this.m_payMoney = -this.m_payMoney;

            //让加载动画运行
            this.circularProgressWaiting.IsRunning = true;

            // Load has already negated m_payMoney, so an amount set as -45.56 shows as 45.56 元 in
            // both labels; later only labelLastMoney changes.
            this.labelPayMoney.Text = this.m_payMoney.ToString("0.00") + " 元";
            this.labelLastMoney.Text = this.labelPayMoney.Text;
            this.loadTzxPayment();
        }


        /**
        * 装入支付控件
        */
        private void loadTzxPayment()
        {
            // Without a return bill no tiles are added and zfModel stays null.
            if (string.IsNullOrEmpty(this.returnBillsNo) == true)
            {
                return;
            }

            System.Collections.Generic.List<JaldaLio.CysaLix.Model.zenraren_zf_dd> ddList =
                JaldaLio.CysaLix.BLL.ZENRARENPaymentManager.Instance.getDDModelList(returnBillsNo);

            if (ddList == null)
            {
                return;
            }

            if (ddList.Count == 0)
            {
                return;
            }

            // A single record gets a wider tile than the 185-pixel default and is moved right.
            if (ddList.Count == 1)
            {
                tzxGridListViewExBottom.ItemSize = new Size(300, 80);
                tzxGridListViewExBottom.Left = 60;
            }

            TZXControlLibrary.List.ListView.TzxGridListViewItem item2 = null;
            foreach (JaldaLio.CysaLix.Model.zenraren_zf_dd ddModel in ddList)
            {
                item2 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
                item2.Sub1HeaderText = "可退金额：" + ddModel.f_total_money.ToString("0.00");
                // i_pay_type must be numeric text, since int.Parse throws otherwise; codes outside
                // 1 to 7 give a null header.
                item2.HeaderText = getTzxPaymentName(int.Parse(ddModel.i_pay_type));
                // Remark keeps the out trade number so a click can look the record up again.
                item2.Remark = ddModel.v_out_trade_no;
                tzxGridListViewExBottom.Items.Add(item2);
                needReturnMoney += ddModel.f_total_money;
            }
            this.tzxGridListViewExBottom.SelectedIndex = 0;

            // The first tile's record becomes the default source; for example, records of 30 and
            // 20 give needReturnMoney 50 and zfModel set to the 30 record.
            zfModel = ddList[0];
        }



        /**
        * 获取支付名称
        */
        private string getTzxPaymentName(int payType)
        {
            // Stays null for any code other than 1 to 7.
            string result = null;
            switch (payType)
            {
                case 1:
                    result = "微信";
                    break;
                case 2:
                    result = "支付宝";
                    break;
                case 3:
                    result = "现金";
                    break;
                case 4:
                    result = "qq钱包";
                    break;
                case 5:
                    result = "京东";
                    break;
                case 6:
                    result = "口碑";
                    break;
                case 7:
                    result = "银联二维码";
                    break;
            }
            return result;
        }

        /**
        * 确定
        */
        private void tzxRoundedButtonOK_Click(object sender, EventArgs e)
        {
            int temp;
            //开始进行支付操作

            if (zfModel == null)
            {
                MessageBoxFunction.showInfoMessageBox("请选择支付方式");
                return;
            }

            // A request that is still pending, or a remaining amount of zero, makes repeated
            // clicks and Enter presses send nothing.
            if (this.currentingReturnMoney > 0 || this.m_payMoney <= 0)
            {
                return;
            }

            this.circularProgressWaiting.Show();

            this.labelPayResultInfo.Text = "退款中...";
            this.labelPayResultInfo.Show();

            // Amount in cents for the refund call; the int cast drops any fraction of a cent.
            temp = (int)(zfModel.f_total_money * 100);

            // With 50 remaining and a record of 30, the whole 3000 cents is refunded and 20
            // remains; a later confirm on a record of 30 then refunds only 2000 cents and leaves
            // 0.
            if (m_payMoney > zfModel.f_total_money)
            {
                m_payMoney = m_payMoney - zfModel.f_total_money;
                returnMoney += zfModel.f_total_money;
                currentingReturnMoney = zfModel.f_total_money;
            }
            else
            {
                temp = (int)(m_payMoney * 100);
                returnMoney += m_payMoney;
                currentingReturnMoney = m_payMoney;
                m_payMoney = 0;
            }

            // The result comes back through SafeSendOnlinePayInfoToUI, which may run on another
            // thread.
            BelleRa.OnlinePaymentManager.PayRefund(
                (BelleRa.PayType)int.Parse(zfModel.i_pay_type),
                m_strMerchantNo, m_strTerminalId, m_strAccessToken,
                currentBillsNo, 
                temp.ToString(),
                zfModel.v_out_trade_no,
                SafeSendOnlinePayInfoToUI);
        }

        /**
       * 当窗体的KeyDown触发
       */
        private void MagcardForm_KeyDown(object sender, KeyEventArgs e)
        {
            //响应button事件
            if (Keys.Return == e.KeyCode)
            {
                // KeyPreview is on, so Enter reaches the form even when a child control has focus;
                // the handler ignores its null arguments.
                this.tzxRoundedButtonOK_Click(null, null);
            }
        }

        /**
        * 选择一行时的质变
        */
        private void tzxGridListViewExBottom_OnListviewItemClick(object sender, EventArgs e)
        {

            TZXControlLibrary.List.ListView.TzxGridListViewItem item =
                (TZXControlLibrary.List.ListView.TzxGridListViewItem)((TZXControlLibrary.List.ListView.TzxGridListViewExBottom)sender).SelectedItem;
            if (item == null)
            {
                return;
            }
            // The record is fetched again by the tile's out trade number; if none is found, the
            // earlier selection stays in place.
            JaldaLio.CysaLix.Model.zenraren_zf_dd temp =
                (JaldaLio.CysaLix.Model.zenraren_zf_dd)JaldaLio.CysaLix.BLL.ZENRARENPaymentManager.Instance.getDDModel(item.Remark as String);
            if (temp == null)
            {
                return;
            }
            this.zfModel = temp;
            
        }

        public void SafeSendOnlinePayInfoToUI(string result_code, string return_msg, System.Collections.Generic.Dictionary<string, string> dictPayRefundResult)
        {
            // Invoke blocks the calling thread until the UI-thread handler has finished.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new OnlinePaymentPayRefundResultDelegate(this.SendOnlinePayInfoToUIDelegateMethod),
                    new object[] { result_code, return_msg, dictPayRefundResult });
            }
            else
            {
                this.SendOnlinePayInfoToUIDelegateMethod(result_code, return_msg, dictPayRefundResult);
            }
        }

        private void SendOnlinePayInfoToUIDelegateMethod(string result_code, string return_msg, System.Collections.Generic.Dictionary<string, string> dictPayRefundResult)
        {
            this.circularProgressWaiting.Hide();

            this.labelPayResultInfo.Text = return_msg;
            this.m_bCurrentPaymentReturnResult = false;
            // Success needs both the outer code and the inner result_code to be "01". Parsing also
            // saves the refund record, so it must run before currentingReturnMoney is cleared,
            // because the saved amount comes from that field.
            if (result_code == "01")
            {
                this.m_bCurrentPaymentReturnResult = this.ParseOnlinePayInfoReturnResult(dictPayRefundResult);
            }

            if (this.m_bCurrentPaymentReturnResult == true)
            {
                ((MainForm)Program.m_mainForm).PlayReturnPaymentSuccessVoicePrompt();

                this.StartAutoHideResultTimer();
            }
            else
            {
                this.StartAutoHideResultTimer();
                //是失败的，那么就需要还原附加的金额
                this.m_payMoney += this.currentingReturnMoney;
                this.returnMoney -= this.currentingReturnMoney;
            }
            // Clearing this lets the next confirm go through.
            this.currentingReturnMoney = 0;

            labelLastMoney.Text = this.m_payMoney.ToString("0.00") + " 元";
        }

        private void StartAutoHideResultTimer()
        {
            // Only one timer exists at a time, so a result arriving while a hide is pending does
            // not restart it.
            if(this.m_timerAutoHideResult == null)
            {
                this.m_timerAutoHideResult = new System.Windows.Forms.Timer();
                this.m_timerAutoHideResult.Interval = 2000;
                this.m_timerAutoHideResult.Tick += new EventHandler(this.timerAutoHideResult_Tick);
                this.m_timerAutoHideResult.Enabled = true;
            }
        }

        private void timerAutoHideResult_Tick(object sender, EventArgs e)
        {
            //自动停止计时器
            this.m_timerAutoHideResult.Stop();
            //清理参数
            this.m_timerAutoHideResult = null;

            if (this.m_bCurrentPaymentReturnResult == true)
            {
                // The caller is told the refunded total only when nothing is still owed, or when
                // every listed payment has been fully refunded. Otherwise the form stays open so
                // the rest can be refunded from another payment.
                if (this.m_payMoney <= 0 || this.returnMoney == this.needReturnMoney)
                {
                    if (this.delegateTZXReturnPayForm != null)
                    {
                        this.delegateTZXReturnPayForm(this.returnMoney);
                    }
                    //关闭窗口
                    this.Close();
                }
                else
                {
                    this.labelPayResultInfo.Hide();
                    // Clearing the source makes the next confirm ask for another payment until a
                    // tile is clicked again.
                    this.zfModel = null;
                }
            }
            else
            {
                // On failure the selected record is kept, so confirm can retry the same payment.
                this.labelPayResultInfo.Hide();
            }
        }

        /**
        *  收到支付信息
        */
        private bool ParseOnlinePayInfoReturnResult(System.Collections.Generic.Dictionary<string, string> dictBarCodePayResult)
        {
            bool payOK = false;
            // A missing key or any code other than "01" counts as failure, so nothing is saved.
            if (dictBarCodePayResult.ContainsKey("result_code") == true)
            {
                string result_code = dictBarCodePayResult["result_code"];
                if (result_code == "01")
                {
                    payOK = true;
                }
                else if (result_code == "02")
                {
                    payOK = false;
                }
            }

            if (payOK == true)
            {
                this.saveTZXPayment(dictBarCodePayResult);
            }
            return payOK;
        }

        /**
        *  保存支付
        */
        private void saveTZXPayment(System.Collections.Generic.Dictionary<string, string> dictBarCodePayResult)
        {
            if (dictBarCodePayResult == null || dictBarCodePayResult.Count == 0)
            {
                return;
            }

            // Missing or unlisted pay_type codes fall back to 1; code 3 is never produced here.
            int payType = 1;

            if (dictBarCodePayResult.ContainsKey("pay_type") == true)
            {
                string pay_type = dictBarCodePayResult["pay_type"];
                if (pay_type == "010")
                {
                    payType = 1;//微信
                }
                else if (pay_type == "020")
                {
                    payType = 2;//支付宝
                }
                else if (pay_type == "060")
                {
                    payType = 4;//qq钱包
                }
                else if (pay_type == "080")
                {
                    payType = 5;//京东
                }
                else if (pay_type == "090")
                {
                    payType = 6;//口碑
                }
                else if (pay_type == "110")
                {
                    payType = 7;//银联二维码
                }
            }

            JaldaLio.CysaLix.Model.zenraren_zf_dd zf_dd_model = new JaldaLio.CysaLix.Model.zenraren_zf_dd();
            // The stored f_total_money is the amount of this refund attempt, taken from
            // currentingReturnMoney.
            zf_dd_model.f_total_money = this.currentingReturnMoney;
            zf_dd_model.i_operator_pk = JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeePK();

            zf_dd_model.v_operator_name = JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName();
            zf_dd_model.i_pay_type = payType.ToString();

            // Saved as status 1, with the create and end times both set to now.
            zf_dd_model.i_status = 1;
            zf_dd_model.t_create_time = System.DateTime.Now;
            zf_dd_model.t_end_time = System.DateTime.Now;

            // The optional fields are copied only when the result contains them; the others keep
            // the model's defaults.
            if (dictBarCodePayResult.ContainsKey("channel_order_no") == true)
            {
                zf_dd_model.v_channel_order_no = dictBarCodePayResult["channel_order_no"];
            }

            if (dictBarCodePayResult.ContainsKey("channel_trade_no") == true)
            {
                zf_dd_model.v_channel_trade_no = dictBarCodePayResult["channel_trade_no"];
            }

            if (dictBarCodePayResult.ContainsKey("merchant_name") == true)
            {
                zf_dd_model.v_merchant_name = dictBarCodePayResult["merchant_name"];
            }

            if (dictBarCodePayResult.ContainsKey("merchant_no") == true)
            {
                zf_dd_model.v_merchant_no = dictBarCodePayResult["merchant_no"];
            }

            if (dictBarCodePayResult.ContainsKey("out_trade_no") == true)
            {
                zf_dd_model.v_out_trade_no = dictBarCodePayResult["out_trade_no"];
            }

            if (dictBarCodePayResult.ContainsKey("terminal_id") == true)
            {
                zf_dd_model.v_terminal_id = dictBarCodePayResult["terminal_id"];
            }

            if (dictBarCodePayResult.ContainsKey("user_id") == true)
            {
                zf_dd_model.v_user_id = dictBarCodePayResult["user_id"];
            }

            // Links the refund record to both the sale bill and the return bill.
            zf_dd_model.v_dd_no = this.currentBillsNo;
            zf_dd_model.v_return_no = this.returnBillsNo;
            

            //支付成功后，第一步是保存支付，写写操作
            JaldaLio.CysaLix.BLL.ZENRARENPaymentManager.Instance.ddAdd(zf_dd_model);
        }


        /**
        * 销毁组件
        */
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container, when there is one, before the base
            // Form disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem1 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem2 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem3 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem4 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem5 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem6 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem7 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem8 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem9 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            TZXControlLibrary.List.ListView.TzxGridListViewItem tzxGridListViewItem10 = new TZXControlLibrary.List.ListView.TzxGridListViewItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TZXReturnPayForm));
            this.tzxPanel1 = new TZXControlLibrary.PanelEx.TzxPanel();
            this.labelPayResultInfo = new System.Windows.Forms.Label();
            this.circularProgressWaiting = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tzxGridListViewExBottom = new TZXControlLibrary.List.ListView.TzxGridListViewExBottom();
            this.labelLastMoney = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelPayMoney = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tzxPanel3 = new TZXControlLibrary.PanelEx.TzxPanel();
            this.tzxRoundedButtonCancel = new TZXControlLibrary.ButtonEx.TzxRoundedButton();
            this.tzxRoundedButtonOK = new TZXControlLibrary.ButtonEx.TzxRoundedButton();
            this.tzxKeyBoardExSearchDishes = new TZXControlLibrary.KeyBoard.TzxKeyBoardEx();
            this.tzxTitleBarViewControl1 = new TZXControlLibrary.TitleBar.TzxTitleBarViewControl();
            this.tzxPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tzxPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tzxPanel1
            // 
            this.tzxPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.tzxPanel1.BorderColor = System.Drawing.Color.Silver;
            this.tzxPanel1.BorderSize = 1;
            this.tzxPanel1.Controls.Add(this.labelPayResultInfo);
            this.tzxPanel1.Controls.Add(this.circularProgressWaiting);
            this.tzxPanel1.Controls.Add(this.groupBox1);
            this.tzxPanel1.Controls.Add(this.labelLastMoney);
            this.tzxPanel1.Controls.Add(this.labelX2);
            this.tzxPanel1.Controls.Add(this.labelPayMoney);
            this.tzxPanel1.Controls.Add(this.labelX1);
            this.tzxPanel1.Controls.Add(this.tzxPanel3);
            this.tzxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tzxPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxPanel1.HasBottomBorder = false;
            this.tzxPanel1.HasLeftBorder = true;
            this.tzxPanel1.HasRightBorder = true;
            this.tzxPanel1.HasTopBorder = false;
            this.tzxPanel1.Location = new System.Drawing.Point(0, 45);
            this.tzxPanel1.Name = "tzxPanel1";
            this.tzxPanel1.Size = new System.Drawing.Size(453, 395);
            this.tzxPanel1.TabIndex = 21;
            // 
            // labelPayResultInfo
            // 
            this.labelPayResultInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.labelPayResultInfo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPayResultInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.labelPayResultInfo.Location = new System.Drawing.Point(54, 205);
            this.labelPayResultInfo.Name = "labelPayResultInfo";
            this.labelPayResultInfo.Size = new System.Drawing.Size(348, 27);
            this.labelPayResultInfo.TabIndex = 64;
            this.labelPayResultInfo.Text = "退款中...";
            this.labelPayResultInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPayResultInfo.Visible = false;
            // 
            // circularProgressWaiting
            // 
            this.circularProgressWaiting.BackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // 
            // 
            this.circularProgressWaiting.BackgroundStyle.BackgroundImageAlpha = ((byte)(64));
            this.circularProgressWaiting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressWaiting.FocusCuesEnabled = false;
            this.circularProgressWaiting.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.circularProgressWaiting.Location = new System.Drawing.Point(188, 112);
            this.circularProgressWaiting.Name = "circularProgressWaiting";
            this.circularProgressWaiting.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.circularProgressWaiting.ProgressTextColor = System.Drawing.Color.SeaShell;
            this.circularProgressWaiting.Size = new System.Drawing.Size(90, 90);
            this.circularProgressWaiting.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressWaiting.TabIndex = 63;
            this.circularProgressWaiting.Value = 100;
            this.circularProgressWaiting.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tzxGridListViewExBottom);
            this.groupBox1.Location = new System.Drawing.Point(16, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 153);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "退款支付方式";
            // 
            // tzxGridListViewExBottom
            // 
            this.tzxGridListViewExBottom.BackColor = System.Drawing.Color.Transparent;
            this.tzxGridListViewExBottom.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.tzxGridListViewExBottom.BottomHeight = 0;
            this.tzxGridListViewExBottom.HasBottomBorder = false;
            this.tzxGridListViewExBottom.HasDashBottomLine = false;
            this.tzxGridListViewExBottom.HasLeftBorder = false;
            this.tzxGridListViewExBottom.HasMore = false;
            this.tzxGridListViewExBottom.HasRightBorder = false;
            this.tzxGridListViewExBottom.HasSub1HeaderText = true;
            this.tzxGridListViewExBottom.HasSub2HeaderText = false;
            this.tzxGridListViewExBottom.HasTopBorder = false;
            this.tzxGridListViewExBottom.ItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.tzxGridListViewExBottom.ItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.tzxGridListViewExBottom.ItemHeaderFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxGridListViewExBottom.ItemHeaderForeColor = System.Drawing.Color.White;
            tzxGridListViewItem1.Data = null;
            tzxGridListViewItem1.HasSubhander2 = true;
            tzxGridListViewItem1.HeaderText = "项目1";
            tzxGridListViewItem1.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem1.ItemImage = null;
            tzxGridListViewItem1.Remark = null;
            tzxGridListViewItem1.SelectedStatus = 0;
            tzxGridListViewItem1.Status = 0;
            tzxGridListViewItem1.Sub1HeaderText = "描述1";
            tzxGridListViewItem1.Sub2HeaderText = "描述2";
            tzxGridListViewItem2.Data = null;
            tzxGridListViewItem2.HasSubhander2 = true;
            tzxGridListViewItem2.HeaderText = "项目2";
            tzxGridListViewItem2.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem2.ItemImage = null;
            tzxGridListViewItem2.Remark = null;
            tzxGridListViewItem2.SelectedStatus = 0;
            tzxGridListViewItem2.Status = 0;
            tzxGridListViewItem2.Sub1HeaderText = "描述1";
            tzxGridListViewItem2.Sub2HeaderText = "描述2";
            tzxGridListViewItem3.Data = null;
            tzxGridListViewItem3.HasSubhander2 = true;
            tzxGridListViewItem3.HeaderText = "项目3";
            tzxGridListViewItem3.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem3.ItemImage = null;
            tzxGridListViewItem3.Remark = null;
            tzxGridListViewItem3.SelectedStatus = 0;
            tzxGridListViewItem3.Status = 0;
            tzxGridListViewItem3.Sub1HeaderText = "描述1";
            tzxGridListViewItem3.Sub2HeaderText = "描述2";
            tzxGridListViewItem4.Data = null;
            tzxGridListViewItem4.HasSubhander2 = true;
            tzxGridListViewItem4.HeaderText = "项目4";
            tzxGridListViewItem4.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem4.ItemImage = null;
            tzxGridListViewItem4.Remark = null;
            tzxGridListViewItem4.SelectedStatus = 0;
            tzxGridListViewItem4.Status = 0;
            tzxGridListViewItem4.Sub1HeaderText = "描述1";
            tzxGridListViewItem4.Sub2HeaderText = "描述2";
            tzxGridListViewItem5.Data = null;
            tzxGridListViewItem5.HasSubhander2 = true;
            tzxGridListViewItem5.HeaderText = "项目5";
            tzxGridListViewItem5.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem5.ItemImage = null;
            tzxGridListViewItem5.Remark = null;
            tzxGridListViewItem5.SelectedStatus = 0;
            tzxGridListViewItem5.Status = 0;
            tzxGridListViewItem5.Sub1HeaderText = "描述1";
            tzxGridListViewItem5.Sub2HeaderText = "描述2";
            tzxGridListViewItem6.Data = null;
            tzxGridListViewItem6.HasSubhander2 = true;
            tzxGridListViewItem6.HeaderText = "项目6";
            tzxGridListViewItem6.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem6.ItemImage = null;
            tzxGridListViewItem6.Remark = null;
            tzxGridListViewItem6.SelectedStatus = 0;
            tzxGridListViewItem6.Status = 0;
            tzxGridListViewItem6.Sub1HeaderText = "描述1";
            tzxGridListViewItem6.Sub2HeaderText = "描述2";
            tzxGridListViewItem7.Data = null;
            tzxGridListViewItem7.HasSubhander2 = true;
            tzxGridListViewItem7.HeaderText = "项目7";
            tzxGridListViewItem7.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem7.ItemImage = null;
            tzxGridListViewItem7.Remark = null;
            tzxGridListViewItem7.SelectedStatus = 0;
            tzxGridListViewItem7.Status = 0;
            tzxGridListViewItem7.Sub1HeaderText = "描述1";
            tzxGridListViewItem7.Sub2HeaderText = "描述2";
            tzxGridListViewItem8.Data = null;
            tzxGridListViewItem8.HasSubhander2 = true;
            tzxGridListViewItem8.HeaderText = "项目8";
            tzxGridListViewItem8.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem8.ItemImage = null;
            tzxGridListViewItem8.Remark = null;
            tzxGridListViewItem8.SelectedStatus = 0;
            tzxGridListViewItem8.Status = 0;
            tzxGridListViewItem8.Sub1HeaderText = "描述1";
            tzxGridListViewItem8.Sub2HeaderText = "描述2";
            tzxGridListViewItem9.Data = null;
            tzxGridListViewItem9.HasSubhander2 = true;
            tzxGridListViewItem9.HeaderText = "项目9";
            tzxGridListViewItem9.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem9.ItemImage = null;
            tzxGridListViewItem9.Remark = null;
            tzxGridListViewItem9.SelectedStatus = 0;
            tzxGridListViewItem9.Status = 0;
            tzxGridListViewItem9.Sub1HeaderText = "描述1";
            tzxGridListViewItem9.Sub2HeaderText = "描述2";
            tzxGridListViewItem10.Data = null;
            tzxGridListViewItem10.HasSubhander2 = true;
            tzxGridListViewItem10.HeaderText = "项目10";
            tzxGridListViewItem10.ItemColor = System.Drawing.Color.White;
            tzxGridListViewItem10.ItemImage = null;
            tzxGridListViewItem10.Remark = null;
            tzxGridListViewItem10.SelectedStatus = 0;
            tzxGridListViewItem10.Status = 0;
            tzxGridListViewItem10.Sub1HeaderText = "描述1";
            tzxGridListViewItem10.Sub2HeaderText = "描述2";
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem1);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem2);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem3);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem4);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem5);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem6);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem7);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem8);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem9);
            new TZXControlLibrary.List.ListView.TzxGridListViewItemCollection().Add(tzxGridListViewItem10);
            this.tzxGridListViewExBottom.ItemSize = new System.Drawing.Size(185, 80);
            this.tzxGridListViewExBottom.ItemSub1HeaderFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxGridListViewExBottom.ItemSub1HeaderForeColor = System.Drawing.Color.White;
            this.tzxGridListViewExBottom.ItemSub2HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxGridListViewExBottom.ItemSub2HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tzxGridListViewExBottom.Location = new System.Drawing.Point(16, 40);
            this.tzxGridListViewExBottom.MulSelectedItem = false;
            this.tzxGridListViewExBottom.Name = "tzxGridListViewExBottom";
            this.tzxGridListViewExBottom.PageIndex = 0;
            this.tzxGridListViewExBottom.SelectedHeaderColor = System.Drawing.Color.White;
            this.tzxGridListViewExBottom.SelectedIndex = 1;
            this.tzxGridListViewExBottom.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(184)))), ((int)(((byte)(103)))));
            this.tzxGridListViewExBottom.SelectedShadowBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(184)))), ((int)(((byte)(103)))));
            this.tzxGridListViewExBottom.SelectedShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tzxGridListViewExBottom.SelectedSub1HeaderColor = System.Drawing.Color.White;
            this.tzxGridListViewExBottom.SelectedSub2HeaderColor = System.Drawing.Color.Black;
            this.tzxGridListViewExBottom.Size = new System.Drawing.Size(386, 89);
            this.tzxGridListViewExBottom.StateColorTable = ((System.Collections.Hashtable)(resources.GetObject("tzxGridListViewExBottom.StateColorTable")));
            this.tzxGridListViewExBottom.TabIndex = 67;
            this.tzxGridListViewExBottom.WordWrap = false;
            this.tzxGridListViewExBottom.OnListviewItemClick += new TZXControlLibrary.List.ListView.ListviewItemClick(this.tzxGridListViewExBottom_OnListviewItemClick);
            // 
            // labelLastMoney
            // 
            this.labelLastMoney.AutoSize = true;
            this.labelLastMoney.BackColor = System.Drawing.Color.Transparent;
            this.labelLastMoney.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLastMoney.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelLastMoney.Location = new System.Drawing.Point(354, 18);
            this.labelLastMoney.Name = "labelLastMoney";
            this.labelLastMoney.Size = new System.Drawing.Size(92, 28);
            this.labelLastMoney.TabIndex = 69;
            this.labelLastMoney.Text = "45.56 元";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX2.Location = new System.Drawing.Point(225, 18);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(123, 26);
            this.labelX2.TabIndex = 68;
            this.labelX2.Text = "剩余退款金额：";
            // 
            // labelPayMoney
            // 
            this.labelPayMoney.AutoSize = true;
            this.labelPayMoney.BackColor = System.Drawing.Color.Transparent;
            this.labelPayMoney.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPayMoney.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelPayMoney.Location = new System.Drawing.Point(125, 17);
            this.labelPayMoney.Name = "labelPayMoney";
            this.labelPayMoney.Size = new System.Drawing.Size(92, 28);
            this.labelPayMoney.TabIndex = 66;
            this.labelPayMoney.Text = "45.56 元";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX1.Location = new System.Drawing.Point(12, 19);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(107, 26);
            this.labelX1.TabIndex = 65;
            this.labelX1.Text = "退款总金额：";
            // 
            // tzxPanel3
            // 
            this.tzxPanel3.BackColor = System.Drawing.Color.White;
            this.tzxPanel3.BorderColor = System.Drawing.Color.Silver;
            this.tzxPanel3.BorderSize = 1;
            this.tzxPanel3.Controls.Add(this.tzxRoundedButtonCancel);
            this.tzxPanel3.Controls.Add(this.tzxRoundedButtonOK);
            this.tzxPanel3.Controls.Add(this.tzxKeyBoardExSearchDishes);
            this.tzxPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tzxPanel3.HasBottomBorder = true;
            this.tzxPanel3.HasLeftBorder = true;
            this.tzxPanel3.HasRightBorder = true;
            this.tzxPanel3.HasTopBorder = true;
            this.tzxPanel3.Location = new System.Drawing.Point(0, 328);
            this.tzxPanel3.Name = "tzxPanel3";
            this.tzxPanel3.Size = new System.Drawing.Size(453, 67);
            this.tzxPanel3.TabIndex = 40;
            // 
            // tzxRoundedButtonCancel
            // 
            this.tzxRoundedButtonCancel.AutoSize = true;
            this.tzxRoundedButtonCancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.tzxRoundedButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tzxRoundedButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.tzxRoundedButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.tzxRoundedButtonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.tzxRoundedButtonCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tzxRoundedButtonCancel.ForeColor = System.Drawing.Color.White;
            this.tzxRoundedButtonCancel.HasArrow = false;
            this.tzxRoundedButtonCancel.ImageTextSpace = 5;
            this.tzxRoundedButtonCancel.Location = new System.Drawing.Point(231, 15);
            this.tzxRoundedButtonCancel.Name = "tzxRoundedButtonCancel";
            this.tzxRoundedButtonCancel.Radius = 4;
            this.tzxRoundedButtonCancel.Size = new System.Drawing.Size(102, 40);
            this.tzxRoundedButtonCancel.TabIndex = 24;
            this.tzxRoundedButtonCancel.Tag = "";
            this.tzxRoundedButtonCancel.Text = "取消(ESC)";
            this.tzxRoundedButtonCancel.Tip = "";
            this.tzxRoundedButtonCancel.TipColor = System.Drawing.Color.Red;
            this.tzxRoundedButtonCancel.UseVisualStyleBackColor = true;
            // 
            // tzxRoundedButtonOK
            // 
            this.tzxRoundedButtonOK.AutoSize = true;
            this.tzxRoundedButtonOK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.tzxRoundedButtonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.tzxRoundedButtonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.tzxRoundedButtonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.tzxRoundedButtonOK.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tzxRoundedButtonOK.ForeColor = System.Drawing.Color.White;
            this.tzxRoundedButtonOK.HasArrow = false;
            this.tzxRoundedButtonOK.ImageTextSpace = 5;
            this.tzxRoundedButtonOK.Location = new System.Drawing.Point(339, 15);
            this.tzxRoundedButtonOK.Name = "tzxRoundedButtonOK";
            this.tzxRoundedButtonOK.Radius = 4;
            this.tzxRoundedButtonOK.Size = new System.Drawing.Size(102, 40);
            this.tzxRoundedButtonOK.TabIndex = 23;
            this.tzxRoundedButtonOK.Text = "确定(Enter)";
            this.tzxRoundedButtonOK.Tip = "";
            this.tzxRoundedButtonOK.TipColor = System.Drawing.Color.Red;
            this.tzxRoundedButtonOK.UseVisualStyleBackColor = true;
            this.tzxRoundedButtonOK.Click += new System.EventHandler(this.tzxRoundedButtonOK_Click);
            // 
            // tzxKeyBoardExSearchDishes
            // 
            this.tzxKeyBoardExSearchDishes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tzxKeyBoardExSearchDishes.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxKeyBoardExSearchDishes.InputControl = null;
            this.tzxKeyBoardExSearchDishes.Location = new System.Drawing.Point(-120, 403);
            this.tzxKeyBoardExSearchDishes.Name = "tzxKeyBoardExSearchDishes";
            this.tzxKeyBoardExSearchDishes.Size = new System.Drawing.Size(550, 245);
            this.tzxKeyBoardExSearchDishes.SpecialKeyFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxKeyBoardExSearchDishes.TabIndex = 22;
            // 
            // tzxTitleBarViewControl1
            // 
            this.tzxTitleBarViewControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tzxTitleBarViewControl1.Location = new System.Drawing.Point(0, 0);
            this.tzxTitleBarViewControl1.MoveTitleBar = true;
            this.tzxTitleBarViewControl1.Name = "tzxTitleBarViewControl1";
            this.tzxTitleBarViewControl1.Size = new System.Drawing.Size(453, 45);
            this.tzxTitleBarViewControl1.TabIndex = 20;
            this.tzxTitleBarViewControl1.TitleBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.tzxTitleBarViewControl1.TitleColor = System.Drawing.Color.White;
            this.tzxTitleBarViewControl1.TitleLogo = ((System.Drawing.Image)(resources.GetObject("tzxTitleBarViewControl1.TitleLogo")));
            this.tzxTitleBarViewControl1.TitleName = "云帆支付退款";
            this.tzxTitleBarViewControl1.TitleNameFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxTitleBarViewControl1.VisibleCloseButton = true;
            // 
            // TZXReturnPayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.tzxRoundedButtonCancel;
            this.ClientSize = new System.Drawing.Size(453, 440);
            this.Controls.Add(this.tzxPanel1);
            this.Controls.Add(this.tzxTitleBarViewControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "TZXReturnPayForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MagcardForm";
            this.Load += new System.EventHandler(this.MagcardForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MagcardForm_KeyDown);
            this.tzxPanel1.ResumeLayout(false);
            this.tzxPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tzxPanel3.ResumeLayout(false);
            this.tzxPanel3.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion


        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Label labelPayMoney;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelLastMoney;
        /// <summary>
        /// Tiles for the payment records; each tile's Remark holds that record's out trade number.
        /// </summary>
        private TZXControlLibrary.List.ListView.TzxGridListViewExBottom tzxGridListViewExBottom;
        private TZXControlLibrary.TitleBar.TzxTitleBarViewControl tzxTitleBarViewControl1;
        private TZXControlLibrary.PanelEx.TzxPanel tzxPanel1;
        private TZXControlLibrary.PanelEx.TzxPanel tzxPanel3;
        private TZXControlLibrary.ButtonEx.TzxRoundedButton tzxRoundedButtonCancel;
        private TZXControlLibrary.ButtonEx.TzxRoundedButton tzxRoundedButtonOK;
        private DevComponents.DotNetBar.LabelX labelX1;
        private TZXControlLibrary.KeyBoard.TzxKeyBoardEx tzxKeyBoardExSearchDishes;

        /// <summary>
        /// Shown while a refund request is pending and hidden when its callback arrives.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgressWaiting;
        private System.Windows.Forms.Label labelPayResultInfo;
    }
}
