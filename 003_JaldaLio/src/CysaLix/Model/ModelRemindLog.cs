/*
 * Holds one reminder entry: an integer Type, a title and content, the RuleID of the reminder rule
 * it refers to, its creation time and a read flag. Each property is a direct get/set over its
 * field, and the class has only the default constructor.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 提醒记录
    /// </summary>
    [Serializable]
    public class ModelRemindLog : BaseModel
    {
        private int _id;
        private int _type;
        private string _title;
        private string _content;
        private int _ruleid;
        private DateTime _createtime;
        private int _isread;

        /// <summary>
        /// 编号
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 类别
        /// </summary>
        public int Type
        {
            get { return _type; }
            set { _type = value; }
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
        /// 提醒规则ID
        /// </summary>
        public int RuleID
        {
            // RuleID is just a number, and nothing here checks that a matching rule exists.
            get { return _ruleid; }
            set { _ruleid = value; }
        }
        /// <summary>
        /// 创建提醒的时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// 是否已读（仅对霸王端可用）
        /// </summary>
        public int IsRead
        {
            // IsRead is an int, not a bool, so the read state is whatever number callers store,
            // and no range is enforced.
            get { return _isread; }
            set { _isread = value; }
        }
    }
}
