/*
 * Describes one reminder rule: title and content text, a member id string, a byte rule type, a
 * date string, a rule expression with its SQL form, a category id and a creation time. The
 * eight-argument constructor sets the text, type and category fields in one step, while ID and
 * CreateTime are set only through their properties. The fields are declared after the members that
 * use them, which C# allows because declaration order inside a class does not matter.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 会员短信提醒的规则
    /// </summary>
    [Serializable]
    public class ModelRemindRule : BaseModel
    {
        public ModelRemindRule()
        { }

        /// <summary>
        /// Leaves _id at 0 and _createtime at DateTime.MinValue, since neither is a parameter.
        /// </summary>
        public ModelRemindRule(string title, string content, string memID, byte type, string date, string rule, string ruleSql, int typeID)
        {
            _title = title; _content = content; _memid = memID; _type = type;
            _date = date; _rule = rule; _rulesql = ruleSql; _typeid = typeID;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// 类别id
        /// </summary>
        public int TypeID
        {
            get { return _typeid; }
            set { _typeid = value; }
        }

        private int _id;
        private string _title;
        private string _content;
        /// <summary>
        /// Held as a string even though ModelRechargeLog.MemID is an int, so comparing the two
        /// needs a conversion.
        /// </summary>
        private string _memid;//单个记录的顾客id，如果规则涉及到该顾客的增删改，则相应操作该记录
        private byte _type;
        private string _date;
        private string _rule;
        /// <summary>
        /// RuleSql and Rule are independent fields; setting one does not update the other, so
        /// callers must keep them consistent.
        /// </summary>
        private string _rulesql;
        private DateTime _createtime;
        private int _typeid;

        /// <summary>
        /// 编号
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// 如果规则涉及到该顾客的增删改，则相应操作该记录
        /// </summary>
        public string MemID
        {
            get { return _memid; }
            set { _memid = value; }
        }
        /// <summary>
        /// 规则类型
        /// </summary>
        public byte Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// 规则日期
        /// </summary>
        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }
        /// <summary>
        /// 规则表达式
        /// </summary>
        public string Rule
        {
            get { return _rule; }
            set { _rule = value; }
        }
        /// <summary>
        /// 规则SQL语句
        /// </summary>
        public string RuleSql
        {
            get { return _rulesql; }
            set { _rulesql = value; }
        }

    }
}
