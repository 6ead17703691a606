/*
 * Drives a form for a card's count-based recharge. When CurrentItem is set before loading,
 * RechargeCount_Load fills the product or category choice, the payment method and amounts, the
 * count and the remark from it. It then shows or hides the staff commission controls according to
 * ZENRARENConfig.Order_AllowStaffMoney. checkParamValid checks the count, the selection and any
 * commission amount, and uses getPaymentMoney to turn amount text into a decimal without throwing.
 * Listeners subscribe through RechargeCountSelected, whose accessors update the handler field with
 * a compare-and-swap loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsMember
{
    public partial class RechargeCount : KeyShortcutForm
    {
        /// <summary>
        /// Must be assigned before the form loads. RechargeCount_Load reads it only once, and only
        /// when it is not null, taking RecInfo for payment and remark and CountInfo for the
        /// product, category and count.
        /// </summary>
        public TempCountInfo CurrentItem;
        private decimal totalPaymentMoney;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private RechargeType rechargeType;
        /// <summary>
        /// Backing delegate for RechargeCountSelected, changed only through the compare-and-swap
        /// loops in the event accessors.
        /// </summary>
        private RechargeCountHandler rechargeCountHandler;
        public int isclass = 1;
        public int isCombo = 0;
        private Panel panel1;
        private RadioButton radioButton_Cash;
        private RadioButton radioButton_Union;
        private RadioButton radioButton_Bank;
        private RadioButton radioButton_WeChat;
        private RadioButton radioButton_Alipay;
        private Label label5;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_alipay;
        private Label label6;
        private Label label4;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_bank;
        private Label label2;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_cash;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_wechat;
        private Label label1;
        private RadioButton radioButton_Combo;
        private ZenrarenTextBoxEx txtRateMoney;
        private Label lblratemoney;
        private ComboBox cbx_StaffList;
        private Label lblAllowRate;
        private Label label_info;
        private Label label_msg;
        private ComboBox comboBox_Class;
        private Label label_choose1;
        private Label label_choose;
        private LinkLabel linkLabel_Choose;
        private RadioButton radioButton_class;
        private RadioButton radioButton_single;
        private Label label3;
        private ZenrarenTextBoxEx zenrarenTextBoxExZenraren;
        private RadioButton radioButtonZenrarenPay;
        public event RechargeCountHandler RechargeCountSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Delegates are immutable, so Combine builds a new invocation list.
                // CompareExchange stores it only if the field still holds the list it was built
                // from. If another thread changed the field in between, the loop repeats with the
                // newer list, so no subscriber is lost.
                RechargeCountHandler expected, current;
                current = rechargeCountHandler;

                do
                {
                    expected = current;
                    RechargeCountHandler combined = (RechargeCountHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref rechargeCountHandler, combined, expected);
                }while ((current != expected));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                RechargeCountHandler expected, current;
                current = rechargeCountHandler;

                do
                {
                    expected = current;
                    // Delegate.Remove drops the last matching entry and returns the list unchanged
                    // if value is absent. In that case the swap succeeds on the first pass.
                    RechargeCountHandler removed = (RechargeCountHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref rechargeCountHandler, removed, expected);
                }while ((current != expected));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadGoodsClasses()
        {
            // Binds the first table of the DataSet that GoodsClass().GetList returns.
            DataTable table = new GoodsClass().GetList("").Tables[0];
            comboBox_Class.DataSource = table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadStaffList()
        {
            cbx_StaffList.Items.Clear();
            // Index 0 is a placeholder with value "0". checkParamValid treats index 0 as "no staff
            // chosen".
            cbx_StaffList.Items.Add((new DictionaryEntry("请选择提成员工", "0")));

            foreach (DataRow row in Program.getDataTableOfAllStaff().Rows)
            {
                // Each staff row shows v_name and carries pk as its value, both stored as strings.
                cbx_StaffList.Items.Add((new DictionaryEntry((row["v_name"].ToString()), row["pk"].ToString())));
            }

            // "Key" and "Value" are the DictionaryEntry property names, so the combo box displays
            // the name and yields the pk.
            cbx_StaffList.DisplayMember = "Key";
            cbx_StaffList.ValueMember = "Value";
            cbx_StaffList.SelectedIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RechargeCount_Load(object sender, EventArgs e)
        {
            // Defaults for a new recharge. They stay in effect when CurrentItem is null.
            this.radioButton_single.Checked = true;
            this.radioButton_Cash.Checked = true;
            if (this.CurrentItem != null)
            {
                ModelRechargeLog mod_log = this.CurrentItem.RecInfo;
                ModelCardByCount mod_count = this.CurrentItem.CountInfo;
                // A nonzero GoodsID means the card is for a single product, and a nonzero
                // ClassID means it is for a category. The single-product branch wins when
                // GoodsID is set.
                this.radioButton_single.Checked = (mod_count.GoodsID != 0);
                this.radioButton_class.Checked = (mod_count.ClassID != 0);
                // The branch follows radioButton_single's state after both assignments above.
                if (this.radioButton_single.Checked)
                {
                    this.label_choose.Text = ("产品编号:")+ mod_count.GoodsID.ToString();
                    this.label_choose1.Text = "产品名称:" + mod_count.Msg;
                    // label_info holds the bare numeric ID. checkParamValid requires it and
                    // label_choose to be non-empty.
                    this.label_info.Text = mod_count.GoodsID.ToString();
                    this.linkLabel_Choose.Visible = true;
                    this.comboBox_Class.Visible = false;
                }
                else
                {
                    this.label_choose.Text = "类别编号:" + mod_count.ClassID.ToString();
                    this.label_choose1.Text = " 类别名称:" + mod_count.Msg;
                    this.label_info.Text = mod_count.ClassID.ToString();
                    this.linkLabel_Choose.Visible = false;
                    this.comboBox_Class.Visible = true;
                    this.loadGoodsClasses();
                    // Runs after loadGoodsClasses so that the data source is bound before the text
                    // is matched against it.
                    this.comboBox_Class.Text = mod_count.ClassID.ToString();
                }
                // Only one of these independent checks can match, because Type has a single value.
                // Money is shown with two decimals, so 50 becomes "50.00".
                if (mod_log.Type == RechargeType.CountCash)
                {
                    this.radioButton_Cash.Checked = true;
                    this.textBox_cash.Text = mod_log.Money.ToString("0.00");
                }
                if (mod_log.Type == RechargeType.CountBank)
                {
                    this.radioButton_Bank.Checked = true;
                    this.textBox_bank.Text = mod_log.Money.ToString("0.00");
                }
                if (mod_log.Type == RechargeType.CountWchat)
                {
                    this.radioButton_WeChat.Checked = true;
                    this.textBox_wechat.Text = mod_log.Money.ToString("0.00");
                }
                if (mod_log.Type == RechargeType.CountAlipay)
                {
                    this.radioButton_Alipay.Checked = true;
                    this.textBox_alipay.Text = mod_log.Money.ToString("0.00");
                }
                // For a split payment, MoneyInfo holds pipe-separated amounts: index 1 cash, 2
                // bank, 3 WeChat, 4 Alipay. Index 0 is not read here. The length checks let
                // shorter strings fill only the methods present.
                if (mod_log.Type == RechargeType.CountUnion)
                {
                    this.radioButton_Union.Checked = true;
                    // Example: "x|20|0|15.5" splits into four parts. Cash becomes 20.00, bank
                    // stays blank because its part is "0", and WeChat becomes 15.50. Alipay is
                    // skipped because there is no fifth part.
                    string[] moneyParts = mod_log.MoneyInfo.Split("|".ToCharArray());
                    if (moneyParts.Length > 1)
                    {
                        // Zero-like parts leave the box blank. A part that is not numeric makes
                        // Convert.ToDecimal throw a FormatException.
                        if (moneyParts[1] != "" && moneyParts[1] != "0" && moneyParts[1] != "0.00")
                        {
                            this.textBox_cash.Text = Convert.ToDecimal(moneyParts[1]).ToString("0.00");
                        }
                    }
                    if (moneyParts.Length > 2)
                    {
                        if (moneyParts[2] != "" && moneyParts[2] != "0" && moneyParts[2] != "0.00")
                        {
                            this.textBox_bank.Text = Convert.ToDecimal(moneyParts[2]).ToString("0.00");
                        }
                    }
                    if (moneyParts.Length > 3)
                    {
                        if (moneyParts[3] != "" && moneyParts[3] != "0" && moneyParts[3] != "0.00")
                        {
                            this.textBox_wechat.Text = Convert.ToDecimal(moneyParts[3]).ToString("0.00");
                        }
                    }
                    if (moneyParts.Length > 4)
                    {
                        if (moneyParts[4] != "" && moneyParts[4] != "0" && moneyParts[4] != "0.00")
                        {
                            this.textBox_alipay.Text = Convert.ToDecimal(moneyParts[4]).ToString("0.00");
                        }
                    }
                }
                // The count box and the message label are filled for both product and category
                // cards.
                this.textBox_Count.Text = mod_count.TotalCount.ToString();
                this.label_msg.Text = mod_count.Msg;
                // The separator is two spaces, two pipes and two spaces. "A  ||  B" puts "B" in
                // the box, and a remark without the separator is shown whole. Parts after index 1
                // are ignored.
                string[] remarkSeparator = new string[] { "  ||  " };
                string[] info = mod_log.Remark.Split(remarkSeparator, StringSplitOptions.None);
                if (info.Length > 1)
                {
                    this.textBox_Remark2.Text = info[1];
                }
                else
                {
                    this.textBox_Remark2.Text = info[0];
                }
            }
            // The staff list is loaded only when the commission controls are shown, so
            // cbx_StaffList stays empty when the flag is off.
            if (ZENRARENConfig.Order_AllowStaffMoney)
            {
                this.lblAllowRate.Visible = true;
                this.lblratemoney.Visible = true;
                this.cbx_StaffList.Visible = true;
                this.txtRateMoney.Visible = true;
                this.loadStaffList();
            }
            else
            {
                this.lblAllowRate.Visible = false;
                this.lblratemoney.Visible = false;
                this.cbx_StaffList.Visible = false;
                this.txtRateMoney.Visible = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkParamValid()
        {
            // Only an exact "0" or an empty box is rejected here. Text such as "00" or non-numeric
            // input passes this check.
            if (this.textBox_Count.Text == "0" || this.textBox_Count.Text == "")
            {
                MessageBox.Show("请填写一个正确的次数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.textBox_Count.Focus();
                this.textBox_Count.SelectAll();
                return false;
            }
            if (this.label_choose.Text == "" || this.label_info.Text == "")
            {
                MessageBox.Show("请先选择对应的产品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (ZENRARENConfig.Order_AllowStaffMoney)
            {
                // The commission amount is checked only when a real staff member is chosen. Amount
                // text that will not parse becomes 0.00 through getPaymentMoney and is rejected.
                if (this.cbx_StaffList.SelectedIndex != 0)
                {
                    if (this.getPaymentMoney(this.txtRateMoney.Text) <= decimal.Zero)
                    {
                        MessageBox.Show("请输入员工提成金额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtRateMoney.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private decimal getPaymentMoney(string moneyText)
        {
            decimal result;
            // new decimal(0, 0, 0, false, 2) is zero with scale 2, that is 0.00, so empty input
            // gives a two-decimal zero.
            if (moneyText.Equals(""))
            {

                return new decimal(0, 0, 0, false, 2);
            }
            // The currency sign ￥ is removed before parsing, so "￥12.5" yields 12.5. TryParse uses
            // the current culture's number format.
            moneyText = moneyText.Replace("￥", "");
            if (decimal.TryParse(moneyText, out result))
            {

                return result;
            }

            // Unparsable text returns 0.00 instead of throwing, so callers compare against zero
            // instead of catching exceptions.
            return new decimal(0, 0, 0, false, 2);
        }

        private Label label25;
        private Label label22;
        private Label label24;
        private Label label_title;
        private ToolTip toolTip;
        private ZenrarenButtonEx btnExit;
        private ZenrarenButtonEx button_Save;
        /// <summary>
        /// Filled from CountInfo.TotalCount on load and checked by checkParamValid for "0" or
        /// empty.
        /// </summary>
        private ZenrarenTextBoxEx textBox_Count;
        /// <summary>
        /// Receives only the part of the stored remark after the "  ||  " separator, or the whole
        /// remark when there is no separator.
        /// </summary>
        private ZenrarenTextBoxEx textBox_Remark2;

    }
}
