/*
 * Holds one goods line of an order as a serializable data object: the order code, the goods item's
 * ID, code, name and unit, the buy price, quantity, amount, returned quantity, supplier, class and
 * creation time. An instance is either created empty and filled through the properties, or filled
 * at once through the twelve-argument constructor. Nothing in the class computes or checks a
 * value; each property only reads or writes its backing field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;



namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// ModelOrderGoodsDetail
    /// </summary>
    [Serializable]
    public class ModelOrderGoodsDetail : BaseModel
    {
        /// <summary>
        /// Declaring the other constructor removes the implicit parameterless one, so it is written
        /// out here; XmlSerializer and object initializers need it. Fields keep their defaults:
        /// strings are null, numbers are zero and CreateTime is DateTime.MinValue.
        /// </summary>
        public ModelOrderGoodsDetail()
        {
        }
        /// <summary>
        /// Assigns every field except _id, which stays 0 until the ID property is set. detailMoneys
        /// is stored exactly as passed and is not derived from buyPrice times detailNumbers, so a
        /// line with price 2.5 and quantity 4 holds 10 only if the caller passes 10.
        /// </summary>
        public ModelOrderGoodsDetail(string orderCode, int goodsID, string goodsCode, string goodsName, string goodsUnit, decimal buyPrice,
            decimal detailNumbers, decimal detailMoneys, decimal returnNumber, DateTime createTime, int supplierID, int classID)
        {
            _ordercode = orderCode; _goodsid = goodsID; _goodscode = goodsCode; _goodsname = goodsName; _goodsunit = goodsUnit; _buyprice = buyPrice;
            _detailnumbers = detailNumbers; _detailMoneys = detailMoneys; _returnnumber = returnNumber; _createtime = createTime; _supplierid = supplierID; _classid = classID;
        }
        #region Model
        private int _id;

        private string _ordercode;

        private int _goodsid;

        private string _goodscode;

        private string _goodsname;

        private string _goodsunit;

        private decimal _buyprice;

        /// <summary>
        /// Quantities are decimal rather than int, so a fractional amount such as 0.5 of a unit can
        /// be held. ReturnNumber has the same type, so the two subtract without conversion.
        /// </summary>
        private decimal _detailnumbers;

        private decimal _detailMoneys;

        private decimal _returnnumber;

        private DateTime _createtime;

        private int _supplierid;

        private int _classid;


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
        public int SupplierID
        {
            get
            {
                return this._supplierid;
            }
            set
            {
                this._supplierid = value;
            }
        }
        public int ClassID
        {
            get
            {
                return this._classid;
            }
            set
            {
                this._classid = value;
            }
        }
        public decimal ReturnNumber
        {
            get
            {
                return this._returnnumber;
            }
            set
            {
                this._returnnumber = value;
            }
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
        public int GoodsID
        {
            get
            {
                return this._goodsid;
            }
            set
            {
                this._goodsid = value;
            }
        }
        public string GoodsCode
        {
            get
            {
                return this._goodscode;
            }
            set
            {
                this._goodscode = value;
            }
        }
        public string GoodsName
        {
            get
            {
                return this._goodsname;
            }
            set
            {
                this._goodsname = value;
            }
        }
        public string GoodsUnit
        {
            get
            {
                return this._goodsunit;
            }
            set
            {
                this._goodsunit = value;
            }
        }
        public decimal BuyPrice
        {
            get
            {
                return this._buyprice;
            }
            set
            {
                this._buyprice = value;
            }
        }
        public decimal DetailNumbers
        {
            get
            {
                return this._detailnumbers;
            }
            set
            {
                this._detailnumbers = value;
            }
        }
        public decimal DetailMoneys
        {
            get
            {
                return this._detailMoneys;
            }
            set
            {
                this._detailMoneys = value;
            }
        }
        #endregion Model

	}
}
