/*
 * Holds one private-room booking as plain get/set properties over private fields, with no
 * validation and no derived values. Every property reads and writes its own field directly. A new
 * instance therefore has 0 for its numbers, null for its strings and DateTime.MinValue for both
 * times until the caller assigns them.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 包厢预订信息
    /// </summary>
    public class ModelAreaInfo : BaseModel
    {
        public ModelAreaInfo() { }

        private int id;
                private string _ordercode;
                private string _cardid;
                private string _memname;
        private int _areaid;

        /// <summary>
        /// Deposit is a decimal, so an amount such as 0.10 is held exactly rather than approximated
        /// as a binary floating-point value would be.
        /// </summary>
        private decimal _deposit;
                /// <summary>
                /// _state is declared public, so the booking state can be changed either through
                /// this field or through State, and both read and write the same value.
                /// </summary>
                public int _state;
                /// <summary>
                /// Nothing here checks that EndTime falls after StartTime: a start of 18:00 and an
                /// end of 16:00 are stored as given.
                /// </summary>
                private DateTime _starttime;
                private DateTime _endtime;
                private string _remark;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { id = value; }
            get { return id; }
        }
        /// <summary>
        /// 预订单号
        /// </summary>
        public string OrderCode
        {
            set { _ordercode = value; }
            get { return _ordercode; }
        }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string MemName
        {
            set { _memname = value; }
            get { return _memname; }
        }
        /// <summary>
        /// 包厢ID
        /// </summary>
        public int AreaID
        {
            set { _areaid = value; }
            get { return _areaid; }
        }

        /// <summary>
        /// 包厢预订 状态
        /// </summary>
        public int State
        {
            set { _state = value; }
            get { return _state; }
        }
        /// <summary>
        /// 定金
        /// </summary>
        public decimal Deposit
        {
            set { _deposit = value; }
            get { return _deposit; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
    }
}
