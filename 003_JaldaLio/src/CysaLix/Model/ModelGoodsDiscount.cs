namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 会员物品折扣
    /// </summary>
    public class ModelGoodsDiscount : BaseModel
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _id;
        /// <summary>
        /// LevelID
        /// </summary>
        private int _levelid;
        /// <summary>
        /// GoodsID
        /// </summary>
        private int _goodsid;
        /// <summary>
        /// Discount
        /// </summary>
        private decimal _discount;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            // The ID defaults to 0 until it is assigned.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// LevelID
        /// </summary>
        public int LevelID
        {
            // Nothing here keeps the pair of LevelID and GoodsID unique, so duplicates must be
            // prevented where records are saved.
            get { return _levelid; }
            set { _levelid = value; }
        }
        /// <summary>
        /// GoodsID
        /// </summary>
        public int GoodsID
        {
            // GoodsID refers to a goods record, but its existence is not checked here.
            get { return _goodsid; }
            set { _goodsid = value; }
        }
        /// <summary>
        /// Discount
        /// </summary>
        public decimal Discount
        {
            // The discount is a decimal with no range enforced here. Its scale must match the
            // minimum discount it is compared against.
            get { return _discount; }
            set { _discount = value; }
        }
    }
}
