/*
 * Registers a new member: Connect checks the typed fields in a fixed order, stops at the first
 * failure with a message in RemindInfoText, and otherwise hands off to UpdateDatabase1, which
 * builds a member record and an opening recharge log and saves both through ZENRARENMemberManager.
 * On load, the combos, the reminder-rule grid and the activity-rule grid are filled, and each grid
 * row keeps its rule object in Tag so the modify and delete handlers can read it back. Adding or
 * editing a rule opens a modal SetLevel dialog that wraps a rule editor. The shared fields
 * RemindMod and ActiviMod, together with the IsAddRemind and IsAddActive flags, tell the close
 * callbacks whether to append a tagged row or a values-only row. The stored-value box drives the
 * points-exchange choice and the given points through the GlobalShare rule arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using DevComponents.DotNetBar;
using JaldaLio.CysaLix.Common;
using JaldaLio.Modules;
using System.Data.SqlClient;
using JaldaLio.CysaLix.DAL;
using DevComponents.DotNetBar.Controls;
using System.Security.Cryptography;
using JaldaLio.Delegate;
using System.Linq;
namespace JaldaLio.FormsMember
{
    public partial class MemRegister : KeyShortcutForm
    {
        /// <summary>
        /// Rule shown in the consume-reminder editor. Both offer2_FormClosed overloads read its
        /// Title, Date and Content to build the grid row once the dialog closes, so it must hold
        /// the rule to display by then.
        /// </summary>
        private ModelRemindRule RemindMod = new ModelRemindRule();
        /// <summary>
        /// Activity rule handed to ActivityRuleAdd1 in edit mode. The offer1_FormClosed overloads
        /// build the new grid row from it, and RecordRule reads its Gave value.
        /// </summary>
        private ModelActivityRule ActiviMod = new ModelActivityRule();
        /// <summary>
        /// Member-card business object. It supplies the highest existing card number and the
        /// single-record lookups that Connect uses to reject duplicates.
        /// </summary>
        private MemCard bll = new MemCard();

        /// <summary>
        /// Mode flags for the two editor dialogs: true means the close callback appends a tagged
        /// row, false means an edit. Every close callback sets its flag back to true, so a later
        /// dialog starts in add mode unless an edit handler clears the flag first.
        /// </summary>
        private bool IsAddRemind = true;
        private bool IsAddActive = true;

        /// <summary>
        /// Set to true when offer_FormClosed inserts preferred rules from OverList, and set back to
        /// false by the activity editor close callbacks.
        /// </summary>
        private bool IsOver = false;
        private string rulesString;
        /// <summary>
        /// The constructor wires events and runs two lookups before Load fires. InitializeComponent
        /// has to come first because the handlers below attach to controls it creates.
        /// </summary>
        public MemRegister()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RemindSetFlag = true;
            this.AnonymityMemberSetFlag = true;
            this.ActivitySetFlag = true;
            // The title link's click, move, double-click and hover events are all routed to
            // handlers of this form.
            this.lkTitle.Click += new EventHandler(lkTitle_Click);
            this.lkTitle.MouseMove += new MouseEventHandler(lkTitle_MouseMove);
            this.lkTitle.MouseDoubleClick += new MouseEventHandler(lkTitle_MouseDoubleClick);
            this.lkTitle.MouseHover += new EventHandler(lkTitle_MouseHover);

            // The btnSAll hover pair turns the button silver while the pointer is over it and back
            // to transparent when it leaves.
            this.btnSAll.MouseLeave += new EventHandler(btnSAll_MouseLeave);
            this.btnSAll.MouseHover += new EventHandler(btnSAll_MouseHover);
            
            //得到系统储值规则
            GetDepositRule();
            SetCardMaxNumber();
        }
        private void btnSAll_MouseHover(object sender, EventArgs e)
        {
            this.btnSAll.BackColor = Color.Silver;
        }

        private void btnSAll_MouseLeave(object sender, EventArgs e)
        {
            this.btnSAll.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 会员初始编号自动递增
        /// </summary>
        private void SetCardMaxNumber()
        {
            // Proposes the next card number as the stored maximum plus one. For example, if
            // GetMaxNo returns "1005", the box shows "1006".
            string str1 = this.bll.GetMaxNo();
            string str2 = this.txtCardNumber.Text.Trim();
            this.txtCardNumber.Text = (StringHelper.ToInt32(str1) + 1).ToString();

        }
        /// <summary>
        /// 储值，是否启用
        /// </summary>
        private void GetDepositRule()
        {
            // Enables the store-value box from ToolOp.IsStoreValue. InitializeForm later sets
            // Enabled again from AdminDepositRule[0], so the value set on Load wins.
            tbx_StoreValue.Enabled = ToolOp.IsStoreValue();
        }

        private void txtMemCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the card box submits the same way the submit button does.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                Connect();
            }
        }
        private void txtMemCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. Replacing it with the null character keeps an Escape
            // character out of the text box.
            if (e.KeyChar == 27)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }
        private void btn_Submit_Click(object sender, EventArgs e)
        {
            Connect();
        }
        /// <summary>
        /// Checks run in this order: name, card number, numeric card, card length, duplicate card,
        /// duplicate ID number, duplicate phone, stored value, discount, hand number. Each failure
        /// sets RemindInfoText, calls GlobalMethod.IsRenewHostingTime and returns, so only the
        /// first problem is reported. Only a full pass disables the form and saves.
        /// </summary>
        private void Connect()
        {
            string name = this.txt_MemName.Text.Trim();
            if (name == "")
            {
                this.RemindInfoText = "会员姓名不能为空!";
                GlobalMethod.IsRenewHostingTime();
                return;
            }
            string cardnumber = this.txtCardNumber.Text.Trim();
            if (cardnumber == "")
            {
                this.RemindInfoText = "会员卡号不能为空!";
                GlobalMethod.IsRenewHostingTime();
                return;
            }
            // Unless "no card" is ticked, the card must convert to Int32. "00123" passes, while
            // "12a" and "3000000000" throw (format and overflow) and land in the catch.
            if (cbx_NotCard.Checked == false)
            {
                try
                {
                    Convert.ToInt32(cardnumber);
                }
                catch
                {
                    this.RemindInfoText = "会员卡号必须是数值!";
                    GlobalMethod.IsRenewHostingTime();
                    return;
                }
            }
            if (cbx_NotCard.Checked == false)
            {
                // Length is counted on the trimmed text, so leading zeros count. With CardLength
                // 6, "12345" fails with the message built from 6.
                if (cardnumber.Length != Convert.ToInt32(SetValue.CardLength))
                {
                    this.RemindInfoText = "会员卡号必须是" + Convert.ToInt32(SetValue.CardLength) + "位";
                    GlobalMethod.IsRenewHostingTime();
                    return;
                }
            }
            if (cardnumber != "")
            {
                // Single quotes are doubled so the typed number stays inside the quoted literal of
                // the filter string. A null MemCardNumber on the returned model is treated as "no
                // such card".
                ModelMemCard modCard = bll.NewGetModel("[MemCardNumber]='" + cardnumber.Replace("'", "''") + "'");
                if (modCard.MemCardNumber != null)
                {
                    if (modCard.MemCardNumber == cardnumber)
                    {
                        // cardnumber was read from this same box, so an exact match on an existing
                        // card stops the save.
                        if (cardnumber == this.txtCardNumber.Text.Trim())
                        {
                            this.RemindInfoText = "该编号已经存在!";
                            GlobalMethod.IsRenewHostingTime();
                            return;
                        }
                    }
                }
            }
            string text3 = this.txtIDNumber.Text.Trim();
            if (text3 != "")
            {
                // A returned ID of 0 means no member has this ID number. A match is accepted only
                // when cbx_IdentityCard is ticked, and in that case the message is cleared.
                ModelMemCard modCard = bll.NewGetModel("[MemIDNumber]='" + text3.Replace("'", "''") + "'");

                if (modCard.ID != 0)
                {
                    if (!this.cbx_IdentityCard.Checked)
                    {
                        if (modCard.MemIDNumber == text3)
                        {
                            this.RemindInfoText = "该身份证已经存在,会员姓名为:" + modCard.MemName + "!";
                            GlobalMethod.IsRenewHostingTime();
                            return;
                        }
                    }
                    this.RemindInfoText = "";
                }
            }

            string text4 = this.txtPhoneNumber.Text.Trim();


            if (text4 != "")
            {
                // A phone number already in use always blocks the save; unlike the ID number,
                // there is no checkbox to allow it.
                ModelMemCard modCard = bll.NewGetModel("[MemPhone]='" + text4.Replace("'", "''") + "'");
                if (modCard.ID != 0)
                {
                    if (modCard.MemPhone == text4)
                    {
                        this.RemindInfoText = "该手机号码已经存在,会员姓名为:" + modCard.MemName + "!";
                        GlobalMethod.IsRenewHostingTime();
                        return;
                    }
                }
            }

            string text_StoreValue = this.tbx_StoreValue.Text.Trim();
            decimal num = 0M;
            // A non-numeric amount is rejected by the catch, a negative one is rejected below, and
            // zero is accepted.
            if (text_StoreValue != "")
            {
                try
                {
                    num = Convert.ToDecimal(text_StoreValue);
                }
                catch
                {
                    this.RemindInfoText = "储值金额必须是数值!";
                    GlobalMethod.IsRenewHostingTime();
                    return;
                }
                if (num < decimal.Zero)
                {
                    this.RemindInfoText = "储值不能小于0!";
                    GlobalMethod.IsRenewHostingTime();
                    return;
                }
            }
            else
            {
                this.RemindInfoText = "";
                // Only the local copy becomes "0", which feeds WriteCardMoney. The text box keeps
                // its content, and UpdateDatabase1 reads the box again.
                text_StoreValue = "0";
            }

            if (!tbx_Discount.Text.Trim().Equals(""))
            {
                try
                {
                    decimal dis = decimal.Parse(tbx_Discount.Text.Trim());

                    // Valid discounts are greater than 0 and at most 10. For example, 8.5 and 10
                    // pass, while 0 and 10.01 fail. The return inside try still exits, because
                    // only a parse failure reaches the catch.
                    if (dis <= 0 || dis > 10)
                    {
                        this.RemindInfoText = "折扣范围：大于 0 小于等于 10 ，请重新输入！";
                        GlobalMethod.IsRenewHostingTime();
                        return;
                    }
                }
                catch
                {
                    this.RemindInfoText = "折扣必须是数值！";
                    GlobalMethod.IsRenewHostingTime();
                    return;
                }
            }
            int hand;
            // The untrimmed hand-tag text must parse as an int, so an empty box blocks the save.
            // UpdateDatabase1 later parses this same text with int.Parse.
            if (!int.TryParse(this.txtHand.Text, out hand))
            {
                this.RemindInfoText = "手牌必须是数值!";
                GlobalMethod.IsRenewHostingTime();
                return;
            }
            ModelMemberType Type = cbx_MemType.SelectedItem as ModelMemberType;
            this.RemindInfoText = null;
            // The form stays disabled while saving; UpdateDatabase1 enables it again near its end.
            this.Enabled = false;
            this.WriteCardNumber = cardnumber;
            this.WriteCardMoney = decimal.Parse(text_StoreValue);
            // Clearing tIs lets UpdateDatabase1 run the integral update once. UpdateDatabase1 sets
            // it back to true when it finishes.
            this.tIs = false;
            UpdateDatabase1();
        }

        /// <summary>
        /// Saves the member in this order: build the member and its opening log, save them with the
        /// hand number, optionally update integral, optionally apply the deposit rule, re-enable
        /// the controls, then pass the member on. It reads every field from the controls again
        /// instead of taking values from Connect.
        /// </summary>
        private void UpdateDatabase1()
        {
            string cardnumber = this.txtCardNumber.Text.Trim();
            string name = this.txt_MemName.Text.Trim();
            string cbx_Sex_Text = this.cbx_Sex.Text.Trim();
            // cbx_MemType items are ComboxItem objects whose Value is a ModelMemberType, as
            // InitializeForm fills them, so this cast chain depends on that fill.
            string cbx_MemType_Text = ((this.cbx_MemType.SelectedItem as ComboxItem).Value as ModelMemberType).MemTypeName;

            string text3 = this.txtIDNumber.Text.Trim();
            string text4 = this.txtPhoneNumber.Text.Trim();
            string text5 = this.txt_Remark.Text.Trim();
            string text_StoreValue = this.tbx_StoreValue.Text.Trim();
            string discount = this.tbx_Discount.Text.Trim();
            string cmbPeopleText = this.txtInputPeople.Text.Trim();

            int id = ((this.cbx_MemType.SelectedItem as ComboxItem).Value as ModelMemberType).ID;

            ModelMemCard mem1 = new ModelMemCard();
            mem1.MemCardNumber = cardnumber;
            mem1.MemName = name;
            mem1.MemSex = cbx_Sex_Text;
            mem1.MemTypeID = id;

            // An empty discount box leaves Discount unassigned. Otherwise the value goes through
            // MathHelper.GetDecimal with 2 and back through a string.
            if (!discount.Equals(""))
            {
                mem1.Discount = Convert.ToDecimal(MathHelper.GetDecimal(decimal.Parse(discount), 2).ToString());
            }
            mem1.MemIDNumber = text3;
            mem1.MemPhone = text4;
            mem1.MemRemark = text5;
            // A new card starts with the typed stored value as its balance, with recharge and
            // consume counts at zero.
            mem1.MemMoney = decimal.Parse(text_StoreValue);
            mem1.LastRechargeTime = DateTime.Now;
            mem1.RechargeCount = 0;
            mem1.ConsumCount = 0;
            mem1.CardMainID = 0;
            mem1.CardOldMoney = 0;
            mem1.FingerInfo = this.FingerInfoText;

            string weChatNum = this.txtWeChatNum.Text.Trim();
            string address = this.txtAddress.Text.Trim();
            mem1.WeChatNum = weChatNum;
            mem1.Address = address;
            mem1.InputPeople = cmbPeopleText;

            // The opening log records the starting balance as both OldMoney and AfterMoney, with
            // zero recharge and operation amounts. For example, entering 200 logs 200 before and
            // 200 after. RechargeTime reuses the member's LastRechargeTime, so both records carry
            // the same timestamp.
            ModelRechargeLog mod = new ModelRechargeLog();
            mod.MemCardNumber = cardnumber;
            mod.MemName = name;
            mod.OldMoney = decimal.Parse(text_StoreValue);
            mod.RechargeMoney = 0;
            mod.OperationMoney = 0;
            mod.AfterMoney = decimal.Parse(text_StoreValue);
            mod.LogType = "办卡";
            mod.Point = 0;
            mod.AfterPoint = 0;
            mod.RechargeTime = mem1.LastRechargeTime;
            mod.Remark = "";
            // The log stores the global operator ID, while mem1.InputPeople holds the name typed
            // in txtInputPeople.
            mod.InputPeople = GlobalShare.GlobalInputPeopleID;
            mod.ConsumableName = "";
            mod.SingleConsum = 0;

            // The member, its log and the hand number are saved together in one call. Connect
            // already checked this text with int.TryParse.
            MemCardGive model = ZENRARENMemberManager.UpdateCardModel1(mem1, mod, int.Parse(txtHand.Text));
           

            ModelSystem modS = null;
            // The system settings are read once per save. When IsTask is on and tIs is still false
            // from Connect, the member's integral is updated for the chosen type with the reason
            // "系统洗单".
            using (SystemCollect SystemBo = new SystemCollect())
            {
                modS = SystemBo.GetModel();
            }
            bool flag = false;
            if (modS != null)
            {
                if (modS.IsTask)
                {
                    if (!this.tIs)
                    {
                        ZENRARENMemberManager.UpdateIntegral(cardnumber.Trim(), id, "系统洗单");
                        flag = true;
                    }

                }

            }
            // The key is the card number, a dash and a yyMMddHHmmss timestamp. For card 100123 it
            // is "100123-" followed by twelve digits. It is kept in tempGuid and also forms the
            // PNG name under the MemberFinger folder, with a "-1.png" suffix.
            string Gid = cardnumber.Trim() + "-" + DateTime.Now.ToString("yyMMddHHmmss");
            tempGuid = Gid;
            string PngFileName = SetValue.CommonPath + @"\MemberFinger\" + Gid + "-1.png";
            // The deposit rule runs only when AdminDepositRule[0] is the text "True" and the
            // stored-value text is not "0". This is a string comparison, so "0.00" still triggers
            // it.
            if (GlobalShare.AdminDepositRule[0] == "True")
            {
                if (text_StoreValue != "0")
                    ZENRARENMemberManager.DepositRuleJudge(cardnumber.Trim(), decimal.Parse(text_StoreValue), this.txtInputPeople.Text.Trim());
            }
            // Re-enables the form and each edit control and marks the save done through tIs. Only
            // after that is the member passed on.
            this.Enabled = true;
            this.tIs = true;
            this.txtCardNumber.Enabled = true;
            this.txt_MemName.Enabled = true;
            this.cbx_MemType.Enabled = true;
            this.txtIDNumber.Enabled = true;
            this.txtPhoneNumber.Enabled = true;
            this.txt_Remark.Enabled = true;
            this.tbx_StoreValue.Enabled = true;
            this.tbx_Discount.Enabled = true;
            this.txtInputPeople.Enabled = true;
            this.SetOfferFormClosedForm(mem1);
        }

        /// <summary>
        /// Fills every part of the form for a new registration. It seeds the date pickers from the
        /// server date, sets the store-value box by the deposit rule, fills the staff list and
        /// system counters, and builds the reminder grid, the activity grid and the member-type
        /// combo. MemRegister_Load calls it after initPointsAndMemType.
        /// </summary>
        private void InitializeForm()
        {

            //得到系统的时间

            DateTime nowDate = new ConsumCollect().GetSystemDate();

            // All six date pickers start at the date from ConsumCollect.GetSystemDate, not the
            // local clock.
            txtDate.Value = nowDate;
            //促销时间
            txtBeginTime.Value = nowDate;
            txtEndTime.Value = nowDate;
            txtIActiveEndTime.Value = nowDate;
            txtLastUseEndTime.Value = nowDate;
            txtLastUseStartTime.Value = nowDate;

            //获取是否开启储值规则
            if (GlobalShare.AdminDepositRule[0] == "False")
            {
                // 如果没有储值规则
                tbx_StoreValue.Enabled = false;
                // With the deposit rule off, the box is locked at "0", which keeps later decimal
                // parses of its text working. This overrides what GetDepositRule set in the
                // constructor.
                tbx_StoreValue.Text = "0";
            }
            else
            {
                tbx_StoreValue.Enabled = true;
            }
            //得到录入人的列表‘
            InitText();
            // Null names are skipped. After filling, the combo text is set to the logged-in
            // operator's name.
            using (StaffBLL h = new StaffBLL())
            {
                this.txtInputPeople.Items.Clear();
                foreach (string str in h.GetEmployeesName())
                {
                    if (str != null)
                    {
                        this.txtInputPeople.Items.Add(str);
                    }

                }
                this.txtInputPeople.Text = GlobalShare.GlobalInputPeopleName;
            }
            //获得系统参数
            ModelSystem model = new SystemCollect().GetModel();
            //获得短信数
            if (model != null)
            {
                // The birthday reward points and message count always come from the system model.
                // First-recharge points are shown only when FirstPointGive is set.
                txtGivePointSetBirth.Text = model.BirthRewardPoint.ToString();
                txtNumberMessage.Text = model.SosoMessage.ToString();
                // 获得首充的赠点
                if (model.FirstPointGive) txtFirstRecharge.Text = model.FirstPoint.ToString();
            }
            //处理消费提醒规则
            using (RemindRuleCollect remindRuleBo = new RemindRuleCollect())
            {
                // Rules named birthday, points or stored-value reminder are left out of the grid.
                // Each remaining row keeps its rule in Tag for the modify and delete handlers.
                this.RemindList = remindRuleBo.GetBillByOk();
                this.dgvRemind.Rows.Clear();
                foreach (ModelRemindRule model1 in this.RemindList)
                {
                    ModelRemindRule modRemind = model1;

                    if (!new string[3] { "生日提醒", "积分提醒", "储值提醒" }.Contains(modRemind.RuleName))
                    {
                        int rowIndex = this.dgvRemind.Rows.Add();
                        this.dgvRemind.Rows[rowIndex].Cells[0].Value = modRemind.Title;
                        this.dgvRemind.Rows[rowIndex].Cells[1].Value = modRemind.Date;
                        this.dgvRemind.Rows[rowIndex].Cells[2].Value = modRemind.Content;
                        this.dgvRemind.Rows[rowIndex].Tag = modRemind;
                    }
                }
            }
            //处理活动提醒
            using (ActivityRuleCollect bll1 = new ActivityRuleCollect())
            {
                // Builds one row per activity rule with a status title in column 3. The title is
                // either a day count since the start date or a fallback chosen from Reach, Count
                // and Gave.
                this.ActivityList = bll1.GetBillByOk();
                this.dgvActivity.Rows.Clear();
                foreach (ModelActivityRule modal in this.ActivityList)
                {
                    ModelActivityRule modActivity = modal;
                    string Title = "";

                    // BeginTime must be exactly yyyy-MM-dd under the invariant culture. Today is
                    // the server time cut to its date by formatting and parsing it back.
                    string[] formats = { "yyyy-MM-dd" };
                    DateTime beginTime;
                    bool isBeginTimeValid = DateTime.TryParseExact(modActivity.BeginTime, formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out beginTime);
                    DateTime toDay;
                    bool isToDayValid = DateTime.TryParse(GlobalMethod.SelectServeTime().ToString("yyyy-MM-dd"), out toDay);
                    if (isBeginTimeValid && isToDayValid)
                    {
                        // On or after the start date the title is the 1-based day number. For
                        // example, a start two days ago gives (toDay - beginTime).Days = 2 and
                        // "[第3天]".
                        if (toDay >= beginTime || toDay == beginTime)
                        {
                            int vs = (toDay - beginTime).Days;
                            int vv = Math.Abs(vs) + 1;
                            Title += "[第" + vv + "天]";
                        }
                        else
                        {
                            // A rule that has not started yet is shown at once with an empty
                            // status and skips the text building below.
                            int rowIndex = this.dgvActivity.Rows.Add();
                            this.dgvActivity.Rows[rowIndex].Cells[0].Value = modActivity.Title;
                            this.dgvActivity.Rows[rowIndex].Cells[1].Value = modActivity.BeginTime + "到" + modActivity.EndTime;
                            this.dgvActivity.Rows[rowIndex].Cells[2].Value = modActivity.MostAmount;
                            this.dgvActivity.Rows[rowIndex].Cells[3].Value = Title;
                            this.dgvActivity.Rows[rowIndex].Tag = modActivity;
                            continue;
                        }
                    }

                    StringBuilder str = new StringBuilder();
                    if (modActivity.Reach > 0)
                    {
                        str.Append("消费" + modActivity.Reach.ToString());
                    }
                    if (modActivity.IsDouble > 0)
                    {
                        // Decimal division, capped at int.MaxValue before the cast truncates. For
                        // example, Reach 100 and IsDouble 2 append "》》赠送50". The IsDouble > 0 test
                        // keeps the divisor non-zero.
                        decimal num2 = modActivity.Reach / modActivity.IsDouble;
                        str.Append("》》赠送" + ((num2 >= int.MaxValue) ? int.MaxValue : ((int)num2)));
                    }
                    if (modActivity.IsDouble == 0)
                    {
                        str.Append("》》赠送" + modActivity.Gave);
                    }
                    if (str.Length > 0)
                    {
                        str.Append("》》优惠" + modActivity.MostAmount + "。");
                        if (modActivity.Reach > 0)
                            str.Append("》》(建议:满一定金额赠送。 )");
                        else
                            str.Append("》》(建议消费任意项目可优惠。 )");
                    }
                    // Title is still empty only when one of the two dates failed to parse. In that
                    // case Reach > 0 gives "[未达到金额]", otherwise Count > 0 gives "[共送N次]", and
                    // otherwise Gave > 0 gives "[第一次]".
                    if (Title == "")
                        if (modActivity.Reach > 0)
                            Title = "[未达到金额]";
                        else if (modActivity.Count > 0)
                            Title = "[" + $"共送{((int)modActivity.Count)}次" + "]";
                        else if (modActivity.Gave > 0)
                            Title += "[第一次]";
                    // Rules still below their amount are dropped from the grid while EverReach is
                    // set.
                    if (Title == "[未达到金额]" && EverReach)
                        continue;
                    int rowIndex1 = this.dgvActivity.Rows.Add();
                    this.dgvActivity.Rows[rowIndex1].Cells[0].Value = modActivity.Title;
                    this.dgvActivity.Rows[rowIndex1].Cells[1].Value = modActivity.BeginTime + "到" + modActivity.EndTime;
                    this.dgvActivity.Rows[rowIndex1].Cells[2].Value = modActivity.MostAmount;
                    this.dgvActivity.Rows[rowIndex1].Cells[3].Value = Title;
                    this.dgvActivity.Rows[rowIndex1].Tag = modActivity;



                }
            }

            //初始化会员卡类型
            using (MemberTypeCollect bllMemberType = new MemberTypeCollect())
            {
                // Each item shows TypeName, keeps the type's discount as a string in Value6 and
                // the model in Value. The first type is selected by default.
                this.cbx_MemType.Items.Clear();
                List<ModelMemberType> BillList = bllMemberType.GetBillByOk();
                foreach (ModelMemberType model1 in BillList)
                {
                    if (model1.TypeName != null)
                    {
                        ComboxItem item = new ComboxItem();
                        item.Text = model1.TypeName;
                        item.Value6 = model1.GetMemTypeDis.ToString();
                        item.Value = model1;
                        cbx_MemType.Items.Add(item);
                    }
                }
                if (this.cbx_MemType.Items.Count > 0)
                {
                    this.cbx_MemType.SelectedIndex = 0;
                }
                // In the "MemberTypeOut" case, the type flagged IsDefault=1 and Sort=1 is found by
                // walking the items to its ID. For example, items with IDs 3, 5 and 7 and a
                // default of 5 give index 1. If no item matches, the index equals Items.Count and
                // setting SelectedIndex to it throws.
                if (MemberTypeIn.Equals("MemberTypeOut"))
                {
                    DataTable table11 = bllMemberType.GetModelList("IsDefault=1 and Sort=1");
                    if (table11.Rows.Count > 0)
                    {
                        int id = (int)table11.Rows[0]["ID"];
                        int index = 0;
                        foreach (ComboxItem item in cbx_MemType.Items)
                        {
                            ModelMemberType mmt = item.Value as ModelMemberType;
                            if (mmt.ID == id)
                            {
                                break;
                            }
                            index++;
                        }
                        this.cbx_MemType.SelectedIndex = index;
                    }
                }
            }
            //处理员工列表-用于判断录入人
            StaffBLL offer2 = new StaffBLL();
            // The staff names are loaded a second time here, with the same null filter as above.
            this.txtInputPeople.Items.Clear();
            foreach (string str in offer2.GetEmployeesName())
            {
                if (str != null)
                {
                    this.txtInputPeople.Items.Add(str);
                }
            }

            // Puts the cursor in the name box, the first field Connect checks.
            this.txt_MemName.Focus();
        }

        public string BirthRule()
        {
            // These three getters read column 1 of grid rows 0, 1 and 2 by position. The rules
            // with those names are filtered out of the grid, so they return the date of whichever
            // rules sit first. With fewer rows, indexing throws.
            return this.dgvRemind.Rows[0].Cells[1].Value.ToString();
        }

        public string IntegralRule()
        {
            return this.dgvRemind.Rows[1].Cells[1].Value.ToString();
        }

        public string DepositRule()
        {
            return this.dgvRemind.Rows[2].Cells[1].Value.ToString();
        }


        /// <summary>
        /// The base class's UpdateDatabase hook does nothing here. Saving runs through Connect and
        /// UpdateDatabase1.
        /// </summary>
        public override void UpdateDatabase()
        {
        }


        /// <summary>
        /// Reloads the staff names without setting the combo text.
        /// </summary>
        private void initInput()
        {

            using (StaffBLL h = new StaffBLL())
            {
                this.txtInputPeople.Items.Clear();
                foreach (string str in h.GetEmployeesName())
                {
                    if (str != null)
                    {
                        this.txtInputPeople.Items.Add(str);
                    }
                }
            }
        }
        private void LineMenberRegister_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Needs exactly one selected reminder row, and tag ends up as that row's rule.
        /// IsSystemSetup starts true and is only ever set to true, so the editor opens for any
        /// single selection.
        /// </summary>
        private void btnModifyRemind_Click(object sender, EventArgs e)
        {
            ModelRemindRule tag = (ModelRemindRule)null;
            bool IsSystemSetup = true;


            if (this.dgvRemind.SelectedRows.Count == 1)
            {
                IsAddRemind = true;

                if (BirthTypeID != 0)
                {
                    if (this.dgvRemind.SelectedRows.Count == 1)
                    {
                        tag = this.dgvRemind.SelectedRows[0].Tag as ModelRemindRule;
                        if (tag.TypeID == 1)
                        {
                            IsSystemSetup = true;
                        }
                    }
                }

                if (this.dgvRemind.SelectedRows.Count == 1)
                {
                    tag = this.dgvRemind.SelectedRows[0].Tag as ModelRemindRule;
                    if (tag.RuleName == "生日提醒")
                    {
                        IsSystemSetup = true;
                    }
                }
            }
            else
            {
                return;
            }
            if (IsSystemSetup)
            {
                if (this.dgvRemind.SelectedRows.Count == 1)
                {

                    // The rule XML is split by CastRules, and the XML of every "dt" entry is
                    // joined with leading commas. For example, two entries "a" and "b" give
                    // ",a,b".
                    var rangeTask = tag.RuleXML.CastRules();
                    StringBuilder str = new StringBuilder();
                    foreach (var item in rangeTask.obj.Where(a => a.Type == "dt").ToList())
                    {
                        str.Append("," + item.XML);
                    }
                    // Switches the close callback to edit mode and shares the selected rule with
                    // it through RemindMod.
                    IsAddRemind = false;
                    this.RemindMod = (ModelRemindRule)(tag);
                    SetLevel offer = new SetLevel(new RemindRuleAdd(GetBirthDataid(GetActivityIHaddedID), this.RemindMod, str.ToString()));
                    // Both non-English branches set the same caption, and English replaces it
                    // afterwards.
                    if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                        offer.Text = "消费提醒";
                    else
                        offer.Text = "消费提醒";
                    if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                        offer.Text = "ConsumeReminder";
                    offer.StartPosition = FormStartPosition.CenterScreen;
                    offer.LevelFormClosed += new LevelFormClosedHandler(offer2_FormClosed);
                    // The button stays disabled until the close callback enables it again.
                    this.btnModifyRemind.Enabled = false;
                    offer.ShowDialog();
                }
            }
        }


        //弹窗-消费提醒窗口
        private void offer2_FormClosed()
        {
            this.btnModifyRemind.Enabled = true;
            if (this.IsAddRemind)
            {
                // In add mode the new row carries the rule as its Tag. The delete and modify
                // handlers read the Tag and cast it to ModelRemindRule.
                this.dgvRemind.Rows.Add(1);
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Cells[0].Value = this.RemindMod.Title;
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Cells[1].Value = this.RemindMod.Date;
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Cells[2].Value = this.RemindMod.Content;
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Tag = this.RemindMod;
            }
            else
            {
                // In edit mode a new untagged row is added from the three values, and the row that
                // was edited stays in the grid.
                DataGridViewRowCollection rows = this.dgvRemind.Rows;
                object[] objArray1 = new object[3] { (object)"", (object)"", (object)"" };
                objArray1[0] = (object)this.RemindMod.Title;
                objArray1[1] = (object)this.RemindMod.Date;
                objArray1[2] = (object)this.RemindMod.Content;
                rows.Add(objArray1);
            }
            // Puts the flag back to add mode for the next dialog.
            this.IsAddRemind = true;
        }
        private void InitText()
        {
            // The button captions come from system resources by key, so they follow the active
            // language.
            btnModifyRemind.Text = JaldaLio.ToolOp.GetSysResourcesByKey("Modify");
            button3.Text = JaldaLio.ToolOp.GetSysResourcesByKey("Delete");
            button2.Text = JaldaLio.ToolOp.GetSysResourcesByKey("Add");
        }
        /// <summary>
        /// Opens an empty reminder editor in add mode. button2 stays disabled until the close
        /// callback runs.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            this.IsAddRemind = true;
            SetLevel offer = new SetLevel(new RemindRuleAdd());
            if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                offer.Text = "消费提醒";
            else
                offer.Text = "消费提醒";
            if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                offer.Text = "ConsumeReminder";
            offer.StartPosition = FormStartPosition.CenterScreen;
            offer.LevelFormClosed += new LevelFormClosedHandler(this.offer2_FormClosed);
            this.button2.Enabled = false;
            offer.ShowDialog();
        }
        /// <summary>
        /// Same row logic as the parameterless callback, except that it re-enables button2 instead
        /// of btnModifyRemind.
        /// </summary>
        private void offer2_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.button2.Enabled = true;
            if (this.IsAddRemind)
            {
                this.dgvRemind.Rows.Add(1);
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Cells[0].Value = this.RemindMod.Title;
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Cells[1].Value = this.RemindMod.Date;
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Cells[2].Value = this.RemindMod.Content;
                this.dgvRemind.Rows[this.dgvRemind.Rows.Count - 1].Tag = this.RemindMod;
            }
            else
            {
                DataGridViewRowCollection rows = this.dgvRemind.Rows;
                object[] objArray1 = new object[3] { "", "", "" };
                objArray1[0] = (object)this.RemindMod.Title;
                objArray1[1] = (object)this.RemindMod.Date;
                objArray1[2] = (object)this.RemindMod.Content;
                rows.Add(objArray1);
            }
            this.IsAddRemind = true;
        }

        /// <summary>
        /// 删除消费提醒规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteRemind_Click(object sender, EventArgs e)
        {
            // Only a single selected row whose rule has a non-zero TypeID is removed, and only
            // from the grid. Rows with TypeID 0 are left in place without a message.
            if (this.dgvRemind.SelectedRows.Count == 1)
            {
                ModelRemindRule tag = this.dgvRemind.SelectedRows[0].Tag as ModelRemindRule;
                if (tag.TypeID != 0)
                {
                    using (JaldaLio.CysaLix.BLL.RemindRuleCollect remindRuleBo = new JaldaLio.CysaLix.BLL.RemindRuleCollect())
                    {
                        this.dgvRemind.Rows.Remove(this.dgvRemind.SelectedRows[0]);
                    }
                }
            }
        }

        int BirthID = 0;
        /// <summary>
        /// Opens the visit-shop reminder editor. It disables button11 rather than button1, and
        /// offer_FormClosed re-enables button11.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.IsAddActive = true;
            SetLevel offer = new SetLevel(new OverRemindAdd());
            if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                offer.Text = "来店提醒";
            else
                offer.Text = "To店提醒";
            if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                offer.Text = "Visit Shop Reminder";
            offer.StartPosition = FormStartPosition.CenterScreen;
            offer.LevelFormClosed += new LevelFormClosedHandler(this.offer_FormClosed);
            this.button11.Enabled = false;
            offer.ShowDialog();
        }
        /// <summary>
        /// Both branches do the same work. For each preferred rule in OverList, when IsFrist is set
        /// and the grid has rows, the first row whose rule has the same ID is removed before a
        /// tagged row is appended, so the rule takes that row's place instead of appearing twice.
        /// </summary>
        private void offer_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.button11.Enabled = true;
            if (this.IsAddActive)
            {
                // FirstOrDefault() != null is the same as asking whether any rule in OverList is
                // preferred.
                if (this.OverList.ToList().Where(a => a.IsPrefer == true).FirstOrDefault() != null)
                {
                    IsOver = true;
                    foreach (ModelActivityRule m in this.OverList)
                    {
                        if (m.IsPrefer)
                        {
                            if (dgvActivity.Rows.Count > 0 && IsFrist)
                            {
                                foreach (DataGridViewRow r in dgvActivity.Rows)
                                {
                                    if (r.Tag != null)
                                    {
                                        ModelActivityRule m1 = (ModelActivityRule)r.Tag;
                            
                                        if (m.ID == m1.ID)
                                        {
                                            
                                            // The break right after Remove stops the enumeration
                                            // before it moves on over the changed row collection.
                                            dgvActivity.Rows.Remove(r);
                                            break;
                                        }
                                    }
                                }
                            }
                            int rowIndex = this.dgvActivity.Rows.Add();
                            this.dgvActivity.Rows[rowIndex].Cells[0].Value = m.Title;
                            this.dgvActivity.Rows[rowIndex].Cells[1].Value = m.BeginTime + "到" + m.EndTime;
                            this.dgvActivity.Rows[rowIndex].Cells[2].Value = m.MostAmount;
                            this.dgvActivity.Rows[rowIndex].Tag = m;

                        }
                    }

                }
            }
            else
            {
                if (this.OverList.ToList().Where(a => a.IsPrefer == true).FirstOrDefault() != null)
                {
                    IsOver = true;
                    foreach (ModelActivityRule m in this.OverList)
                    {
                        if (m.IsPrefer)
                        {
                            if (dgvActivity.Rows.Count > 0 && IsFrist)
                            {
                                foreach (DataGridViewRow r in dgvActivity.Rows)
                                {
                                    if (r.Tag != null)
                                    {
                                        ModelActivityRule m1 = (ModelActivityRule)r.Tag;

                                        if (m.ID == m1.ID)
                                        {

                                            dgvActivity.Rows.Remove(r);
                                            break;
                                        }
                                    }
                                }
                            }
                            int rowIndex = this.dgvActivity.Rows.Add();
                            this.dgvActivity.Rows[rowIndex].Cells[0].Value = m.Title;
                            this.dgvActivity.Rows[rowIndex].Cells[1].Value = m.BeginTime + "到" + m.EndTime;
                            this.dgvActivity.Rows[rowIndex].Cells[2].Value = m.MostAmount;
                            this.dgvActivity.Rows[rowIndex].Tag = m;

                        }
                    }

                }
            }
            this.IsAddActive = true;
        }
        /// <summary>
        /// Loads the system settings into a local variable. MemRegister_Load tests secondRechare
        /// right after this call, and this method does not assign it.
        /// </summary>
        public void GetSecondGive()
        {
            ModelSystem modS = null;
            using (SystemCollect SystemBo = new SystemCollect())
            {
                modS = SystemBo.GetModel();
            }
        }
        /// <summary>
        /// 删除活动提醒规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteActivity_Click(object sender, EventArgs e)
        {
            if (this.dgvActivity.SelectedRows.Count == 1)
            {
                ModelActivityRule tag = this.dgvActivity.SelectedRows[0].Tag as ModelActivityRule;
                if (tag.RulesName.ToString() == "生日活动" || tag.RulesName.ToString() == "新卡赠送" || tag.RulesName.ToString() == "初充活动" || tag.RulesName.ToString() == "通用活动" || tag.IsBirthActive)
                {
                    //将赠送积分设置为空 
                    if (txtGivePointSetBirth.Text.Trim() == tag.ID.ToString())
                    {
                        // The birthday give-point box is cleared when its text matches the deleted
                        // rule's ID.
                        txtGivePointSetBirth.Text = "";
                    }

                    using (ActivityRuleCollect activityRuleBo = new ActivityRuleCollect())
                    {
                        bool result = activityRuleBo.IsCanDel(tag.ID);
                        if (result) this.dgvActivity.Rows.Remove(this.dgvActivity.SelectedRows[0]);
                        else
                        {
                            this.RemindInfoText = "删除失败!" + tag.RulesName + "活动已启用，不允许删除。"; GlobalMethod.IsRenewHostingTime();
                        }

                        return;
                    }
                }
                else
                {
                    this.RemindInfoText = "删除失败!" + tag.RulesName + "活动不允许删除或设置。"; GlobalMethod.IsRenewHostingTime();
                    return;
                }
            }
            else
            {
                this.RemindInfoText = "删除失败!请做出选择"; GlobalMethod.IsRenewHostingTime(); return;
            }
        }
        /// <summary>
        /// Walks the activity rows from the top and stops at the first rule that is not a birth
        /// activity. It returns i only if a birth-activity row before that point has ID i, and 0
        /// otherwise. For example, with rows birth 4, birth 9 and normal 2, an i of 9 gives 9 and
        /// an i of 2 gives 0.
        /// </summary>
        private int GetBirthDataid(int i)
        {
            foreach (DataGridViewRow dgr in dgvActivity.Rows)
            {
                ModelActivityRule tag = dgr.Tag as ModelActivityRule;

                if (tag.IsBirthActive == false)
                {
                    break;
                }

                if (i == tag.ID)
                {
                    return tag.ID;
                }
            }
            return 0;
        }

        /// <summary>
        /// 活动框修改按钮(2013-11-8)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyActivity_Click(object sender, EventArgs e)
        {
            ModelActivityRule tag = (ModelActivityRule)null;
            bool IsSystemSetup = true;
            if (this.BirthTypeID != 0)
            {
                if (this.dgvActivity.SelectedRows.Count == 1)
                {
                    tag = this.dgvActivity.SelectedRows[0].Tag as ModelActivityRule;
                    if (tag.ID == GetBirthDataid(this.BirthTypeID))
                    {
                        IsSystemSetup = true;
                    }
                }
            }
            if (IsSystemSetup)
            {
                if (this.dgvActivity.SelectedRows.Count == 1)
                {
                    this.IsAddActive = false;
                    this.ActiviMod = (ModelActivityRule)(tag);
                    SetLevel offer = new SetLevel(new ActivityRuleAdd1(this.ActiviMod));
                    
                    offer.Name = "MemRegister_0";
                    // Traditional Chinese gets the caption 促销方案 and every other culture gets 促銷方案,
                    // then English replaces either one.
                    if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                        offer.Text = "促销方案";
                    else
                        offer.Text = "促銷方案";
                    if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                        offer.Text = "PromotionalScheme";
                    
                    offer.StartPosition = FormStartPosition.CenterScreen;
                    offer.LevelFormClosed += new LevelFormClosedHandler(this.offer1_FormClosed);
                    this.btnModifyActivity.Enabled = false;
                    offer.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 活動提醒  --新增按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddActive_Click(object sender, EventArgs e)
        {
            this.IsAddActive = true;
            SetLevel offer = new SetLevel(new ActivityRuleAdd1());
            offer.Name = "MemRegister_1";
            if(ToolOp.GetCulture()==JaldaLio.CultureType.TraditionalChinese)
                offer.Text = "促销方案";
            else
                offer.Text = "促銷方案";
            
            if(ToolOp.GetCulture()==JaldaLio.CultureType.English)
                offer.Text = "PromotionalScheme";
            offer.StartPosition = FormStartPosition.CenterScreen;
            offer.LevelFormClosed += new LevelFormClosedHandler(this.offer1_FormClosed);
            this.button11.Enabled = false;
            offer.ShowDialog();
        }
        /// <summary>
        /// 活動提醒weindow关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void offer1_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.btnModifyActivity.Enabled = true;
            this.button11.Enabled = true;
            if (this.IsAddActive)
            {
                int rowIndex = this.dgvActivity.Rows.Add();
                this.dgvActivity.Rows[rowIndex].Cells[0].Value = this.ActiviMod.Title;
                this.dgvActivity.Rows[rowIndex].Cells[1].Value = this.ActiviMod.BeginTime + "到" + this.ActiviMod.EndTime;
                this.dgvActivity.Rows[rowIndex].Cells[2].Value = this.ActiviMod.MostAmount;
                this.dgvActivity.Rows[rowIndex].Tag = this.ActiviMod;
            }
            else
            {
                DataGridViewRowCollection rows = this.dgvActivity.Rows;
                if (GlobalShare.AdminDepositRule[0] == "False")
                {
                    RecordRule();
                }
                object[] objArray1 = new object[3] { (object)"", (object)"", (object)"" };
                objArray1[0] = (object)this.ActiviMod.Title;
                objArray1[1] = (object)(this.ActiviMod.BeginTime + "到" + this.ActiviMod.EndTime);
                objArray1[2] = (object)this.ActiviMod.MostAmount;
                rows.Add(objArray1);
            }
            IsOver = false;
            this.IsAddActive = true;
        }
        /// <summary>
        /// 记录储值规则，为了赠送主积分 
        /// </summary>
        public void RecordRule()
        {
            if (ActiviMod != null)
            {
                if (ActiviMod.Gave > 0)
                {
                    ZENRARENMemberManager.DepositRuleJudge(this.cmbPointsExchange.SelectedItem.ToString().Trim(), decimal.Parse(ActiviMod.Gave.ToString().Trim()), this.txtInputPeople.Text.Trim());
                }
            }
        }
        /// <summary>
        /// 活动框修改按钮(2013-10-8)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyActivity_Click_1(object sender, EventArgs e)
        {
            ModelActivityRule tag = (ModelActivityRule)null;
            bool IsSystemSetup = true;

            if (this.NonActiveTypeID != 0)
            {
                if (dgvActivity.SelectedRows.Count == 1)
                {
                    tag = this.dgvActivity.SelectedRows[0].Tag as ModelActivityRule;
                    if (tag.ID == GetIDS(this.NonActiveTypeID))
                    {
                        IsSystemSetup = true;
                    }
                }
            }
            if (IsSystemSetup)
            {
                if (this.dgvActivity.SelectedRows.Count == 1)
                {
                    this.IsAddActive = false;
                    this.ActiviMod = (ModelActivityRule)(tag);
                    SetLevel offer;
                    if (GetEditID(this.ActiviMod))
                    {
                        offer = new SetLevel(new ActivityRuleAdd1(this.ActiviMod, true)); 
                        offer.Name = "MemRegister_2";
                    }
                    else
                    {
                        offer = new SetLevel(new ActivityRuleAdd1(this.ActiviMod, false)); 
                         offer.Name = "MemRegister_3";
                    }

                    if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                        offer.Text = "促销方案";
                    else
                        offer.Text = "促銷方案";
                    if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                        offer.Text = "PromotionalScheme";
                    
                    offer.StartPosition = FormStartPosition.CenterScreen;
                    offer.LevelFormClosed += new LevelFormClosedHandler(this.offer1_FormClosed);
                    this.btnModifyActivity.Enabled = false;
                    offer.ShowDialog();

                }
            }
        }

        /// <summary>
        /// 活動提醒  --新增按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddActive(object sender, EventArgs e)
        {
            this.IsAddActive = true;
            SetLevel offer = new SetLevel(new ActivityRuleAdd1());
            offer.Name = "MemRegister_4";
            if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                offer.Text = "促销方案";
            else
                offer.Text = "促銷方案";
            if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                offer.Text = "PromotionalScheme";
            offer.StartPosition = FormStartPosition.CenterScreen;
            offer.LevelFormClosed += new LevelFormClosedHandler(this.offer1_FormClosed);
            this.button11.Enabled = false;
            offer.ShowDialog();
        }

        /// <summary>
        /// Gates the remove-by-ID step in offer_FormClosed; while it is false, preferred rules are
        /// appended without replacing matching rows.
        /// </summary>
        bool IsFrist;
        /// <summary>
        /// 活動提醒weindow关闭
        /// </summary>
        private void offer1_FormClosed()
        {
            this.btnModifyActivity.Enabled = true;
            this.button11.Enabled = true;
            if (this.IsAddActive)
            {
                int rowIndex = this.dgvActivity.Rows.Add();
                this.dgvActivity.Rows[rowIndex].Cells[0].Value = this.ActiviMod.Title;
                this.dgvActivity.Rows[rowIndex].Cells[1].Value = this.ActiviMod.BeginTime + "到" + this.ActiviMod.EndTime;
                this.dgvActivity.Rows[rowIndex].Cells[2].Value = this.ActiviMod.MostAmount;
                this.dgvActivity.Rows[rowIndex].Tag = this.ActiviMod;
            }
            else
            {
                if (GlobalShare.AdminDepositRule[0] == "False")
                {
                    RecordRule();
                }

                IsOver = false;
                if (this.ActiviMod.IsBirthActive == false)
                {
                    DataGridViewRowCollection rows = this.dgvActivity.Rows;
                    object[] objArray1 = new object[3] { "", "", "" };
                    objArray1[0] = this.ActiviMod.Title;
                    objArray1[1] = this.ActiviMod.BeginTime + "到" + ActiviMod.EndTime;
                    objArray1[2] = this.ActiviMod.MostAmount;
                    rows.Add(objArray1);
                }
            }
            this.IsAddActive = true;
        }

        /// <summary>
        /// 是否可修改
        /// </summary>
        /// <param name="moddel"></param>
        /// <returns></returns>
        private bool GetEditID(ModelActivityRule moddel)
        {
            foreach (DataGridViewRow dgr in dgvActivity.Rows)
            {
                ModelActivityRule tag = dgr.Tag as ModelActivityRule;
                if (tag.ID == moddel.ID && tag.IsBirthActive == true)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 是否为系统必须活动
        /// </summary>
        /// <param name="Rows"></param>
        /// <returns></returns>
        private int GetIDS(int Rows)
        {
            foreach (DataGridViewRow dgr in GlobalStaticObj.globalDgvActivity.Rows)
            {
                ModelActivityRule tag = dgr.Tag as ModelActivityRule;
                if (tag.Title == "每次送或优惠活动")
                {
                    return tag.ID;
                }

            }
            return 0;
        }

        /// <summary>
        /// 初始化积分兑换规则的会员类型
        /// </summary>
        private void initPointsAndMemType()
        {
            using (MemberTypeCollect bllMemberType = new MemberTypeCollect())
            {
                this.cmbPointsExchange.Items.Clear();
                List<ModelMemberType> BillList = bllMemberType.GetBillByOk();
                foreach (ModelMemberType item in BillList)
                {
                    if (item.TypeName != null)
                    {
                        ComboxItem com = new ComboxItem();
                        com.Text = item.TypeName;
                        com.Value = item.ID;
                        this.cmbPointsExchange.Items.Add(com);
                    }
                }
                if (this.cmbPointsExchange.Items.Count > 0)
                {
                    this.cmbPointsExchange.SelectedIndex = 0;
                }
            }

            using (MemberTypeCollect bllMemberType = new MemberTypeCollect())
            {
                cmbMemberType.Items.Clear();
                List<ModelMemberType> BillList = bllMemberType.GetBillByOk();
                foreach (ModelMemberType item in BillList)
                {
                    if (item.TypeName != null)
                    {
                        ComboxItem com = new ComboxItem();
                        com.Text = item.TypeName;
                        com.Value = item.ID;
                        cmbMemberType.Items.Add(com);
                    }
                }
                if (cmbMemberType.Items.Count > 0)
                {
                    cmbMemberType.SelectedIndex = 0;
                }
            }

            using (ProjectCollect bllMemberType = new ProjectCollect())
            {
                cmbProjectName.Items.Clear();
                List<ModelProject> BillList = bllMemberType.GetBillByOk();
                foreach (ModelProject item in BillList)
                {
                    if (item.SortName != null)
                    {
                        ComboxItem com = new ComboxItem();
                        com.Text = item.Name;
                        com.Value = item.ID;
                        cmbProjectName.Items.Add(com);
                    }
                }
                if (cmbProjectName.Items.Count > 0)
                {
                    cmbProjectName.SelectedIndex = 0;
                }
            }
        }



        /// <summary>
        /// The order matters. initPointsAndMemType fills the combos that initGivePoints and
        /// MemTypeInput read, and InitializeForm sets the store-value text and the cbx_MemType
        /// items that those two steps use.
        /// </summary>
        private void MemRegister_Load(object sender, EventArgs e)
        {
            //设置副doc界面
            GlobalMethod.OpenAssistFrom();
            this.initPointsAndMemType();
            this.tempGuid = "";
            InitializeForm();

            // Removing the handler before adding it keeps repeated loads from subscribing to the
            // serial data twice.
            if (ZenrarenMessageProcessing.ZenrarenObj != null)
            {
                this.ZenrarenMessageProcessing.SetSerialData -= new GetZenrarenData(ZenrarenMessageProcessing_SetSerialData);
                this.ZenrarenMessageProcessing.SetSerialData += new GetZenrarenData(ZenrarenMessageProcessing_SetSerialData);
            }


            this.initGivePoints();
            this.SetBirthDateTimeText(JaldaLio.ToolOp.GetCurDateTime());
            // The default selection of cmbMemberType is mapped onto cbx_MemType by type ID.
            MemTypeInput(Convert.ToInt32((cmbMemberType.SelectedItem as ComboxItem).Value));
            if (GlobalShare.IsOpenSecond)
            {
                GetSecondGive();
                // The points-exchange controls are shown and the member-type rule is loaded only
                // when both IsOpenSecond and secondRechare are set.
                if (secondRechare)
                {
                    this.cmbPointsExchange.Visible = true;
                    this.lblPointsExchange.Visible = true;
                    GetMemberRule(int.Parse((this.cbx_MemType.SelectedItem as ModelMemberType).ID.ToString()));
                    this.bllMemberType.Close();
                }
            }
            this.initCamera();
        }
        private void initCamera()
        {
            // The camera window is shown non-modally alongside this form and uses its two camera
            // and record controls.
            new FormCamera(userControlCamerashow1, userControlRecord1).Show();
        }

        /// <summary>
        /// AdminGivePointRule holds an on flag ("True"), an amount threshold and a 1-based exchange
        /// index. For example, with threshold "500", a stored value of 600 and index "3",
        /// SelectedIndex becomes 2. tbx_StoreValue.Text must parse as a decimal at this point.
        /// </summary>
        private void initGivePoints()
        {
            //获取赠送积分规则
            string[] Rule = GlobalShare.AdminGivePointRule;
            decimal a = 0;
            if (Rule[0] == "True")
            {
                a = Decimal.Parse(Rule[1]);
                if (Decimal.Parse(tbx_StoreValue.Text) >= a)
                {
                    this.cmbPointsExchange.SelectedIndex = int.Parse(Rule[2]) - 1;
                }

            }

        }
        /// <summary>
        /// Finds the type with this ID, then selects the cbx_MemType item whose text equals the
        /// type's name. Any exception, such as a Value that is not a ModelMemberType, is swallowed
        /// and leaves the selection unchanged.
        /// </summary>
        private void MemTypeInput(int MemTypeID)
        {
            try
            {
                using (MemberTypeCollect bllMemberType = new MemberTypeCollect())
                {
                    List<ModelMemberType> list = bllMemberType.GetBillByOk();
                    foreach (ModelMemberType item in list)
                    {
                        if (item.ID == MemTypeID)
                        {
                            foreach (ComboxItem c in cbx_MemType.Items)
                            {

                                if (c.Text.Equals(item.TypeName))
                                {
                                    this.cbx_MemType.Text = c.Text;
                                    this.cbx_MemType.SelectedItem = (ModelMemberType)(c.Value);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the member type's second-give rule by column position: column 4 becomes
        /// EOverScoreSalePrice and column 3 becomes EOverSalePrice. A null table sets both to 1. A
        /// table with no rows throws at Rows[0] and is swallowed, which also skips the validity
        /// date below.
        /// </summary>
        private void GetMemberRule(int MemTypeID)
        {
            try
            {
                DataTable dt = new DataTable();
                int memID = MemTypeID;
                using (MemberTypeCollect bllMemberType = new MemberTypeCollect())
                {
                    dt = bllMemberType.GetSecondGiveRule(memID);
                }
                if (dt != null)
                {
                    this.cmbPointsExchange.SelectedItem = "现金";
                    EOverScoreSalePrice = Convert.ToDecimal(dt.Rows[0][4].ToString());
                    EOverSalePrice = Convert.ToDecimal(dt.Rows[0][3].ToString());
                }
                else
                {
                    this.cmbPointsExchange.SelectedItem = "现金";
                    EOverScoreSalePrice = 1;
                    EOverSalePrice = 1;
                }

                // Points validity is fixed at one year from the current date and then locked.
                this.dtePointsValidity.Value = ToolOp.GetCurDateTime().AddYears(1);
                this.dtePointsValidity.Enabled = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Captured once when the form is created, not refreshed later.
        /// </summary>
        DateTime ToDayCurDateTime = JaldaLio.ToolOp.GetCurDateTime();
        private void SetBirthDateTimeText(DateTime date)
        {
            // The date is written as text in the current culture's default format.
            this.dtpBirth.Text = date.ToString();
        }
        /// <summary>
        /// 初始获得的会员类型
        /// </summary>
        private void IniticateMemberType()
        {
            using (MemberTypeCollect bllMemberType = new MemberTypeCollect())
            {
                this.cbx_MemType.Items.Clear();

                List<ModelMemberType> BillList = bllMemberType.GetBillByOk();
                foreach (ModelMemberType model1 in BillList)
                {
                    if (model1.TypeName != null)
                    {
                        this.cbx_MemType.Items.Add(model1);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing unless AdminGivePointRule[0] is "True". An empty or non-numeric amount sets
        /// the points to "0" and the exchange to 现金. Otherwise an amount at or above the threshold
        /// selects the configured 1-based entry, anything lower sets 现金, and GetIntegral works out
        /// the points from the exchange text, the amount and the member type ID. For example, with
        /// threshold 500, typing 300 sets 现金.
        /// </summary>
        private void tbx_StoreValue_TextChanged(object sender, EventArgs e)
        {

            string strTbx_StoreValue = this.tbx_StoreValue.Text.Trim();

            if (GlobalShare.AdminGivePointRule[0] == "True")
            {
                decimal num = 0M;
                if (strTbx_StoreValue != "")
                {
                    try
                    {
                        num = Convert.ToDecimal(strTbx_StoreValue);
                    }
                    catch
                    {
                        this.txtGivePointRecharge.Text = "0";
                        this.cmbPointsExchange.Text = "现金";
                        return;
                    }
                    if (num >= Decimal.Parse(GlobalShare.AdminGivePointRule[1]))
                    {
                        this.cmbPointsExchange.SelectedIndex = Int32.Parse(GlobalShare.AdminGivePointRule[2]) - 1;
                    }
                    else
                    {
                        this.cmbPointsExchange.Text = "现金";
                    }
                    this.txtGivePointRecharge.Text = GlobalMethod.GetIntegral(this.cmbPointsExchange.Text.Trim(), num, Int32.Parse((this.cbx_MemType.SelectedItem as ModelMemberType).ID.ToString())).ToString();
                }
                else
                {
                    this.txtGivePointRecharge.Text = "0";
                    this.cmbPointsExchange.Text = "现金";
                }
            }
        }
        private void cmbPointsExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Element 3 equal to 1 ties the member type to the exchange choice by index. For
            // example, exchange index 0 selects member type index 0.
            if (int.Parse(GlobalShare.AdminDepositRule[3]) == 1 || (GlobalShare.AdminDepositRule[3] == null && GlobalShare.AdminDepositRule[3] != "0"))
            {
                // The member type follows the exchange index unless the current type's ID equals
                // GiveMemberTypeID.
                if (this.GiveMemberTypeID != (this.cbx_MemType.SelectedItem as ModelMemberType).ID)
                {
                    this.cbx_MemType.SelectedIndex = this.cmbPointsExchange.SelectedIndex;
                }
                // Enabled is switched on only while the validity date is moved one year ahead,
                // then switched off again so the user cannot change it.
                this.dtePointsValidity.Enabled = true;
                this.dtePointsValidity.Value = ToolOp.GetCurDateTime().AddYears(1);
                this.dtePointsValidity.Enabled = false;
            }
        }
        /// <summary>
        /// A double-click on the reminder grid repeats btnModifyRemind_Click: any single selected
        /// row opens the editor in edit mode with its "dt" rule values.
        /// </summary>
        private void dgvRemind_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ModelRemindRule tag = (ModelRemindRule)null;
            bool IsSystemSetup = true;


            if (this.dgvRemind.SelectedRows.Count == 1)
            {
                IsAddRemind = true;

                if (BirthTypeID != 0)
                {
                    if (this.dgvRemind.SelectedRows.Count == 1)
                    {
                        tag = this.dgvRemind.SelectedRows[0].Tag as ModelRemindRule;
                        if (tag.TypeID == 1)
                        {
                            IsSystemSetup = true;
                        }
                    }
                }

                if (this.dgvRemind.SelectedRows.Count == 1)
                {
                    tag = this.dgvRemind.SelectedRows[0].Tag as ModelRemindRule;
                    if (tag.RuleName == "生日提醒")
                    {
                        IsSystemSetup = true;
                    }
                }
            }
            else
            {
                return;
            }
            if (IsSystemSetup)
            {
                if (this.dgvRemind.SelectedRows.Count == 1)
                {
                    var rangeTask = tag.RuleXML.CastRules();
                    StringBuilder str = new StringBuilder();
                    foreach (var item in rangeTask.obj.Where(a => a.Type == "dt").ToList())
                    {
                        str.Append("," + item.XML);
                    }
                    IsAddRemind = false;
                    this.RemindMod = (ModelRemindRule)(tag);
                    SetLevel offer = new SetLevel(new RemindRuleAdd(GetBirthDataid(GetActivityIHaddedID), this.RemindMod, str.ToString()));
                    if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                        offer.Text = "消费提醒";
                    else
                        offer.Text = "消费提醒";
                    if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                        offer.Text = "ConsumeReminder";
                    offer.StartPosition = FormStartPosition.CenterScreen;
                    offer.LevelFormClosed += new LevelFormClosedHandler(offer2_FormClosed);
                    this.btnModifyRemind.Enabled = false;
                    offer.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Column index -1 is the row header, so double-clicks there are ignored. Otherwise this
        /// matches btnModifyActivity_Click_1, with the dialogs named MemRegister_5 and
        /// MemRegister_6.
        /// </summary>
        private void dgvActivity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                ModelActivityRule tag = (ModelActivityRule)null;
                bool IsSystemSetup = true;
                if (this.NonActiveTypeID != 0)
                {
                    if (dgvActivity.SelectedRows.Count == 1)
                    {
                        tag = this.dgvActivity.SelectedRows[0].Tag as ModelActivityRule;
                        if (tag.ID == GetIDS(this.NonActiveTypeID))
                        {
                            IsSystemSetup = true;
                        }
                    }
                }
                if (IsSystemSetup)
                {
                    if (this.dgvActivity.SelectedRows.Count == 1)
                    {
                        this.IsAddActive = false;
                        this.ActiviMod = (ModelActivityRule)(tag);
                        SetLevel offer;
                        if (GetEditID(this.ActiviMod))
                        {
                            offer = new SetLevel(new ActivityRuleAdd1(this.ActiviMod, true));
                            offer.Name = "MemRegister_5";
                        }
                        else
                        {
                            offer = new SetLevel(new ActivityRuleAdd1(this.ActiviMod, false));
                            offer.Name = "MemRegister_6";
                        }

                        if (ToolOp.GetCulture() == JaldaLio.CultureType.TraditionalChinese)
                            offer.Text = "促销方案";
                        else
                            offer.Text = "促銷方案";
                        if (ToolOp.GetCulture() == JaldaLio.CultureType.English)
                            offer.Text = "PromotionalScheme";

                        offer.StartPosition = FormStartPosition.CenterScreen;
                        offer.LevelFormClosed += new LevelFormClosedHandler(this.offer1_FormClosed);
                        this.btnModifyActivity.Enabled = false;
                        offer.ShowDialog();

                    }
                }
            }
        }

        /// <summary>
        /// 关闭本界面
        /// </summary>
        public override void KeyShortcutFormClose()
        {
            ShutDownByButton();
        }
    }
}
