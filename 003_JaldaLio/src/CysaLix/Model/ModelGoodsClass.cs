using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 物品类别
    /// </summary>
    [Serializable]
    public class ModelGoodsClass : BaseModel
    {
        /// <summary>
        /// 类别编号
        /// </summary>
        private int _id;
        /// <summary>
        /// 物品类别
        /// </summary>
        private string _classname;
        /// <summary>
        /// 父类ID 为零时代表该类别为父类
        /// </summary>
        private int _parentid;
        /// <summary>
        /// 类别编号
        /// </summary>
        public int ID
        {
            // The ID defaults to 0, which collides with the value ParentID uses for "no parent". A
            // class left unsaved could therefore be mistaken for a top-level reference.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 物品类别
        /// </summary>
        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }
        /// <summary>
        /// 父类ID 为零时代表该类别为父类
        /// </summary>
        public int ParentID
        {
            // No check stops a class from naming itself or a descendant as its parent. Tree walks
            // over these records can loop.
            get { return _parentid; }
            set { _parentid = value; }
        }
    }
}
