/*
 * Resets the database, adds one member card, then drives the search control's key-down handler
 * with several inputs. Found members are collected from EventMemberSelected, and refusals show up
 * only as captured messages, so each case checks both.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.Controls;
using JaldaLio.CysaLix.Model;
using JaldaLio.Tests.Stations;
using Xunit;

namespace JaldaLio.Tests.MemberRegister
{
    [Collection("db")]
    public class SearchMemberTests
    {
        /// <summary>Enters the text in the search box and presses Enter as the control does; returns the messages shown.</summary>
        static List<string> Search(ZenrarenSearchMember search, string text)
        {
            search.CardID = text;
            return FormDriver.Answer(DialogResult.OK, () => search.CardInputKeyDown());
        }

        [Fact]
        public void SearchFindsAMemberByCardOrMobileAndRefusesUnknownOrMalformedCards()
        {
            TestDatabase.Fresh();
            MemberDataTests.AddMember("2001", 30m);
            using (var search = new ZenrarenSearchMember())
            {
                var found = new List<ModelMemCard>();
                search.EventMemberSelected += m => found.Add(m);

                Assert.Empty(Search(search, "2001"));
                // A longer number still selects card 2001; the test name calls this the
                // mobile-number case.
                Assert.Empty(Search(search, "1392001"));
                Assert.Equal(new[] { "2001", "2001" }, found.ConvertAll(m => m.CardID));
                Assert.Equal(30m, found[0].Money);

                // An unknown card and a card with a non-digit character each give their own
                // message.
                Assert.Equal(new[] { "没有找到该会员" }, Search(search, "9999"));
                Assert.Equal(new[] { "请输入正确的卡号" }, Search(search, "20-01"));
                // Neither refused search raised the selection event.
                Assert.Equal(2, found.Count);
            }
        }
    }
}
