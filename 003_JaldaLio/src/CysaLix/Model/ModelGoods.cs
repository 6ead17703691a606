using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 物品信息
    /// </summary>
    [Serializable]
    public class ModelGoods : BaseModel
    {
        public ModelGoods()
        { }

        /// <summary>
        /// Every column of hy_sp_t but ID, in the table's order.
        /// </summary>
        public ModelGoods(string goodsCode, int classID, string name, string nameCode, string unit, decimal number, decimal saleNumber, decimal buyPrice, decimal price, int point, decimal minPercent, int goodsType, int isPoint, DateTime createTime, int moneyType, decimal moneyLimit, decimal memPrice)
        {
            _goodscode = goodsCode;
            _classid = classID;
            _name = name;
            _namecode = nameCode;
            _unit = unit;
            _number = number;
            _salenumber = saleNumber;
            _buyprice = buyPrice;
            _price = price;
            _point = point;
            _minpercent = minPercent;
            _goodstype = (byte)goodsType;
            _ispoint = (byte)isPoint;
            _createtime = createTime;
            _moneytype = moneyType;
            _moneylimit = moneyLimit;
            _memprice = memPrice;
        }

        /// <summary>
        /// 物品自动编号
        /// </summary>
        private int _id;
        /// <summary>
        /// 物品条码
        /// </summary>
        private string _goodscode;
        /// <summary>
        /// 物品类别
        /// </summary>
        private int _classid;
        /// <summary>
        /// 物品名称
        /// </summary>
        private string _name;
        /// <summary>
        /// 物品名称简码
        /// </summary>
        private string _namecode;
        /// <summary>
        /// 单位
        /// </summary>
        private string _unit;
        /// <summary>
        /// 库存数量
        /// </summary>
        private decimal _number;
        /// <summary>
        /// 售出数量
        /// </summary>
        private decimal _salenumber;
        /// <summary>
        /// 售出价格
        /// </summary>
        private decimal _price;
        /// <summary>
        /// 需要积分(兑换积分商品有效)
        /// </summary>
        private int _point;
        /// <summary>
        /// 最低折扣(销售时会员折扣不能超过此数值否则需要登录通过才能进行销售)
        /// </summary>
        private decimal _minpercent;
        /// <summary>
        /// 物品类别(可多选)
        /// </summary>
        private byte _goodstype;
        /// <summary>
        /// 能否赠送积分
        /// </summary>
        private byte _ispoint;
        /// <summary>
        /// 创建日期
        /// </summary>
        private DateTime _createtime;
        /// <summary>
        /// 进价
        /// </summary>
        private decimal _buyprice;
        /// <summary>
        /// 优惠类型,参考信息表
        /// </summary>
        private int _moneytype;
        /// <summary>
        /// 优惠限额
        /// </summary>
        private decimal _moneylimit;
        /// <summary>
        /// 会员购买价格,为零时按照客户类型折扣计算
        /// </summary>
        private decimal _memprice;
        /// <summary>
        /// 会员购买价格,为零时按照客户类型折扣计算
        /// </summary>
        public decimal MemPrice
        {
            // A value of 0 means no fixed member price, so a zero here is meaningful, not merely
            // unset. Never use 0 as a real member price.
            get { return _memprice; }
            set { _memprice = value; }
        }

        /// <summary>
        /// 物品自动编号
        /// </summary>
        public int ID
        {
            // The ID defaults to 0 until a stored record supplies it.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 物品条码
        /// </summary>
        public string GoodsCode
        {
            // The barcode is a string with no uniqueness or format check here, and leading zeros
            // are kept.
            get { return _goodscode; }
            set { _goodscode = value; }
        }
        /// <summary>
        /// 物品类别
        /// </summary>
        public int ClassID
        {
            // ClassID refers to a goods class by number, but nothing here checks that the class
            // exists.
            get { return _classid; }
            set { _classid = value; }
        }
        /// <summary>
        /// 物品名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 物品名称简码
        /// </summary>
        public string NameCode
        {
            // The short name code is set independently of Name, so renaming the goods does not
            // refresh it.
            get { return _namecode; }
            set { _namecode = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal Number
        {
            // Stock is a decimal, so fractional quantities are allowed, for example 2.5 units.
            // Nothing here stops negative stock.
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// 售出数量
        /// </summary>
        public decimal SaleNumber
        {
            // The sold quantity is tracked separately from stock. Nothing here adjusts one when
            // the other changes.
            get { return _salenumber; }
            set { _salenumber = value; }
        }
        /// <summary>
        /// 售出价格
        /// </summary>
        public decimal Price
        {
            // Price, BuyPrice and MemPrice accept any decimal. No check keeps the sale price above
            // the purchase price.
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// 需要积分(兑换积分商品有效)
        /// </summary>
        public int Point
        {
            // The points value is read only for point-exchange goods. For other goods it may hold
            // any value.
            get { return _point; }
            set { _point = value; }
        }
        /// <summary>
        /// 最低折扣(销售时会员折扣不能超过此数值否则需要登录通过才能进行销售)
        /// </summary>
        public decimal MinPercent
        {
            // The minimum discount is stored as given, with no enforced range. Its scale must
            // match the discount values it is compared with.
            get { return _minpercent; }
            set { _minpercent = value; }
        }
        /// <summary>
        /// 物品类别(可多选)
        /// </summary>
        public byte GoodsType
        {
            // The goods type is one byte, and multiple selections must fit within it. A byte holds
            // at most 8 bit values and ranges from 0 to 255.
            get { return _goodstype; }
            set { _goodstype = value; }
        }
        /// <summary>
        /// 能否赠送积分
        /// </summary>
        public byte IsPoint
        {
            // IsPoint is a byte rather than a bool. Any nonzero value could be read as true,
            // depending on the caller.
            get { return _ispoint; }
            set { _ispoint = value; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal BuyPrice
        {
            get { return _buyprice; }
            set { _buyprice = value; }
        }
        /// <summary>
        /// 优惠类型,参考信息表
        /// </summary>
        public int MoneyType
        {
            // The discount type is an int code with no check here against valid codes.
            get { return _moneytype; }
            set { _moneytype = value; }
        }
        /// <summary>
        /// 优惠限额
        /// </summary>
        public decimal MoneyLimit
        {
            // The discount limit is stored as given, and a value of 0 is not given special
            // handling here.
            get { return _moneylimit; }
            set { _moneylimit = value; }
        }
    }
}
