/*
 * Prices time spent on an area class by splitting a begin–end span into per-day pieces and adding
 * up each piece's price. The public GetCost chooses the pieces: a partial first day and a partial
 * last day, plus whole days between them when the span is at least one day long. For each piece,
 * GetRuleInfo picks the day's rule from the festival list or falls back to the area class's
 * standard rule. It fills a ModelRule and returns that rule's time segments. The private GetCost
 * overloads price those segments, and the total is raised through GetCostEvent with rowIndex
 * before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 项目价格计算
    /// </summary>
    public class AreaCostAlgorithm
    {
        /// <summary>
        /// A static value sent with each total through GetCostEvent. Being static, it is shared by
        /// every call in the process.
        /// </summary>
        public static int rowIndex;
        /// <summary>
        /// Raised at the end of the public GetCost with the total and rowIndex, but only when a
        /// handler is attached.
        /// </summary>
        public static event GetCost GetCostEvent;

        /// <summary>
        /// 计算金额
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="areaClass">项目</param>
        /// <param name="ruleList">规则主表</param>
        /// <param name="ruleInfoList">规则详情表</param>
        /// <param name="festivalList">节日表</param>
        /// <returns></returns>
        public static decimal GetCost(DateTime beginTime, DateTime endTime, ModelAreaClass areaClass, List<ModelRule> ruleList, List<ModelRuleInfo> ruleInfoList, List<ModelFestival> festivalList)
        {
            decimal allCost = 0.00m;
            // There are three cases: spans of at least one full day, spans inside one date, and
            // spans under 24 hours that cross midnight. TimeSpan.Days counts only whole 24-hour
            // periods, so 22:00 to 06:00 the next day has Days 0 and different dates, and it takes
            // the last branch.
            if (Convert.ToDateTime(endTime).Subtract(Convert.ToDateTime(beginTime)).Days >= 1)//开始时间和结束时间跨天
            {
                // This is 23:59:59 of the start day, where the first piece stops, so the second
                // before midnight is never counted.
                DateTime startDateDayLast = Convert.ToDateTime(beginTime).AddDays(1).Date.AddSeconds(-1);
                //开始
                ModelRule modelRuleStart = new ModelRule();
                List<ModelRuleInfo> ruleInfoListStart = GetRuleInfo(beginTime, areaClass, modelRuleStart, ruleList, ruleInfoList, festivalList);
                allCost += GetCost(beginTime, startDateDayLast, ruleInfoListStart, modelRuleStart);

                //结束
                ModelRule modelRuleEnd = new ModelRule();
                DateTime endDateDay = Convert.ToDateTime(endTime).Date;
                // The last day's rule is looked up by endTime's date, and that piece is priced
                // from the day's midnight.
                List<ModelRuleInfo> ruleInfoListEnd = GetRuleInfo(endTime, areaClass, modelRuleEnd, ruleList, ruleInfoList, festivalList);
                allCost += GetCost(endDateDay, endTime, ruleInfoListEnd, modelRuleEnd);


                //开始和结束中间的
                ModelRule modelRuleMiddle = new ModelRule();
                // Counts the whole days strictly between the first and last day, from 00:00 of the
                // day after the start to 00:00 of the end day. A begin on Monday 10:00 and an end
                // on Thursday 15:00 give Tuesday 00:00 to Thursday 00:00, so days is 2 and Tuesday
                // and Wednesday are priced as full days.
                int days = Convert.ToDateTime(endDateDay).Subtract(startDateDayLast.AddSeconds(+1)).Days;

                for (int i = 0; i < days; i++)
                {
                    // startDateDayLast.AddDays(i + 1) is 23:59:59 of each middle day, and only its
                    // date matters to the rule checks. modelRuleMiddle is reused, and each lookup
                    // that finds a rule overwrites its fields.
                    List<ModelRuleInfo> ruleInfoListMiddle = GetRuleInfo(startDateDayLast.AddDays(i + 1), areaClass, modelRuleMiddle, ruleList, ruleInfoList, festivalList);
                    allCost += GetCost(ruleInfoListMiddle, modelRuleMiddle);
                }
            }
            else if (DateTime.Compare(beginTime.Date, endTime.Date) == 0)//相同的一天
            {
                ModelRule modelRule = new ModelRule();
                List<ModelRuleInfo> ruleInfoList_Now = GetRuleInfo(beginTime, areaClass, modelRule, ruleList, ruleInfoList, festivalList);
                allCost += GetCost(beginTime, endTime, ruleInfoList_Now, modelRule);
            }
            else//不足一天但跨日期，开始时间 - 当天最后一秒   结束当天零点 - 结束时间
            {
                //开始整点
                ModelRule modelRuleStart = new ModelRule();
                DateTime endDateDay = Convert.ToDateTime(endTime).Date;
                // In this branch the span is under 24 hours and the dates differ, so the end date
                // is the next day and this value is 23:59:59 of the start date.
                DateTime startDateDayLast = Convert.ToDateTime(endDateDay).AddSeconds(-1);

                modelRuleStart = new ModelRule();
                List<ModelRuleInfo> ruleInfoListStart = GetRuleInfo(beginTime, areaClass, modelRuleStart, ruleList, ruleInfoList, festivalList);
                allCost = allCost + GetCost(beginTime, startDateDayLast, ruleInfoListStart, modelRuleStart);

                //结束整点
                ModelRule modelRuleEnd = new ModelRule();
                DateTime endDateDayStart = Convert.ToDateTime(endTime).Date;
                modelRuleEnd = new ModelRule();
                List<ModelRuleInfo> ruleInfoListEnd = GetRuleInfo(endTime, areaClass, modelRuleEnd, ruleList, ruleInfoList, festivalList);
                allCost = allCost + GetCost(endDateDayStart, endTime, ruleInfoListEnd, modelRuleEnd);
            }
            
            if (GetCostEvent != null)
            {
                AreaCostAlgorithm.GetCostEvent(allCost, rowIndex);
            }
            return allCost;
        }

        /// <summary>
        /// 某天的规则：节日（节日一、节日二）先于假日（星期），都不是则用标准规则
        /// </summary>
        private static List<ModelRuleInfo> GetRuleInfo(DateTime dateTime, ModelAreaClass areaClass, ModelRule modelRule, List<ModelRule> ruleList, List<ModelRuleInfo> ruleInfoList, List<ModelFestival> festivalList)
        {
            // Festivals are tried in ascending Type order and the first one matching the date
            // decides the rule. So the numeric values of AreaClassCharge set which kind wins when
            // a day matches several entries.
            foreach (ModelFestival festival in festivalList.OrderBy(f => f.Type))
            {
                List<ModelFestival> one = new List<ModelFestival> { festival };
                // Each entry is checked alone: a Holiday-type entry as a list of week days, any
                // other type as a month and day. areaClass is passed in, but neither check reads
                // it.
                if (festival.Type == (int)AreaClassCharge.Holiday ? CheckWeek(dateTime, areaClass, one) : CheckFestival(dateTime, areaClass, one))
                {
                    // Any type other than the standard one makes the lookup read the festival's
                    // RuleId.
                    return GetRuleInfo((AreaClassCharge)festival.Type, festival, modelRule, ruleList, ruleInfoList);
                }
            }
            return GetRuleInfo(AreaClassCharge.StandardRule, areaClass, modelRule, ruleList, ruleInfoList);
        }

        /// <summary>
        /// 设置规则   找到项目对应的标准规则，如果没有，返回空列表
        /// </summary>
        /// <param name="areaClassCharge">收费模式</param>
        /// <param name="modelAreaClass">项目定义</param>
        /// <param name="modelRule">返回的规则对象（主表）</param>
        /// <param name="ruleList">规则列表（主表）</param>
        /// <param name="ruleInfoList">规则列表详情（详情表）</param>
        /// <returns>返回规则对应的时段和价钱</returns>
        private static List<ModelRuleInfo> GetRuleInfo(AreaClassCharge areaClassCharge, object modelAreaClass, object modelRule, List<ModelRule> ruleList, List<ModelRuleInfo> ruleInfoList)
        {
            List<ModelRuleInfo> model = new List<ModelRuleInfo>();
            int currRuleId = 0;
            // The standard mode takes the area class's rule; a festival or holiday mode gets the
            // festival entry in modelAreaClass and takes its rule.
            if (areaClassCharge == AreaClassCharge.StandardRule)//标准收费
            {
                currRuleId = ((ModelAreaClass)modelAreaClass).StandardRule;
            }
            else
            {
                currRuleId = ((ModelFestival)modelAreaClass).RuleId;
            }

            // Rule id 0 means no rule, so an empty list is returned and modelRule is left as it
            // was. The cost methods price an empty list as zero.
            if (currRuleId == 0)
            {
                return model;
            }
            // The lists hold the area class's standard rule; a festival's rule is read here.
            if (!ruleList.Exists(r => r.Id == currRuleId))
            {
                // ruleList and ruleInfoList are reassigned only inside this method. The caller's
                // lists stay unchanged, so the rule is fetched again on every lookup that needs
                // it.
                ModelRule rule = new JaldaLio.CysaLix.BLL.Rule().GetRuleModelById(currRuleId);
                ruleList = rule == null ? new List<ModelRule>() : new List<ModelRule> { rule };
                ruleInfoList = new JaldaLio.CysaLix.BLL.RuleInfo().GetRuleInfoModelByRuleId(currRuleId) ?? new List<ModelRuleInfo>();
            }

            // Copies the matching rule's fields into the caller's ModelRule; this is how the
            // charge type and charge time reach the cost methods.
            foreach (var item in ruleList)
            {
                if (item.Id == currRuleId)
                {
                    ((ModelRule)modelRule).Id = item.Id;
                    ((ModelRule)modelRule).RuleChargeTime = item.RuleChargeTime;
                    ((ModelRule)modelRule).RuleChargeType = item.RuleChargeType;
                    ((ModelRule)modelRule).RuleName = item.RuleName;
                }
            }

            // The returned list holds the same ModelRuleInfo objects as ruleInfoList, so later
            // changes to them, such as the Stop rewrite in the cost methods, show in the caller's
            // data.
            foreach (var item in ruleInfoList)
            {
                if (currRuleId == item.RuleId)
                {
                    model.Add(item);
                }
            }
            return model;
        }

        /// <summary>
        /// 检测时间是否为周末（跨天调用）
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <param name="modelAreaClass">项目实体</param>
        /// <param name="festivalList">节日规则</param>
        /// <returns>true代表周末；false代表不是</returns>
        private static bool CheckWeek(DateTime dateTime, object modelAreaClass, List<ModelFestival> festivalList)
        {
            // Only a one-entry list is checked, which is how GetRuleInfo calls it. Any other count
            // returns false.
            if (festivalList.Count == 1)
            {
                // Both the ASCII comma and the full-width comma separate values, and empty pieces
                // are dropped.
                string[] itemValue = festivalList[0].FestivalInfo.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                if (itemValue.Length == 0)
                {
                    return false;
                }
                foreach (string item in itemValue)//星期规则
                {
                    // Values are compared as text to the DayOfWeek number, where Sunday is 0 and
                    // Saturday 6. So "0,6" matches weekends, while a value with surrounding spaces
                    // such as " 6" matches nothing.
                    if (item.Equals(((int)dateTime.DayOfWeek).ToString()))//判断星期在不在itemValue这个数组里面
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 检测时间是否为节日
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <param name="modelAreaClass">项目实体</param>
        /// <param name="festivalList">节日规则</param>
        /// <returns>true代表节日；false代表不是</returns>
        private static bool CheckFestival(DateTime dateTime, object modelAreaClass, List<ModelFestival> festivalList)
        {
            foreach (var item in festivalList)
            {
                DateTime tempFestivalTime;
                // FestivalInfo is read as a month and day in the year of the day checked. Entries
                // that do not parse are skipped.
                if (DateTime.TryParse(dateTime.Year + "-" + item.FestivalInfo, out tempFestivalTime))
                {
                    // Only the date is compared, so the time part of dateTime has no effect.
                    if (tempFestivalTime.Date == dateTime.Date)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 计算费用
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="ruleInfoList">规则列表</param>
        /// <param name="modelRule">消费规则</param>
        /// <returns>返回开始时间与结束时间之间的费用</returns>
        private static decimal GetCost(DateTime beginTime, DateTime endTime, List<ModelRuleInfo> ruleInfoList, object modelRule)
        {
            decimal allPrice = new decimal();//单个项目时间的总价格
            foreach (var item in ruleInfoList)
            {
                //比较时间，如果结束时间大于现在时间，计算
                DateTime itemStart = DateTime.Parse(beginTime.Year + "-" + beginTime.Month + "-" + beginTime.Day + " " + item.Start);
                // 24:00:00 is not a time DateTime.Parse accepts, so it becomes 23:59:59 before
                // parsing, and the change is written back into the item.
                if (item.Stop.Equals("24:00:00"))
                {
                    item.Stop = "23:59:59";
                }
                DateTime itemEnd = DateTime.Parse(endTime.Year + "-" + endTime.Month + "-" + endTime.Day + " " + item.Stop);
                if (beginTime > itemEnd || itemStart > endTime)
                {
                    continue;
                }
                //单个规则的时间
                TimeSpan cost = new TimeSpan(0, 0, 0);
                // The overlap runs from the later of the two starts to the earlier of the two
                // ends. A segment 08:00–12:00 with a span 10:30–14:00 gives 12:00 − 10:30 = 1h30m.
                if (itemStart <= beginTime)
                {
                    if (itemEnd >= endTime)//第一个规则内
                    {
                        cost = endTime - beginTime;
                    }
                    else
                    {
                        cost = itemEnd - beginTime;
                    }
                }
                else
                {
                    if (itemEnd >= endTime)
                    {
                        cost = endTime - itemStart;
                    }
                    else
                    {
                        cost = itemEnd - itemStart;
                    }
                }
                int unitCostPrice = 0;//消费单位数量
                decimal residuePrice = 0.00m;
                int hours;
                // cost.Hours is only the hours component, so seconds are ignored and the minutes
                // are handled per charge type. Whole Units become unitCostPrice and the leftover
                // hours stay in hours; with Unit 2 and 3h10m that is 1 unit and 1 hour.
                if (cost.Hours >= item.Unit)
                {
                    unitCostPrice = cost.Hours / item.Unit; //消费单位数量
                    hours = cost.Hours % item.Unit;
                }
                else
                {
                    hours = cost.Hours;
                }

                switch (((ModelRule)modelRule).RuleChargeType)
                {
                    case (int)AreaClassRuleChargeType.Integer:
                        {
                            // Integer mode rounds any leftover up to one more unit, so 3h10m with
                            // Unit 2 is charged as 2 units.
                            if (cost.Minutes > 0 ||hours!=0)
                            {
                                unitCostPrice = unitCostPrice + 1;
                            }
                            break;
                        }
                    case (int)AreaClassRuleChargeType.Decimal:
                        {
                            int minute = 0;
                            if (hours > 0)
                            {
                                minute = hours * 60;
                            }
                           // Decimal mode counts whole RuleChargeTime blocks in the leftover
                           // minutes and charges each block at the per-minute price times the
                           // block length. With Unit 2, Price 60, RuleChargeTime 30 and 3h10m, the
                           // leftover is 70 minutes and remainder is 2. residuePrice = 60 / 120 *
                           // 30 * 2 = 30, so the segment costs 60 + 30 = 90, and minutes short of
                           // a full block are free.
                           int remainder = (cost.Minutes + minute) / (((ModelRule)modelRule).RuleChargeTime);
                            if (remainder != 0)
                            {
                                residuePrice = item.Price / (item.Unit * 60) * (((ModelRule)modelRule).RuleChargeTime) * remainder;//最小精确到分钟
                            }    
                            break;
                        }

                    // Any other charge type keeps only the whole units.
                    default:
                        break;
                }

                allPrice = allPrice + unitCostPrice * item.Price + residuePrice;//小时费用加多少分钟的钱
            }
            return allPrice;
        }

        /// <summary>
        /// 计算费用
        /// </summary>
        /// <param name="ruleInfoList">规则列表</param>
        /// <param name="modelRule">消费规则</param>
        /// <returns>返回全天的费用</returns>
        private static decimal GetCost(List<ModelRuleInfo> ruleInfoList, object modelRule)
        {
            decimal allPrice = new decimal();//单个项目时间的总价格

            foreach (var item in ruleInfoList)
            {
                // Today's date is used only to parse the times, and just their difference is used.
                // So the whole segment is charged whichever day is being priced.
                DateTime itemStart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + item.Start);
                if (item.Stop.Equals("24:00:00"))
                {
                    item.Stop = "23:59:59";
                }
                DateTime itemEnd = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + item.Stop);

                int unitCostPrice = 0;//消费单位数量
                TimeSpan cost = itemEnd - itemStart;
                int hours;
                // Unlike the partial-day overload, this test is strict. When cost.Hours equals
                // Unit no unit is counted yet and hours keeps the full value, which the switch
                // below turns into one unit.
                if (cost.Hours > item.Unit)
                {
                    unitCostPrice = cost.Hours / item.Unit;
                    hours = cost.Hours % item.Unit;
                }
                else
                {
                    hours = cost.Hours;
                }

                // A segment 00:00–24:00 becomes 23h59m59s, which with Unit 1 is 23 units plus 59
                // leftover minutes.
                if (hours != 0 || cost.Minutes > 0)
                {
                    switch (((ModelRule)modelRule).RuleChargeType)
                    {
                        case (int)AreaClassRuleChargeType.Integer:
                            {
                                // For the example above, this makes 24 units.
                                unitCostPrice++;
                                break;
                            }
                        case (int)AreaClassRuleChargeType.Decimal:
                            {
                                // Once the leftover reaches RuleChargeTime minutes, a full extra
                                // unit price is charged rather than a share of it. So the 59
                                // minutes above with RuleChargeTime 30 also give 24 units, while
                                // fewer than 30 leftover minutes would be dropped.
                                if ((cost.Minutes + hours * 60) >= ((ModelRule)modelRule).RuleChargeTime)//多少分钟算一个计费单位
                                {
                                    unitCostPrice = unitCostPrice + 1;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
                if (unitCostPrice != 0)
                {
                    allPrice = allPrice + unitCostPrice * item.Price;
                }
            }

            return allPrice;
        }
    }
}
