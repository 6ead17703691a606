/*
 * Checks the goods business layer without forms. It covers adding goods and refusing a duplicate
 * code, a purchase order raising stock, a member order charging the balance and taking stock, and
 * a count card bought with money and spent on goods. Each test starts from TestDatabase.Fresh and
 * reads the results back through the BLL classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using Xunit;

namespace JaldaLio.Tests
{
    [Collection("db")]
    public class GoodsDataTests
    {
        /// <summary>
        /// Adds goods at price 20. The first Add must return 1 and a second Add with the same code
        /// −1; the goods are then read back by code so the ID is known.
        /// </summary>
        static ModelGoods AddGoods(string code, decimal number, int classId = 0)
        {
            var g = new ModelGoods { GoodsCode = code, ClassID = classId, Name = "Goods" + code, Unit = "pc", Number = number, Price = 20m, CreateTime = DateTime.Now };
            Assert.Equal(1, new Goods().Add(g, new Hashtable()));
            Assert.Equal(-1, new Goods().Add(g, new Hashtable()));
            return new Goods().GetModel(code);
        }

        [Fact]
        public void GoodsAreFiledInTheirClassAndStockInRaisesTheStock()
        {
            TestDatabase.Fresh();
            // The class cache is cleared first so GetListByCache reads this database's classes.
            new GoodsClass().ClearCache();
            Assert.Equal(2, new GoodsClass().GetListByCache().Tables[0].Rows.Count);   // the seeded root 1 and combo class 3
            ModelGoods tea = AddGoods("T1", 3, 1);
            // Once tea is filed in class 1, ExistGoods reports goods in that class.
            Assert.True(new GoodsClass().ExistGoods(1));

            // Purchase order CG1: 10 units of tea at 5, total 50.
            var order = new ModelOrderGoods { OrderCode = "CG1", TotalNumber = 10, TotalMoney = 50m, OrderType = 1, CreateTime = DateTime.Now, StockAddTime = DateTime.Now };
            var line = new ModelOrderGoodsDetail { OrderCode = "CG1", GoodsID = tea.ID, GoodsCode = "T1", GoodsName = "Tea", BuyPrice = 5m, DetailNumbers = 10, DetailMoneys = 50m, CreateTime = DateTime.Now };
            Assert.True(new OrderGoods().Add(order, new List<ModelOrderGoodsDetail> { line }));

            // Stock rises from 3 to 3 + 10 = 13, and both the detail and the per-code totals show
            // 10.
            Assert.Equal(13m, new Goods().GetModel(tea.ID).Number);
            Assert.Equal(50m, new OrderGoods().GetModel("CG1").TotalMoney);
            Assert.Equal(10m, new OrderGoodsDetail().GetListByOrderCode("CG1").Rows[0]["DetailNumbers"]);
            Assert.Equal(10m, Convert.ToDecimal(new OrderGoodsDetail().GetTotalList("GoodsCode='T1'").Tables[0].Rows[0]["TotalNumber"]));
        }

        [Fact]
        public void OrderChargesTheMemberAndTakesTheGoodsFromStock()
        {
            TestDatabase.Fresh();
            ModelMemCard mem = MemberDataTests.AddMember("2001", 100m);
            ModelGoods goods = AddGoods("P1", 10);
            // A card-paid order of two at 20 = 40 with 4 points given, against a balance of 100
            // and stock of 10.
            var order = new ModelOrderLog
            {
                OrderCode = "XF1", OrderType = 1, MemID = mem.ID, CardID = mem.CardID, MemName = mem.Name, TotalNumber = 2, TotalMoney = 40m,
                DiscountMoney = 40m, PayInfo = "40|0|0|0|0|0|0", GavePoint = 4, CreateTime = DateTime.Now, PayType = OrderPayType.CardPay,
            };
            // The detail carries one staff money line of 2 for staff 7.
            var detail = new ModelOrderDetail
            {
                OrderCode = "XF1", GoodsID = goods.ID, GoodsCode = "P1", GoodsName = goods.Name, Price = 20m, DiscountPrice = 20m, Number = 2,
                StaffMoneyList = new List<ModelStaffMoney> { new ModelStaffMoney { StaffID = 7, StaffName = "Ann", Money = 2m } },
            };
            Assert.True(new OrderLog().Add(order, new List<ModelOrderDetail> { detail }, 0, ""));

            ModelMemCard after = new MemCard().GetModel(mem.ID);
            // Balance 100 − 40 = 60, and points 0 + 4 = 4.
            Assert.Equal(60m, after.Money);
            Assert.Equal(4, after.Point);
            ModelGoods left = new Goods().GetModel(goods.ID);
            // Stock 10 − 2 = 8, with SaleNumber 2.
            Assert.Equal(8m, left.Number);
            Assert.Equal(2m, left.SaleNumber);
            Assert.Equal(OrderPayType.CardPay, new OrderLog().GetModel("XF1").PayType);
            Assert.Equal(2m, Assert.Single(new OrderDetail().GetModelList("OrderCode='XF1'")).Number);
            // Exactly one staff money row is stored for the order and goods.
            Assert.Single(new StaffMoney().GetList("OrderCode='XF1' and GoodsID=" + goods.ID).Tables[0].Rows);
        }

        [Fact]
        public void CountCardIsBoughtAndSpentOnGoods()
        {
            TestDatabase.Fresh();
            ModelMemCard mem = MemberDataTests.AddMember("3001", 0m);
            ModelGoods goods = AddGoods("P2", 10);
            // A CountCash recharge of 50 buys a count card of 5 uses on P2, valid a year from
            // today.
            var pay = new ModelRechargeLog { MemID = mem.ID, CardID = mem.CardID, MemName = mem.Name, Type = RechargeType.CountCash, Money = 50m, CreateTime = DateTime.Now };
            var count = new ModelCardByCount { CardID = mem.CardID, GoodsID = goods.ID, Money = 50m, StartTime = DateTime.Today, EndTime = DateTime.Today.AddYears(1), TotalCount = 5, OverCount = 5 };
            Assert.True(new Recharge().Add(pay, count, null));
            // The count card's ID is read back because the order below names the card to draw from
            // by this ID.
            int countId = (int)new CardByCount().GetList(mem.CardID).Tables[0].Rows[0]["ID"];

            var order = new ModelOrderLog { OrderCode = "JC1", MemID = mem.ID, CardID = mem.CardID, TotalNumber = 2, GavePoint = 1, CreateTime = DateTime.Now, PayType = OrderPayType.CountPay };
            var detail = new ModelOrderDetail { OrderCode = "JC1", GoodsID = goods.ID, GoodsCode = "P2", Price = 20m, Number = 2, StaffMoneyList = new List<ModelStaffMoney>() };
            // The Hashtable maps count card ID to uses taken, here 2.
            Assert.True(new OrderLog().Add(order, new List<ModelOrderDetail> { detail }, new Hashtable { { countId, 2 } }, 0, ""));

            // Uses left 5 − 2 = 3 and stock 10 − 2 = 8. The order's GavePoint of 1 lands on the
            // member.
            Assert.Equal(3, new CardByCount().GetCountNumber(mem.CardID));
            Assert.Equal(8m, new Goods().GetModel(goods.ID).Number);
            Assert.Equal(1, new MemCard().GetModel(mem.ID).Point);
            Assert.Single(new OrderDetail().GetOrderDetailByOrderCode("JC1").Rows);
        }
    }
}
