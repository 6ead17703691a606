/*
 * Stores one balance-change entry for a member card: the signed Money amount with a separate
 * GiveMoney bonus, text summaries of money and counts, the operator, a remark, the time and a
 * repayment code. Every property is a plain pass-through except Type, which keeps an int
 * internally and converts to and from RechargeType on each access. Like ModelPointLog it is marked
 * [Serializable], so binary serialization records its private field layout.
 */
using System;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 充值记录
    /// </summary>
    [Serializable]
    public class ModelRechargeLog : BaseModel
    {
        private int _id;
        private int _memid;
        private string _cardid;
        private string _memname;
        /// <summary>
        /// Kept as an int rather than a RechargeType, so the serialized field is a plain integer
        /// and the Type property does the conversion.
        /// </summary>
        private int _type;
        private decimal _money;
        private string _moneyinfo;
        private string _countinfo;
        private int _masterid;
        private string _mastername;
        private string _remark;
        private DateTime _createtime;
        private decimal _givemoney;
        private string _recode;

        /// <summary>
        /// 欠款还款单号
        /// </summary>
        public string ReCode
        {
            get { return _recode; }
            set { _recode = value; }
        }

        /// <summary>
        /// 充值赠送的金额
        /// </summary>
        public decimal GiveMoney
        {
            get { return _givemoney; }
            set { _givemoney = value; }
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
        /// 会员编号
        /// </summary>
        public int MemID
        {
            get { return _memid; }
            set { _memid = value; }
        }
        /// <summary>
        /// 充值卡号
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
        /// 变化类型
        /// </summary>
        public RechargeType Type
        {
            // The cast does not check that the number is a defined RechargeType member: a stored
            // 99 comes back as (RechargeType)99 without throwing, and an unset field reads as the
            // enum's zero value.
            get { return (RechargeType)_type; }
            set { _type = (int)value; }
        }
        /// <summary>
        /// 充值金额，正数为充值，负数为消费了多少钱（若现金和银行卡同时使用，为现金使用的金额）
        /// </summary>
        public decimal Money
        {
            // Money and GiveMoney are separate fields, so a total such as a 100 recharge with 20
            // given (120) is left to callers and is not computed here.
            get { return _money; }
            set { _money = value; }
        }
        /// <summary>
        /// 相关金额信息
        /// </summary>
        public string MoneyInfo
        {
            get { return _moneyinfo; }
            set { _moneyinfo = value; }
        }
        /// <summary>
        /// 相关次数信息
        /// </summary>
        public string CountInfo
        {
            get { return _countinfo; }
            set { _countinfo = value; }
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
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
    }
}
