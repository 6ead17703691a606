using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 物品清点
    /// </summary>
    [Serializable]
    public class ModelGoodsCheck : BaseModel
    {
        public ModelGoodsCheck() { }
        public ModelGoodsCheck(string goodsCode, string goodsName, decimal price, decimal number, decimal oldNumber, DateTime checkTime, string remarks)
        {
            _goodscode = goodsCode; _goodsName = goodsName; _price = price; _number = number; _oldNumber = oldNumber; _checkTime = checkTime; _remarks = remarks;
        }
        /// <summary>
        /// 自动编码
        /// </summary>
        private int _id;
        /// <summary>
        /// 物品编码
        /// </summary>
        private string _goodscode;
        /// <summary>
        /// 物品名称
        /// </summary>
        private string _goodsName;
        /// <summary>
        /// 物品数量
        /// </summary>
        private decimal _number;
        /// <summary>
        /// 物品售价
        /// </summary>
        private decimal _price;
        /// <summary>
        /// 清点前数量
        /// </summary>
        private decimal _oldNumber;
        /// <summary>
        /// 清点时间
        /// </summary>
        private DateTime _checkTime;
        /// <summary>
        /// 备用字段
        /// </summary>
        private string _remarks;

        /// <summary>
        /// 自动编码
        /// </summary>
        public int ID
        {
            // The ID defaults to 0 until it is assigned.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 物品编码
        /// </summary>
        public string GoodsCode
        {
            // The goods code and name are copies, not links, so they keep the values from the time
            // of the count.
            get { return _goodscode; }
            set { _goodscode = value; }
        }
        /// <summary>
        /// 物品名称
        /// </summary>
        public string GoodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }
        /// <summary>
        /// 物品数量
        /// </summary>
        public decimal Number
        {
            // Number is the counted quantity and OldNumber is the quantity before the count. The
            // change is Number minus OldNumber: for example, 8 - 10 = -2 means two units went
            // missing.
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// 物品售价
        /// </summary>
        public decimal Price
        {
            // The price is a snapshot taken with the count and does not follow later price
            // changes.
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// 清点前数量
        /// </summary>
        public decimal OldNumber
        {
            get { return _oldNumber; }
            set { _oldNumber = value; }
        }
        /// <summary>
        /// 清点时间
        /// </summary>
        public DateTime CheckTime
        {
            // CheckTime defaults to DateTime.MinValue if it is never set.
            get { return _checkTime; }
            set { _checkTime = value; }
        }
        /// <summary>
        /// 备用字段
        /// </summary>
        public string Remarks
        {
            // Remarks is free text and may be null.
            get { return _remarks; }
            set { _remarks = value; }
        }
    }
}
