/*
 * Holds one phone log entry as a serializable data object: card ID, name, phone number, an int
 * type, a string state, a creation time and a remark. It only stores values; each property reads
 * or writes its backing field with no checks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;



namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// ModelPhoneLog
    /// </summary>
    [Serializable]
    public class ModelPhoneLog : BaseModel
    {
        /// <summary>
        /// Sets nothing, so a new instance has null strings, ID and Type 0, and CreateTime
        /// DateTime.MinValue until the properties are assigned.
        /// </summary>
        public ModelPhoneLog()
        {
        }
        #region Model
        private int _id;

        private string _cardid;

        private string _name;

        private string _phone;

        private int _type;

        /// <summary>
        /// State is held as a string, unlike Type, so any text is accepted and nothing here
        /// restricts it to a fixed set of values.
        /// </summary>
        private string _state;

        private DateTime _createtime;

        private string _phoneremark;

        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string CardID
        {
            get
            {
                return this._cardid;
            }
            set
            {
                this._cardid = value;
            }
        }
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        public string Phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                this._phone = value;
            }
        }
        public int Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }
        public DateTime CreateTime
        {
            get
            {
                return this._createtime;
            }
            set
            {
                this._createtime = value;
            }
        }
        public string PhoneRemark
        {
            get
            {
                return this._phoneremark;
            }
            set
            {
                this._phoneremark = value;
            }
        }
        #endregion Model

	}
}
