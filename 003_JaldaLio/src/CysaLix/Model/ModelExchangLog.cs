using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 兑换记录的信息
    /// </summary>
    [Serializable]
    public class ModelExchangLog : BaseModel
    {
        /// <summary>
        /// 单号
        /// </summary>
        private int _id;
        /// <summary>
        /// 会员ID
        /// </summary>
        private int _memid;
        /// <summary>
        /// 会员卡号
        /// </summary>
        private string _memcardid;
        /// <summary>
        /// 会员名称
        /// </summary>
        private string _memname;
        /// <summary>
        /// 兑换物品的ID
        /// </summary>
        private int _goodsid;
        /// <summary>
        /// 物品编码
        /// </summary>
        private string _goodscode;
        /// <summary>
        /// 物品名称
        /// </summary>
        private string _goodsname;
        /// <summary>
        /// 兑换数量
        /// </summary>
        private int _number;
        /// <summary>
        /// 物品总积分
        /// </summary>
        private int _point;
        /// <summary>
        /// 操作员ID
        /// </summary>
        private int _masterid;
        /// <summary>
        /// 操作员名称
        /// </summary>
        private string _mastername;
        /// <summary>
        /// 兑换时间
        /// </summary>
        private DateTime _createtime;
        /// <summary>
        /// 物品类别
        /// </summary>
        private byte _goodstype;
        /// <summary>
        /// 兑换单号
        /// </summary>
        private string _exchangcode;
        /// <summary>
        /// 兑换单号
        /// </summary>
        public string ExchangCode
        {
            // The exchange code is stored exactly as given, with no format check and no uniqueness
            // check. It stays null until a caller sets it, so readers must allow for a missing
            // code.
            get { return _exchangcode; }
            set { _exchangcode = value; }
        }
        /// <summary>
        /// 单号
        /// </summary>
        public int ID
        {
            // The ID defaults to 0 until it is assigned. Treat 0 as "not yet saved" only if the
            // storing code never issues 0 as a real key.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 会员ID
        /// </summary>
        public int MemID
        {
            // MemID and MemCardID are set separately, and nothing here keeps them pointing at the
            // same member. Update both together.
            get { return _memid; }
            set { _memid = value; }
        }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string MemCardID
        {
            // The card number is a string, so any leading zeros or letters are kept exactly as
            // entered.
            get { return _memcardid; }
            set { _memcardid = value; }
        }
        /// <summary>
        /// 会员名称
        /// </summary>
        public string MemName
        {
            // The member name is copied into the log at exchange time. It does not follow later
            // renames of the member.
            get { return _memname; }
            set { _memname = value; }
        }
        /// <summary>
        /// 兑换物品的ID
        /// </summary>
        public int GoodsID
        {
            // The goods ID, code and name are stored side by side with no cross-check. A log can
            // therefore hold a code that no longer matches the ID.
            get { return _goodsid; }
            set { _goodsid = value; }
        }
        /// <summary>
        /// 物品编码
        /// </summary>
        public string GoodsCode
        {
            get { return _goodscode; }
            set { _goodscode = value; }
        }
        /// <summary>
        /// 物品名称
        /// </summary>
        public string GoodsName
        {
            get { return _goodsname; }
            set { _goodsname = value; }
        }
        /// <summary>
        /// 兑换数量
        /// </summary>
        public int Number
        {
            // The quantity is an int, and no lower bound is enforced here. Zero or negative counts
            // are accepted as given.
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// 物品总积分
        /// </summary>
        public int Point
        {
            // The point total is stored as given. Nothing here derives it from Number, so changing
            // Number does not update Point.
            get { return _point; }
            set { _point = value; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int MasterID
        {
            // The operator ID and operator name are independent copies, like the member fields.
            get { return _masterid; }
            set { _masterid = value; }
        }
        /// <summary>
        /// 操作员名称
        /// </summary>
        public string MasterName
        {
            get { return _mastername; }
            set { _mastername = value; }
        }
        /// <summary>
        /// 兑换时间
        /// </summary>
        public DateTime CreateTime
        {
            // CreateTime defaults to DateTime.MinValue when it is never set. Set it before saving
            // if the store rejects that value.
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// 物品类别
        /// </summary>
        public byte GoodsType
        {
            // A byte limits the goods type to the range 0 to 255.
            get { return _goodstype; }
            set { _goodstype = value; }
        }
    }
}
