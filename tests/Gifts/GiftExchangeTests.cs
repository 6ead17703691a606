/*
 * Exercises points-to-balance (Point2Cash), the exchange history (ExchangHistory) and gift
 * exchange (frmExchange) through their handlers on a fresh database, logged in as the seeded
 * operator. Each test builds members with set points through Member, acts on the form and compares
 * the message texts FormDriver.Answer collects. It then reads the tables back with Count to prove
 * what was written, or that nothing was written after a refusal. The hy_xtrz_t count is taken just
 * before an action so exactly one new row can be required.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.frmGiftExchange;
using JaldaLio.Modules;
using JaldaLio.Tests.Stations;
using Xunit;

namespace JaldaLio.Tests.Gifts
{
    /// <summary>
    /// Gift exchange, points to balance and the exchange history through the forms' own handlers;
    /// their message boxes are answered by FormDriver.
    /// </summary>
    [Collection("db")]
    public class GiftExchangeTests
    {
        /// <summary>
        /// Resets the database and logs in as the seeded operator 000. Every test here starts with
        /// it.
        /// </summary>
        static void Fresh()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
        }

        /// <summary>A member holding the given points and balance.</summary>
        static ModelMemCard Member(string cardId, int points, decimal money)
        {
            // AddMember sets no points, so Point is written straight into hy_gl_zl and the member
            // is read again so the returned model carries it.
            MemberDataTests.AddMember(cardId, money);
            DbHelperOleDb.ExecuteSql("update hy_gl_zl set [Point]=" + points + " where CardID='" + cardId + "'");
            return new MemCard().GetModel(cardId);
        }

        /// <summary>
        /// The argument is a table name, optionally followed by a where clause, appended to select
        /// count(*) from.
        /// </summary>
        static int Count(string sql) => Convert.ToInt32(DbHelperOleDb.GetSingle("select count(*) from " + sql));

        [Fact]
        public void PointsTurnIntoBalanceAtTheConfiguredRate()
        {
            Fresh();
            int logs;
            // The rate as 系统设置's row reads it, in force at once: 10 points give 5 yuan.
            using (JaldaLio.Tests.Start.StartTests.Start())
            using (var settings = new JaldaLio.SystemManager.SystemSetting())
            {
                settings.Show();
                // Enters the rate of 10 points for 5 yuan in the settings form.
                FormDriver.Text(settings, "TB_Point_Number", "10");
                FormDriver.Text(settings, "TB_Point_Cash", "5");
                Control box = FormDriver.Get<Control>(settings, "TB_Point_Number");
                // Rebuilds the settings row by taking every control level with TB_Point_Number,
                // ordering them left to right and bracketing text boxes. The row must read
                // 每[10]积分抵[5]元.
                Assert.Equal("每[10]积分抵[5]元", string.Concat(box.Parent.Controls.Cast<Control>().Where(c => c.Top == box.Top)
                    .OrderBy(c => c.Left).Select(c => c is TextBox ? "[" + c.Text + "]" : c.Text)));
                // Saving must show only the success message.
                Assert.Equal(new[] { "数据保存成功" }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(settings, "btnSaveConfig_Click")));
                ModelMemCard mem = Member("G100", 500, 10m);
                // Log rows are counted just before the exchange so exactly one new row can be
                // required.
                logs = Count("hy_xtrz_t");
                using (var form = new Point2Cash())
                {
                    form.Show();
                    FormDriver.Call(form, "searchMemberControl_EventMemberSelected", mem);
                    // 500 points are shown. Entering 250 gives 250 / 10 × 5 = 125 cash, compared
                    // as a decimal so only the amount matters.
                    Assert.Equal("500", FormDriver.Get<Label>(form, "label_MemPoint").Text);
                    FormDriver.Text(form, "txtPoint", "250");
                    Assert.Equal(125m, decimal.Parse(FormDriver.Get<Control>(form, "txtCash").Text));
                    Assert.Equal("250", FormDriver.Get<Control>(form, "txtTotalPoint").Text);
                    Assert.Equal(new[] { "积分返现成功!" }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnSave_Click")));
                }
            }
            // Afterwards: 500 − 250 = 250 points and 10 + 125 = 135 balance. There is one
            // OrderType 8 order with Recash 125 and GavePoint −250, one recharge record of 125,
            // one points record of −250 and one new log row.
            ModelMemCard after = new MemCard().GetModel("G100");
            Assert.Equal(250, after.Point);
            Assert.Equal(135m, after.Money);
            Assert.Equal(1, Count("hy_dd_t where OrderType=8 and CardID='G100' and Recash=125 and GavePoint=-250"));
            Assert.Equal(1, Count("hy_czjl_t where CardID='G100' and [Money]=125"));
            Assert.Equal(1, Count("hy_jfjl_t where CardID='G100' and Point=-250"));
            Assert.Equal(logs + 1, Count("hy_xtrz_t"));
        }

        [Fact]
        public void PointsToBalanceRefusesNoMemberTooFewPointsAndZeroPoints()
        {
            Fresh();
            // The rate is set on ZENRARENConfig directly, 10 points for 5 yuan, without the
            // settings form.
            ZENRARENConfig.Point_Number = 10;
            ZENRARENConfig.Point_Cash = 5m;
            ModelMemCard rich = Member("G200", 100, 0m), poor = Member("G201", 0, 0m);
            using (var form = new Point2Cash())
            {
                form.Show();
                // Saving before any member is chosen is refused.
                Assert.Equal(new[] { "请选择会员!" }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnSave_Click")));
                FormDriver.Call(form, "searchMemberControl_EventMemberSelected", rich);
                // Asking 150 points of a member holding 100 is refused.
                FormDriver.Text(form, "txtPoint", "150");
                Assert.Equal(new[] { "对不起,您当前账户没有足够的积分兑换钱." }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnSave_Click")));
                FormDriver.Call(form, "searchMemberControl_EventMemberSelected", poor);
                // The member with 0 points gets the zero-points refusal even though only 10 were
                // asked.
                FormDriver.Text(form, "txtPoint", "10");
                Assert.Equal(new[] { "对不起,您当前账户积分为0,无法兑换现金." }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnSave_Click")));
            }
            // No refusal changed the points or wrote an order, recharge or points record.
            Assert.Equal(100, new MemCard().GetModel("G200").Point);
            Assert.Equal(0, Count("hy_dd_t where OrderType=8"));
            Assert.Equal(0, Count("hy_czjl_t"));
            Assert.Equal(0, Count("hy_jfjl_t"));
        }

        /// <summary>
        /// Writes one exchange record straight through ExchangLog.Add, with GoodsID 1 and code L1
        /// whatever the gift name, so the history has rows without going through frmExchange.
        /// </summary>
        static void Exchange(ModelMemCard mem, string gift, int number, int point) =>
            Assert.True(new ExchangLog().Add(new System.Collections.Generic.List<ModelExchangLog> { new ModelExchangLog {
                MemID = mem.ID, MemCardID = mem.CardID, MemName = mem.Name, GoodsID = 1, GoodsCode = "L1", GoodsName = gift, Number = number, Point = point, MasterName = "admin" } }));

        [Fact]
        public void HistoryShowsAllExchangesThenThoseOfTheChosenMember()
        {
            Fresh();
            // Three exchanges: two for G300 (Cup, then Bag), one for G301, none for G302.
            ModelMemCard a = Member("G300", 100, 0m), b = Member("G301", 100, 0m), c = Member("G302", 100, 0m);
            Exchange(a, "Cup", 1, 30);
            Exchange(b, "Pen", 2, 20);
            Exchange(a, "Bag", 1, 40);
            using (var form = new ExchangHistory())
            {
                form.Show();
                DataGridView grid = FormDriver.Get<DataGridView>(form, "dataGridView_Exchange");
                // With no member chosen, the history lists all three.
                Assert.Equal(3, grid.Rows.Count);
                var search = FormDriver.Get<JaldaLio.Controls.ZenrarenSearchMember>(form, "searchMember");
                // The card ID is put into the search control as well as passed to the handler.
                search.CardID = "G300";
                FormDriver.Call(form, "searchMember_EventMemberSelected", a);
                // Only G300's exchanges remain, newest first, because Bag was added after Cup.
                // Column 4 shows Bag's 40 points as text, and label_Result stays hidden while rows
                // exist.
                Assert.Equal(new[] { "Bag", "Cup" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value).ToArray());
                Assert.Equal("40", grid.Rows[0].Cells[4].Value);
                Assert.False(FormDriver.Get<Label>(form, "label_Result").Visible);
                search.CardID = "G302";
                FormDriver.Call(form, "searchMember_EventMemberSelected", c);
                // G302 has no exchanges: the grid empties and label_Result shows the no-records
                // message.
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal("暂无兑换记录!", FormDriver.Get<Label>(form, "label_Result").Text);
            }
        }

        static int Gift(string code, int point, int stock)
        {
            // ExchangGift.Add only reports success, so the new gift's ID is read back from hy_lp_t
            // by its code.
            Assert.True(new ExchangGift().Add(new ModelExchangGift { GiftCode = code, GiftName = "Gift" + code, Photo = "", Point = point, Number = stock, ExchangNum = 0 }));
            return Convert.ToInt32(DbHelperOleDb.GetSingle("select ID from hy_lp_t where GiftCode='" + code + "'"));
        }

        /// <summary>
        /// The gift's current stock, from its Number column.
        /// </summary>
        static int Stock(int giftId) => Convert.ToInt32(DbHelperOleDb.GetSingle("select [Number] from hy_lp_t where ID=" + giftId));

        /// <summary>Makes the row of the gift the grid's current one.</summary>
        static void Pick(frmExchange form, int giftId)
        {
            DataGridView grid = FormDriver.Get<DataGridView>(form, "dgvGifts");
            // The row is found through the ID of the DataRowView it is bound to. First throws if
            // the gift is not listed.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(((System.Data.DataRowView)r.DataBoundItem)["ID"]) == giftId);
            // Making a cell of that row current is what chooses the gift for the exchange.
            grid.CurrentCell = row.Cells[0];
        }

        /// <summary>
        /// Presses the exchange button, answering message boxes with OK, and returns the texts
        /// shown.
        /// </summary>
        static string[] Save(frmExchange form) => FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "btnExchange_Click")).ToArray();

        [Fact]
        public void GiftsAreExchangedForPoints()
        {
            Fresh();
            ModelMemCard mem = Member("G400", 100, 0m);
            // A member with 100 points and gift L1 at 30 points with stock 5.
            int cup = Gift("L1", 30, 5);
            int logs = Count("hy_xtrz_t");
            using (var form = new frmExchange())
            {
                form.Show();
                FormDriver.Call(form, "searchMember_EventMemberSelected", mem);
                Pick(form, cup);
                // Two gifts cost 2 × 30 = 60 points, leaving 100 − 60 = 40, which label_MemInfo
                // shows at once.
                FormDriver.Text(form, "txtNumber", "2");
                Assert.Equal(new[] { "礼品兑换成功!" }, Save(form));
                Assert.Contains("当前积分：40", FormDriver.Get<Label>(form, "label_MemInfo").Text);
            }
            Assert.Equal(40, new MemCard().GetModel("G400").Point);
            // Stock falls 5 − 2 = 3. One exchange row of 2 for 60 points, one points record of −60
            // and one log row are written.
            Assert.Equal(3, Stock(cup));
            Assert.Equal(1, Count("hy_lpdh_t where MemCardID='G400' and GoodsID=" + cup + " and [Number]=2 and Point=60"));
            Assert.Equal(1, Count("hy_jfjl_t where CardID='G400' and Point=-60"));
            Assert.Equal(logs + 1, Count("hy_xtrz_t"));
        }

        [Fact]
        public void GiftExchangeRefusesNoMemberTooFewPointsAndAGiftOutOfStock()
        {
            Fresh();
            // 50 points. Cup L1 costs 30 with stock 5; pen L2 costs 10 with stock 0.
            ModelMemCard mem = Member("G500", 50, 0m);
            int cup = Gift("L1", 30, 5), pen = Gift("L2", 10, 0);
            using (var form = new frmExchange())
            {
                form.Show();
                Assert.Equal(new[] { "请选择会员!" }, Save(form));
                FormDriver.Call(form, "searchMember_EventMemberSelected", mem);
                Pick(form, cup);
                FormDriver.Text(form, "txtNumber", "2");
                // Two cups need 60 points against 50, so the exchange is refused.
                Assert.Equal(new[] { "对不起,您当前账户没有足够的积分兑换礼品." }, Save(form));
                Pick(form, pen);
                FormDriver.Text(form, "txtNumber", "1");
                // One pen needs only 10 points, so this refusal comes from its empty stock.
                Assert.Equal(new[] { "对不起,该礼品库存不足." }, Save(form));
            }
            // Points, cup stock and both record tables are unchanged after the refusals.
            Assert.Equal(50, new MemCard().GetModel("G500").Point);
            Assert.Equal(5, Stock(cup));
            Assert.Equal(0, Count("hy_lpdh_t"));
            Assert.Equal(0, Count("hy_jfjl_t"));
        }
    }
}
