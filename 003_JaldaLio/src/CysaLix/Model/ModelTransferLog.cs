/*
 * Records one balance transfer between two members: one member's ID, card and name, the
 * Gave-prefixed member's ID, card and name, the amount, the creation time, the operator and a
 * remark. It can be built empty and filled through properties, or filled in one call through the
 * eleven-argument constructor. It is marked Serializable and only stores values.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 余额转赠记录表模型 -BeautyYeZhuanLog
    /// </summary>
    [Serializable]
    public class ModelTransferLog
    {
        /// <summary>
        /// The empty constructor leaves every field at its default: 0 for the IDs and Money, null
        /// for the strings, and DateTime.MinValue for CreateTime.
        /// </summary>
        public ModelTransferLog()
        {
        }
        /// <summary>
        /// Arguments are positional and several share a type, so a caller can swap memid, gavememid
        /// and masterid (all int), or any of the string arguments, without a compile error; remark
        /// comes last even though its field is declared first.
        /// </summary>
        public ModelTransferLog(int memid, string cardid, string memname, int gavememid, string gavecardid, string gavememname, decimal money, DateTime createtime, int masterid, string mastername,string remark)
        {
            _memid = memid;
            _cardid = cardid;
            _memname = memname;
            _gavememid = gavememid;
            _gavecardid = gavecardid;
            _gavememname = gavememname;
            _money = money;
            _createtime = createtime;
            _masterid = masterid;
            _mastername = mastername;
            // Every field except _id is assigned here, so ID stays 0 after this constructor until
            // it is set through its property.
            _remark = remark;
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 主键
        /// </summary>
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 会员ID
        /// </summary>
        private int _memid;
        public int MemID
        {
            get { return _memid; }
            set { _memid = value; }
        }
        /// <summary>
        /// 会员卡号
        /// </summary>
        private string _cardid;
        public string CardID
        {
            get { return _cardid; }
            set { _cardid = value; }
        }
        /// <summary>
        /// 会员名
        /// </summary>
        private string _memname;
        public string MemName
        {
            get { return _memname; }
            set { _memname = value; }
        }
        /// <summary>
        /// 赠送会员ID
        /// </summary>
        private int _gavememid;
        public int GaveMemID
        {
            get { return _gavememid; }
            set { _gavememid = value; }
        }
        /// <summary>
        /// 赠送会员卡号
        /// </summary>
        private string _gavecardid;
        public string GaveCardID
        {
            get { return _gavecardid; }
            set { _gavecardid = value; }
        }
        /// <summary>
        /// 赠送会员姓名
        /// </summary>
        private string _gavememname;
        public string GaveMemName
        {
            get { return _gavememname; }
            set { _gavememname = value; }
        }
        /// <summary>
        /// 赠送余额
        /// </summary>
        private decimal _money;
        /// <summary>
        /// Money is a decimal with no sign or range check, so a negative or zero amount is stored
        /// exactly as passed.
        /// </summary>
        public decimal Money
        {
            get { return _money; }
            set { _money = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime _createtime;
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        private int _masterid;
        public int MasterID
        {
            get { return _masterid; }
            set { _masterid = value; }
        }
        /// <summary>
        /// 操作员姓名
        /// </summary>
        private string _mastername;
        public string MasterName
        {
            get { return _mastername; }
            set { _mastername = value; }
        }
    }
}
