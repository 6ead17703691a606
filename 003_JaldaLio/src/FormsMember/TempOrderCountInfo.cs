/*
 * Holds the count figures for one count ID, a class flag and a list of per-staff money entries,
 * all of which can be changed after construction.
 */
using System.Collections.Generic;
using JaldaLio;
using JaldaLio.CysaLix;
using DevComponents.DotNetBar;

namespace JaldaLio.FormsMember
{
    public class TempOrderCountInfo
    {
        int _countid;
        public int CountID
        {
            get { return _countid; }
            set { _countid = value; }
        }
        int _totalcount;
        public int TotalCount
        {
            get { return _totalcount; }
            set { _totalcount = value; }
        }
        int _overcount;
        public int OverCount
        {
            get { return _overcount; }
            set { _overcount = value; }
        }
        int _currentcount;
        public int CurrentCount
        {
            get { return _currentcount; }
            set { _currentcount = value; }
        }
        bool _isclass;
        public bool IsClass
        {
            get { return _isclass; }
            set { _isclass = value; }
        }
        List<TempOrderStaffMoneyInfo> _stafflist;
        public List<TempOrderStaffMoneyInfo> StaffList
        {
            get { return _stafflist; }
            set { _stafflist = value; }
        }
        /// <summary>
        /// The four counts are copied as given, with no check that they agree with each other or
        /// are non-negative. IsClass is stored unchanged.
        /// </summary>
        public TempOrderCountInfo(int countid,int totalcount,int overcount,int currentcount,bool isclass)
        {
            _countid = countid;
            _totalcount = totalcount;
            _overcount = overcount;
            _currentcount = currentcount;
            // StaffList starts as an empty list rather than null, so callers can add to it
            // straight away. The setter can still replace it with null or with a list shared
            // elsewhere.
            _stafflist = new List<TempOrderStaffMoneyInfo>();
            _isclass = isclass;
        }
    }
}
