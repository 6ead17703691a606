/*
 * Holds one festival record as a mutable data object: id, type, name, area class, info text,
 * creation time and a rule id, each behind a plain get/set property with no checks.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    public class ModelFestival : BaseModel
    {
        /// <summary>
        /// Int fields start at 0 and strings at null when never set, so callers must fill every
        /// value they later read.
        /// </summary>
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private int type;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private int areaClassId;

        public int AreaClassId
        {
            get { return areaClassId; }
            set { areaClassId = value; }
        }
        private string festivalInfo;

        public string FestivalInfo
        {
            get { return festivalInfo; }
            set { festivalInfo = value; }
        }
        /// <summary>
        /// Stays DateTime.MinValue if never assigned.
        /// </summary>
        private DateTime createTime;

        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// Only stored here; nothing in this class looks up or checks the rule it names.
        /// </summary>
        private int ruleId;

        /// <summary>
        /// 节日（假日）当天计费所用的规则
        /// </summary>
        public int RuleId
        {
            get { return ruleId; }
            set { ruleId = value; }
        }
    }
}
