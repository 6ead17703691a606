/*
 * Holds one entry of a point change: the card and member it concerns, the signed amount, its
 * PointLogType category, free-text info, when it was made and by which operator, plus an optional
 * order code and giver card. It is a plain data holder with no checks, and each property reads and
 * writes its own backing field. The parameterless constructor leaves every field at its default.
 * The other two constructors fill everything except ID, which stays 0 until it is set.
 */
using System;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 积分日志
    /// </summary>
    [Serializable]
    public class ModelPointLog
    {
        /// <summary>
        /// Because the class is [Serializable], binary serialization works on these private fields,
        /// so renaming or removing one changes the serialized shape even when the public properties
        /// stay the same.
        /// </summary>
        private int _id;
        private string _cardid;
        private string _memname;
        private decimal _point;
        private PointLogType _type;
        private string _info;
        private DateTime _createtime;
        private int _masterid;
        private string _mastername;
        private string _ordercode;
        /// <summary>
        /// Only the ten-argument constructor or the setters fill _ordercode and _givecardid; with
        /// the eight-argument constructor both stay null.
        /// </summary>
        private string _givecardid;

        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderCode
        {
            get { return _ordercode; }
            set { _ordercode = value; }
        }

        /// <summary>
        /// 积分赠与者充值卡的卡号
        /// </summary>
        public string GiveCardID
        {
            get { return _givecardid; }
            set { _givecardid = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 会员的充值卡号，可能为空
        /// </summary>
        public string CardID
        {
            get { return _cardid; }
            set { _cardid = value; }
        }
        /// <summary>
        /// 会员名
        /// </summary>
        public string MemName
        {
            get { return _memname; }
            set { _memname = value; }
        }
        /// <summary>
        /// 变化多少积分，正数为赠送，负数为减少
        /// </summary>
        public decimal Point
        {
            get { return _point; }
            set { _point = value; }
        }
        /// <summary>
        /// 类别
        /// </summary>
        public PointLogType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// 相关信息，如项目名称
        /// </summary>
        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            // Reads DateTime.MinValue when the object was built with the parameterless constructor
            // and this was never assigned.
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int MasterID
        {
            get { return _masterid; }
            set { _masterid = value; }
        }
        /// <summary>
        /// 操作人登录名
        /// </summary>
        public string MasterName
        {
            get { return _mastername; }
            set { _mastername = value; }
        }

        /// <summary>
        /// Leaves strings null, numbers 0 and Type at the enum's zero value, so callers must fill
        /// the properties afterwards.
        /// </summary>
        public ModelPointLog() { }
        public ModelPointLog(string cardid, string memname, decimal point, PointLogType type, string info, DateTime creattime, int masterid, string mastername)
        {
            _cardid = cardid;
            _memname = memname;
            _point = point;
            _type = type;
            _info = info;
            _createtime = creattime;
            _masterid = masterid;
            _mastername = mastername;
        }

        /// <summary>
        /// Same as the eight-argument constructor plus the order code and the giver's card number;
        /// ID is not a parameter here either.
        /// </summary>
        public ModelPointLog(string cardid, string memname, decimal point, PointLogType type, string info, DateTime creattime, int masterid, string mastername,string ordercode,string givecardid)
        {
            _cardid = cardid;
            _memname = memname;
            _point = point;
            _type = type;
            _info = info;
            _createtime = creattime;
            _masterid = masterid;
            _mastername = mastername;
            _ordercode = ordercode;
            _givecardid = givecardid;
        }
    }
}
