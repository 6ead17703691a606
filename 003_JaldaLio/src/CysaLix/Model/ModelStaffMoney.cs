/*
 * Records one staff money entry: the staff member and category it belongs to, the category limit
 * and the entry amount, an order serial number, an optional goods item, a change type, a remark
 * and a creation time. Names are stored next to ids, so a record keeps the staff and category
 * names it was given. The nine-argument constructor fills every field except ID, GoodsID,
 * GoodsName and CreateTime; those keep their defaults until set through properties.
 */
#region

using System;

#endregion

namespace JaldaLio.CysaLix.Model
{
    [Serializable]
    public class ModelStaffMoney : BaseModel
    {
        #region Variables

        private int _id;
        private int _staffid;
        private string _staffname;
        private int _classid;
        private string _classname;
        private decimal _moneylimit;
        private decimal _money;
        private string _ordercode;
        /// <summary>
        /// GoodsID and GoodsName are optional; a record built with the full constructor has 0 and
        /// null here.
        /// </summary>
        private int _goodsid;
        private string _goodsname;
        /// <summary>
        /// Neither constructor sets this, so it stays DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _createtime;
        private string _remark;
        /// <summary>
        /// Integer code for the kind of change; its values are not defined in this class.
        /// </summary>
        private int _changetype;
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public int ChangeType
        {
            get { return _changetype; }
            set { _changetype = value; }
        }

        /// <summary>
        /// Leaves every field at its default (0, null or DateTime.MinValue) so the caller can fill
        /// it property by property.
        /// </summary>
        public ModelStaffMoney()
        {
        }

        /// <summary>
        /// Arguments map one-to-one onto fields in the order given. moneyLimit and money are
        /// separate values: the category limit and this entry's amount.
        /// </summary>
        public ModelStaffMoney(int staffID, string staffName, int classID, string className, decimal moneyLimit, decimal money, string orderCode, int changeType, string remark)
        {
            _staffid = staffID; _staffname = staffName; _classid = classID; _classname = className;
            _moneylimit = moneyLimit; _money = money; _ordercode = orderCode; _changetype = changeType; _remark = remark;
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 职员ID
        /// </summary>
        public int StaffID
        {
            get { return _staffid; }
            set { _staffid = value; }
        }

        /// <summary>
        /// 职员姓名
        /// </summary>
        public string StaffName
        {
            get { return _staffname; }
            set { _staffname = value; }
        }

        /// <summary>
        /// 职员类别ID
        /// </summary>
        public int ClassID
        {
            get { return _classid; }
            set { _classid = value; }
        }

        /// <summary>
        /// 职员类别名称
        /// </summary>
        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }

        /// <summary>
        /// 结算额度
        /// </summary>
        public decimal MoneyLimit
        {
            get { return _moneylimit; }
            set { _moneylimit = value; }
        }

        /// <summary>
        /// 提成金额
        /// </summary>
        public decimal Money
        {
            get { return _money; }
            set { _money = value; }
        }

        /// <summary>
        /// 流水号
        /// </summary>
        public string OrderCode
        {
            get { return _ordercode; }
            set { _ordercode = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsID
        {
            get { return _goodsid; }
            set { _goodsid = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            get { return _goodsname; }
            set { _goodsname = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        #endregion
    }
}
