/*
 * Describes one count-based membership card. It records the card number, the goods item and class
 * it applies to, and its price and validity window. It also keeps the total and used number of
 * uses, plus the combo ID and the recharge order code it is tied to. Every property is a direct
 * get/set over its private field, with no checks and no computed values. The [Serializable]
 * attribute lets the runtime serializer write all of these private fields, so renaming or retyping
 * a field changes the serialized shape.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 会员次卡
    /// </summary>
    [Serializable]
    public class ModelCardByCount : BaseModel
    {
        public ModelCardByCount()
        { }
        #region Model
        private int _id;
        private string _cardid;
        private int _goodsid;
        private int _classid;
        private string _msg;
        /// <summary>
        /// Money uses decimal so currency amounts keep exact cents.
        /// </summary>
        private decimal _money;
        /// <summary>
        /// StartTime, EndTime and CreateTime stay DateTime.MinValue until set, and no order among
        /// them is enforced.
        /// </summary>
        private DateTime _starttime;
        private DateTime _endtime;
        /// <summary>
        /// TotalCount and OverCount are stored independently, and nothing here keeps OverCount at
        /// or below TotalCount. For a card with TotalCount 10 and OverCount 3, the remaining 7 uses
        /// are not computed in this class.
        /// </summary>
        private int _totalcount;
        private int _overcount;
        private DateTime _createtime;
        /// <summary>
        /// ComboID is an int, while ModelComboGoods identifies a combo by the string ComboCode, and
        /// the two are not converted into each other here.
        /// </summary>
        private int _comboid;
        private string _recountcode;
        public int ComboID
        {
            set { _comboid = value; }
            get { return _comboid; }
        }
        /// <summary>
        /// 充值单号
        /// </summary>
        public string ReCountCode
        {
            set { _recountcode = value; }
            get { return _recountcode; }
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
        /// 会员卡号
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        /// <summary>
        /// 商品ID[项目消费]
        /// </summary>
        public int GoodsID
        {
            set { _goodsid = value; }
            get { return _goodsid; }
        }
        /// <summary>
        /// 商品分类ID[项目消费]
        /// </summary>
        public int ClassID
        {
            set { _classid = value; }
            get { return _classid; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Msg
        {
            set { _msg = value; }
            get { return _msg; }
        }
        /// <summary>
        /// 单卡价格
        /// </summary>
        public decimal Money
        {
            set { _money = value; }
            get { return _money; }
        }
        /// <summary>
        /// 开卡日期
        /// </summary>
        public DateTime StartTime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }
        /// <summary>
        /// 到期日期
        /// </summary>
        public DateTime EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        /// <summary>
        /// 总次数
        /// </summary>
        public int TotalCount
        {
            set { _totalcount = value; }
            get { return _totalcount; }
        }
        /// <summary>
        /// 已用次数
        /// </summary>
        public int OverCount
        {
            set { _overcount = value; }
            get { return _overcount; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion Model

    }
}
