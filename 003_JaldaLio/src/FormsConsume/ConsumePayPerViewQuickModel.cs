/*
 * Bundles one goods record, one count-card record, one member-card record and a time. The
 * constructor fills all four, and plain get/set properties let callers replace any of them
 * afterwards.
 */
using System;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
    public class ConsumePayPerViewQuickModel
    {
        /// <summary>
        /// Assigns each argument through its property with no checks, so null records are stored as
        /// given. Time keeps whatever DateTimeKind the caller passed.
        /// </summary>
        public ConsumePayPerViewQuickModel(ModelGoods goodsinfo, ModelCardByCount cardbycountinfo, ModelMemCard memcardinfo, DateTime time)
        {// 消费项目模型
            Goodsinfo = goodsinfo;
            CardbyCountinfo = cardbycountinfo;
            Memcardinfo = memcardinfo;
            Time = time;
        }

        private  ModelGoods goodsinfo;
        /// <summary>
        /// 消费项目
        /// </summary>
        public ModelGoods Goodsinfo
        {
            get { return goodsinfo; }
            set { goodsinfo = value; }
        }

        ModelCardByCount cardbycountinfo;
        /// <summary>
        /// 限次卡
        /// </summary>
        public ModelCardByCount CardbyCountinfo
        {
            get { return cardbycountinfo; }
            set { cardbycountinfo = value; }
        }

        ModelMemCard memcardinfo;
        /// <summary>
        /// 会员卡
        /// </summary>
        public ModelMemCard Memcardinfo
        {
            get { return memcardinfo; }
            set { memcardinfo = value; }
        }
        /// <summary>
        /// This is a struct, so it can't be null. It only holds DateTime.MinValue if that value is
        /// passed in.
        /// </summary>
        DateTime time;
        /// <summary>
        /// 消费时间
        /// </summary>
        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }
    }
}
