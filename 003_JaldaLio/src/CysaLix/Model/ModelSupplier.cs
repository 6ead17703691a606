/*
 * Holds a supplier record: code, name, phone and network numbers, address, creation and end times,
 * a total transaction amount and a remark. The nine-argument constructor sets every field except
 * ID, so a supplier built that way has ID 0 until one is assigned. The class is marked
 * serializable and does nothing beyond its get/set properties.
 */
#region

using System;

#endregion

namespace JaldaLio.CysaLix.Model
{
    [Serializable]
    public class ModelSupplier : BaseModel
    {
        #region Variables

        private int _id;
        private string _supplierCode;
        private string _supplierName;
        private string _phoneNumber;
        private string _netNumber;
        private string _address;
        private DateTime _creatTime;
        /// <summary>
        /// EndTime is not compared with CreatTime, so an end earlier than the start is stored as
        /// given.
        /// </summary>
        private DateTime _endTime;
        /// <summary>
        /// decimal keeps the total exact. It is a stored value and is not summed from anything in
        /// this class.
        /// </summary>
        private decimal _totalMoney;
        private string _remark;

        #endregion

        public ModelSupplier()
        {
        }

        /// <summary>
        /// Parameters follow the field order with ID left out; the parameterless constructor exists
        /// for filling the fields one property at a time.
        /// </summary>
        public ModelSupplier(string supplierCode, string supplierName, string phoneNumber, string netNumber, string address,
            DateTime creatTime, DateTime endTime, decimal totalMoney, string remark)
        {
            _supplierCode = supplierCode;
            _supplierName = supplierName;
            _phoneNumber = phoneNumber;
            _netNumber = netNumber;
            _address = address;
            _creatTime = creatTime;
            _endTime = endTime;
            _totalMoney = totalMoney;
            _remark = remark;
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string SupplierCode
        {
            get { return _supplierCode; }
            set { _supplierCode = value; }
        }

        public string SupplierName
        {
            get { return _supplierName; }
            set { _supplierName = value; }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        public string NetNumber
        {
            get { return _netNumber; }
            set { _netNumber = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public DateTime CreatTime
        {
            get { return _creatTime; }
            set { _creatTime = value; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal TotalMoney
        {
            get { return _totalMoney; }
            set { _totalMoney = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
