using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 基础参数实体 类
    /// </summary>
    [Serializable]
    public class hy_jccs
    {
        /// <summary>
        /// 主键
        /// </summary>
        int _pk;

        /// <summary>
        /// 键
        /// </summary>
        string _v_key;

        /// <summary>
        /// 值
        /// </summary>
        string _v_value;

        /// <summary>
        /// 创建时间
        /// </summary>
        DateTime _t_create_time;

        /// <summary>
        /// 机器码
        /// </summary>
        string _v_mac;

        /// <summary>
        /// Only the creation time gets a default, the time of construction; key, value and machine
        /// code stay null until assigned.
        /// </summary>
        public hy_jccs()
        {
            _t_create_time = DateTime.Now;
        }

        /// <summary>
        /// 主键
        /// </summary>
        public int pk
        {
            set { _pk = value; }
            get { return _pk; }
        }

        /// <summary>
        /// 键
        /// </summary>
        public string v_key
        {
            set { _v_key = value; }
            get { return _v_key; }
        }

        /// <summary>
        /// 值
        /// </summary>
        public string v_value
        {
            set { _v_value = value; }
            get { return _v_value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime t_create_time
        {
            set { _t_create_time = value; }
            get { return _t_create_time; }
        }


        /// <summary>
        /// 机器码;
        /// </summary>
        public string v_mac
        {
            // The machine code is kept per entry, so the same key can appear once for each
            // machine.
            get { return _v_mac; }
            set { _v_mac = value; }
        }
    }
}
