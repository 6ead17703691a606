/*
 * Describes one line of an order: the goods by ID, type, code and name, the unit price and
 * discounted price, the quantity, whether it is service goods, and the staff money entries tied to
 * that line. It can be built empty and filled through its properties, or built with the main
 * values in one constructor call. Number is decimal, so fractional quantities are stored as given.
 */
using System;
using System.Collections.Generic;

namespace JaldaLio.CysaLix.Model
{
   /// <summary>
   /// 订单详细
   /// </summary>
   [Serializable]
   public class ModelOrderDetail:BaseModel
   {
       private int _id;
       private string _ordercode;
       private int _goodsid;
       private string _goodscode;
       private string _goodsname;
       private decimal _price;
       private decimal _DiscountPrice;
       private decimal _number;
       private bool _isServiceGoods;
       private List<ModelStaffMoney> _staffMoneyList;

       private decimal _percent;
       private int _areaid;
       private DateTime _createtime;
       private int _goodstype;

       public ModelOrderDetail()
       {
       }

       /// <summary>
       /// Sets nine fields; ID, Percent, AreaID, CreateTime and StaffMoneyList keep their defaults
       /// of 0, null or DateTime.MinValue. Price and discountPrice are adjacent decimals, so
       /// swapping them compiles without error.
       /// </summary>
       public ModelOrderDetail(string orderCode, int goodsID, int goodsType, string goodsCode, string goodsName, decimal price, decimal discountPrice, decimal number, bool isServiceGoods)
       {
           _ordercode = orderCode; _goodsid = goodsID; _goodstype = goodsType; _goodscode = goodsCode; _goodsname = goodsName;
           _price = price; _DiscountPrice = discountPrice; _number = number; _isServiceGoods = isServiceGoods;
       }

       public DateTime CreateTime
       {
           get { return _createtime; }
           set { _createtime = value; }
       }

       public int GoodsType
       {
           get { return _goodstype; }
           set { _goodstype = value; }
       }
       /// <summary>
       /// 折扣百分比
       /// </summary>
       public decimal Percent { get { return _percent; } set { _percent = value; } }

       /// <summary>
       /// 区域ID
       /// </summary>
       public int AreaID { get { return _areaid; } set { _areaid = value; } }
       public int ID { get { return _id; } set { _id = value; } }
       public string OrderCode { get { return _ordercode; } set { _ordercode = value; } }
       public int GoodsID { get { return _goodsid; } set { _goodsid = value; } }
       public string GoodsCode { get { return _goodscode; } set { _goodscode = value; } }
       public string GoodsName { get { return _goodsname; } set { _goodsname = value; } }
       public decimal Price { get { return _price; } set { _price = value; } }
       public decimal DiscountPrice { get { return _DiscountPrice; } set { _DiscountPrice = value; } }
       public decimal Number { get { return _number; } set { _number = value; } }
       public bool IsServiceGoods { get { return _isServiceGoods; } set { _isServiceGoods = value; } }

       /// <summary>
       /// The list starts null in both constructors, so a caller must create it before adding
       /// entries.
       /// </summary>
       public List<ModelStaffMoney> StaffMoneyList { get { return _staffMoneyList; } set { _staffMoneyList = value; } }
   }
}
