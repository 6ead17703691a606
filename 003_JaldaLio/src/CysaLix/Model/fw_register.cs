/*
 * Holds one serializable record made of an integer key, an operation time and four string fields,
 * kept as plain properties with no validation. Unlike the other model classes, it does not derive
 * from BaseModel. Its constructor gives every member except pk a non-default starting value.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 挂失管理实体对象
    /// </summary>
    [Serializable]
    public class fw_register
    {
        /// <summary>
        /// 主键
        /// </summary>
        int _pk;

        /// <summary>
        /// 操作时间
        /// </summary>
        DateTime _t_time;

        /// <summary>
        /// 会员卡金额
        /// </summary>
        string _v_client_amount;

        /// <summary>
        /// 过期日
        /// </summary>
        string _v_out_date;

        /// <summary>
        /// 卡号ID
        /// </summary>
        string _v_dog_id;

        /// <summary>
        /// 当前状态
        /// </summary>
        string _v_dog_status;

        public fw_register()
        {
            // DateTime.Now is local time taken at construction, so an object built now and saved
            // later keeps this time unless t_time is reassigned.
            _t_time = DateTime.Now;

            // The strings start empty rather than null, so they can be read or concatenated before
            // any setter runs.
            _v_client_amount = "";

            _v_out_date = "";

            _v_dog_id = "";

            _v_dog_status = "";
        }

        public int pk
        {
            set { _pk = value; }
            get { return _pk; }
        }

        public DateTime t_time
        {
            set { _t_time = value; }
            get { return _t_time; }
        }

        public string v_client_amount
        {
            set { _v_client_amount = value; }
            get { return _v_client_amount; }
        }

        public string v_out_date
        {
            set { _v_out_date = value; }
            get { return _v_out_date; }
        }

        public string v_dog_id
        {
            set { _v_dog_id = value; }
            get { return _v_dog_id; }
        }

        public string v_dog_status
        {
            set { _v_dog_status = value; }
            get { return _v_dog_status; }
        }

    }
}
