/*
 * A plain Serializable holder for one common SMS template row: key, title, content, type, operator
 * and a delete flag. Its only behaviour is the constructor stamping the creation time, so every
 * other field starts at 0 or null.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 常用短信模板设置表
    /// </summary>
    [Serializable]
    public class sms_cydy
    {
        private int _pk;
        private string _v_title;
        private string _v_content;
        private string _v_operator_name;
        private int _i_type;
        private int _i_operator_pk;
        private DateTime _t_create_time;
        private int _i_delete;
        public sms_cydy()
        {
            // DateTime.Now gives local time at the moment the object is constructed, so
            // t_create_time reflects construction rather than any later step; assigning
            // t_create_time afterwards replaces it.
            _t_create_time = Convert.ToDateTime(DateTime.Now);
        }
        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
        public string v_title
        {
            get { return _v_title; }
            set { _v_title = value; }
        }
        public string v_content
        {
            get { return _v_content; }
            set { _v_content = value; }
        }
        public string v_operator_name
        {
            get { return _v_operator_name; }
            set { _v_operator_name = value; }
        }
        public int i_type
        {
            get { return _i_type; }
            set { _i_type = value; }
        }
        public int i_operator_pk
        {
            get { return _i_operator_pk; }
            set { _i_operator_pk = value; }
        }
        public DateTime t_create_time
        {
            get { return _t_create_time; }
            set { _t_create_time = value; }
        }
        public int i_delete
        {
            get { return _i_delete; }
            set { _i_delete = value; }
        }
    }
}
