/*
 * Tests for the member screens: the password check, card check, point change and member print. A
 * further test covers the NPOI cell-style helper used for export. Member adds a member through
 * AddMember, sets its points and password with SQL, and reloads it. AddLevel adds a card level and
 * returns its ID. Answer replies to the message boxes raised during a call and returns their texts
 * in order, so many checks compare the exact sequence of messages shown.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.MemberList
{
    [Collection("db")]
    public class MemberListTests
    {
        static ModelMemCard Member(string cardId, int point, string password = "", int levelId = 0)
        {
            ModelMemCard m = MemberDataTests.AddMember(cardId, 10m, levelId);
            // AddMember takes only card, money and level, so points and password are written
            // afterwards and the model is read again to carry them.
            DbHelperOleDb.ExecuteSql("update hy_gl_zl set Point=" + point + ", [Password]='" + password + "' where ID=" + m.ID);
            return new MemCard().GetModel(cardId);
        }

        static int AddLevel(string name, string needPoint)
        {
            new CardLevel().Add(new ModelCardLevel { LevelName = name, NeedPoint = needPoint, Point = 1, Percent = 1 });
            // The cache is cleared before the list is read again, so the level just added is found
            // by name.
            new CardLevel().ClearCache();
            return new CardLevel().GetModelList("").Single(l => l.LevelName == name).ID;
        }

        [Fact]
        public void PasswordConfirmEntersOnlyWithTheMembersPassword()
        {
            TestDatabase.Fresh();
            // The check is run once with a password stored as plain text and once as "-" followed
            // by its MD5. The right answer for both is "123".
            foreach (string stored in new[] { "123", "-" + DESEncrypt.MD5("123") })
            {
                using (var form = new PasswordConfirm { CurrentMember = Member("P" + stored.Length, 0, stored) })
                {
                    bool? entered = null;
                    form.eventEnter += ok => entered = ok;
                    form.Show();
                    Text(form, "textBox_Pwd", "999");
                    // A wrong password shows the error and does not raise eventEnter, so entered
                    // stays null.
                    Assert.Equal(new[] { "密码输入错误，请重试！" }, Answer(DialogResult.OK, () => Click(form, "btnEnter_Click")));
                    Assert.Null(entered);
                    Text(form, "textBox_Pwd", "123");
                    // The right password shows no box, raises eventEnter with true and hides the
                    // form.
                    Assert.Empty(Answer(DialogResult.OK, () => Click(form, "btnEnter_Click")));
                    Assert.True(entered);
                    Assert.False(form.Visible);
                }
            }
        }

        [Fact]
        public void CardCheckShowsTheMemberAndRefusesAnExpiredCard()
        {
            TestDatabase.Fresh();
            ModelMemCard member = Member("1001", 42);
            using (var form = new frmCardCheck())
            {
                form.Show();
                Call(form, "searchMemberControl_EventMemberSelected", member);
                Assert.Equal("Name1001", Get<Label>(form, "label_MemName").Text);
                // The member was added with a balance of 10, shown with two decimals.
                Assert.Equal("10.00", Get<Label>(form, "label_MemMoney").Text);
                Assert.Equal("42", Get<Label>(form, "label_MemPoint").Text);

                ModelMemCard expired = Member("1002", 0);
                // Only the in-memory model is marked expired, with a past date of yesterday;
                // nothing is written to the database.
                expired.IsPast = 1;
                expired.PastTime = DateTime.Now.AddDays(-1);
                Assert.Equal(new[] { "对不起,此会员卡有效期限已过." }, Answer(DialogResult.OK, () => Call(form, "searchMemberControl_EventMemberSelected", expired)));
                // The refusal leaves the first member on screen.
                Assert.Equal("Name1001", Get<Label>(form, "label_MemName").Text);
            }
        }

        [Fact]
        public void PointModifyChangesPointsWithItsLogAndRefusesBadChanges()
        {
            TestDatabase.Fresh();
            // Gold needs 60 points, so a member with 50 who gains 30 reaches 80 and qualifies.
            int gold = AddLevel("Gold", "60");
            ModelMemCard member = Member("2001", 50);
            // The point change is saved only after a login, which this test performs here.
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
            using (var form = new PointModify())
            {
                form.Show();
                Assert.Equal(new[] { "请输入会员!" }, Answer(DialogResult.OK, () => Click(form, "Button_Save_Click")));

                Call(form, "searchMemberControl_EventMemberSelected", member);
                Text(form, "textBox_Point", "30");
                Text(form, "textBox_Remark", "gift");
                // A confirmation comes first; answering Yes saves the change and shows the success
                // message.
                Assert.Equal(new[] { "您确定要执行该操作么?", "操作成功!" }, Answer(DialogResult.Yes, () => Click(form, "Button_Save_Click")));
                ModelMemCard after = new MemCard().GetModel("2001");
                Assert.Equal(80, after.Point);
                // Reaching 80 points moves the member up to the Gold level.
                Assert.Equal(gold, after.LevelID);
                // Exactly one point log is written: +30 of type MasterChangePoint.
                DataRow log = DbHelperOleDb.Query("select * from hy_jfjl_t").Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal(30m, Convert.ToDecimal(log["Point"]));
                Assert.Equal((int)PointLogType.MasterChangePoint, Convert.ToInt32(log["Type"]));

                Call(form, "searchMemberControl_EventMemberSelected", after);
                // Selecting this radio button makes the change a deduction; taking 100 from 80 is
                // refused.
                Get<RadioButton>(form, "rdoSmail").Checked = true;
                Text(form, "textBox_Point", "100");
                Assert.Equal(new[] { "对不起!该会员积分不足!" }, Answer(DialogResult.OK, () => Click(form, "Button_Save_Click")));
                Text(form, "textBox_Point", "0");
                // A change of 0 is refused with a prompt for an amount, and the points stay at 80.
                Assert.Equal(new[] { "请输入你要变动的积分!" }, Answer(DialogResult.OK, () => Click(form, "Button_Save_Click")));
                Assert.Equal(80, new MemCard().GetModel("2001").Point);
            }
        }

        [Fact]
        public void MemPrintListsTheMembersAndPrintsThemWithTotals()
        {
            TestDatabase.Fresh();
            int level = AddLevel("Silver", "0");
            Member("3001", 5, "", level);
            Member("3002", 7, "", level);
            // Ten more members with no points make 12 in total, more than one page of the grid.
            for (int i = 3; i <= 12; i++) Member("30" + i.ToString("00"), 0, "", level);
            using (var form = new MemPrint(" CardID <> '0'"))
            {
                form.Show();
                // The grid shows a page of 10; all 12 are printed and counted.
                Assert.Equal(10, Get<DataGridView>(form, "dataGridView_List").Rows.Count);
                string printed = null;
                // The report opens while Click runs, so a timer started beforehand finds the form
                // titled "Report" every 50 ms, copies its first control's text and closes it. It
                // stops when it finds the report or after 30 s.
                var timer = new Timer { Interval = 50 };
                DateTime until = DateTime.Now.AddSeconds(30);
                timer.Tick += delegate
                {
                    Form report = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Report");
                    if (report != null) { printed = report.Controls[0].Text; report.Close(); }
                    if (report != null || DateTime.Now > until) timer.Stop();
                };
                timer.Start();
                // Click returns only after the report has been closed by the timer.
                Click(form, "btnPrint_Click");
                timer.Dispose();
                Assert.Contains("sumNumber = 12", printed);
                // sumPoint is 5 + 7 = 12, and sumNumber counts all 12 members, not just the 10 in
                // the grid.
                Assert.Contains("sumPoint = 12", printed);
                Assert.Contains("Name3001", printed);
                Assert.Contains("Name3002", printed);
            }
        }

        [Fact]
        public void NpoiStylesAndWritesAnXlsThatReadsBack()
        {
            TestDatabase.Fresh();
            int level = AddLevel("Silver", "0");
            Member("4001", 3, "", level);
            Member("4002", 4, "", level);
            var members = new MemCard().GetReportList("").Tables[0];
            // The style helper is read through reflection by its full name from the forms'
            // assembly.
            var styles = typeof(PointModify).Assembly.GetType("JaldaLio.Modules.NPOIExcel");
            IWorkbook book = new HSSFWorkbook();
            var style = (ICellStyle)styles.GetMethod("CreateCellStyle", new[] { typeof(object), typeof(short), typeof(short), typeof(short) })
                .Invoke(null, new object[] { book, HSSFColor.Green.Index, (short)12, (short)1 });
            ISheet sheet = book.CreateSheet("会员列表");
            for (int i = 0; i < members.Rows.Count; i++)
            {
                ICell cell = sheet.CreateRow(i).CreateCell(0);
                cell.SetCellValue(members.Rows[i]["Name"].ToString());
                cell.CellStyle = style;
            }
            // A unique temp file name keeps the write and read-back apart from any other run.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (var stream = File.Create(file)) book.Write(stream);
            using (var stream = File.OpenRead(file))
            {
                ISheet read = new HSSFWorkbook(stream).GetSheet("会员列表");
                // Rows are written in the order GetReportList returns them, which here puts the
                // later member first.
                Assert.Equal(new[] { "Name4002", "Name4001" }, new[] { 0, 1 }.Select(r => read.GetRow(r).GetCell(0).StringCellValue));
                Assert.Equal(HSSFColor.Green.Index, read.GetRow(0).GetCell(0).CellStyle.FillForegroundColor);
            }
        }
    }
}
