/*
 * Tests the count-card consume form, ConsumePayPerViewService. OpenOnCountCard prepares each test:
 * it resets the database, logs in, and adds member 5001 with no balance. It then adds goods C01
 * with stock 10 and buys that member a count card of 3 uses through Recharge.Add, before opening
 * the form on the card. Private handlers are driven by name through FormDriver, and message boxes
 * are answered OK while their texts are collected. The first test pays for three uses; the second
 * checks that refused steps change neither the card nor the orders.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsConsume;
using JaldaLio.Modules;
using JaldaLio.Tests.Stations;
using Xunit;

namespace JaldaLio.Tests
{
    /// <summary>
    /// 计次消费 (ConsumePayPerViewService): goods are taken off a member's count card.
    /// </summary>
    [Collection("db")]
    public class CountConsumeTests
    {
        /// <summary>A member with 3 uses of one stocked goods (stock 10); the form opened on the card.</summary>
        static ConsumePayPerViewService OpenOnCountCard(out ModelMemCard mem, out ModelGoods goods)
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            // A zero balance means any goods taken must come off the count card, not off stored
            // money.
            mem = MemberDataTests.AddMember("5001", 0m);
            new Goods().Add(new ModelGoods { GoodsCode = "C01", Name = "Massage", Unit = "pc", Number = 10m, Price = 20m, CreateTime = DateTime.Now }, new Hashtable());
            goods = new Goods().GetModel("C01");
            var pay = new ModelRechargeLog { MemID = mem.ID, CardID = mem.CardID, MemName = mem.Name, Type = RechargeType.CountCash, Money = 60m, CreateTime = DateTime.Now };
            // Three uses paid 60 in all, 20 each at the goods' price; TotalCount and OverCount
            // both start at 3.
            new Recharge().Add(pay, new ModelCardByCount { CardID = mem.CardID, GoodsID = goods.ID, Msg = "Massage", Money = 60m, StartTime = DateTime.Today, EndTime = DateTime.Today.AddYears(1), TotalCount = 3, OverCount = 3 }, null);
            // CurrentCardID is set before Show so the form loads the card's count rows when it
            // opens.
            ConsumePayPerViewService form = new ConsumePayPerViewService { CurrentCardID = mem.CardID };
            form.Show();
            return form;
        }

        static void Choose(ConsumePayPerViewService form)
        {
            // Stands for a click on the cell in column 4 of row 0, the first count row, with no
            // sender.
            FormDriver.Call(form, "dataGridView_Goods_CellContentClick", null, new DataGridViewCellEventArgs(4, 0));
        }

        [Fact]
        public void GoodsAreConsumedOffTheCountCard()
        {
            // The static setting is saved, turned off for this test and restored in finally, so
            // later tests see its old value.
            bool password = ZENRARENConfig.Member_EnablePassword;
            ZENRARENConfig.Member_EnablePassword = false;
            ConsumePayPerViewService form = OpenOnCountCard(out ModelMemCard mem, out ModelGoods goods);
            try
            {
                DataGridView counts = FormDriver.Get<DataGridView>(form, "dataGridView_Goods");
                // The grid's quantity is the uses left on the card, 3 before anything is chosen.
                Assert.Equal("3", counts.Rows[0].Cells["Column_Quantity"].Value.ToString());
                // One use chosen from the grid, two more typed in for the same goods.
                Choose(form);
                // Worked total: 1 use chosen plus 2 typed gives 3 on the order, and with all 3
                // uses taken the count row leaves the grid.
                FormDriver.Get<TextBox>(form, "textBox_Number").Text = "2";
                FormDriver.Call(form, "AddCountOrder");
                Assert.Equal("3", FormDriver.Get<Label>(form, "label_OTNumber").Text);
                Assert.Equal(0, counts.Rows.Count);

                // Answer runs the click, answers each message box OK and returns the texts shown.
                var seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "button_Expense_Click"));
                Assert.Contains("消费成功", seen);

                // After paying: 3 − 3 = 0 uses left and stock 10 − 3 = 7. There is one CountPay
                // order for 3, with one detail line per add step (the chosen use and the typed
                // two), not one per use.
                Assert.Equal(0, new CardByCount().GetCountNumber(mem.CardID));
                Assert.Equal(7m, new Goods().GetModel(goods.ID).Number);
                ModelOrderLog order = Assert.Single(new OrderLog().GetModelList("hy_dd_t.CardID='5001'"));
                Assert.Equal(OrderPayType.CountPay, order.PayType);
                Assert.Equal(3m, order.TotalNumber);
                Assert.Equal(2, new OrderDetail().GetModelList("OrderCode='" + order.OrderCode + "'").Count);
            }
            finally
            {
                ZENRARENConfig.Member_EnablePassword = password;
                form.Close();
            }
        }

        [Fact]
        public void MoreUsesThanLeftAndAnEmptyOrderAreRefused()
        {
            ConsumePayPerViewService form = OpenOnCountCard(out ModelMemCard mem, out ModelGoods goods);
            try
            {
                // Nothing chosen yet: there is no order to pay.
                var seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "button_Expense_Click"));
                // Paying with nothing on the order is refused before any record is written.
                Assert.Contains("当前没有可用订单.", seen);

                // One use is on the order; asking for 3 more than the 2 left is refused.
                Choose(form);
                // With 1 of the 3 uses already on the order only 2 remain, so asking for 3 is
                // refused. The order label stays at 1, and the card keeps all 3 uses because
                // nothing is taken until payment.
                FormDriver.Get<TextBox>(form, "textBox_Number").Text = "3";
                seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Call(form, "AddCountOrder"));
                Assert.Contains("当前产品或分类的剩余计次消费次数为2次,您输入的数据超出最大值.", seen);
                Assert.Equal("1", FormDriver.Get<Label>(form, "label_OTNumber").Text);
                Assert.Equal(3, new CardByCount().GetCountNumber(mem.CardID));
                Assert.Empty(new OrderLog().GetModelList("hy_dd_t.CardID='5001'"));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
