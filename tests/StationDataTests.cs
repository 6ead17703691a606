/*
 * Exercises station data through the business layer on a fresh database. It covers area classes
 * with their charging rule and rule steps, and stations added, renamed and occupied. It checks the
 * return codes for requests that break the rules, and looks up festivals and activity rules by
 * class or by day. The two helpers fill fixed values so each test varies only what it checks.
 */
using System;
using System.Collections.Generic;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using Xunit;

namespace JaldaLio.Tests
{
    [Collection("db")]
    public class StationDataTests
    {
        /// <summary>
        /// Returns what Add returns: the new class ID, or -2 for a name already in use, as the
        /// refusal test shows.
        /// </summary>
        static int AddClass(string name, int rule = 0) => new AreaClass().Add(new ModelAreaClass { AreaName = name, StandardRule = rule, CreateTime = DateTime.Now });

        /// <summary>
        /// Every station gets rent flag 1 and rent 30; Add returns a ReturnEnum code here, not an
        /// ID.
        /// </summary>
        static int AddArea(string code, int classId) =>
            new Area().Add(new ModelArea { AreaCode = code, AreaClassID = classId, IsExistRent = 1, AreaRent = 30m, CreateTime = DateTime.Now });

        [Fact]
        public void AreaClassCarriesItsRuleAndRuleSteps()
        {
            TestDatabase.Fresh();
            // The second step carries the lower Sort, and it comes back first when read by rule,
            // as the checks on first show.
            var steps = new List<ModelRuleInfo>
            {
                new ModelRuleInfo { Start = "0", Stop = "60", Unit = 30, Price = 10m, Sort = 2, CreateTime = DateTime.Now },
                new ModelRuleInfo { Start = "60", Stop = "999", Unit = 60, Price = 15m, Sort = 1, CreateTime = DateTime.Now },
            };
            // AddRule returns 1 and writes the new rule ID into each step, which is why
            // steps[0].RuleId is read right after.
            Assert.Equal(1, new Rule().AddRule(new ModelRule { RuleName = "Hourly", RuleChargeTime = 60, RuleCreateTime = DateTime.Now }, steps));
            int ruleId = steps[0].RuleId;
            int classId = AddClass("Hall", ruleId);
            Assert.Equal("Hall", new AreaClass().GetAreaClassModelById(classId).AreaName);
            // Only one class exists, and it carries the rule ID as its StandardRule.
            Assert.Equal(ruleId, Assert.Single(new AreaClass().GetAreaClassList()).StandardRule);

            Assert.Equal(60, Assert.Single(new Rule().GetRuleModelListByAreaClassId(classId)).RuleChargeTime);
            List<ModelRuleInfo> stored = new RuleInfo().GetRuleInfoModelListByAreaClassId(classId);
            Assert.Equal(2, stored.Count);
            Assert.All(stored, s => Assert.Equal(ruleId, s.RuleId));
            // Read by rule ID, the step with Sort 1, starting at 60 and priced 15, comes back
            // first.
            ModelRuleInfo first = new RuleInfo().GetRuleInfoModelByRuleId(ruleId)[0];
            Assert.Equal("60", first.Start);
            Assert.Equal(15m, first.Price);
        }

        [Fact]
        public void AreaIsAddedUpdatedAndOccupied()
        {
            TestDatabase.Fresh();
            int classId = AddClass("Rooms");
            Assert.Equal((int)ReturnEnum.Success, AddArea("A1", classId));
            ModelArea area = Assert.Single(new Area().GetAreaListByAreaClassId(classId));
            Assert.Equal(30m, area.AreaRent);

            area.AreaCode = "A2";
            Assert.Equal((int)ReturnEnum.Success, new Area().Update(area));
            // The status update returns 1, after which GetAreaCount(1) finds the one station.
            Assert.Equal(1, new Area().UpdateStatus(area.ID, 0, 1));
            Assert.Equal(1, new Area().GetAreaCount(1));
            Assert.Equal("A2", new Area().GetAreaModel(area.ID).AreaCode);
        }

