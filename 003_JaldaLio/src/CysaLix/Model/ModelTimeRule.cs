/*
 * Holds one time-based charging rule as eight read-write properties, each a plain wrapper over its
 * own private field, on top of whatever BaseModel supplies. There is no constructor or logic, so a
 * new instance starts with zeros, null strings and DateTime.MinValue until a caller fills it.
 */
using System;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 时间规则模型 - BeautyJcsj_Sdgz
    /// </summary>
    public class ModelTimeRule : BaseModel
    {
        //添加時間規則ID、時間規則名稱、單元時間、規則創建時間、超時時間、單位金額、備註
        /// <summary>
        /// 规则ID
        /// </summary>
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 规则名称
        /// </summary>
        private string _timerulename;
        public string TimeRuleName
        {
            get { return _timerulename; }
            set { _timerulename = value; }
        }
        /// <summary>
        /// 单位时间
        /// </summary>
        private int _timeunit;
        /// <summary>
        /// TimeUnit and OverTime are plain ints with no range check, so zero or negative values are
        /// stored exactly as given; any meaning they carry is applied outside this class.
        /// </summary>
        public int TimeUnit
        {
            get { return _timeunit; }
            set { _timeunit = value; }
        }
        /// <summary>
        /// 单位金额
        /// </summary>
        private decimal _unitmoney;
        public decimal UnitMoney
        {
            get { return _unitmoney; }
            set { _unitmoney = value; }
        }
        /// <summary>
        /// 超时限制时间
        /// </summary>
        private int _overtime;
        public int OverTime
        {
            get { return _overtime; }
            set { _overtime = value; }
        }
        /// <summary>
        /// 计时规则备注信息
        /// </summary>
        private string _timeruleremark;
        public string TimeRuleRemark
        {
            get { return _timeruleremark; }
            set { _timeruleremark = value; }
        }
        /// <summary>
        /// 规则创建时间
        /// </summary>
        private DateTime _rulecreatetime;
        /// <summary>
        /// Without an explicit constructor, RuleCreateTime stays DateTime.MinValue until a caller
        /// assigns it, unlike the SMS models that stamp the current time on construction.
        /// </summary>
        public DateTime RuleCreateTime
        {
            get { return _rulecreatetime; }
            set { _rulecreatetime = value; }
        }
        /// <summary>
        /// 计时规则
        /// </summary>
        private string _timerule;
        /// <summary>
        /// TimeRule is a free-form string; nothing here ties it to TimeUnit, UnitMoney or OverTime.
        /// </summary>
        public string TimeRule
        {
            get { return _timerule; }
            set { _timerule = value; }
        }
    }
}
