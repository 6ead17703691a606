/*
 * Represents a goods order header with supplier, type, totals, stock-add and creation times,
 * owning master ID, an older order code, a remark and a state. It has three ways to build it:
 * empty, from individual values, or as a copy of another instance. Every property is a plain
 * get/set pair, so totals are stored as given and are not derived from any order lines.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 采购单
    /// </summary>
    [Serializable]
    public class ModelOrderGoods:BaseModel
    {
        private int _id;
        private string _ordercode;
        private int _supplierid;
        private int _ordertype;
        private decimal _totalnumber;
        private decimal _totalmoney;
        private DateTime _stockaddtime;
        private DateTime _createtime;
        private int _masterid;
        private string _oldordercode;
        private string _remark;
        private int _orderstate;
        public ModelOrderGoods()
        {
        }
        /// <summary>
        /// Assigns every field except ID, which stays 0. Parameter order differs from field order,
        /// and several neighbours share a type (totalNumber and totalMoney, createTime and
        /// stockAddTime), so arguments passed in the wrong position compile without error.
        /// </summary>
        public ModelOrderGoods(string orderCode, decimal totalNumber, decimal totalMoney, int orderType, DateTime createTime, DateTime stockAddTime,
            int supplierID, int masterID, string oldOrderCode, string remark, int orderState)
        {
            _ordercode = orderCode; _totalnumber = totalNumber; _totalmoney = totalMoney; _ordertype = orderType; _createtime = createTime; _stockaddtime = stockAddTime;
            _supplierid = supplierID; _masterid = masterID; _oldordercode = oldOrderCode; _remark = remark; _orderstate = orderState;
        }
        /// <summary>
        /// Copies all twelve fields, ID included, by reading the other instance's private fields
        /// directly; passing null throws a NullReferenceException. Every field is a value type or
        /// an immutable string, so later changes to the copy leave the original unchanged.
        /// </summary>
        public ModelOrderGoods(ModelOrderGoods other)
        {
            _id = other._id; _ordercode = other._ordercode; _supplierid = other._supplierid; _ordertype = other._ordertype;
            _totalnumber = other._totalnumber; _totalmoney = other._totalmoney; _stockaddtime = other._stockaddtime;
            _createtime = other._createtime; _masterid = other._masterid; _oldordercode = other._oldordercode;
            _remark = other._remark; _orderstate = other._orderstate;
        }
        public int OrderState { get { return _orderstate; } set { _orderstate = value; } }
        public string OldOrderCode { get { return _oldordercode; } set { _oldordercode = value; } }
        public int ID { get { return _id; } set { _id = value; } }
        public string OrderCode { get { return _ordercode; } set { _ordercode = value; } }
        public int SupplierID { get { return _supplierid; } set { _supplierid = value; } }
        public int OrderType { get { return _ordertype; } set { _ordertype = value; } }
        public decimal TotalNumber { get { return _totalnumber; } set { _totalnumber = value; } }
        public decimal TotalMoney { get { return _totalmoney; } set { _totalmoney = value; } }
        public DateTime StockAddTime { get { return _stockaddtime; } set { _stockaddtime = value; } }
        public DateTime CreateTime { get { return _createtime; } set { _createtime = value; } }
        public int MasterID { get { return _masterid; } set { _masterid = value; } }
        public string Remark { get { return _remark; } set { _remark = value; } }
    }
}
