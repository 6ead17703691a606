/*
 * Holds one record as plain read-write properties over private fields, with no validation and no
 * derived values. On construction, t_create_time is set to the local clock. Until they are
 * assigned, the strings are null, the ints are 0 and t_birthday is DateTime.MinValue. The
 * [Serializable] attribute lets runtime serializers copy every private field, so the class carries
 * no behaviour beyond storage.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// Runtime serialization copies the private fields directly and does not run the constructor,
    /// so a deserialized object keeps its stored t_create_time rather than getting a fresh one.
    /// </summary>
    [Serializable]
    public class cyvanor 
    {
        public cyvanor()
        {
            // DateTime.Now gives local time, not UTC. A caller that needs a specific creation time
            // must set t_create_time after construction, which overwrites this value.
            _t_create_time = DateTime.Now;
        }

        private int _pk;
        private int _i_class_id;
        private string _v_name;
        private string _v_sex;
        private string _v_phone;
        private string _v_address;
        private string _v_remark;
        /// <summary>
        /// i_class_id and v_class_name are stored separately and nothing here keeps them in step,
        /// so a caller that changes one must update the other itself.
        /// </summary>
        private string _v_class_name;
        private string _v_pwd;
        private string _v_no;
        /// <summary>
        /// _t_birthday is not initialised, so an unset value reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _t_birthday;
        private DateTime _t_create_time;
        private string _v_operator_name;
        private int _i_operator_pk;
        /// <summary>
        /// _i_operator, _i_operator_pk and _v_operator_name are independent fields, and setting one
        /// leaves the others untouched.
        /// </summary>
        private int _i_operator;

        //操作人
        public int i_operator
        {
            get { return _i_operator; }
            set { _i_operator = value; }
        }
        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
        public int i_class_id
        {
            get { return _i_class_id; }
            set { _i_class_id = value; }
        }
        public string v_name
        {
            get { return _v_name; }
            set { _v_name = value; }
        }
        public string v_sex
        {
            get { return _v_sex; }
            set { _v_sex = value; }
        }
        public string v_phone
        {
            get { return _v_phone; }
            set { _v_phone = value; }
        }
        public string v_address
        {
            get { return _v_address; }
            set { _v_address = value; }
        }
        public string v_remark
        {
            get { return _v_remark; }
            set { _v_remark = value; }
        }
        public string v_class_name
        {
            get { return _v_class_name; }
            set { _v_class_name = value; }
        }
        public string v_pwd
        {
            get { return _v_pwd; }
            set { _v_pwd = value; }
        }
        public string v_no
        {
            get { return _v_no; }
            set { _v_no = value; }
        }
        public DateTime t_birthday
        {
            get { return _t_birthday; }
            set { _t_birthday = value; }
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
    }
}
