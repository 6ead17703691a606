/*
 * Holds the header record of one order as a serializable data object: order code and type, member,
 * totals, discount, pay details, points given, operator, pay type, linked IDs and a remark, plus a
 * Recash amount. The sixteen-argument constructor fills everything except ID and Recash, which
 * keep their defaults until set through their properties. The pay type is stored as an int and
 * exposed as OrderPayType. The static getPayName turns an OrderPayType into a display label
 * without needing an instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using JaldaLio.Common;



namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// ModelOrderLog
    /// </summary>
    [Serializable]
    public class ModelOrderLog : BaseModel
    {
        /// <summary>
        /// Leaves every field at its default: strings are null, amounts and IDs are zero,
        /// CreateTime is DateTime.MinValue and PayType reads back as whatever OrderPayType holds
        /// for 0.
        /// </summary>
        public ModelOrderLog()
        {
        }

        public ModelOrderLog(string orderCode, byte orderType, int memID, string cardID, string memName, decimal totalNumber, decimal totalMoney, decimal discountMoney, string payInfo,
            int gavePoint, DateTime createTime, int masterID, string masterName, OrderPayType payType, string actIDs, string remark)
        {
            _ordercode = orderCode; _ordertype = orderType; _memid = memID; _cardid = cardID; _memname = memName;
            _totalnumber = totalNumber; _totalmoney = totalMoney; _discountmoney = discountMoney; _payinfo = payInfo;
            _gavepoint = gavePoint; _createtime = createTime; _masterid = masterID; _mastername = masterName;
            // The enum is converted to its number on the way in, and PayType casts that number
            // back. Only the number is kept, so renumbering OrderPayType would change what
            // existing values read back as.
            _paytype = (int)payType; _actids = actIDs; _remark = remark;
        }

        #region Model
        private int _id;

        private string _ordercode;

        /// <summary>
        /// A byte, so the order type is limited to 0 through 255. The constructor also takes a
        /// byte, so a caller holding an int must cast it first.
        /// </summary>
        private byte _ordertype;

        private int _memid;

        private string _cardid;

        private string _memname;

        private decimal _totalnumber;

        private decimal _totalmoney;

        private decimal _discountmoney;

        private string _payinfo;

        private int _gavepoint;

        private DateTime _createtime;

        private int _masterid;

        private string _mastername;

        /// <summary>
        /// Kept as an int rather than the enum. The cast in PayType does not check the value, so an
        /// int with no matching OrderPayType member round-trips unchanged, and getPayName then
        /// returns the default label for it.
        /// </summary>
        private int _paytype;

        private string _actids;

        private string _remark;

        /// <summary>
        /// Recash is not among the constructor's parameters, so a log built that way has Recash 0
        /// until it is assigned.
        /// </summary>
        private decimal _recash;
        public decimal Recash
        {
            get { return _recash; }
            set { _recash = value; }
        }

        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string OrderCode
        {
            get
            {
                return this._ordercode;
            }
            set
            {
                this._ordercode = value;
            }
        }
        public byte OrderType
        {
            get
            {
                return this._ordertype;
            }
            set
            {
                this._ordertype = value;
            }
        }
        public int MemID
        {
            get
            {
                return this._memid;
            }
            set
            {
                this._memid = value;
            }
        }
        public string CardID
        {
            get
            {
                return this._cardid;
            }
            set
            {
                this._cardid = value;
            }
        }

        public string MemName
        {
            get
            {
                return this._memname;
            }
            set
            {
                this._memname = value;
            }
        }
        public decimal TotalNumber
        {
            get
            {
                return this._totalnumber;
            }
            set
            {
                this._totalnumber = value;
            }
        }
        public decimal TotalMoney
        {
            get
            {
                return this._totalmoney;
            }
            set
            {
                this._totalmoney = value;
            }
        }
        public decimal DiscountMoney
        {
            get
            {
                return this._discountmoney;
            }
            set
            {
                this._discountmoney = value;
            }
        }
        public string PayInfo
        {
            get
            {
                return this._payinfo;
            }
            set
            {
                this._payinfo = value;
            }
        }
        public int GavePoint
        {
            get
            {
                return this._gavepoint;
            }
            set
            {
                this._gavepoint = value;
            }
        }
        public DateTime CreateTime
        {
            get
            {
                return this._createtime;
            }
            set
            {
                this._createtime = value;
            }
        }
        public int MasterID
        {
            get
            {
                return this._masterid;
            }
            set
            {
                this._masterid = value;
            }
        }
        public string MasterName
        {
            get
            {
                return this._mastername;
            }
            set
            {
                this._mastername = value;
            }
        }
        public OrderPayType PayType
        {
            get
            {
                return (OrderPayType)this._paytype;
            }
            set
            {
                this._paytype = (int)value;
            }
        }
        public string ActIDs
        {
            get
            {
                return this._actids;
            }
            set
            {
                this._actids = value;
            }
        }
        public string Remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
        #endregion Model
        /// <summary>
        /// Maps each listed pay type to a fixed label through the switch. The initial empty string
        /// is always overwritten, because every branch, including default, assigns a label, so the
        /// result is never empty. CashPay, TzxPay, VoucherPay and any unlisted value all return the
        /// same label. Each of the other eight listed types returns its own distinct label.
        /// </summary>
        public static string getPayName(OrderPayType payType)
        {
            string name = "";
            switch (payType)
            {
                case OrderPayType.CountPay:
                    name = "计次";
                    break;
                case OrderPayType.CashPay:
                    name = "现金";
                    break;
                // TzxPay (online payment) shares the cash label, so on screen it cannot be told apart from
                // CashPay.
                case OrderPayType.TzxPay:
                    name = "现金";
                    break;
                case OrderPayType.CardPay:
                    name = "银行卡";
                    break;
                case OrderPayType.CreditPay:
                    name = "信用卡";
                    break;
                case OrderPayType.UnionPay:
                    name = "组合支付";
                    break;
                case OrderPayType.Wechat:
                    name = "微信";
                    break;
                case OrderPayType.Alipay:
                    name = "支付宝";
                    break;
                case OrderPayType.EmptyBills:
                    name = "挂单";
                    break;
                // VoucherPay also falls back to the CashPay label, so a voucher payment shows the
                // same text as cash.
                case OrderPayType.VoucherPay:
                    name = "现金";
                    break;
                case OrderPayType.LendMoney:
                    name = "挂账";
                    break;
                // Any value not named above, such as an int cast into OrderPayType with no
                // matching member, gets the CashPay label rather than an error.
                default:
                    name = "现金";
                    break;
            }
            return name;
        }
    }
}
