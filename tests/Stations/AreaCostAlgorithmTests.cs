using System;
using System.Collections.Generic;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;
using JaldaLio.frmPattern;
using Xunit;

namespace JaldaLio.Tests.Stations
{
    public class AreaCostAlgorithmTests
    {
        static readonly DateTime Day = new DateTime(2024, 5, 6);
        static readonly ModelAreaClass Hall = new ModelAreaClass { Id = 1, AreaName = "Hall", StandardRule = 7 };
        static readonly List<ModelFestival> NoFestival = new List<ModelFestival>();

        static List<ModelRule> Rule(AreaClassRuleChargeType type, int chargeMinutes = 30) =>
            new List<ModelRule> { new ModelRule { Id = 7, RuleName = "R", RuleChargeType = (int)type, RuleChargeTime = chargeMinutes } };

        static List<ModelRuleInfo> Slots(params (string start, string stop, decimal price)[] slots)
        {
            var list = new List<ModelRuleInfo>();
            foreach (var s in slots) list.Add(new ModelRuleInfo { RuleId = 7, Start = s.start, Stop = s.stop, Unit = 1, Price = s.price });
            return list;
        }

        static decimal Cost(DateTime from, DateTime to, List<ModelRule> rule, List<ModelRuleInfo> slots, List<ModelFestival> festivals = null) =>
            AreaCostAlgorithm.GetCost(from, to, Hall, rule, slots, festivals ?? NoFestival);

        [Fact]
        public void EachChargeTypePricesTheStartedTime()
        {
            // Whole units: 2h20m at 10 an hour is three started hours.
            Assert.Equal(30m, Cost(Day.AddHours(10), Day.AddHours(12).AddMinutes(20), Rule(AreaClassRuleChargeType.Integer), Slots(("00:00:00", "24:00:00", 10m))));
            // Exact: whole hours, then blocks of 30 minutes at 5 each; a partial block is free.
            Assert.Equal(20m, Cost(Day.AddHours(10), Day.AddHours(12).AddMinutes(20), Rule(AreaClassRuleChargeType.Decimal), Slots(("00:00:00", "24:00:00", 10m))));
            Assert.Equal(25m, Math.Round(Cost(Day.AddHours(10), Day.AddHours(12).AddMinutes(40), Rule(AreaClassRuleChargeType.Decimal), Slots(("00:00:00", "24:00:00", 10m))), 2));
            // A class without a standard rule costs nothing.
            Assert.Equal(0m, AreaCostAlgorithm.GetCost(Day.AddHours(10), Day.AddHours(12), new ModelAreaClass { StandardRule = 0 },
                Rule(AreaClassRuleChargeType.Integer), Slots(("00:00:00", "24:00:00", 10m)), NoFestival));
        }

        [Fact]
        public void StayAcrossRuleBoundariesTakesEachSlotsPrice()
        {
            var slots = Slots(("08:00:00", "18:00:00", 10m), ("18:00:00", "24:00:00", 20m));
            Assert.Equal(30m, Cost(Day.AddHours(17), Day.AddHours(19), Rule(AreaClassRuleChargeType.Integer), slots));
            // Across midnight: the rest of the first day and the start of the next are billed apart.
            Assert.Equal(20m, Cost(Day.AddHours(23), Day.AddDays(1).AddHours(1), Rule(AreaClassRuleChargeType.Integer), Slots(("00:00:00", "24:00:00", 10m))));
            // A stay of more than a day adds every slot of each whole day between.
            Assert.Equal(10m + 240m + 10m, Cost(Day.AddHours(23), Day.AddDays(2).AddHours(1), Rule(AreaClassRuleChargeType.Integer), Slots(("00:00:00", "24:00:00", 10m))));
        }

        [Fact]
        public void FestivalAndHolidayDaysArePricedByTheirOwnRule()
        {
            // Day is a Monday: a festival (30 an hour); Saturday and Sunday: a holiday (20 an hour).
            var rules = Rule(AreaClassRuleChargeType.Integer);
            rules.Add(new ModelRule { Id = 8, RuleChargeType = (int)AreaClassRuleChargeType.Integer });
            rules.Add(new ModelRule { Id = 9, RuleChargeType = (int)AreaClassRuleChargeType.Integer });
            var slots = Slots(("00:00:00", "24:00:00", 10m));
            slots.Add(new ModelRuleInfo { RuleId = 8, Start = "00:00:00", Stop = "24:00:00", Unit = 1, Price = 30m });
            slots.Add(new ModelRuleInfo { RuleId = 9, Start = "00:00:00", Stop = "24:00:00", Unit = 1, Price = 20m });
            var festivals = new List<ModelFestival> {
                new ModelFestival { Type = (int)AreaClassCharge.Holiday, RuleId = 9, FestivalInfo = "0,6" },
                new ModelFestival { Type = (int)AreaClassCharge.FestivalOne, RuleId = 8, FestivalInfo = Day.ToString("MM-dd") } };
            decimal reported = -1m;
            int row = -1;
            GetCost listener = (money, rowIndex) => { reported = money; row = rowIndex; };
            AreaCostAlgorithm.GetCostEvent += listener;
            try
            {
                AreaCostAlgorithm.rowIndex = 3;
                Assert.Equal(60m, Cost(Day.AddHours(10), Day.AddHours(12), rules, slots, festivals));
            }
            finally
            {
                AreaCostAlgorithm.GetCostEvent -= listener;
            }
            Assert.Equal(60m, reported);
            Assert.Equal(3, row);
            Assert.Equal(20m, Cost(Day.AddDays(1).AddHours(10), Day.AddDays(1).AddHours(12), rules, slots, festivals));
            Assert.Equal(40m, Cost(Day.AddDays(5).AddHours(10), Day.AddDays(5).AddHours(12), rules, slots, festivals));
            // Each day of a stay takes its own rule: Sunday night into the festival, then a plain day.
            Assert.Equal(20m + 30m, Cost(Day.AddHours(-1), Day.AddHours(1), rules, slots, festivals));
            Assert.Equal(20m + 24 * 30m + 10m, Cost(Day.AddHours(-1), Day.AddDays(1).AddHours(1), rules, slots, festivals));
        }
    }
}
