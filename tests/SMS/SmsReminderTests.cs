/*
 * Drives the SMS reminder windows end to end on a fresh test database: the log list, the common
 * phrases, group sending, birthday reminders, consumption notices and contact picking. Each test
 * logs in first and builds its rows through the business managers or the windows themselves. It
 * then works the forms through the FormDriver helpers, which reach private controls and handlers
 * and answer message boxes; Answer yields the message texts that the assertions compare. Sending
 * runs on the SMS manager's static thread, so a test pumps the UI loop or joins that thread before
 * it reads the gateway's outbox and balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.SMS.SmsReminder;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.SMS
{
    /// <summary>The SMS reminder screens (SMS/SmsReminder).</summary>
    [Collection("db")]
    public class SmsReminderTests
    {
        /// <summary>
        /// Starts from an empty database and logs in as operator "000". The password is passed
        /// DES-encrypted, in the form loginSystem is given it here.
        /// </summary>
        static void Login()
        {
            // Resetting first means that counts such as the two log rows below depend only on what
            // this test adds.
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
        }

        /// <summary>
        /// Writes one SMS log row directly. The phone is "139" plus the number and the send time is
        /// a minute in the past. The status is what the log's status filter reads: 1 shows as sent
        /// in the first test.
        /// </summary>
        static void Logged(string no, string name, int status) =>
            Assert.True(SmsGroupSendManager.Instance.smsRzjlAdd(new JaldaLio.CysaLix.Model.sms_rzjl { v_hy_no = no, v_hy_name = name, v_hy_phone = "139" + no,
                v_sms_msg_title = "群发", v_sms_msg_content = "你好", i_sms_send_status = status, t_sms_send_time = DateTime.Now.AddMinutes(-1), t_create_time = DateTime.Now, v_operator_name = "管理员" }));

        [Fact]
        public void TheSmsLogFiltersByStatusAndDeletesTheTickedEntries()
        {
            Login();
            // One row with status 1 and one with status 0, so the status filter can cut the two
            // rows down to one.
            Logged("4001", "张三", 1);
            Logged("4002", "李四", 0);
            using (var form = new SMSLogListForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewXSMSLogList");
                Assert.Equal(2, grid.Rows.Count);
                // Index 2 of the status combo keeps only the status-1 row, and that row shows the
                // sent text.
                Get<ComboBox>(form, "cbxSendSMSStatus").SelectedIndex = 2;
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal("已发送", grid.Rows[0].Cells["ColumnSendStatus"].Value);
                // Index 0 brings both rows back before the deletion.
                Get<ComboBox>(form, "cbxSendSMSStatus").SelectedIndex = 0;
                // Both the current cell and the event arguments point at row 1, so the tick lands
                // on that row whichever one the handler uses.
                grid.CurrentCell = grid.Rows[1].Cells["ColumnMultiSelect"];
                Call(form, "dataGridViewXSMSLogList_CellContentClick", grid, new DataGridViewCellEventArgs(1, 1));
                // Answering Yes lets the ticked row go. The assertion also checks that the
                // confirmation is the only message shown.
                Assert.Equal(new[] { "是否确认删除选中的日志记录？" }, Answer(DialogResult.Yes, () => Click(form, "btnDeleteLogRecords_Click")));
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                // The count comes from the table itself, so the row must be gone from the
                // database, not only from the grid.
                Assert.Equal(1, Convert.ToInt32(DbHelperOleDb.GetSingle("select count(*) from sms_rzjl")));
            }
        }

        [Fact]
        public void PhrasesAreAddedFilteredPickedAndDeleted()
        {
            Login();
            // Each entry holds a type number, a title and the content. Type 2 is the one the
            // best-wishes radio button filters to below.
            foreach (var p in new[] { new[] { "2", "生日", "生日快乐" }, new[] { "1", "促销", "全场八折" } })
                using (var edit = new SMSCommonlyUsedPhraseEditForm())
                {
                    edit.Show();
                    // Type numbers start at 1 and combo indexes at 0, so "2" selects index 1.
                    Get<ComboBox>(edit, "cbxType").SelectedIndex = int.Parse(p[0]) - 1;
                    Get<TextBox>(edit, "tbTitle").Text = p[1];
                    Get<TextBox>(edit, "tbContent").Text = p[2];
                    Click(edit, "btnSave_Click");
                    // A valid save closes the edit form with OK.
                    Assert.Equal(DialogResult.OK, edit.DialogResult);
                }
            using (var form = new SMSCommonlyUsedPhraseListForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewXSMSCommonlyUsedPhraseList");
                Assert.Equal(2, grid.Rows.Count);
                // The best-wishes filter leaves only the type-2 phrase.
                Get<RadioButton>(form, "radioButtonBestWishesType").Checked = true;
                Assert.Equal("生日快乐", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["ColumnMsgContent"].Value);
                Get<RadioButton>(form, "radioButtonAllType").Checked = true;
                // Clearing the selection first leaves row 1 as the only selected row when Delete
                // is pressed.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // The title is read from the row's phrase model before the deletion. The survivor
                // can then be checked to be the other phrase, whatever order the grid lists them
                // in.
                string picked = ((JaldaLio.CysaLix.Model.sms_cydy)grid.Rows[1].Tag).v_title;
                Assert.Equal(new[] { "是否要删除此条常用短语？" }, Answer(DialogResult.Yes, () => Click(form, "zenrarenButtonExDelete_Click")));
                var left = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.NotEqual(picked, ((JaldaLio.CysaLix.Model.sms_cydy)left.Tag).v_title);
                // Selecting the survivor and pressing OK hands out the very object the row
                // carried.
                left.Selected = true;
                Click(form, "zenrarenButtonExOK_Click");
                Assert.Equal(left.Tag, form.m_selectedSMSCommonlyUsedPhrase);
            }
        }

        [Fact]
        public void AGroupSendGoesToTheListedContactsWithTheSignature()
        {
            Login();
            // The settings class is found by name in the program's assembly. set writes a value
            // under the key held in the named static field.
            Type settings = typeof(SmsGroupSendsForm).Assembly.GetType("JaldaLio.Modules.MemberManagerParameterSetting");
            Action<string, string> set = (key, value) => settings.GetMethod("SetMemberManagerSettingForKey").Invoke(null, new object[] { settings.GetField(key).GetValue(null), value });
            // Writing the default settings first makes the keys exist for the writes below.
            settings.GetMethod("InitAllMemberManagerSettingToDatabase").Invoke(null, null);
            // The gateway starts with a balance of 10.00. The using block kills its process even
            // when an assertion fails.
            using (var gateway = new Gateway(10.00m))
            {
                set("v_member_jxt_sms_account", "shop");
                set("v_member_jxt_sms_password", "secret");
                set("v_member_jxt_sms_message_signatures", "【小店】");
                // Reloading puts the account and signature into the in-memory settings that the
                // form and the sender read.
                settings.GetMethod("UpdateMemberManagerParameterSettingFromDatabase").Invoke(null, null);
                var members = new List<ModelMemCard>();
                foreach (var m in new[] { new[] { "6001", "张三" }, new[] { "6002", "李四" } })
                {
                    // Add returns 1 for one inserted card, and the mobiles become 1396001 and
                    // 1396002. GetModel reloads each card, so the form gets the stored record.
                    Assert.Equal(1, new MemCard().Add(new ModelMemCard { CardID = m[0], Name = m[1], Mobile = "139" + m[0], CardmianID = "", PastTime = DateTime.Parse("2099-01-01"), CreateTime = DateTime.Now, Birthday = new DateTime(1990, 5, 6) }));
                    members.Add(new MemCard().GetModel(m[0]));
                }
                using (var form = new SmsGroupSendsForm())
                {
                    // The contacts are assigned before Show, so the grid fills from them on load.
                    form.m_allGroupSendMemberContacts = members;
                    form.Show();
                    Assert.Equal(2, Get<DataGridView>(form, "dataGridViewXSMSContactsList").Rows.Count);
                    Assert.Equal("【小店】", Get<Control>(form, "zenrarenTextBoxMessageSignatures").Text);
                    Get<Control>(form, "zenrarenTextBoxExSendSMSContent").Text = "周末特惠";
                    // The counter is checked after the text is set, so it must follow text
                    // changes. 300 is the limit it displays.
                    Assert.Equal("4/300", Get<Control>(form, "labelSendCardWordNumber").Text);
                    // The 20-second deadline bounds the wait, so a send that never enables the
                    // body again fails the assertion below instead of hanging.
                    DateTime until = DateTime.Now.AddSeconds(20);
                    var seen = Answer(DialogResult.OK, () =>
                    {
                        Click(form, "zenrarenButtonExSendGroupSMS_Click");
                        // The body panel stays disabled while the send runs. DoEvents lets the
                        // completion message and the re-enabling happen, and Answer acknowledges
                        // the message with OK.
                        while (!Get<Control>(form, "panelExBody").Enabled && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    });
                    Assert.True(Get<Control>(form, "panelExBody").Enabled);
                    // The manager's static send thread is read by reflection. Joining it, or
                    // finding it null, makes sure the outbox is complete before it is read.
                    var sender = (System.Threading.Thread)typeof(SmsGroupSendsForm).Assembly.GetType("JaldaLio.SMS.SMSFunctionManager")
                        .GetField("m_threadSendSMSInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                    Assert.True(sender == null || sender.Join(20000));
                    // One outbox line per member, in list order, as mobile, tab, text. The
                    // signature is appended after the typed text.
                    Assert.Equal(new[] { "1396001\t周末特惠【小店】", "1396002\t周末特惠【小店】" }, gateway.Outbox);
                    // 10.00 less two messages at 0.10 each gives 9.80.
                    Assert.Equal(9.80m, gateway.Balance);
                }
            }
        }

        [Fact]
        public void TheBirthdayListShowsTheMembersDueAndSendsThemTheFilledText()
        {
            // SmsTests.Login also writes the default settings, which the signature write needs.
            SmsTests.Login();
            SmsTests.Setting("SetMemberManagerSettingForKey", SmsTests.Key("v_member_jxt_sms_message_signatures"), "【小店】");
            using (var gateway = new Gateway(10.00m))
            {
                SmsTests.Account("shop", "secret");
                // Both birthdays are 32 years back: the first card's is today (offset 0) and the
                // second's is yesterday (offset -1). Only the first is due.
                foreach (var m in new[] { new object[] { "7001", "张三", 0 }, new object[] { "7002", "李四", -1 } })
                    Assert.Equal(1, new MemCard().Add(new ModelMemCard { CardID = (string)m[0], Name = (string)m[1], Mobile = "139" + m[0], CardmianID = "",
                        PastTime = DateTime.Parse("2099-01-01"), CreateTime = DateTime.Now, Birthday = DateTime.Today.AddYears(-32).AddDays((int)m[2]) }));
                using (var form = new MemberBirthdayReminderListForm())
                {
                    form.Show();
                    var grid = Get<DataGridView>(form, "dataGridViewXMemberBirthdayReminderList");
                    Assert.Equal("7001", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["ColumnMemberCardId"].Value);
                    // With nothing ticked, sending only shows a prompt.
                    Assert.Equal(new[] { "请选择要发送短信的生日会员！" }, Answer(DialogResult.OK, () => Click(form, "btnGroupSendMessage_Click")));
                    Click(form, "btnAllSelectedRecords_Click");
                    // The button keeps the send window open while its Click runs. The window is
                    // therefore worked from a timer whose ticks run during that time.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += delegate
                    {
                        var send = Application.OpenForms.OfType<SmsGroupSendsForm>().FirstOrDefault(f => f.Visible);
                        if (send == null) return;
                        // Stopping first keeps a later tick from starting a second send while this
                        // one pumps messages in Until.
                        timer.Stop();
                        Get<Control>(send, "zenrarenTextBoxExSendSMSContent").Text = "<姓名>生日快乐";
                        // Closing in finally lets the button's Click return even when the send or
                        // its wait fails.
                        try { Answer(DialogResult.OK, () => { Click(send, "zenrarenButtonExSendGroupSMS_Click"); SmsTests.Until(() => Get<Control>(send, "panelExBody").Enabled); }); }
                        finally { send.Close(); }
                    };
                    timer.Start();
                    Click(form, "btnGroupSendMessage_Click");
                    timer.Dispose();
                    SmsTests.WaitSender();
                    // Only the ticked, due member is sent the text, with the name field filled and
                    // the signature appended.
                    Assert.Equal(new[] { "1397001\t张三生日快乐【小店】" }, gateway.Outbox);
                }
            }

            // With the reminder switched on, the main window opens the list as it shows.
            string key = SmsTests.Key("i_enable_member_birthday_reminder");
            SmsTests.Setting("SetMemberManagerSettingForKey", key, "1");
            // The current flag is kept so that the finally block can restore it.
            bool remind = JaldaLio.Modules.ZENRARENConfig.EnableSystemRemind;
            JaldaLio.Modules.ZENRARENConfig.EnableSystemRemind = false;   // today's reminders are another test's
            try
            {
                int shown = 0;
                // A second timer records how many rows the reminder list shows and closes the
                // list, so showing the main window does not block.
                var close = new Timer { Interval = 50 };
                close.Tick += delegate
                {
                    var list = Application.OpenForms.OfType<MemberBirthdayReminderListForm>().FirstOrDefault(f => f.Visible);
                    if (list == null) return;
                    close.Stop();
                    shown = Get<DataGridView>(list, "dataGridViewXMemberBirthdayReminderList").Rows.Count;
                    list.Close();
                };
                close.Start();
                using (var main = new MainForm())
                {
                    // DoEvents lets the main window's show logic and the timer run. Closing the
                    // forms it owns leaves none open after it is disposed.
                    main.Show();
                    Application.DoEvents();
                    foreach (Form f in main.OwnedForms) f.Close();
                }
                close.Dispose();
                // One row: the member whose birthday is today.
                Assert.Equal(1, shown);
            }
            finally
            {
                // The static flag and the reminder setting are restored even when an assertion
                // fails, so they do not carry over to later tests.
                JaldaLio.Modules.ZENRARENConfig.EnableSystemRemind = remind;
                SmsTests.Setting("SetMemberManagerSettingForKey", key, "0");
                MemberBirthdayReminderListForm.IsShowMemberBirthdayReminderForm();
            }
        }

        [Fact]
        public void NoticeSettingsAreSavedAndAConsumptionNoticeGoesOutFilled()
        {
            SmsTests.Login();
            SmsTests.Setting("SetMemberManagerSettingForKey", SmsTests.Key("v_member_jxt_sms_message_signatures"), "【小店】");
            using (var gateway = new Gateway(10.00m))
            {
                SmsTests.Account("shop", "secret");
                using (var form = new SmsReminderForm())
                {
                    form.Show();
                    // Turning the consumption notice on with an empty template must be refused at
                    // save.
                    Get<CheckBox>(form, "zenrarenCheckBoxEnableXiaoFeiNotify").Checked = true;
                    Get<Control>(form, "zenrarenTextBoxExXiaoFeiSMSContent").Text = "";
                    Assert.Equal(new[] { "请输入消费通知短信模板内容！" }, Answer(DialogResult.OK, () => Click(form, "buttonXSave_Click")));
                    // The template uses the name field and the signature field.
                    Get<Control>(form, "zenrarenTextBoxExXiaoFeiSMSContent").Text = "<姓名>您好，消费成功【<短信签名>】";
                    // A valid save shows no message and disposes the form.
                    Assert.Empty(Answer(DialogResult.OK, () => Click(form, "buttonXSave_Click")));
                    Assert.True(form.IsDisposed);
                }
                // The notice is called directly by reflection with a one-member list. That
                // member's mobile is 1398001.
                SmsTests.Manager.GetMethod("SendSMSNofityForXiaoFei").Invoke(null, new object[] { new List<ModelMemCard> { SmsTests.Member("8001", "王五") } });
                SmsTests.WaitSender();
                // The name and signature fields are both filled in. The signature comes from the
                // saved setting.
                Assert.Equal(new[] { "1398001\t王五您好，消费成功【小店】" }, gateway.Outbox);
                // A template without member fields goes out in one batch, still only to the member of the notice;
                // a notice given while another is sending goes out after it.
                SmsTests.Member("8002", "赵六");
                // The new template has no member or signature fields.
                SmsTests.Setting("SetMemberManagerSettingForKey", SmsTests.Key("v_xiao_fei_sms_content"), "消费成功");
                // The two notices start back to back, so the second is given while the first may
                // still be sending.
                foreach (ModelMemCard member in new[] { "8001", "8002" }.Select(new MemCard().GetModel).ToList())
                    SmsTests.Manager.GetMethod("SendSMSNofityForXiaoFei").Invoke(null, new object[] { new List<ModelMemCard> { member } });
                SmsTests.WaitSender();
                // The outbox accumulates: the earlier line, then one line per notice in call
                // order. The plain template gets no signature.
                Assert.Equal(new[] { "1398001\t王五您好，消费成功【小店】", "1398001\t消费成功", "1398002\t消费成功" }, gateway.Outbox);
            }
        }

        [Fact]
        public void ContactsAreTickedAndAddedButNotOnesWithoutAMobile()
        {
            SmsTests.Login();
            // The first card has a mobile. The card added next has an empty mobile and cannot be
            // texted.
            SmsTests.Member("9001", "赵六");
            Assert.Equal(1, new MemCard().Add(new ModelMemCard { CardID = "9002", Name = "钱七", Mobile = "", CardmianID = "", PastTime = DateTime.Parse("2099-01-01"), CreateTime = DateTime.Now }));
            using (var form = new MemberSelectContactsForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dgvMemberList");
                // Loaded means two rows, the second row bound to its member, and the body enabled
                // again.
                Func<bool> loaded = () => grid.Rows.Count == 2 && grid.Rows[1].Tag != null && Get<Control>(form, "panelExBody").Enabled;
                SmsTests.Until(loaded);
                // The status list and the form's load each start a load on a pool thread: let them all end.
                for (DateTime t = DateTime.Now.AddSeconds(1); DateTime.Now < t; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                // Checked again after the pause, because a later load may have refilled the grid.
                SmsTests.Until(loaded);
                // The row of the member without a mobile is found by its Tag, since the grid's
                // order is not fixed.
                int none = grid.Rows.Cast<DataGridViewRow>().First(r => ((ModelMemCard)r.Tag).CardID == "9002").Index;
                // Ticks the row without a mobile first, then the other one; with rows 0 and 1, 1 -
                // none is the other row.
                foreach (int row in new[] { none, 1 - none })
                {
                    grid.CurrentCell = grid.Rows[row].Cells["ColumnName"];
                    var seen = Answer(DialogResult.OK, () => Call(form, "dgvMemberList_CellContentClick", grid, new DataGridViewCellEventArgs(0, row)));
                    // Only the row without a mobile shows the refusal, and ticking the other row
                    // shows nothing.
                    Assert.Equal(row == none ? new[] { "此会员无手机号码，不能进行发送短信操作！" } : new string[0], seen);
                }
                Click(form, "btnAdd_Click");
                // Add keeps only the ticked member that has a mobile.
                Assert.Equal("9001", Assert.Single(form.m_allSelectedMemberContacts).CardID);
            }
        }
    }
}
