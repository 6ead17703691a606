/*
 * Stores one record whose string properties all start as empty strings rather than null, so
 * readers need no null checks unless a caller later assigns null. t_create_time starts at the
 * local time of construction and pk at 0. Every property is a direct get and set over its field.
 */
using System;


namespace JaldaLio.CysaLix.Model
{
    [Serializable]
    public class xtgl_gsxx 
    {
        public xtgl_gsxx()
        {
            // These empty-string defaults apply only when the constructor runs. Runtime
            // deserialization skips the constructor and restores whatever the serialized fields
            // held.
            _v_no = "";
            _v_name = "";  
            _v_people = "";
            _v_phone = "";
            _v_email = "";
            _v_address = "";
            _t_create_time = DateTime.Now;
            _v_detail = "";
            
        }

        private string _v_no;
        private string _v_name;  
        private string _v_people;
        private string _v_phone;
        private string _v_email;
        private string _v_address;
        private DateTime _t_create_time;
        private string _v_detail;
        /// <summary>
        /// _pk is not set in the constructor and stays 0 until assigned.
        /// </summary>
        private int _pk;

        public string v_no
        {
            get { return _v_no; }
            set { _v_no = value; }
        }
        public string v_name
        {
            get { return _v_name; }
            set { _v_name = value; }
        }
        public string v_people
        {
            get { return _v_people; }
            set { _v_people = value; }
        }
        public string v_phone
        {
            get { return _v_phone; }
            set { _v_phone = value; }
        }
        public string v_email
        {
            get { return _v_email; }
            set { _v_email = value; }
        }
        public string v_address
        {
            get { return _v_address; }
            set { _v_address = value; }
        }
        public DateTime t_create_time
        {
            get { return _t_create_time; }
            set { _t_create_time = value; }
        }
        public string v_detail
        {
            get { return _v_detail; }
            set { _v_detail = value; }
        }
        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
    }
}
