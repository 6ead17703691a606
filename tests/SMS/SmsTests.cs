/*
 * Provides the shared SMS test helpers and tests the template window, the SMS settings window, and
 * direct and windowed group sends. Gateway runs a gateway process on a free loopback port, routes
 * the program's HTTP through it as a proxy, and reads back its balance and outbox files. SmsTests
 * finds the SMS manager and member-settings classes by reflection. It resets the database and logs
 * in, writes the account settings, adds members, and waits on the UI loop or on the manager's send
 * thread; SmsReminderTests uses the same helpers. Because sends run on that static thread, each
 * check of the outbox, balance or log comes after WaitSender.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using JaldaLio.SMS;
using JaldaLio.SMS.ParameterSetting;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.SMS
{
    /// <summary>
    /// The stand-in SMS gateway (stubs/Servers) on a free 127.0.0.1 port, reached through
    /// http_proxy as the program's given URLs stay; killed at the end.
    /// </summary>
    sealed class Gateway : IDisposable
    {
        /// <summary>
        /// The gateway process. Dispose kills it.
        /// </summary>
        readonly Process process;
        /// <summary>
        /// A fresh temporary directory per gateway, where the process keeps balance.txt and
        /// outbox.txt. The GUID keeps gateways from reading each other's files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "smsgw-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// dealer is passed to the process as its last argument. The settings tests pass
        /// "demoaccount" instead of the default.
        /// </summary>
        public Gateway(decimal balance, string dealer = "本地短信网关")
        {
            // Port 0 makes the system choose a free port. The listener is stopped again so the
            // gateway can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The path is relative to the test output directory: four levels up, then into the
            // built gateway project.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Servers/bin/Debug/net48/Servers.exe"));
            // Runs under mono with the port, the directory, the account "shop" and "secret", the
            // balance and the dealer. Standard output is redirected so the ready line can be read.
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" shop secret {3} \"{4}\"", exe, port, Dir, balance, dealer))
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks for the first output line. Matching it proves the gateway listens on the
            // chosen port before any request is made.
            Assert.Equal("listening on 127.0.0.1:" + port, process.StandardOutput.ReadLine());
            string proxy = "http://127.0.0.1:" + port;
            // The variable is set for code that reads http_proxy later.
            Environment.SetEnvironmentVariable("http_proxy", proxy);
            // Mono reads http_proxy once per process; an earlier request may have fixed it already.
            WebRequest.DefaultWebProxy = new WebProxy(proxy);
        }

        /// <summary>
        /// Read from the file on each call, so it reflects every send finished so far.
        /// </summary>
        public decimal Balance => decimal.Parse(File.ReadAllText(Path.Combine(Dir, "balance.txt")));

        /// <summary>
        /// Each stored line is tab-separated. Dropping the first two fields leaves "mobile\ttext",
        /// the form the tests compare. With no file nothing was sent, and the result is an empty
        /// array.
        /// </summary>
        public string[] Outbox => File.Exists(Path.Combine(Dir, "outbox.txt"))
            ? File.ReadAllLines(Path.Combine(Dir, "outbox.txt")).Select(l => string.Join("\t", l.Split('\t').Skip(2))).ToArray()
            : new string[0];

        public void Dispose()
        {
            // Kills only a process that is still running, then releases it.
            if (!process.HasExited) process.Kill();
            process.Dispose();
        }
    }

    [Collection("db")]
    public class SmsTests
    {
        /// <summary>
        /// Both types are found by name in the program's assembly.
        /// </summary>
        internal static readonly Type Manager = typeof(SMSTemplateForm).Assembly.GetType("JaldaLio.SMS.SMSFunctionManager");
        static readonly Type Settings = typeof(SMSTemplateForm).Assembly.GetType("JaldaLio.Modules.MemberManagerParameterSetting");

        /// <summary>
        /// Invokes a named public static method of the settings class with the given arguments.
        /// </summary>
        internal static object Setting(string method, params object[] args) => Settings.GetMethod(method).Invoke(null, args);

        /// <summary>
        /// Reads the static field that holds a setting's key.
        /// </summary>
        internal static string Key(string name) => (string)Settings.GetField(name).GetValue(null);

        internal static void Login()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
            // Writes the default settings so the keys exist before the tests set them.
            Setting("InitAllMemberManagerSettingToDatabase");
        }

        /// <summary>
        /// Writes the account and password, then reloads the settings so the in-memory values used
        /// by sends match the database.
        /// </summary>
        internal static void Account(string account, string password)
        {
            Setting("SetMemberManagerSettingForKey", Key("v_member_jxt_sms_account"), account);
            Setting("SetMemberManagerSettingForKey", Key("v_member_jxt_sms_password"), password);
            Setting("UpdateMemberManagerParameterSettingFromDatabase");
        }

        /// <summary>
        /// Adds a card with mobile "139" plus the card ID and money 12.5, then returns it reloaded.
        /// The template test reads the money as the 12.50 balance.
        /// </summary>
        internal static ModelMemCard Member(string cardId, string name)
        {
            Assert.Equal(1, new MemCard().Add(new ModelMemCard { CardID = cardId, Name = name, Mobile = "139" + cardId, CardmianID = "", Money = 12.5m,
                PastTime = DateTime.Parse("2099-01-01"), CreateTime = DateTime.Now, Birthday = new DateTime(1990, 5, 6) }));
            return new MemCard().GetModel(cardId);
        }

        /// <summary>
        /// Rows ordered by pk, so index 0 is the first log entry written after the reset.
        /// </summary>
        static DataRow[] Log() => DbHelperOleDb.Query("select * from sms_rzjl order by pk").Tables[0].Rows.Cast<DataRow>().ToArray();

        /// <summary>Pumps the UI thread until the condition holds (at most 20 s).</summary>
        internal static void Until(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // Checked once more, so a timeout fails the test instead of returning quietly.
            Assert.True(done());
        }

        /// <summary>Waits (at most 20 s) for the manager's send thread, which logs after sending.</summary>
        internal static void WaitSender()
        {
            // Null when no send thread has been started. Otherwise the join allows 20 seconds.
            var thread = (System.Threading.Thread)Manager.GetField("m_threadSendSMSInfo", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(thread == null || thread.Join(20000));
        }

        /// <summary>
        /// Calls the manager's SendSMSInfo by reflection. When members is given, it builds the
        /// contacts object through its non-public constructor (the true argument) and fills the
        /// members and their mobiles. A null list passes null contacts.
        /// </summary>
        static bool SendSMSInfo(object account, object password, List<ModelMemCard> members, string content)
        {
            object contacts = null;
            if (members != null)
            {
                contacts = Activator.CreateInstance(typeof(SMSTemplateForm).Assembly.GetType("JaldaLio.SMS.SendSMSContactsObject"), true);
                contacts.GetType().GetField("m_allMemberContacts").SetValue(contacts, members);
                contacts.GetType().GetField("m_listStrMobile").SetValue(contacts, members.Select(m => m.Mobile).ToList());
            }
            return (bool)Manager.GetMethod("SendSMSInfo").Invoke(null, new[] { account, password, contacts, content, "群发", null });
        }

        [Fact]
        public void TemplatesAreAddedEditedAndDeletedAndFilledFromAMember()
        {
            Login();
            using (var form = new SMSTemplateForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridView_List");
                // The grid starts with the seven built-in rows.
                Assert.Equal(7, grid.Rows.Count);   // the built-in templates 1-7
                Click(form, "Button_Add_Click");
                Get<TextBox>(form, "textBox_TempName").Text = "节日问候";
                Get<TextBox>(form, "textBox_Template").Text = "{Name}节日快乐";
                // A custom template containing "{Name}" is refused at save.
                Assert.Equal(new[] { "对不起,自定义短信模板,不支持使用通配符!" }, Answer(DialogResult.OK, () => Click(form, "Button_Save_Click")));
                Get<TextBox>(form, "textBox_Template").Text = "节日快乐";
                Assert.Equal(new[] { "模板保存成功!" }, Answer(DialogResult.OK, () => Click(form, "Button_Save_Click")));
                Assert.Equal(8, grid.Rows.Count);

                grid.CurrentCell = grid.Rows[7].Cells[1];
                // The same handler is used with Button_Edit as sender. Here it loads row 7, the
                // new template, for editing, and the save below changes that row's text.
                Call(form, "Button_Delete_Click", Get<Control>(form, "Button_Edit"), EventArgs.Empty);
                Get<TextBox>(form, "textBox_Template").Text = "新年快乐";
                Assert.Equal(new[] { "模板保存成功!" }, Answer(DialogResult.OK, () => Click(form, "Button_Save_Click")));
                Assert.Equal("新年快乐", grid.Rows[7].Cells[2].Value);

                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Deleting row 0, a built-in template, is refused.
                Assert.Equal(new[] { "不能删除系统内置短信模板!" }, Answer(DialogResult.OK, () => Call(form, "Button_Delete_Click", Get<Control>(form, "Button_Delete"), EventArgs.Empty)));
                // Templates up to ID 9 count as built-in; the third custom one (ID 10) may go.
                foreach (string name in new[] { "b", "c" })
                {
                    Click(form, "Button_Add_Click");
                    Get<TextBox>(form, "textBox_TempName").Text = name;
                    Get<TextBox>(form, "textBox_Template").Text = name;
                    Answer(DialogResult.OK, () => Click(form, "Button_Save_Click"));
                }
                // The two extra templates take IDs 9 and 10, so row 9 holds ID 10.
                Assert.Equal("10", grid.Rows[9].Cells[0].Value);
                grid.CurrentCell = grid.Rows[9].Cells[1];
                // Answering Yes to the confirmation deletes the row and shows the success message.
                Assert.Equal(new[] { "您确定要删除此短信模板么？", "模板删除成功!" }, Answer(DialogResult.Yes, () => Call(form, "Button_Delete_Click", Get<Control>(form, "Button_Delete"), EventArgs.Empty)));
                Assert.Equal(9, grid.Rows.Count);

                // A built-in template renamed: the next opening puts it back, keeping the custom ones.
                grid.CurrentCell = grid.Rows[5].Cells[1];
                // Row 5 holds built-in ID 6, which is renamed here.
                Call(form, "Button_Delete_Click", Get<Control>(form, "Button_Edit"), EventArgs.Empty);
                Get<TextBox>(form, "textBox_TempName").Text = "登记";
                Assert.Equal(new[] { "模板保存成功!" }, Answer(DialogResult.OK, () => Click(form, "Button_Save_Click")));
            }
            using (var form = new SMSTemplateForm())
            {
                form.Show();
                var rows = Get<DataGridView>(form, "dataGridView_List").Rows.Cast<DataGridViewRow>();
                // After reopening, ID 6 shows its built-in name again, while IDs 8 and 9 keep
                // their custom names. ID 10 stays deleted.
                Assert.Equal(new[] { "会员登记", "节日问候", "b" }, rows.Where(r => new[] { "6", "8", "9" }.Contains(r.Cells[0].Value.ToString())).Select(r => (string)r.Cells[1].Value));
            }

            // Set for the calls below and reset in finally, so other tests see it off.
            ZENRARENConfig.isSendSMS = true;
            try
            {
                ModelMemCard m = Member("10025678", "张三");
                // An amount of 30 with template 2 on card 10025678 gives its last three digits
                // (678), the amount 30.00 and the member's balance 12.50.
                string text = SMSTemplateFunction.GetSMSContentForTemplate(m, 30m, 2);
                Assert.StartsWith("您尾号为678的会员卡,于", text);
                Assert.Contains("充值30.00元,余额12.50元", text);
                m.Mobile = "12345";
                // With mobile "12345" the same call returns an empty text.
                Assert.Equal("", SMSTemplateFunction.GetSMSContentForTemplate(m, 30m, 2));
            }
            finally { ZENRARENConfig.isSendSMS = false; }
        }

        [Fact]
        public void SettingsQueryTheBalanceSendATestAndSaveAVendorAccount()
        {
            Login();
            using (var gateway = new Gateway(10.00m, "demoaccount"))
            using (var form = new MemberSMSSettingForm())
            {
                form.Show();
                Get<Control>(form, "zenrarenTextBoxExSMSAccount").Text = "shop";
                Get<Control>(form, "zenrarenTextBoxExSMSPassword").Text = "wrong";
                // The query disables the body while it runs, and Until waits for it to be enabled
                // again. The wrong password is rejected.
                var seen = Answer(DialogResult.OK, () => { Click(form, "zenrarenButtonExQuerySMSBalance_Click"); Until(() => Get<Control>(form, "panelExBody").Enabled); });
                Assert.Equal(new[] { "短信余额查询失败，原因为：账号密码错误" }, seen);

                Get<Control>(form, "zenrarenTextBoxExSMSPassword").Text = "secret";
                seen = Answer(DialogResult.OK, () => { Click(form, "zenrarenButtonExQuerySMSBalance_Click"); Until(() => Get<Control>(form, "panelExBody").Enabled); });
                Assert.Equal(new[] { "短信余额查询成功，余额为：10.00元" }, seen);

                Get<Control>(form, "zenrarenTextBoxTestMobileNumber").Text = "13900000001";
                // The test send also waits for the send thread, because the log row is written
                // after sending.
                seen = Answer(DialogResult.OK, () => { Click(form, "zenrarenButtonExSendTestSMS_Click"); Until(() => Get<Control>(form, "panelExBody").Enabled); WaitSender(); });
                Assert.Equal(new[] { "测试短信【1】条发送成功，扣费：0.10元，余额：9.90元。" }, seen);
                // 10.00 less one message at 0.10 gives 9.90.
                Assert.Equal(9.90m, gateway.Balance);
                Assert.Single(gateway.Outbox);
                Assert.StartsWith("13900000001\t欢迎您使用天之星软件", gateway.Outbox[0]);
                // The test send is logged under the test mobile with status 1.
                Assert.Equal("13900000001", Log()[0]["v_hy_phone"]);
                Assert.Equal(1, Convert.ToInt32(Log()[0]["i_sms_send_status"]));

                Get<Control>(form, "zenrarenTextBoxMessageSignatures").Text = "【小店】";
                // The save either disposes the form or leaves it enabled with the spinner hidden.
                // && binds tighter than ||, so the spinner check applies only to the second case.
                seen = Answer(DialogResult.OK, () => { Click(form, "buttonXSave_Click"); Until(() => form.IsDisposed || Get<Control>(form, "panelExBody").Enabled && !Get<Control>(form, "circularProgressLoading").Visible); });
                Assert.Equal(new[] { "短信帐号保存成功！" }, seen);
                // Reloaded from the database before the values are read.
                Setting("UpdateMemberManagerParameterSettingFromDatabase");
                Assert.Equal("shop", Setting("GetMemberManagerSettingForKey", Key("v_member_jxt_sms_account")));
                Assert.Equal("【小店】", Setting("GetMemberManagerSettingForKey", Key("v_member_jxt_sms_message_signatures")));
            }
        }

        [Fact]
        public void SmsSettingsSavedOnAFreshDatabaseShowAgainAfterARestart()
        {
            // No Login here. The program's own startup runs on the fresh database, and the
            // operator logs in within it.
            TestDatabase.Fresh();
            using (var gateway = new Gateway(10.00m, "demoaccount"))
            {
                using (JaldaLio.Tests.Start.StartTests.Start())
                using (var form = new MemberSMSSettingForm())
                {
                    Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
                    form.Show();
                    Get<Control>(form, "zenrarenTextBoxExSMSAccount").Text = "shop";
                    Get<Control>(form, "zenrarenTextBoxExSMSPassword").Text = "secret";
                    Get<Control>(form, "zenrarenTextBoxMessageSignatures").Text = "【小店】";
                    var seen = Answer(DialogResult.OK, () => { Click(form, "buttonXSave_Click"); Until(() => form.IsDisposed || Get<Control>(form, "panelExBody").Enabled && !Get<Control>(form, "circularProgressLoading").Visible); });
                    Assert.Equal(new[] { "短信帐号保存成功！" }, seen);
                }
                // A second startup acts as the restart. Just opening the form queries the balance
                // and shows the saved account and signature.
                using (JaldaLio.Tests.Start.StartTests.Start())
                using (var form = new MemberSMSSettingForm())
                {
                    var seen = Answer(DialogResult.OK, () => { form.Show(); Until(() => Get<Control>(form, "panelExBody").Enabled); });
                    Assert.Equal(new[] { "短信余额查询成功，余额为：10.00元" }, seen);
                    Assert.Equal("shop", Get<Control>(form, "zenrarenTextBoxExSMSAccount").Text);
                    Assert.Equal("【小店】", Get<Control>(form, "zenrarenTextBoxMessageSignatures").Text);
                }
            }
        }

        [Fact]
        public void AGroupSendFillsEachMembersTextLowersTheBalanceAndIsLogged()
        {
            Login();
            using (var gateway = new Gateway(10.00m))
            {
                Account("shop", "secret");
                var members = new List<ModelMemCard> { Member("2001", "张三"), Member("2002", "李四") };
                // The content uses the name and card-number fields, and the signature is part of
                // the text itself.
                Assert.True(SendSMSInfo("shop", "secret", members, "<姓名>您好，卡号<卡号>【小店】"));
                WaitSender();
                Assert.Equal(new[] { "1392001\t张三您好，卡号2001【小店】", "1392002\t李四您好，卡号2002【小店】" }, gateway.Outbox);
                // 10.00 less two messages at 0.10 each.
                Assert.Equal(9.80m, gateway.Balance);
                Assert.All(Log(), r => Assert.Equal(1, Convert.ToInt32(r["i_sms_send_status"])));
                // The mobiles are compared as a sorted distinct set, so the check holds whatever
                // the number of rows per member.
                Assert.Equal(new[] { "1392001", "1392002" }, Log().Select(r => (string)r["v_hy_phone"]).Distinct().OrderBy(p => p));
            }
        }

        [Fact]
        public void AGroupSendFromItsWindowLogsEachMemberOnceInTheSmsLog()
        {
            Login();
            using (var gateway = new Gateway(10.00m))
            using (var form = new JaldaLio.SMS.SmsReminder.SmsGroupSendsForm())
            {
                Account("shop", "secret");
                Setting("SetMemberManagerSettingForKey", Key("v_member_jxt_sms_message_signatures"), "【小店】");
                // Added to the form's own contact list before Show, so the grid fills on load.
                form.m_allGroupSendMemberContacts.AddRange(new[] { Member("2101", "张三"), Member("2102", "李四") });
                form.Show();
                Get<Control>(form, "zenrarenTextBoxExSendSMSContent").Text = "<姓名>您好";
                var seen = Answer(DialogResult.OK, () => { Click(form, "zenrarenButtonExSendGroupSMS_Click"); WaitSender(); Until(() => Get<Control>(form, "panelExBody").Enabled); });
                // One completion message, carrying the balance after both messages.
                Assert.Equal(new[] { "批量群发短信已完成，当前帐户总余额：9.80元。" }, seen);

                string[] logged = null;
                // The log window opened by the button is read and closed from a timer, because the
                // button's Click runs while it is open.
                var timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    Form log = Application.OpenForms.OfType<JaldaLio.SMS.SmsReminder.SMSLogListForm>().FirstOrDefault(f => f.Visible);
                    if (log == null) return;
                    timer.Stop();
                    logged = Get<DataGridView>(log, "dataGridViewXSMSLogList").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["ColumnName"].Value + " " + r.Cells["ColumnMobilePhone"].Value).ToArray();
                    log.Close();
                };
                timer.Start();
                Click(form, "buttonXSMSLog_Click");
                timer.Dispose();
                // Ordinal order makes the comparison independent of culture. The log shows exactly
                // one row per member.
                Assert.Equal(new[] { "张三 1392101", "李四 1392102" }, logged.OrderBy(l => l, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void SendsWithoutRecipientsOrTextAreRefusedAndALowBalanceSendsNothing()
        {
            Login();
            // 0.05 is below the 0.10 cost of one message.
            using (var gateway = new Gateway(0.05m))
            {
                Account("shop", "secret");
                var members = new List<ModelMemCard> { Member("3001", "王五") };
                // Refused before any send: no contacts, empty content and an empty account each
                // return false.
                Assert.False(SendSMSInfo("shop", "secret", null, "你好"));
                Assert.False(SendSMSInfo("shop", "secret", members, ""));
                Assert.False(SendSMSInfo("", "secret", members, "你好"));

                // The call is accepted, but the log row shows status 0, nothing goes out and the
                // balance is unchanged.
                Assert.True(SendSMSInfo("shop", "secret", members, "你好【小店】"));
                WaitSender();
                Assert.Equal(0, Convert.ToInt32(Log()[0]["i_sms_send_status"]));
                Assert.Empty(gateway.Outbox);
                Assert.Equal(0.05m, gateway.Balance);

                // Per member from the window: one member has no mobile, the other's send fails.
                Setting("SetMemberManagerSettingForKey", Key("v_member_jxt_sms_message_signatures"), "【小店】");
                using (var form = new JaldaLio.SMS.SmsReminder.SmsGroupSendsForm())
                {
                    // The first contact has no mobile, and the second is the member whose send
                    // fails on the low balance.
                    form.m_allGroupSendMemberContacts.AddRange(new[] { new ModelMemCard { CardID = "3002", Name = "赵六" }, members[0] });
                    form.Show();
                    Get<Control>(form, "zenrarenTextBoxExSendSMSContent").Text = "<姓名>您好";
                    var seen = Answer(DialogResult.OK, () => { Click(form, "zenrarenButtonExSendGroupSMS_Click"); WaitSender(); Until(() => Get<Control>(form, "panelExBody").Enabled); });
                    // A single failure message covers the whole send.
                    Assert.StartsWith("测试短信发送失败", Assert.Single(seen));
                }
                // Still nothing has gone out.
                Assert.Empty(gateway.Outbox);
            }
        }
    }
}
