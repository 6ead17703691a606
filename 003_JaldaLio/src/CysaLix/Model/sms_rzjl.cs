/*
 * A plain Serializable holder for one SMS log entry: the v_hy_ number, name and phone, the message
 * title and content, a send status code, send and creation times, the operator, and a delete flag.
 * Only the constructor does work, filling both time fields with the current local time; the status
 * and flag ints start at 0 and the strings at null.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 短信日志表
    /// </summary>
    [Serializable]
    public class sms_rzjl
    {
        private int _pk;
        private string _v_hy_no;
        private string _v_hy_name;
        private string _v_hy_phone;
        private string _v_sms_msg_title;
        private string _v_sms_msg_content;
        private int _i_sms_send_status;
        private DateTime _t_sms_send_time;
        private DateTime _t_create_time;
        private string _v_operator_name;
        private int _i_operator_pk;
        private int _i_delete;
        public sms_rzjl()
        {
            // DateTime.Now is read separately on each of these two lines, so t_sms_send_time and
            // t_create_time can differ by a few ticks; code comparing them should not assume they
            // are equal.
            _t_sms_send_time = Convert.ToDateTime(DateTime.Now);
            _t_create_time = Convert.ToDateTime(DateTime.Now);
        }
        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
        public string v_hy_no
        {
            get { return _v_hy_no; }
            set { _v_hy_no = value; }
        }
        public string v_hy_name
        {
            get { return _v_hy_name; }
            set { _v_hy_name = value; }
        }
        public string v_hy_phone
        {
            get { return _v_hy_phone; }
            set { _v_hy_phone = value; }
        }
        public string v_sms_msg_title
        {
            get { return _v_sms_msg_title; }
            set { _v_sms_msg_title = value; }
        }
        public string v_sms_msg_content
        {
            get { return _v_sms_msg_content; }
            set { _v_sms_msg_content = value; }
        }
        /// <summary>
        /// i_sms_send_status is a bare int with no range check or mapping here, and it is 0 until
        /// set.
        /// </summary>
        public int i_sms_send_status
        {
            get { return _i_sms_send_status; }
            set { _i_sms_send_status = value; }
        }
        public DateTime t_sms_send_time
        {
            get { return _t_sms_send_time; }
            set { _t_sms_send_time = value; }
        }
        public DateTime t_create_time
        {
            get { return _t_create_time; }
            set { _t_create_time = value; }
        }
        public string v_operator_name
        {
            get { return _v_operator_name; }
            set { _v_operator_name = value; }
        }
        public int i_operator_pk
        {
            get { return _i_operator_pk; }
            set { _i_operator_pk = value; }
        }
        public int i_delete
        {
            get { return _i_delete; }
            set { _i_delete = value; }
        }
    }
}
