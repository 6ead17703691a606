/*
 * Holds a reminder type as a plain serializable pair: an integer ID and a type name. It has a
 * parameterless constructor and no behavior beyond reading and writing its fields.
 */
#region

using System;

#endregion

namespace JaldaLio.CysaLix.Model
{
    [Serializable]
    public class ModelRemindType
    {
        private int _id;
        private string _typename;

        public ModelRemindType()
        {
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
        /// 类型名
        /// </summary>
        public string TypeName
        {
            get { return _typename; }
            set { _typename = value; }
        }
    }
}
