/*
 * Checks member storage and recharge through the BLL, and provides AddMember, which other test
 * classes use to create members. A member is stored with its level and found by mobile; a
 * duplicate card or mobile is refused; a recharge adds the paid and given money to the balance.
 */
using System;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using Xunit;

namespace JaldaLio.Tests
{
    [Collection("db")]
    public class MemberDataTests
    {
        /// <summary>Adds a member as ZENRARENConfig.addNoMember does and returns it as stored.</summary>
        internal static ModelMemCard AddMember(string cardId, decimal money, int levelId = 0)
        {
            // Mobile is 139 followed by the card ID, so 1001 gets 1391001, which the lookup by
            // mobile below relies on.
            var m = new ModelMemCard
            {
                CardID = cardId, Name = "Name" + cardId, Mobile = "139" + cardId, LevelID = levelId, Money = money, CardmianID = "",
                PastTime = DateTime.Parse("2099-01-01"), CreateTime = DateTime.Now, Birthday = new DateTime(1990, 5, 6),
            };
            // Add must return 1. The member is reread so the ID and stored values come back.
            Assert.Equal(1, new MemCard().Add(m));
            return new MemCard().GetModel(cardId);
        }

        [Fact]
        public void MemberIsStoredWithItsLevelAndADuplicateCardIsRefused()
        {
            TestDatabase.Fresh();
            var levels = new CardLevel();   // its data layer is made by DALFty.DataAccess
            levels.Add(new ModelCardLevel { LevelName = "Gold", NeedPoint = "100", Point = 1.5m, Percent = 0.9m, LevelPastDay = 30 });
            ModelCardLevel gold = Assert.Single(levels.GetCardLevelList());
            Assert.Equal(0.9m, gold.Percent);

            ModelMemCard stored = AddMember("1001", 50m, gold.ID);
            Assert.Equal("Name1001", stored.Name);
            Assert.Equal(50m, stored.Money);
            Assert.Equal(new DateTime(1990, 5, 6), stored.Birthday);
            // GetMemCardInfo finds the member by mobile and brings its level, Gold, along.
            ModelMemCard byMobile = new MemCard().GetMemCardInfo("1391001");
            Assert.Equal("1001", byMobile.CardID);
            Assert.Equal("Gold", byMobile.CardLevel.LevelName);

            // A second card 1001 is refused with −1. Exists gives −2 for a new card ID with the
            // taken mobile, and only one member is stored.
            Assert.Equal(-1, new MemCard().Add(new ModelMemCard { CardID = "1001", Name = "other" }));
            Assert.Equal(-2, new MemCard().Exists("2002", "1391001", ""));
            Assert.Single(new MemCard().GetList("").Tables[0].Rows);
            // An unknown card or mobile gives null.
            Assert.Null(new MemCard().GetMemCardInfo("nobody"));
        }

        [Fact]
        public void RechargeRaisesTheBalanceByMoneyAndGift()
        {
            TestDatabase.Fresh();
            ModelMemCard mem = AddMember("1002", 10m);
            var log = new ModelRechargeLog
            {
                MemID = mem.ID, CardID = mem.CardID, MemName = mem.Name, Type = RechargeType.RechargeCash, Money = 100m, GiveMoney = 20m,
                MoneyInfo = "0|100|0|0|0|0|0", MasterName = "admin", CreateTime = DateTime.Now, ReCode = "CZ1",
            };
            Assert.True(new Recharge().Add(log));

            // Balance 10 + 100 paid + 20 given = 130. One recharge row of type 1 or 6 holds the 20
            // given.
            Assert.Equal(130m, new MemCard().GetModel(mem.ID).Money);
            var row = Assert.Single(new Recharge().GetList("(Type=1 or Type=6) and CardID='1002'").Tables[0].Rows);
            Assert.Equal(20m, new Recharge().GetModel((int)((System.Data.DataRow)row)["ID"]).GiveMoney);
        }
    }
}
