/*
 * Drives the ConsumeTime form through its own handlers against a fresh test database to check
 * timed consumption end to end. The first test starts a timing for member 8001, refuses a start
 * without a member and a second start for the same member, ends the timing, and settles it through
 * the ConsumeQuick form. It then checks the balance, the order row and the timing row. The second
 * test starts twelve timings without members and checks that the list pages them ten to a page,
 * newest first. Both tests close the forms they open in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsConsume;
using JaldaLio.Modules;
using JaldaLio.Tests.Stations;
using Xunit;

namespace JaldaLio.Tests
{
    /// <summary>
    /// 计时消费 (ConsumeTime): a member is timed in and out, and the time is settled through 快速消费.
    /// </summary>
    [Collection("db")]
    public class TimeConsumeTests
    {
        /// <summary>
        /// Reads the only row of hy_dd_jsxf_t. Single throws unless exactly one timing exists, so
        /// each call also checks that no second timing was written.
        /// </summary>
        static System.Data.DataRow Timing() => DbHelperOleDb.Query("select * from hy_dd_jsxf_t").Tables[0].Rows.Cast<System.Data.DataRow>().Single();

        [Fact]
        public void MemberIsTimedInOutAndTheTimeIsPaidFromTheBalance()
        {
            // The password setting is remembered here, turned off for the test and put back in
            // finally, so later tests see the value they started with.
            bool password = ZENRARENConfig.Member_EnablePassword;
            ZENRARENConfig.Member_EnablePassword = false;
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            // Gold's Percent of 0.9 is the factor the settlement below applies to the timed money.
            new CardLevel().Add(new ModelCardLevel { LevelName = "Gold", NeedPoint = "100", Point = 10m, Percent = 0.9m, LevelPastDay = 30 });
            ModelMemCard mem = MemberDataTests.AddMember("8001", 100m, new CardLevel().GetCardLevelList()[0].ID);
            // One rule of 30 per 60 minutes with no OverTime, so one started hour is priced at one
            // unit, 30.
            new BllTimeRule().Add(new ModelTimeRule { TimeRuleName = "Hour", TimeUnit = 60, UnitMoney = 30m, OverTime = 0, TimeRule = "30元/60分钟", RuleCreateTime = DateTime.Now, TimeRuleRemark = "" });
            var form = new ConsumeTime();
            form.Show();
            try
            {
                // Nobody chosen: refused.
                var seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnStartTime_Click"));
                Assert.Contains("请输入会员卡号!", seen);

                // Calls the handler the member search raises, with the member read back by card
                // ID. label_money then shows the balance of 100 as 100.00.
                FormDriver.Call(form, "searchMemberControl_EventMemberSelected", new MemCard().GetMemCardInfo("8001"));
                Assert.Equal("100.00", FormDriver.Get<Label>(form, "label_money").Text);
                // The timing is started on the second entry of cbx_RuleList, the entry this test's
                // pricing of 30 per hour rests on.
                FormDriver.Get<ComboBox>(form, "cbx_RuleList").SelectedIndex = 1;
                seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnStartTime_Click"));
                Assert.Contains("进场成功!计时开始!", seen);
                // One row in the list and one row in hy_dd_jsxf_t, keyed to card 8001.
                DataGridView grid = FormDriver.Get<DataGridView>(form, "dataGridView_List");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("8001", Timing()["CardID"]);

                // The same member cannot be timed twice.
                seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnStartTime_Click"));
                Assert.Contains("该会员已经在计时消费了.", seen);

                grid.Rows[0].Selected = true;
                // Ending asks for confirmation, answered Yes. Afterwards the timing row's State is
                // 1, and the row is still listed so it can be settled.
                seen = FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "btnEndTime_Click"));
                Assert.Contains("已结束消费!", seen);
                Assert.Equal(1, Convert.ToInt32(Timing()["State"]));

                // 结算 opens 快速消费 on the member with the time's money (one started hour, 30) at the level's discount.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // The cell click is raised on column 7 of row 0, with that row made current first,
                // and it opens ConsumeQuick for that timing.
                FormDriver.Call(form, "dataGridView_List_CellClick", null, new DataGridViewCellEventArgs(7, 0));
                // Single requires exactly one ConsumeQuick to be open.
                ConsumeQuick quick = Application.OpenForms.OfType<ConsumeQuick>().Single();
                // Traced: one started hour at 30, times Gold's 0.9, gives 27.00.
                Assert.Equal("27.00", FormDriver.Get<TextBox>(quick, "TextBox_PointMoney2").Text);
                Assert.Contains("操作成功", QuickConsumeTests.Settle(quick));

                // 100 less the 27 settled leaves 73 on the card.
                Assert.Equal(73m, new MemCard().GetModel(mem.ID).Money);
                ModelOrderLog order = Assert.Single(new OrderLog().GetModelList("hy_dd_t.CardID='8001'"));
                // The settlement writes one order with OrderType 9. The timing row keeps that
                // order's OrderCode and an OrderState of 1, and the list is then empty.
                Assert.Equal(9, Convert.ToInt32(DbHelperOleDb.Query("select OrderType from hy_dd_t where CardID='8001'").Tables[0].Rows[0][0]));
                Assert.Equal(Timing()["OrderCode"], order.OrderCode);
                Assert.Equal(1, Convert.ToInt32(Timing()["OrderState"]));
                Assert.Equal(0, grid.Rows.Count);
            }
            finally
            {
                ZENRARENConfig.Member_EnablePassword = password;
                // Any ConsumeQuick still open is closed, because the lookup above uses Single over
                // Application.OpenForms and would fail on a leftover window.
                foreach (Form f in Application.OpenForms.OfType<ConsumeQuick>().ToList()) f.Close();
                form.Close();
            }
        }

        [Fact]
        public void TwelveTimingsArePagedTenThenTwo()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            new BllTimeRule().Add(new ModelTimeRule { TimeRuleName = "Hour", TimeUnit = 60, UnitMoney = 30m, OverTime = 0, TimeRule = "30元/60分钟", RuleCreateTime = DateTime.Now, TimeRuleRemark = "" });
            var form = new ConsumeTime();
            form.Show();
            try
            {
                // With checkBox_NoMember ticked, each timing is started under a temporary name
                // instead of a member.
                FormDriver.Get<CheckBox>(form, "checkBox_NoMember").Checked = true;
                FormDriver.Get<ComboBox>(form, "cbx_RuleList").SelectedIndex = 1;
                for (int i = 1; i <= 12; i++)
                {
                    // Names run T01 to T12, always two digits.
                    FormDriver.Text(form, "txtTemporary", "T" + i.ToString("00"));
                    Assert.Contains("进场成功!计时开始!", FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnStartTime_Click")));
                }
                DataGridView grid = FormDriver.Get<DataGridView>(form, "dataGridView_List");
                Control pager = FormDriver.Get<Control>(form, "pager_List");
                // The page holds ten rows, newest first, so the first row is T12 and the pager
                // reports page 1 of 2 with 12 records.
                Assert.Equal(10, grid.Rows.Count);
                Assert.Equal("T12", grid.Rows[0].Cells[1].Value);
                Assert.Contains(pager.Controls.Cast<Control>(), c => c.Text == "第1/2页 共12条");

                // 下一页 shows the two oldest.
                ((Button)pager.Controls.Cast<Control>().Single(c => c.Text == "下一页")).PerformClick();
                Assert.Equal(new object[] { "T02", "T01" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Contains(pager.Controls.Cast<Control>(), c => c.Text == "第2/2页 共12条");
            }
            finally
            {
                form.Close();
            }
        }
    }
}
