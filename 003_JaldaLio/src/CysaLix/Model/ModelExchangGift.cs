/*
 * Holds one gift that members can exchange for points. It stores the gift's ID, code, name and
 * photo string, the points one exchange costs, the quantity offered and how many have already been
 * exchanged. All of these are plain serializable get/set properties with no logic.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    ///  兑换礼品
    /// </summary>
    [Serializable]
    public class ModelExchangGift : BaseModel
    {
        public ModelExchangGift()
        { }
        #region Model
        /// <summary>
        /// The key property here is GiftID rather than ID as in the other models, so code that
        /// reads an ID property by name will not find one on this class.
        /// </summary>
        private int _giftid;
        private string _giftcode;
        private string _giftname;
        private string _photo;
        /// <summary>
        /// Point is an int, so the points cost of a gift is always a whole number.
        /// </summary>
        private int _point;
        /// <summary>
        /// Number and ExchangNum are separate ints, and nothing keeps ExchangNum at or below Number
        /// or computes what remains. With Number 20 and ExchangNum 5, both values are stored but
        /// the 15 left is not.
        /// </summary>
        private int _number;
        private int _exchangnum;
        /// <summary>
        /// ID
        /// </summary>
        public int GiftID
        {
            set { _giftid = value; }
            get { return _giftid; }
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string GiftCode
        {
            set { _giftcode = value; }
            get { return _giftcode; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GiftName
        {
            set { _giftname = value; }
            get { return _giftname; }
        }
        /// <summary>
        /// 产品图片
        /// </summary>
        public string Photo
        {
            set { _photo = value; }
            get { return _photo; }
        }
        /// <summary>
        /// 兑换所需积分
        /// </summary>
        public int Point
        {
            set { _point = value; }
            get { return _point; }
        }
        /// <summary>
        /// 兑换礼品数量
        /// </summary>
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        /// <summary>
        /// 已有兑换数量
        /// </summary>
        public int ExchangNum
        {
            set { _exchangnum = value; }
            get { return _exchangnum; }
        }
        #endregion Model

    }
}
