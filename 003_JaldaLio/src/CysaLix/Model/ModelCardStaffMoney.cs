/*
 * Records a staff member's performance amount for a member card. It stores the staff ID, the
 * amount, a creation time, and the member's card number and name, as plain get/set properties over
 * private fields with no checks.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// 员工业绩
    /// </summary>
    public class ModelCardStaffMoney : BaseModel
    {
        public ModelCardStaffMoney()
        { }
        #region Model
        private int _id;
        private int _staffid;
        /// <summary>
        /// CreateTime stays DateTime.MinValue unless it is assigned.
        /// </summary>
        private DateTime _createtime;
        /// <summary>
        /// StaffMoney is a decimal amount and is accepted as given, including zero or negative
        /// values.
        /// </summary>
        private decimal _staffmoney;
        /// <summary>
        /// CardID and MemName are plain strings set independently, and nothing here ties MemName to
        /// the holder of CardID.
        /// </summary>
        private string _cardid;
        private string _memname;


        /// <summary>
        /// 会员卡号
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }

        /// <summary>
        /// 会员姓名
        /// </summary>
        public string MemName
        {
            set { _memname = value; }
            get { return _memname; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 员工ID
        /// </summary>
        public int StaffID
        {
            set { _staffid = value; }
            get { return _staffid; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 业绩
        /// </summary>
        public decimal StaffMoney
        {
            set { _staffmoney = value; }
            get { return _staffmoney; }
        }
        #endregion Model

    }
}
