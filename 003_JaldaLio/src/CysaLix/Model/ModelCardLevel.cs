/*
 * Holds one membership level as plain serializable get/set properties with no logic. It stores the
 * level name, the points needed to reach it, a points multiplier, a discount value and a day
 * count.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 会员等级
    /// </summary>
    [Serializable]
    public class ModelCardLevel : BaseModel
    {
        public ModelCardLevel()
        { }
        #region Model
        private int _id;
        private string _levelname;
        /// <summary>
        /// NeedPoint is a string even though it holds a points figure, so comparing it with a
        /// numeric total requires parsing it first. A null or non-numeric value would fail such a
        /// parse.
        /// </summary>
        private string _needpoint;
        private decimal _point;
        /// <summary>
        /// Percent and Point are decimals. The class does not fix whether Percent is a fraction
        /// like 0.9 or a whole number like 90, so callers must agree on one scale.
        /// </summary>
        private decimal _percent;
        private int _levelpastday;

        /// <summary>
        /// 累计升级时间(天)
        /// </summary>
        public int LevelPastDay
        {
            set { _levelpastday = value; }
            get { return _levelpastday; }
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
        /// 会员级别
        /// </summary>
        public string LevelName
        {
            set { _levelname = value; }
            get { return _levelname; }
        }
        /// <summary>
        /// 所需积分
        /// </summary>
        public string NeedPoint
        {
            set { _needpoint = value; }
            get { return _needpoint; }
        }
        /// <summary>
        /// 积分倍数
        /// </summary>
        public decimal Point
        {
            set { _point = value; }
            get { return _point; }
        }
        /// <summary>
        /// 折扣信息
        /// </summary>
        public decimal Percent
        {
            set { _percent = value; }
            get { return _percent; }
        }
        #endregion Model

    }
}
