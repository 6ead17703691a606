/*
 * Tests that drive the ConsumeReturn form against the database. Each test logs in and adds a card
 * level, a member, goods and a sale stored as an order log. It then opens the form on the member's
 * card and picks a sold line from the history grid. It types a return quantity, chooses it, and
 * saves while a message box is answered. The checks read the member's money and points, the goods
 * stock, order logs and staff commission back from the database. OpenOn needs the sale stored
 * first, because it waits for the history grid to fill. The "db" collection stops xUnit from
 * running these tests in parallel with others in that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsConsume;
using JaldaLio.Tests.Stations;
using Xunit;

namespace JaldaLio.Tests
{
    /// <summary>
    /// 消费退货 (ConsumeReturn): goods a member bought are taken back; balance, points and stock return.
    /// </summary>
    [Collection("db")]
    public class ConsumeReturnTests
    {
        /// <summary>A Gold member (one point per 10) bought goods at 18 each (list 20) from the card; the form opened on the card.
        /// The line's DiscountPrice is its discounted amount, as the consumption screens store it.</summary>
        static ConsumeReturn OpenAfterSale(out ModelMemCard mem, out ModelGoods goods, int sold = 1, List<ModelStaffMoney> staff = null)
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            // Point 10 is the spend per point that the summary describes, so the 18 paid earns 18
            // / 10 = 1 point with integer division.
            new CardLevel().Add(new ModelCardLevel { LevelName = "Gold", NeedPoint = "100", Point = 10m, Percent = 0.9m, LevelPastDay = 30 });
            // The card starts with a balance of 100, so one sale paid from the card leaves 100 -
            // 18 = 82.
            mem = MemberDataTests.AddMember("7001", 100m, new CardLevel().GetCardLevelList()[0].ID);
            // Stock starts at 10; the later checks show the stored sale takes the sold pieces out
            // of it.
            new Goods().Add(new ModelGoods { GoodsCode = "G01", Name = "Shampoo", Unit = "pc", Number = 10m, Price = 20m, CreateTime = DateTime.Now }, new Hashtable());
            goods = new Goods().GetModel("G01");
            // List total 20 per piece, paid 18 per piece; the first field of the pay string is the
            // amount taken from the card. Points are 18 * sold / 10 in integer arithmetic: sold =
            // 3 gives 54 / 10 = 5.
            var sale = new ModelOrderLog("S0001", 0, mem.ID, mem.CardID, mem.Name, sold, 20m * sold, 18m * sold, 18 * sold + "|0|0|0|0|0|0", 18 * sold / 10, DateTime.Now, 1, "admin", OrderPayType.CardPay, "", "");
            // The detail's amount is 18 * sold, the discounted line total rather than the unit
            // price. Staff commission defaults to an empty list when none is given.
            Assert.True(new OrderLog().Add(sale, new List<ModelOrderDetail> { new ModelOrderDetail("S0001", goods.ID, 0, "G01", "Shampoo", 20m, 18m * sold, sold, false) { StaffMoneyList = staff ?? new List<ModelStaffMoney>() } }, 0, ""));
            return OpenOn(mem);
        }

        /// <summary>The form opened on the member's card, the first sold line chosen from the history's menu.</summary>
        static ConsumeReturn OpenOn(ModelMemCard mem)
        {
            // The card info is set before Show, so the history grid loads that member's sales.
            var form = new ConsumeReturn { CurrentMemCardInfo = new MemCard().GetMemCardInfo(mem.CardID) };
            form.Show();
            DataGridView his = FormDriver.Get<DataGridView>(form, "dataGridView_His");
            // The history fills after Show returns, so the test runs the message loop for up to 10
            // s until rows appear; an empty history fails here.
            Assert.True(OnlinePaymentTests.PumpUntil(() => his.Rows.Count > 0, 10000));
            // The sold line is chosen from the history's menu.
            his.Rows[0].Selected = true;
            // The CancelGoods menu item is passed as the sender, so this call looks like a click
            // on that entry of the history's menu.
            FormDriver.Call(form, "ToolStripMenuItem_ChangeNum_Click", FormDriver.Get<ToolStripMenuItem>(form, "ToolStripMenuItem_CancelGoods"), EventArgs.Empty);
            return form;
        }

        [Fact]
        public void ReturnedGoodsGiveBackBalancePointsAndStock()
        {
            // One piece sold: money 82, one point, stock 9, which the first checks confirm before
            // anything is returned.
            ConsumeReturn form = OpenAfterSale(out ModelMemCard mem, out ModelGoods goods);
            try
            {
                ModelMemCard before = new MemCard().GetModel(mem.ID);
                Assert.Equal(82m, before.Money);
                Assert.Equal(1, before.Point);
                Assert.Equal(9m, new Goods().GetModel(goods.ID).Number);

                FormDriver.Get<TextBox>(form, "textBox_Number").Text = "1";
                FormDriver.Click(form, "Button_Choose_Click");
                // Returning 1 of 1 refunds the 18 paid for it and takes back the 1 point it
                // earned.
                Assert.Equal("18.00", FormDriver.Get<TextBox>(form, "textBox_Money").Text);
                Assert.Equal("1", FormDriver.Get<TextBox>(form, "textBox_Point").Text);

                // Answer replies Yes to the message boxes raised during the click and returns
                // their texts, so the confirmation is accepted and the success text can be
                // checked.
                var seen = FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "Button_Save_Click"));
                Assert.Contains("退货成功.", seen);

                ModelMemCard after = new MemCard().GetModel(mem.ID);
                // 82 + 18 = 100 and 1 - 1 = 0 points, and the piece goes back to stock (9 + 1 =
                // 10).
                Assert.Equal(100m, after.Money);
                Assert.Equal(0, after.Point);
                Assert.Equal(10m, new Goods().GetModel(goods.ID).Number);
                // A return is stored as an order log of OrderType 2 that points back to the sale
                // through ActIDs and keeps the sale's pay type.
                ModelOrderLog back = Assert.Single(new OrderLog().GetModelList("hy_dd_t.OrderType=2 and hy_dd_t.CardID='7001'"));
                Assert.Equal("S0001", back.ActIDs);
                Assert.Equal(OrderPayType.CardPay, back.PayType);
                // Cancelling the return (消费历史's 撤销此订单) undoes it: the piece leaves the stock again.
                Assert.True(new OrderLog().Delete(back.ID));
                // Deleting the return order reverses its effects: stock and balance go back to the
                // values after the sale.
                Assert.Equal(9m, new Goods().GetModel(goods.ID).Number);
                Assert.Equal(82m, new MemCard().GetModel(mem.ID).Money);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void PartOfALineIsRefundedAtTheUnitPricePaidAndTheRestStaysReturnable()
        {
            // Two staff members share the line's commission.
            var staff = new List<ModelStaffMoney> { new ModelStaffMoney(1, "Ann", 1, "Desk", 0m, 6m, "S0001", 0, ""), new ModelStaffMoney(2, "Bob", 1, "Desk", 0m, 3m, "S0001", 0, "") };
            // Three pieces sold: 100 - 54 = 46 left on the card, stock 7, and 5 points earned.
            ConsumeReturn form = OpenAfterSale(out ModelMemCard mem, out ModelGoods goods, 3, staff);
            // Reads the Money column of each commission row for the sale, ordered by staff, so the
            // array reads Ann's amount first, then Bob's.
            Func<decimal[]> commission = () => new StaffMoney().GetList("OrderCode='S0001' order by StaffID").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["Money"])).ToArray();
            try
            {
                Assert.Equal(46m, new MemCard().GetModel(mem.ID).Money);
                FormDriver.Get<TextBox>(form, "textBox_Number").Text = "1";
                FormDriver.Click(form, "Button_Choose_Click");
                // The refund is the line total divided by pieces sold: 54 / 3 = 18 for one piece.
                Assert.Equal("18.00", FormDriver.Get<TextBox>(form, "textBox_Money").Text);
                Assert.Equal("1", FormDriver.Get<TextBox>(form, "textBox_Point").Text);
                Assert.Contains("退货成功.", FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "Button_Save_Click")));
                // 46 + 18 = 64, and the stock goes from 7 to 8.
                Assert.Equal(64m, new MemCard().GetModel(mem.ID).Money);
                Assert.Equal(8m, new Goods().GetModel(goods.ID).Number);
                Assert.Equal(new[] { 4m, 2m }, commission());   // each loses a third of their own
            }
            finally
            {
                form.Close();
            }
            // The returned piece is stored as -1: two are left to return.
            form = OpenOn(mem);
            try
            {
                FormDriver.Get<TextBox>(form, "textBox_Number").Text = "3";
                // With one of three already returned, 3 exceeds the 2 left and is refused with the
                // remaining count in the message.
                Assert.Contains("对不起,您输入的退货数量大于此会员关于此产品的累计售出数量[2件]", FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "Button_Choose_Click")));
                FormDriver.Get<TextBox>(form, "textBox_Number").Text = "2";
                // An empty list of answered texts means choosing 2 raised no message box.
                Assert.Empty(FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "Button_Choose_Click")));
                // Two pieces at 18 each make 36.00.
                Assert.Equal("36.00", FormDriver.Get<TextBox>(form, "textBox_Money").Text);
                // The last two pieces take the rest of the commission.
                Assert.Contains("退货成功.", FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "Button_Save_Click")));
                // The commission rows for the sale are gone entirely once every piece has been
                // returned.
                Assert.Empty(commission());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void MoreThanWasSoldIsRefused()
        {
            // One piece sold, so any return quantity above 1 must be refused.
            ConsumeReturn form = OpenAfterSale(out ModelMemCard mem, out ModelGoods goods);
            try
            {
                FormDriver.Get<TextBox>(form, "textBox_Number").Text = "2";
                var seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "Button_Choose_Click"));
                // The refusal message states the quantity sold, here one piece.
                Assert.Contains("对不起,您输入的退货数量大于此会员关于此产品的累计售出数量[1件]", seen);
                // The refused line is not added to the return list.
                Assert.Equal(0, FormDriver.Get<DataGridView>(form, "dataGridView_List").Rows.Count);
                // With nothing on the return list, saving does nothing.
                FormDriver.Click(form, "Button_Save_Click");
                // Balance and order logs stay at their post-sale state: 82 and no OrderType 2
                // rows.
                Assert.Equal(82m, new MemCard().GetModel(mem.ID).Money);
                Assert.Empty(new OrderLog().GetModelList("hy_dd_t.OrderType=2"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void WithoutACardRateTheGoodsOwnPointsAreTakenBack()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            // A level with Point 0 gives no card-based point rate, so returned points can only
            // come from the goods' own Point values.
            new CardLevel().Add(new ModelCardLevel { LevelName = "Plain", NeedPoint = "0", Point = 0m, Percent = 1m, LevelPastDay = 30 });
            ModelMemCard mem = MemberDataTests.AddMember("7002", 100m, new CardLevel().GetCardLevelList()[0].ID);
            var lines = new List<ModelOrderDetail>();
            // G01 carries 5 points of its own and G02 none; each line is one piece at 20.
            foreach (var (code, point) in new[] { ("G01", 5), ("G02", 0) })
            {
                new Goods().Add(new ModelGoods { GoodsCode = code, Name = code, Unit = "pc", Number = 10m, Price = 20m, Point = point, CreateTime = DateTime.Now }, new Hashtable());
                lines.Add(new ModelOrderDetail("S0002", new Goods().GetModel(code).ID, 0, code, code, 20m, 20m, 1, false) { StaffMoneyList = new List<ModelStaffMoney>() });
            }
            // The sale records 5 points, all from G01.
            var sale = new ModelOrderLog("S0002", 0, mem.ID, mem.CardID, mem.Name, 2, 40m, 40m, "40|0|0|0|0|0|0", 5, DateTime.Now, 1, "admin", OrderPayType.CardPay, "", "");
            Assert.True(new OrderLog().Add(sale, lines, 0, ""));
            ConsumeReturn form = OpenOn(mem);
            try
            {
                DataGridView his = FormDriver.Get<DataGridView>(form, "dataGridView_His");
                // The goods with their own points first, then the goods without.
                foreach (string code in new[] { "G01", "G02" })
                {
                    // Lines are picked by goods code rather than by row position, so the order of
                    // the history rows does not matter.
                    his.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Column_GoodsCode"].Value == code).Selected = true;
                    FormDriver.Call(form, "ToolStripMenuItem_ChangeNum_Click", FormDriver.Get<ToolStripMenuItem>(form, "ToolStripMenuItem_CancelGoods"), EventArgs.Empty);
                    FormDriver.Get<TextBox>(form, "textBox_Number").Text = "1";
                    FormDriver.Click(form, "Button_Choose_Click");
                }
                // Both lines are on the return list, and the points box sums their own points: 5 +
                // 0 = 5.
                Assert.Equal(2, FormDriver.Get<DataGridView>(form, "dataGridView_List").Rows.Count);
                Assert.Equal("5", FormDriver.Get<TextBox>(form, "textBox_Point").Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
