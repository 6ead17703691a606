/*
 * Holds one record of a member card, a name, a time and the points won, as plain get/set
 * properties over private fields. The four-argument constructor fills all of these except ID, and
 * the empty constructor leaves everything at its default.
 */
using System;
using System.Windows.Forms;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 签到数据
    /// </summary>
    public class ModelQianDao
    {
        private int _id;
        private string _cardid;
        private string _name;
        private DateTime _time;
        /// <summary>
        /// GetPoint is an int, unlike the decimal Point of ModelPointLog, so moving a value from
        /// this record into a point log goes from int to decimal.
        /// </summary>
        private int _getpoint;

        /// <summary>
        /// 抽奖获奖积分数
        /// </summary>
        public int GetPoint
        {
            get { return _getpoint; }
            set { _getpoint = value; }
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
        /// 会员卡
        /// </summary>
        public string CardID
        {
            get { return _cardid; }
            set { _cardid = value; }
        }
        /// <summary>
        /// 会员名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 签到时间
        /// </summary>
        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public ModelQianDao() { }
        /// <summary>
        /// ID is not taken here and stays 0 until it is assigned.
        /// </summary>
        public ModelQianDao(string cardid, string name, DateTime time, int getpoint)
        {
            _cardid = cardid;
            _name = name;
            _time = time;
            _getpoint = getpoint;
        }
        
    }
}
