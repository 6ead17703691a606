/*
 * Keeps one record of identifiers, a type code and operator details as plain get and set
 * properties over private fields. The constructor only sets t_create_time to the local current
 * time. Strings start as null, and pk, i_pt_type and i_operator_pk start at 0.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    [Serializable]
    public class zenraren_zf_jcsj
    {   
        public zenraren_zf_jcsj()
        {
            _t_create_time = DateTime.Now;
        }

        private int _pk;
        private string _v_merchant_no;
        private string _v_terminal_id;
        private string _v_lp_no;
        /// <summary>
        /// _i_pt_type is an unchecked int whose default is 0, so a caller cannot tell an unset
        /// field from an explicitly stored 0.
        /// </summary>
        private int _i_pt_type;
        private DateTime _t_create_time;
        private string _v_operator_name;
        private int _i_operator_pk;
        /// <summary>
        /// _v_mac is stored exactly as given, with no format or length check.
        /// </summary>
        private string _v_mac;

        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
        public string v_merchant_no
        {
            get { return _v_merchant_no; }
            set { _v_merchant_no = value; }
        }
        public string v_terminal_id
        {
            get { return _v_terminal_id; }
            set { _v_terminal_id = value; }
        }
        public string v_lp_no
        {
            get { return _v_lp_no; }
            set { _v_lp_no = value; }
        }
        public int i_pt_type
        {
            get { return _i_pt_type; }
            set { _i_pt_type = value; }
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
        public string v_mac
        {
            get { return _v_mac; }
            set { _v_mac = value; }
        }
    }
}
