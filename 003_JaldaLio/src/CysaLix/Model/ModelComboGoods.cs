/*
 * Describes one goods line inside a member combo for count cards. It records the combo code the
 * line belongs to, the goods ID, code and name, how many uses it includes and the price of each
 * use. Instances are built either empty and then filled through the properties, or in one step
 * through the six-argument constructor.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 会员套餐商品[次卡]
    /// </summary>
    [Serializable]
    public class ModelComboGoods : BaseModel
    {
        public ModelComboGoods()
        { }

        /// <summary>
        /// Sets every field except _id, because ID is not a constructor argument. For example, new
        /// ModelComboGoods("C1", 5, "G5", "Item", 10m, 8m) leaves ID at 0 until it is assigned.
        /// </summary>
        public ModelComboGoods(string comboCode, int goodsID, string goodsCode, string name, decimal number, decimal price)
        {
            _combocode = comboCode;
            _goodsid = goodsID;
            _goodscode = goodsCode;
            _name = name;
            _number = number;
            _price = price;
        }
        #region Model
        private int _id;
        private string _combocode;
        private int _goodsid;
        private string _goodscode;
        private string _name;
        /// <summary>
        /// Number is a decimal rather than an int, so fractional counts such as 2.5 are accepted.
        /// With Number 10 and Price 8, no total of 80 is derived here.
        /// </summary>
        private decimal _number;
        private decimal _price;
        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsID
        {
            set { _goodsid = value; }
            get { return _goodsid; }
        }
        /// <summary>
        /// 会员套餐编码
        /// </summary>
        public string ComboCode
        {
            set { _combocode = value; }
            get { return _combocode; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string GoodsCode
        {
            set { _goodscode = value; }
            get { return _goodscode; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 商品总次
        /// </summary>
        public decimal Number
        {
            set { _number = value; }
            get { return _number; }
        }
        /// <summary>
        /// 商品单次售价
        /// </summary>
        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }
        #endregion Model
    }
}
