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
        static void Login()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
        }

        static void Logged(string no, string name, int status) =>
            Assert.True(SmsGroupSendManager.Instance.smsRzjlAdd(new JaldaLio.CysaLix.Model.sms_rzjl { v_hy_no = no, v_hy_name = name, v_hy_phone = "139" + no,
                v_sms_msg_title = "群发", v_sms_msg_content = "你好", i_sms_send_status = status, t_sms_send_time = DateTime.Now.AddMinutes(-1), t_create_time = DateTime.Now, v_operator_name = "管理员" }));

        [Fact]
        public void TheSmsLogFiltersByStatusAndDeletesTheTickedEntries()
        {
            Login();
            Logged("4001", "张三", 1);
            Logged("4002", "李四", 0);
            using (var form = new SMSLogListForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewXSMSLogList");
                Assert.Equal(2, grid.Rows.Count);
                Get<ComboBox>(form, "cbxSendSMSStatus").SelectedIndex = 2;
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal("已发送", grid.Rows[0].Cells["ColumnSendStatus"].Value);
                Get<ComboBox>(form, "cbxSendSMSStatus").SelectedIndex = 0;
                grid.CurrentCell = grid.Rows[1].Cells["ColumnMultiSelect"];
                Call(form, "dataGridViewXSMSLogList_CellContentClick", grid, new DataGridViewCellEventArgs(1, 1));
                Assert.Equal(new[] { "是否确认删除选中的日志记录？" }, Answer(DialogResult.Yes, () => Click(form, "btnDeleteLogRecords_Click")));
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal(1, Convert.ToInt32(DbHelperOleDb.GetSingle("select count(*) from sms_rzjl")));
            }
        }

        [Fact]
        public void PhrasesAreAddedFilteredPickedAndDeleted()
        {
            Login();
            foreach (var p in new[] { new[] { "2", "生日", "生日快乐" }, new[] { "1", "促销", "全场八折" } })
                using (var edit = new SMSCommonlyUsedPhraseEditForm())
                {
                    edit.Show();
                    Get<ComboBox>(edit, "cbxType").SelectedIndex = int.Parse(p[0]) - 1;
                    Get<TextBox>(edit, "tbTitle").Text = p[1];
                    Get<TextBox>(edit, "tbContent").Text = p[2];
                    Click(edit, "btnSave_Click");
                    Assert.Equal(DialogResult.OK, edit.DialogResult);
                }
            using (var form = new SMSCommonlyUsedPhraseListForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewXSMSCommonlyUsedPhraseList");
                Assert.Equal(2, grid.Rows.Count);
                Get<RadioButton>(form, "radioButtonBestWishesType").Checked = true;
                Assert.Equal("生日快乐", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["ColumnMsgContent"].Value);
                Get<RadioButton>(form, "radioButtonAllType").Checked = true;
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                string picked = ((JaldaLio.CysaLix.Model.sms_cydy)grid.Rows[1].Tag).v_title;
                Assert.Equal(new[] { "是否要删除此条常用短语？" }, Answer(DialogResult.Yes, () => Click(form, "zenrarenButtonExDelete_Click")));
                var left = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.NotEqual(picked, ((JaldaLio.CysaLix.Model.sms_cydy)left.Tag).v_title);
                left.Selected = true;
                Click(form, "zenrarenButtonExOK_Click");
                Assert.Equal(left.Tag, form.m_selectedSMSCommonlyUsedPhrase);
            }
        }

        [Fact]
        public void AGroupSendGoesToTheListedContactsWithTheSignature()
        {
            Login();
            Type settings = typeof(SmsGroupSendsForm).Assembly.GetType("JaldaLio.Modules.MemberManagerParameterSetting");
            Action<string, string> set = (key, value) => settings.GetMethod("SetMemberManagerSettingForKey").Invoke(null, new object[] { settings.GetField(key).GetValue(null), value });
            settings.GetMethod("InitAllMemberManagerSettingToDatabase").Invoke(null, null);
            using (var gateway = new Gateway(10.00m))
            {
                set("v_member_jxt_sms_account", "shop");
                set("v_member_jxt_sms_password", "secret");
                set("v_member_jxt_sms_message_signatures", "【小店】");
                settings.GetMethod("UpdateMemberManagerParameterSettingFromDatabase").Invoke(null, null);
                var members = new List<ModelMemCard>();
                foreach (var m in new[] { new[] { "6001", "张三" }, new[] { "6002", "李四" } })
                {
                    Assert.Equal(1, new MemCard().Add(new ModelMemCard { CardID = m[0], Name = m[1], Mobile = "139" + m[0], CardmianID = "", PastTime = DateTime.Parse("2099-01-01"), CreateTime = DateTime.Now, Birthday = new DateTime(1990, 5, 6) }));
                    members.Add(new MemCard().GetModel(m[0]));
                }
                using (var form = new SmsGroupSendsForm())
                {
                    form.m_allGroupSendMemberContacts = members;
                    form.Show();
                    Assert.Equal(2, Get<DataGridView>(form, "dataGridViewXSMSContactsList").Rows.Count);
                    Assert.Equal("【小店】", Get<Control>(form, "zenrarenTextBoxMessageSignatures").Text);
                    Get<Control>(form, "zenrarenTextBoxExSendSMSContent").Text = "周末特惠";
                    Assert.Equal("4/300", Get<Control>(form, "labelSendCardWordNumber").Text);
                    DateTime until = DateTime.Now.AddSeconds(20);
                    var seen = Answer(DialogResult.OK, () =>
                    {
                        Click(form, "zenrarenButtonExSendGroupSMS_Click");
                        while (!Get<Control>(form, "panelExBody").Enabled && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    });
                    Assert.True(Get<Control>(form, "panelExBody").Enabled);
                    var sender = (System.Threading.Thread)typeof(SmsGroupSendsForm).Assembly.GetType("JaldaLio.SMS.SMSFunctionManager")
                        .GetField("m_threadSendSMSInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                    Assert.True(sender == null || sender.Join(20000));
                    Assert.Equal(new[] { "1396001\t周末特惠【小店】", "1396002\t周末特惠【小店】" }, gateway.Outbox);
                    Assert.Equal(9.80m, gateway.Balance);
                }
            }
        }
    }
}
