/*
 * Tests the quick count consume form, ConsumePayPerViewQuick, in a single case. Two members are
 * added, but only 9001 gets a count card of 3 uses for goods C01. Each swipe is made by setting
 * txtCardId and calling ProcessHotkey("1001"). The goods are chosen by code through
 * SearchGoodsInfo. The test checks three things in turn: a swipe before goods is refused, a member
 * without uses of the goods is refused, and a valid swipe takes exactly one use and writes one
 * order.
 */
using System;
using System.Collections;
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
    /// 快速计次消费 (ConsumePayPerViewQuick): one use of a chosen goods is taken off each card swiped.
    /// </summary>
    [Collection("db")]
    public class QuickCountConsumeTests
    {
        [Fact]
        public void EachSwipeTakesOneUseAndNoGoodsOrNoCountIsRefused()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            ModelMemCard mem = MemberDataTests.AddMember("9001", 0m);
            MemberDataTests.AddMember("9002", 0m);
            int classId = 1;   // the seeded root class
            // GoodsType 1 is what lblGoodClass later shows as 商品.
            new Goods().Add(new ModelGoods { GoodsCode = "C01", Name = "Massage", Unit = "pc", Number = 10m, Price = 20m, GoodsType = 1, ClassID = classId, CreateTime = DateTime.Now }, new Hashtable());
            ModelGoods goods = new Goods().GetModel("C01");
            var pay = new ModelRechargeLog { MemID = mem.ID, CardID = mem.CardID, MemName = mem.Name, Type = RechargeType.CountCash, Money = 60m, CreateTime = DateTime.Now };
            new Recharge().Add(pay, new ModelCardByCount { CardID = mem.CardID, GoodsID = goods.ID, Msg = "Massage", Money = 60m, StartTime = DateTime.Today, EndTime = DateTime.Today.AddYears(1), TotalCount = 3, OverCount = 3 }, null);
            // No card is given when the form opens; each swipe reads whatever is in txtCardId at
            // that moment.
            var form = new ConsumePayPerViewQuick();
            form.Show();
            try
            {
                TextBox card = FormDriver.Get<TextBox>(form, "txtCardId");
                // A card before any goods is refused.
                card.Text = "9001";
                // The same hotkey call drives every swipe; before SearchGoodsInfo has chosen goods
                // it only shows the refusal.
                var seen = FormDriver.Answer(DialogResult.OK, () => form.ProcessHotkey("1001"));
                Assert.Contains("请先选择项目!", seen);

                FormDriver.Call(form, "SearchGoodsInfo", "C01");
                Assert.Equal("Massage", FormDriver.Get<Label>(form, "lblGoodName").Text);
                Assert.Equal("商品", FormDriver.Get<Label>(form, "lblGoodClass").Text);

                // A member without uses of this goods is refused.
                card.Text = "9002";
                // Member 9002 exists but has no count card for C01, so the swipe is refused.
                seen = FormDriver.Answer(DialogResult.OK, () => form.ProcessHotkey("1001"));
                Assert.Contains("此会员没有找到此产品的计次信息！", seen);

                card.Text = "9001";
                // The card's count row is found through GetList by card id, then read by its ID to
                // confirm 3 uses before the swipe.
                int before = new CardByCount().GetModel(Convert.ToInt32(new CardByCount().GetList("9001").Tables[0].Rows[0]["ID"])).OverCount;
                Assert.Equal(3, before);
                // One swipe takes one use, 3 → 2. The swipe counter shows 1, and the order grid's
                // row shows the 2 left.
                form.ProcessHotkey("1001");
                Assert.Equal(2, new CardByCount().GetCountNumber(mem.CardID));
                Assert.Equal("1", FormDriver.Get<Label>(form, "label_Number").Text);
                Assert.Equal("2", FormDriver.Get<DataGridView>(form, "dgvOrderList").Rows[0].Cells["OverCount"].Value.ToString());
                // The single swipe makes one CountPay order with one detail line.
                ModelOrderLog order = Assert.Single(new OrderLog().GetModelList("hy_dd_t.CardID='9001'"));
                Assert.Equal(OrderPayType.CountPay, order.PayType);
                Assert.Single(new OrderDetail().GetModelList("OrderCode='" + order.OrderCode + "'"));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
