/*
 * Carries one staff member's money entry (identifiers, names, a money type, a limit and an
 * amount), with every field readable and writable through a property.
 */
using System;
using JaldaLio;
using JaldaLio.CysaLix;
using DevComponents.DotNetBar;

namespace JaldaLio.FormsMember
{
    public class TempOrderStaffMoneyInfo
    {
        string orderCode;
        /// <summary>
        /// Backs the Guid property below; it is not exposed under a name of its own.
        /// </summary>
        string goodsId;
        public string OrderCode
        {
            get { return orderCode; }
            set { orderCode = value; }
        }
        /// <summary>
        /// Reads and writes goodsId; both argument-taking constructors put their guid argument
        /// here.
        /// </summary>
        public string Guid
        {
            get { return goodsId; }
            set { goodsId = value; }
        }
        int staffNo;
        public int StaffNo
        {
            get { return staffNo; }
            set { staffNo = value; }
        }
        int staffId;
        public int StaffID
        {
            get { return staffId; }
            set { staffId = value; }
        }
        string ygName;
        public string StaffName
        {
            get { return ygName; }
            set { ygName = value; }
        }
        int bmPK;
        public int ClassID
        {
            get { return bmPK; }
            set { bmPK = value; }
        }
        string bmName;
        public string ClassName
        {
            get { return bmName; }
            set { bmName = value; }
        }
        int tcType;
        public int MoneyType
        {
            get { return tcType; }
            set { tcType = value; }
        }
        /// <summary>
        /// No sign or range rule is applied, so negative or zero limits are kept as passed.
        /// </summary>
        decimal _moneylimit;
        public decimal MoneyLimit
        {
            get { return _moneylimit; }
            set { _moneylimit = value; }
        }
        decimal _money;
        public decimal Money
        {
            get { return _money; }
            set { _money = value; }
        }
        /// <summary>
        /// Leaves every field at its default (strings null, numbers zero), for callers that fill
        /// the properties one by one.
        /// </summary>
        public TempOrderStaffMoneyInfo()
        {
        }

        /// <summary>
        /// Copies each argument into its matching field. OrderCode is not set by any constructor
        /// and stays null until it is assigned.
        /// </summary>
        public TempOrderStaffMoneyInfo(string guid, int staffNo, int staffID, string staffName, int classID, string className, int moneyType, decimal moneyLimit, decimal money)
        {
            this.goodsId = guid;
            this.staffNo = staffNo;
            this.staffId = staffID;
            this.ygName = staffName;
            this.bmPK = classID;
            this.bmName = className;
            this.tcType = moneyType;
            this._moneylimit = moneyLimit;
            this._money = money;
        }

        /// <summary>
        /// Works the same as the nine-argument overload except that StaffNo is not taken, so it
        /// stays 0. MoneyLimit and Money are stored without being checked against each other.
        /// </summary>
        public TempOrderStaffMoneyInfo(string guid, int staffID, string staffName, int classID, string className, int moneyType, decimal moneyLimit, decimal money)
        {
            this.goodsId = guid;
            this.staffId = staffID;
            this.ygName = staffName;
            this.bmPK = classID;
            this.bmName = className;
            this.tcType = moneyType;
            this._moneylimit = moneyLimit;
            this._money = money;
        }

    }
}
