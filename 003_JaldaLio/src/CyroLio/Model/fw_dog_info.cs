/*
 * Holds seven text values and one integer as a mutable, serializable record. Each property reads
 * or writes its own private field with no checks, so any value, including null, is accepted and
 * nothing is derived or shared between members.
 */
using System;

namespace CyroLio.Model
{
    /// <summary>
    /// Runtime serialization of a Serializable type stores its private fields by name, so renaming
    /// a backing field breaks reading data saved earlier.
    /// </summary>
    [Serializable()]
    public class fw_dog_info
    {
        /// <summary>
        /// Leaves every string field null and the integer zero until a property is set.
        /// </summary>
        public fw_dog_info()
        {
        }

        private string _v_dog_no;

        public string v_dog_no
        {
            get { return this._v_dog_no; }
            set { _v_dog_no = value; }
        }


        private string _v_soft_out_date;

        public string v_soft_out_date
        {
            get { return _v_soft_out_date; }
            set { this._v_soft_out_date = value; }
        }

        private string _v_client_num;

        public string v_client_num
        {
            get { return _v_client_num; }
            set { this._v_client_num = value; }
        }

        private string _v_shop_name;

        public string v_shop_name
        {
            get { return _v_shop_name; }
            set { _v_shop_name = value; }
        }

        private string _v_user_name;

        public string v_user_name
        {
            get { return _v_user_name; }
            set { this._v_user_name = value; }
        }

        private string _v_user_phone;

        public string v_user_phone
        {
            get { return _v_user_phone; }
            set { this._v_user_phone = value; }
        }

        private string _v_user_address;

        public string v_user_address
        {
            get { return _v_user_address; }
            set { this._v_user_address = value; }
        }

        /// <summary>
        /// Stays 0 when never set, and no range is enforced.
        /// </summary>
        private int _i_soft_type;

        public int i_soft_type
        {
            get { return _i_soft_type; }
            set { _i_soft_type = value; }
        }
    }
}
