/*
 * Shows a quick-consume form that finds a member card, displays its holder, level, balance and
 * points, and prepares the amount fields and staff pickers. On load, configuration flags decide
 * which controls are visible or editable. Then either the card named by CurrentCardID is loaded,
 * or focus goes to the member search. When the caller passes a timed session through expenseTime
 * and its companion fields, the amounts and the remark are prefilled from it, for either a member
 * card or a non-member. Member cards loaded here go through showMemberInfo, which clears the
 * previous card first and rejects expired cards.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeQuick : KeyShortcutForm
    {
        /// <summary>
        /// Card currently on screen. It is null when none is loaded, after a clear, or after an
        /// expired card was rejected.
        /// </summary>
        private JaldaLio.CysaLix.Model.ModelMemCard m_modelMemberCardInfo;
        public event ExpenseTimeHandler ExpenseTime;

        /// <summary>
        /// startTime, endTime, expenseTime, TimeRule, cardType, cardId and money describe a timed
        /// session. They are read only in ConsumeQuick_Load, and only when expenseTime is not
        /// empty.
        /// </summary>
        public string startTime;
        public string endTime;
        /// <summary>
        /// Read and written only through GetExtraMoney and SetExtraMoney, and reset to zero
        /// whenever the card info is cleared.
        /// </summary>
        private decimal m_extraMoney;
        private decimal m_deductMoney;
        /// <summary>
        /// Card number to load when the form opens. An empty string means the form starts at the
        /// member search instead.
        /// </summary>
        public string CurrentCardID;
        /// <summary>
        /// When true, the SMS checkbox is hidden and unchecked regardless of the isSendSMS setting.
        /// </summary>
        public bool isTravelerMember;
        public string expenseTime;
        public string TimeRule;
        /// <summary>
        /// A value of 0 means the timed session belongs to the member card in cardId. Any other
        /// value treats the session as a non-member one.
        /// </summary>
        public int cardType;
        public string cardId;
        public decimal money;
        /// <summary>
        /// dtClass and dtStaff are filled on load only when Order_AllowStaffMoney is on. Otherwise
        /// they keep whatever the caller assigned.
        /// </summary>
        public System.Data.DataTable dtClass;
        public System.Data.DataTable dtStaff;
        private bool bNoMember;
        private System.DateTime m_consumeTime;
        public string _orderCode;
        private JaldaLio.CysaLix.Model.ModelOrderLog m_orderLog;
        private decimal m_otherMoney;
        private decimal m_totalMoney;
        private decimal m_totalNumber = 1m;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.CheckBox cbx_SmsQuickConsume;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox Panl_Staff;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cbxStaff1;
        private System.Windows.Forms.ComboBox cbxStaff2;
        private System.Windows.Forms.ComboBox cbxStaff3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblPromptTime;
        private System.Windows.Forms.Label lblTimeRule;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txt_Beizhu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.CheckBox checkBox_PrintPoint;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        private System.Windows.Forms.Label lblFingerinfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_NoMember;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_CurrentTime;
        private System.Windows.Forms.Label labPoint;
        private System.Windows.Forms.Label labTotalMoney;
        private System.Windows.Forms.Label label_MemMoney;
        private System.Windows.Forms.Label label_MemLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_MemName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx TextBox_PointPoint;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        private JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox TextBox_PointMoney1;
        private JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox TextBox_PointMoney2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Timer timerClock;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button_Expense;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private JaldaLio.Controls.ZenrarenSearchMember searchMemberControl;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
        private JaldaLio.Controls.MemberPhoto myMemberPhoto;

        private void label_CurrentTime_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets every member label and amount box to empty or zero text, zeros the deducted and
        /// extra amounts, and drops the current card. The fingerprint prompt is set again from
        /// SysIsFinger rather than blanked.
        /// </summary>
        private void ClearCurrentMemberCardInfo()
        {
            this.label_MemName.Text = "";
            this.label_MemLevel.Text = "";
            this.label_MemMoney.Text = "";
            this.labTotalMoney.Text = "";
            this.labPoint.Text = "";
            this.TextBox_PointMoney1.Text = "0.00";
            this.TextBox_PointMoney2.Text = "0.00";
            this.TextBox_PointPoint.Text = "0";
            this.lblFingerinfo.Text = (JaldaLio.Modules.ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "");
            this.txt_Beizhu.Text = "";
            this.m_deductMoney = 0m;
            this.SetExtraMoney(0m);
            this.m_modelMemberCardInfo = null;
        }

        private void SetExtraMoney(decimal value)
        {
            this.m_extraMoney = value;
        }

        private decimal GetExtraMoney()
        {
            return this.m_extraMoney;
        }

        /// <summary>
        /// Needs a non-null card whose CardLevel is loaded.
        /// </summary>
        private void ShowMemberCardDetails()
        {
            // Writes the loaded card number back into the search control so the box matches the
            // details shown.
            this.searchMemberControl.CardID = this.m_modelMemberCardInfo.CardID;

            this.labTotalMoney.Text = this.m_modelMemberCardInfo.TotalMoney.ToString("0.00");
            this.labPoint.Text = this.m_modelMemberCardInfo.Point.ToString();
            // This overwrites the card's own LevelPercent and LevelPoint with its level's values. Later
            // code that reads them from the card gets the level rates.
            this.m_modelMemberCardInfo.LevelPercent = this.m_modelMemberCardInfo.CardLevel.Percent;
            this.m_modelMemberCardInfo.LevelPoint = this.m_modelMemberCardInfo.CardLevel.Point;
            this.label_MemName.Text = this.m_modelMemberCardInfo.Name;
            // LevelPercent is a multiplier. A value of 1 shows no discount; any other value is
            // shown times ten, so 0.85 appears as 8.50 on the label.
            this.label_MemLevel.Text = this.m_modelMemberCardInfo.CardLevel.LevelName + "(" + ((this.m_modelMemberCardInfo.LevelPercent == 1m) ? "不打" : (this.m_modelMemberCardInfo.LevelPercent * new decimal(10)).ToString()) + "折)";
            this.label_MemMoney.Text = this.m_modelMemberCardInfo.Money.ToString("0.00");
            this.myMemberPhoto.RefreshImage(this.m_modelMemberCardInfo.Photo);
        }

        /// <summary>
        /// Fills the three staff pickers with the same list: a placeholder whose value is "0", then
        /// one entry per staff row. Each entry holds the v_name column as Key and the pk column as
        /// Value. Because the items are DictionaryEntry objects, DisplayMember Key shows the name
        /// and ValueMember Value yields the pk string. Selecting index 0 leaves each picker on the
        /// placeholder.
        /// </summary>
        private void LoadStaffList()
        {
            this.cbxStaff1.Items.Clear();
            System.Data.DataTable staffTable = Program.getDataTableOfAllStaff();
            this.cbxStaff1.Items.Add(new System.Collections.DictionaryEntry("==请选择==", "0"));
            this.cbxStaff2.Items.Add(new System.Collections.DictionaryEntry("==请选择==", "0"));
            this.cbxStaff3.Items.Add(new System.Collections.DictionaryEntry("==请选择==", "0"));
            foreach (System.Data.DataRow dataRow in staffTable.Rows)
            {
                this.cbxStaff1.Items.Add(new System.Collections.DictionaryEntry(dataRow["v_name"].ToString(), dataRow["pk"].ToString()));
                this.cbxStaff2.Items.Add(new System.Collections.DictionaryEntry(dataRow["v_name"].ToString(), dataRow["pk"].ToString()));
                this.cbxStaff3.Items.Add(new System.Collections.DictionaryEntry(dataRow["v_name"].ToString(), dataRow["pk"].ToString()));
            }
            this.cbxStaff1.DisplayMember = "Key";
            this.cbxStaff1.ValueMember = "Value";
            this.cbxStaff2.DisplayMember = "Key";
            this.cbxStaff2.ValueMember = "Value";
            this.cbxStaff3.DisplayMember = "Key";
            this.cbxStaff3.ValueMember = "Value";
            this.cbxStaff1.SelectedIndex = 0;
            this.cbxStaff2.SelectedIndex = 0;
            this.cbxStaff3.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears the old card before anything else, so passing null simply leaves the form empty.
        /// </summary>
        private void showMemberInfo(JaldaLio.CysaLix.Model.ModelMemCard modelMemCard)
        {
            this.ClearCurrentMemberCardInfo();
            if (modelMemCard == null)
            {
                return;
            }
            this.m_modelMemberCardInfo = modelMemCard;
            // Expiry applies only when IsPast is 1. It is compared against local time, so a
            // card expires once its PastTime has passed, not at the end of that day.
            if (this.m_modelMemberCardInfo.IsPast == 1 && this.m_modelMemberCardInfo.PastTime < DateTime.Now)
            {
                // A card still in state 0 is moved to state 1 in storage before it is rejected. A
                // card in any other state is rejected without an update.
                if (this.m_modelMemberCardInfo.State == 0)
                {
                    global::JaldaLio.CysaLix.BLL.MemCard MemCard = new global::JaldaLio.CysaLix.BLL.MemCard();
                    MemCard.UpdateState(this.m_modelMemberCardInfo.ID, 1);
                }
                // Rejection leaves no card loaded and blanks the search box, so nothing from the
                // expired card remains for the consume.
                this.m_modelMemberCardInfo = null;
                this.ClearCurrentMemberCardInfo();
                MessageBox.Show("会员卡已过期，无法消费");
                this.searchMemberControl.CardID = "";
                return;
            }
            // For a valid card, the details are shown and the first amount box is selected with
            // its text highlighted, so typing replaces it.
            this.ShowMemberCardDetails();
            this.TextBox_PointMoney1.Select();
            this.TextBox_PointMoney1.SelectAll();
        }

        /// <summary>
        /// The clear runs before any card is loaded. The timed-session block runs last, so its
        /// amounts overwrite whatever the card load put in the amount boxes.
        /// </summary>
        private void ConsumeQuick_Load(object sender, EventArgs e)
        {
            this.btnVerifyFingerCode.Visible = JaldaLio.Modules.ZENRARENConfig.SysIsFinger;
            if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
            {
                this.dtStaff = Program.getDataTableOfAllStaff();
                this.dtClass = new global::JaldaLio.CysaLix.BLL.StaffClass().GetList("");
            }
            this.lblFingerinfo.Text = (JaldaLio.Modules.ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "");
            this.ClearCurrentMemberCardInfo();
            // The second amount and the point box are editable only when Order_AllowChangeMoney is
            // on; the first amount box is not affected by this setting.
            this.TextBox_PointMoney2.Enabled = JaldaLio.Modules.ZENRARENConfig.Order_AllowChangeMoney;
            this.TextBox_PointPoint.Enabled = JaldaLio.Modules.ZENRARENConfig.Order_AllowChangeMoney;
            this.checkBox_PrintPoint.Visible = JaldaLio.Modules.ZENRARENConfig.Print_AutoPrint;
            this.checkBox_PrintPoint.Checked = JaldaLio.Modules.ZENRARENConfig.Print_AutoPrint;
            // A card preselected by the caller is looked up and focus goes to the amount. If the
            // lookup returns null, no details are shown but focus still goes to the amount box.
            if (this.CurrentCardID != "")
            {
                global::JaldaLio.CysaLix.BLL.MemCard memCard = new global::JaldaLio.CysaLix.BLL.MemCard();
                this.m_modelMemberCardInfo = memCard.GetMemCardInfo(this.CurrentCardID);
                if (this.m_modelMemberCardInfo != null)
                {
                    this.showMemberInfo(this.m_modelMemberCardInfo);
                }
                this.TextBox_PointMoney1.Focus();
            }
            else
            {
                this.searchMemberControl.Focus();
            }
            this.Panl_Staff.Visible = JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney;
            if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
            {
                // Grows the form by 55 pixels to make room for the staff panel that was just made
                // visible.
                this.Height += 55;
            }
            this.LoadStaffList();
            this.checkBox_NoMember.Visible = JaldaLio.Modules.ZENRARENConfig.Order_AllowTravelerMem;
            // SMS is offered and pre-checked only for a non-traveler member when isSendSMS is on;
            // both properties use the same condition.
            this.cbx_SmsQuickConsume.Checked = (!this.isTravelerMember && JaldaLio.Modules.ZENRARENConfig.isSendSMS);
            this.cbx_SmsQuickConsume.Visible = (!this.isTravelerMember && JaldaLio.Modules.ZENRARENConfig.isSendSMS);
            // A non-empty expenseTime means the form was opened for a timed session, so the
            // duration, rule and amounts come from the public fields set by the caller.
            if (this.expenseTime != "")
            {
                this.lblTime.Visible = true;
                this.lblPromptTime.Visible = true;
                this.lblTime.Text = "共用时:" + this.expenseTime;
                this.lblTimeRule.Visible = true;
                this.lblTimeRule.Text = "计时规则:" + this.TimeRule;
                if (this.cardType == 0)
                {
                    this.searchMemberControl.txtCardNumber.Text = this.cardId;
                    // The card is looked up again from cardId, replacing any card loaded from
                    // CurrentCardID above, and the no-member option is locked off.
                    this.m_modelMemberCardInfo = new JaldaLio.CysaLix.BLL.MemCard().GetMemCardInfo(this.cardId);
                    this.checkBox_NoMember.Enabled = false;
                    this.showMemberInfo(this.m_modelMemberCardInfo);
                    this.TextBox_PointMoney1.Text = this.money.ToString("0.00");
                    // showMemberInfo sets the field to null for an expired card, so this test
                    // covers both a missing card and an expired one. With a valid card, money is
                    // scaled by the level percent: for example, money 100 with Percent 0.8 gives
                    // 80.00. Otherwise the full amount is used.
                    this.TextBox_PointMoney2.Text = (this.m_modelMemberCardInfo == null ? this.money : this.money * this.m_modelMemberCardInfo.CardLevel.Percent).ToString("0.00");
                }
                else
                {
                    // For a non-member session, both amounts equal the full money. The member
                    // search is disabled because the no-member box has just been checked.
                    this.checkBox_NoMember.Checked = true;
                    this.TextBox_PointMoney1.Text = this.money.ToString("0.00");
                    this.TextBox_PointMoney2.Text = this.money.ToString("0.00");
                    this.searchMemberControl.Enabled = !this.checkBox_NoMember.Checked;
                }
                // Records the session start, end and duration in the remark, separated by vertical
                // bars.
                this.txt_Beizhu.Text = "计时开始:" + this.startTime + "|结束时间:" + this.endTime + "|共用时:" + expenseTime;
            }
        }
    }
}
