/*
 * Drives the member registration form and its level, reminder-type and reminder dialogs through
 * their own handlers on a freshly built database. It then checks the stored card, points, recharge
 * and reminder rows, and the reports that read them. Each test starts from Fresh, so it sees only
 * the rows it makes itself. The helpers open a form, fill named controls with Text, and press
 * buttons through Save or Click inside Answer. Answer replies to each message box with the given
 * result and returns the texts shown, which tells a test which check fired or that none did.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;
using JaldaLio.frmReport;
using JaldaLio.Modules;
using JaldaLio.Tests.SMS;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.MemberRegister
{
    /// <summary>
    /// Tests in the db collection run one at a time, because they all rebuild and share one
    /// database and the same static settings.
    /// </summary>
    [Collection("db")]
    public class MemRegisterTests
    {
        /// <summary>A fresh database, the level cache emptied with it, and the administrator logged in.</summary>
        static void Fresh()
        {
            // The level and reminder-type caches outlive the database. Without clearing them, a
            // level or type from an earlier test would still be offered on the new, empty
            // database.
            TestDatabase.Fresh();
            new CardLevel().ClearCache();
            new RemindType().ClearCache();
            // The assert stops the test here if the administrator login fails, rather than letting
            // it surface later as a form error.
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
        }

        /// <summary>Adds a card level through the level dialog the registration form opens; returns the messages shown.</summary>
        static string[] AddLevel(string name, string needPoint, string percent)
        {
            using (var form = new SetLevel())
            {
                // Stays null if levelFormClosed never fires, so the later assert fails both when
                // the event is missing and when it reports a non-empty string.
                string closedWith = null;
                form.levelFormClosed += s => closedWith = s;
                form.Show();
                Text(form, "txtLevelName", name);
                Text(form, "txtNeedPoint", needPoint);
                // Point is fixed at 1 and the level-past-day value at 0. Only the name, needed
                // points and percent vary between calls.
                Text(form, "txtPoint", "1");
                Text(form, "txtPercent", percent);
                Text(form, "txtLevelPastDay", "0");
                // An empty result means the level was added without any warning.
                var seen = Answer(DialogResult.OK, () => Click(form, "btnAdd_Click"));
                // Closing the dialog is what raises levelFormClosed, so it must come before the
                // assert on closedWith.
                form.Close();
                Assert.Equal("", closedWith);
                return seen.ToArray();
            }
        }

        /// <summary>
        /// Opens a registration form with the card number, the password and its repeat, and a name
        /// built as "Name" plus the card number, which the asserts compare against later. The
        /// caller disposes the form.
        /// </summary>
        static MemRegister NewRegistration(string cardId, string pwd, string rePwd)
        {
            var form = new MemRegister();
            form.Show();
            Text(form, "textBoxCardNo", cardId);
            Text(form, "txtPwd", pwd);
            Text(form, "txtRePwd", rePwd);
            Text(form, "txtName", "Name" + cardId);
            return form;
        }

        /// <summary>
        /// Presses save and answers each message box with OK. An empty array means the save went
        /// through with no prompt.
        /// </summary>
        static string[] Save(MemRegister form) => Answer(DialogResult.OK, () => Click(form, "btnSave_Click")).ToArray();

        [Fact]
        public void ANewMemberIsRegisteredWithLevelPasswordOpeningBalancePointsAndReferrer()
        {
            Fresh();
            Assert.Empty(AddLevel("Gold", "100", "0.9"));
            // The referrer must already exist before the form looks it up by card number.
            ModelMemCard referrer = MemberDataTests.AddMember("3001", 0m);

            using (MemRegister form = NewRegistration("3002", "123", "123"))
            {
                ComboBox levels = Get<ComboBox>(form, "cmbLevel");
                // Picks the level by its display text among the combo's ComplexItemModel items.
                levels.SelectedItem = levels.Items.Cast<ComplexItemModel>().Single(i => i.DisplayMember == "Gold");
                Text(form, "txtPhoneNumber", "13900003002");
                // The balance is typed with the currency sign and two decimals. It is stored as
                // plain 100.
                Text(form, "txtBalance", "￥100.00");
                Text(form, "txtPoint", "50");
                Text(form, "txtRefCardID", "3001");
                // Typing the referrer's card number fills the referrer's name label at once,
                // before any save.
                Assert.Equal("Name3001", Get<Control>(form, "label_RefererName").Text);
                Assert.Empty(Save(form));
                // A successful save hides the form. A refused save leaves it visible, so
                // visibility tells the two apart.
                Assert.False(form.Visible);
            }

            ModelMemCard stored = new MemCard().GetModel("3002");
            Assert.Equal("Name3002", stored.Name);
            Assert.Equal("123", stored.Password);
            Assert.Equal("Gold", new CardLevel().GetModel(stored.LevelID).LevelName);
            Assert.Equal(100m, stored.Money);
            Assert.Equal(50, stored.Point);
            // The referrer is stored both by member ID and by card number.
            Assert.Equal(referrer.ID, stored.RefererID);
            Assert.Equal("3001", stored.RefererCard);
            Assert.Equal("", stored.Photo);
            // The opening points also write a points-record row. Single fails on zero rows or on
            // several.
            DataRow points = DbHelperOleDb.Query("select * from hy_jfjl_t where CardID = '3002'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(50, System.Convert.ToInt32(points["Point"]));
        }

        [Fact]
        public void RegistrationRefusesAnEmptyOrDuplicateCardAndMismatchedPasswords()
        {
            Fresh();
            Assert.Empty(AddLevel("Gold", "100", "0.9"));
            // A second level with the same name is refused, and so is one with an empty name. Each
            // refusal is a single message.
            Assert.Equal(new[] { "等级名称已存在！" }, AddLevel("Gold", "200", "0.8"));
            Assert.Equal(new[] { "请输入等级名称！" }, AddLevel("", "200", "0.8"));
            MemberDataTests.AddMember("4001", 0m);

            // An empty card number fails the card-number format check.
            using (MemRegister form = NewRegistration("", "1", "1"))
                Assert.Equal(new[] { "卡号必须数字或字母组成,长度3-30位." }, Save(form));
            using (MemRegister form = NewRegistration("4002", "1", "2"))
                Assert.Equal(new[] { "会员卡密码两次输入不一致." }, Save(form));
            // An empty password is refused under the system setting that holds after Fresh.
            using (MemRegister form = NewRegistration("4003", "", ""))
                Assert.Equal(new[] { "系统设置不允许空密码,请输入密码或者更改系统设置." }, Save(form));
            using (MemRegister form = NewRegistration("4001", "1", "1"))
            {
                Assert.Equal(new[] { "该会员卡号已经存在,请更换卡号." }, Save(form));
                // After the duplicate-card refusal, the form stays open so the user can enter
                // another number.
                Assert.True(form.Visible);
            }
            // Only the member added directly exists afterwards, which shows that none of the
            // refused saves wrote a card.
            Assert.Equal(new[] { "4001" }, new MemCard().GetList("").Tables[0].Rows.Cast<DataRow>().Select(r => r["CardID"].ToString()));
        }

        [Fact]
        public void AnExistingMemberIsEditedInTheSameForm()
        {
            Fresh();
            ModelMemCard member = MemberDataTests.AddMember("5001", 20m);
            MemberDataTests.AddMember("5002", 0m);

            // As SystemRemind opens it: the member ID only.
            using (var form = new MemRegister { m_currentMemberID = member.ID })
            {
                form.Show();
                // Given only an existing member ID, the form loads in edit mode: the title
                // changes, the card number is filled in and locked, and the balance shows without
                // the currency sign.
                Assert.Equal("修改会员信息", form.Text);
                Assert.Equal("5001", Get<Control>(form, "textBoxCardNo").Text);
                Assert.False(Get<Control>(form, "textBoxCardNo").Enabled);
                Assert.Equal("20.00", Get<Control>(form, "txtBalance").Text);
                Text(form, "txtPhoneNumber", "1395002");
                // A seven-digit mobile number is refused, and the form stays open for correction.
                Assert.Equal(new[] { "请输入正确的手机号码，未知号码可留空!" }, Save(form));
                Text(form, "txtPhoneNumber", "13950020000");
                Text(form, "txtName", "Renamed");
                Assert.Empty(Save(form));
                Assert.False(form.Visible);
            }
            ModelMemCard stored = new MemCard().GetModel("5001");
            Assert.Equal("Renamed", stored.Name);
            Assert.Equal("13950020000", stored.Mobile);
            // Editing leaves the balance of 20 as it was.
            Assert.Equal(20m, stored.Money);

            // As the member list opens it: the member itself; a mobile another member has is refused.
            using (var form = new MemRegister { currentMemberInfo = new MemCard().GetModel("5002") })
            {
                form.Show();
                Assert.Equal("Name5002", Get<Control>(form, "txtName").Text);
                Text(form, "txtPhoneNumber", "13950020000");
                // The mobile number saved on 5001 above is refused for 5002.
                Assert.Equal(new[] { "该手机号码已被其他会员使用." }, Save(form));
            }
        }

        [Fact]
        public void AMemberRegisteredWithSendSmsTickedGetsTheCardIssueNotice()
        {
            Fresh();
            using (JaldaLio.Tests.Start.StartTests.Start())
            using (var gateway = new Gateway(10.00m))
            {
                // The signature, the card-issue notice switch and the SMS account are all stored
                // before the registration form is created.
                SmsTests.Setting("SetMemberManagerSettingForKey", SmsTests.Key("v_member_jxt_sms_message_signatures"), "【小店】");
                SmsTests.Setting("SetMemberManagerSettingForKey", SmsTests.Key("i_enable_send_card_notify"), "1");
                SmsTests.Account("shop", "secret");
                // 系统设置's 发送短信 (Sys_AutoSMS)
                ZENRARENConfig.isSendSMS = true;
                using (MemRegister form = NewRegistration("6101", "1", "1"))
                {
                    // With sending enabled, the send-SMS box is shown and ticked by default.
                    Assert.True(Get<CheckBox>(form, "checkSendSMS").Visible);
                    Assert.True(Get<CheckBox>(form, "checkSendSMS").Checked);
                    Text(form, "txtPhoneNumber", "13900006101");
                    Assert.Empty(Save(form));
                }
                // Waits for the sender before reading the outbox, so the message has gone through
                // the gateway.
                SmsTests.WaitSender();
                // Each outbox entry is the number and the text joined by a tab. The text carries
                // the member's name, the card number and the signature set above.
                Assert.Equal(new[] { "13900006101\t尊敬的Name6101先生/女士您好，您的会员卡已经发卡，卡号：6101。【小店】" }, gateway.Outbox);
            }
        }

        [Fact]
        public void AnOpeningBalanceAndACardFeeTakenAtRegistrationShowInTheTotalAndRechargeReports()
        {
            Fresh();
            Assert.Empty(AddLevel("Gold", "100", "0.9"));
            using (MemRegister form = NewRegistration("6201", "1", "1"))
            {
                Text(form, "txtBalance", "￥50.00");
                // A card fee of 10 is taken alongside the opening balance of 50.
                Text(form, "txtCardPay", "￥10.00");
                Assert.Empty(Save(form));
            }
            int id = new MemCard().GetModel("6201").ID;
            // The balance and the fee each write their own recharge-log row, both tied to the new
            // member's ID.
            Assert.Equal(new[] { id, id }, DbHelperOleDb.Query("select MemID from hy_czjl_t where CardID = '6201'").Tables[0].Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r["MemID"])));
            using (var report = new ReportTotal())
            {
                report.Show();
                Assert.Empty(Answer(DialogResult.OK, () => Click(report, "button_Query_Click")));
                // The total report counts only the card fee as registration cash, not the opening
                // balance.
                Assert.Equal("￥10.00", Get<Control>(report, "lblRegister_Cash").Text);
            }
            using (var report = new RechargeReport())
            {
                report.Show();
                Click(report, "btn_Query_CommissionLog_Click");
                // The recharge report lists both rows and splits them into opening money (50) and
                // card fee (10).
                Assert.Equal(2, Get<DataGridView>(report, "dgvRechargeList").Rows.Count);
                Assert.Equal("50.00", Get<Control>(report, "lbl_RegisterMoney_Recharge").Text);
                Assert.Equal("10.00", Get<Control>(report, "lbl_CardPayMoney_Recharge").Text);
            }
        }

        [Fact]
        public void TheRechargeTabIsBookedWithTheNewMemberByTodaysPromotionWayOfPayingAndCommission()
        {
            Fresh();
            // Reaching 100 gives 20. IsDouble 0 gives the gift once, whereas the recharge tests
            // use IsDouble 1 to give it for each whole step.
            var rule = new ModelActivityRule { Title = "Give20", Target = 0, DeadlineType = 1, Deadline = ",0,1,2,3,4,5,6,", Type = 0, Remark = "", CreateTime = System.DateTime.Now, RuleType = 1, Reach = 100m, Gave = 20m, IsDouble = 0 };
            rule.RulesCastRuleXML();
            new ActivityRule().Add(rule);
            // A staff class and one staff member, so the commission combo has an entry at index 1.
            new StaffClass().Add(new ModelStaffClass { ClassName = "Desk", MoneyType = 1, MoneyLimit = 0.1m, Remark = "" });
            Assert.True(new JaldaLio.CysaLix.DAL.cyvanor().Add(new cyvanor { i_class_id = (int)new StaffClass().GetList("").Rows[0]["ID"], v_name = "Ann", v_no = "S01", v_class_name = "Desk", t_birthday = System.DateTime.Today }));
            // Staff commission is a static setting. It is switched on for this test only and
            // switched off in finally, so the next test does not see it.
            ZENRARENConfig.Order_AllowStaffMoney = true;
            try
            {
                using (MemRegister form = NewRegistration("6301", "1", "1"))
                {
                    Text(form, "txtBalance", "￥50.00");
                    Get<ComboBox>(form, "ComboBox_RActivity").SelectedIndex = 1;     // the rule fills 100 + 20
                    // The total shown is the 100 reached plus the gift of 20.
                    Assert.Equal("120.00", Get<Control>(form, "label_RTotalMoney").Text);
                    Get<RadioButton>(form, "radioButton_WeChat").Checked = true;
                    Text(form, "textBox_RRemark", "first");
                    Get<ComboBox>(form, "cbx_ReStaffList").SelectedIndex = 1;
                    Text(form, "txt_ReStaffMoney", "5");
                    Assert.Empty(Save(form));
                }
            }
            finally
            {
                ZENRARENConfig.Order_AllowStaffMoney = false;
            }
            ModelMemCard member = new MemCard().GetModel("6301");
            // Worked: the opening balance 50, plus the recharge 100, plus the gift 20, gives 170.
            Assert.Equal(170m, member.Money);
            // Only the Type 8 promotion row is read. The opening balance writes its own row.
            DataRow rec = DbHelperOleDb.Query("select * from hy_czjl_t where CardID = '6301' and Type = 8").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(member.ID, System.Convert.ToInt32(rec["MemID"]));
            Assert.Equal(new[] { 100m, 20m }, new[] { System.Convert.ToDecimal(rec["Money"]), System.Convert.ToDecimal(rec["GiveMoney"]) });
            // The 100 paid sits in the fourth of seven slots after WeChat was chosen.
            Assert.Equal("0|0|0|100.00|0|0|0", rec["MoneyInfo"]);
            Assert.EndsWith("first", rec["Remark"].ToString());
            DataRow staff = new StaffMoney().GetList("StaffName='Ann'").Tables[0].Rows.Cast<DataRow>().Single();
            // The commission of 5 is linked to this recharge through its ReCode.
            Assert.Equal(new object[] { 5m, rec["ReCode"] }, new object[] { System.Convert.ToDecimal(staff["Money"]), staff["OrderCode"] });
            using (var report = new ReportTotal())
            {
                report.Show();
                Assert.Empty(Answer(DialogResult.OK, () => Click(report, "button_Query_Click")));
                // The total report books the 100 under WeChat, without the gift.
                Assert.Equal("￥100.00", Get<Control>(report, "lblRecharge_WeChat").Text);
            }
        }

        [Fact]
        public void ADueReminderWithItsEventTypeIsSavedWithTheNewMember()
        {
            Fresh();
            using (var types = new frmRemindType())
            {
                int raised = 0;
                // Counts how often remind fires. The refused empty-name click must not raise it,
                // so exactly one raise is expected.
                types.remind += () => raised++;
                types.Show();
                Assert.Equal(new[] { "请输入事件名称！" }, Answer(DialogResult.OK, () => Click(types, "btnAdd_Click")));
                Text(types, "txtTypeName", "Visit");
                Assert.Empty(Answer(DialogResult.OK, () => Click(types, "btnAdd_Click")));
                Assert.Equal(1, raised);
            }

            using (MemRegister form = NewRegistration("6001", "1", "1"))
            {
                using (var remind = new OverRemindAdd { CurrentCardID = "6001" })
                {
                    // over hands the new reminder to the registration form's SaveRemind, so it is
                    // listed before the member itself is saved.
                    remind.over += item => Call(form, "SaveRemind", item);
                    remind.Show();
                    // Saving a reminder without choosing an event type is refused.
                    Assert.Equal(new[] { "请选择事件名称!" }, Answer(DialogResult.OK, () => Click(remind, "btnSave_Click")));
                    Get<ComboBox>(remind, "cbxRemind").SelectedIndex = 1;
                    Text(remind, "txtRemindContent", "call back");
                    Assert.Empty(Answer(DialogResult.OK, () => Click(remind, "btnSave_Click")));
                }
                Assert.Equal(1, Get<DataGridView>(form, "dgvOverList").Rows.Count);
                // Saving the member also writes the pending reminder.
                Assert.Empty(Save(form));
            }
            // The reminder row's MemID holds the card number, not the member's numeric ID.
            DataRow rule = DbHelperOleDb.Query("select * from hy_txgz_t where MemID = '6001'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("Visit", rule["Title"]);
            // The stored content is prefixed with the card number and a label before the text
            // typed.
            Assert.Equal("6001会员：call back", rule["Content"]);

            // The member opened again: the reminder's 删除 deletes it and leaves the form open.
            using (var form = new MemRegister { m_currentMemberID = new MemCard().GetModel("6001").ID })
            {
                form.Show();
                // The reminder list fills after Show returns, so messages are pumped until the row
                // appears, for up to 10 seconds.
                Assert.True(JaldaLio.Tests.OnlinePaymentTests.PumpUntil(() => Get<DataGridView>(form, "dgvOverList").Rows.Count == 1, 10000));
                Get<DataGridView>(form, "dgvOverList").Rows[0].Selected = true;
                // The delete button is pressed through its OnClick, and the confirmation is
                // answered with Yes.
                Assert.Equal(new[] { "确定删除该提醒吗？" }, Answer(DialogResult.Yes, () => Call(Get<Button>(form, "btnDelete"), "OnClick", System.EventArgs.Empty)));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal(0, Get<DataGridView>(form, "dgvOverList").Rows.Count);
            }
            // The deletion also removes the row from the database.
            Assert.Empty(DbHelperOleDb.Query("select * from hy_txgz_t where MemID = '6001'").Tables[0].Rows);
        }
    }
}
