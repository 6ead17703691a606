/*
 * Bundles a count-card model, a recharge-log model and a staff-money model under a freshly
 * generated string identifier, so the three can be kept and looked up together as one entry.
 */
using System;
using JaldaLio;
using JaldaLio.CysaLix;
using DevComponents.DotNetBar;

namespace JaldaLio.FormsMember
{
    public class TempCountInfo
    {
        string _guid;
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        JaldaLio.CysaLix.Model.ModelCardByCount _countInfo;
        public JaldaLio.CysaLix.Model.ModelCardByCount CountInfo
        {
            get { return _countInfo; }
            set { _countInfo = value; }
        }

        JaldaLio.CysaLix.Model.ModelRechargeLog _recInfo;
        public JaldaLio.CysaLix.Model.ModelRechargeLog RecInfo
        {
            get { return _recInfo; }
            set { _recInfo = value; }
        }

        JaldaLio.CysaLix.Model.ModelStaffMoney _staffMoneyInfo;
        public JaldaLio.CysaLix.Model.ModelStaffMoney StaffMoneyInfo
        {
            get { return _staffMoneyInfo; }
            set { _staffMoneyInfo = value; }
        }


        /// <summary>
        /// The three arguments are stored as given with no null checks, so any of them may be null.
        /// The Guid is created here rather than taken from the caller, and only the setter can
        /// replace it afterwards.
        /// </summary>
        public TempCountInfo(JaldaLio.CysaLix.Model.ModelCardByCount countInfo, JaldaLio.CysaLix.Model.ModelRechargeLog recInfo,JaldaLio.CysaLix.Model.ModelStaffMoney staffmoneyInfo)
        {
            _guid = System.Guid.NewGuid().ToString();
            _countInfo = countInfo;
            _recInfo = recInfo;
            _staffMoneyInfo = staffmoneyInfo;
        }
    }
}
