/*
 * A plain Serializable holder for one row of SMS parameter settings, with four read-write
 * properties: an int key and three strings. It has no constructor or checks, so unset strings are
 * null and pk is 0.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 短信参数设置表
    /// </summary>
    [Serializable]
    public class sms_cs
    {
        private int _pk;
        private string _v_code;
        private string _v_name;
        private string _v_description;
        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
        public string v_code
        {
            get { return _v_code; }
            set { _v_code = value; }
        }
        public string v_name
        {
            get { return _v_name; }
            set { _v_name = value; }
        }
        public string v_description
        {
            get { return _v_description; }
            set { _v_description = value; }
        }
    }
}