        [Fact]
        public void StationRequestsThatBreakTheRulesAreRefused()
        {
            TestDatabase.Fresh();
            int classId = AddClass("Rooms");
            // A second class with a used name gets -2, and so does renaming another class to that
            // name.
            Assert.Equal(-2, AddClass("Rooms"));
            int other = AddClass("Other");
            Assert.Equal(-2, new AreaClass().Update(new ModelAreaClass { Id = other, AreaName = "Rooms" }));
            // A class with no stations gives null from the list rather than an empty list.
            Assert.Null(new Area().GetAreaListByAreaClassId(other));

            AddArea("A1", classId);
            AddArea("A2", classId);
            int a2 = new Area().GetAreaListByAreaClassId(classId).Find(a => a.AreaCode == "A2").ID;
            Assert.Equal((int)ReturnEnum.ObjectExist, AddArea("A1", classId));
            // Renaming A2 to A1 is refused with the same code as adding A1 twice.
            Assert.Equal((int)ReturnEnum.ObjectExist, new Area().Update(new ModelArea { ID = a2, AreaCode = "A1", AreaClassID = classId }));
            Assert.Equal((int)ReturnEnum.ParError, new Area().Add(null));
            Assert.Equal((int)ReturnEnum.ObjectNoExist, new Area().Update(new ModelArea { ID = 999, AreaCode = "X" }));
            Assert.Equal((int)ReturnEnum.ObjectNoExist, new Area().Delete(999));
            Assert.Equal(-2, new Area().UpdateStatus(a2, 1, 0));   // not occupied

            var none = new List<ModelRuleInfo>();
            // An empty step list is accepted for a new rule; only the repeated name is refused
            // with -2.
            Assert.Equal(1, new Rule().AddRule(new ModelRule { RuleName = "R", RuleCreateTime = DateTime.Now }, none));
            Assert.Equal(-2, new Rule().AddRule(new ModelRule { RuleName = "R", RuleCreateTime = DateTime.Now }, none));
        }

        [Fact]
        public void FestivalsAndActivityRulesAreFoundForTheirDay()
        {
            TestDatabase.Fresh();
            // Both festivals belong to class 5, and asking for type 2 narrows the list to one.
            new Festival().Add(new ModelFestival { Type = 1, Name = "Spring", AreaClassId = 5, FestivalInfo = "<f/>", CreateTime = DateTime.Now });
            new Festival().Add(new ModelFestival { Type = 2, Name = "Weekend", AreaClassId = 5, FestivalInfo = "<w/>", CreateTime = DateTime.Now });
            Assert.Equal(2, new Festival().GetFestivalListByAreaClassId(5).Count);
            Assert.Equal("Weekend", Assert.Single(new Festival().GetFestivalListByAreaClassId(5, 2)).Name);
            Assert.Empty(new Festival().GetFestivalListByAreaClassId(6));

            // Deadline of type 0 is "yyyy-MM-dd|yyyy-MM-dd", as PromotionsAppend writes it.
            string Days(int from, int to) => DateTime.Today.AddDays(from).ToString("yyyy-MM-dd") + "|" + DateTime.Today.AddDays(to).ToString("yyyy-MM-dd");
            new ActivityRule().Add(new ModelActivityRule { Title = "Now", Deadline = Days(-1, 1), Rule = "<r/>", CreateTime = DateTime.Now });
            new ActivityRule().Add(new ModelActivityRule { Title = "Past", Deadline = Days(-9, -8), Rule = "<r/>", CreateTime = DateTime.Now });
            new ActivityRule().Add(new ModelActivityRule { Title = "Recharge", DeadlineType = 3, Type = 1, Rule = "<r/>", CreateTime = DateTime.Now });

            // The lookup with 0 and today finds only Now, not Past, whose range has ended, nor
            // Recharge, which has Type 1.
            Assert.Equal("Now", Assert.Single(new ActivityRule().GetActivityRuleList(0, DateTime.Now)).Title);
            Assert.Single(new ActivityRule().GetList(0, DateTime.Now).Tables[0].Rows);
            // The deadline comes back as the same text it was stored with.
            Assert.Equal(Days(-1, 1), new ActivityRule().GetModel("Now").Deadline);
        }
    }
}
