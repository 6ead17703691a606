/*
 * Records one system log entry: the operator, the module area, an action type, detail text and a
 * creation time. The constructor reads the current operator's key, code and name from
 * LoginManager.Instance, so each new entry carries whoever is logged in when it is built. Area,
 * Type, Detail and CreateTime keep their defaults until set, and the operator fields can still be
 * overwritten through their setters.
 */
#region

using System;
using JaldaLio.CysaLix.BLL;

#endregion

namespace JaldaLio.CysaLix.Model
{
    [Serializable]
    public class ModelSysLog : BaseModel
    {
        #region Variables

        private int _id;
        private int _masterid;
        private string _masteraccount;
        private string _mastername;
        private string _area;
        /// <summary>
        /// Action code whose values are not defined in this class; it defaults to 0.
        /// </summary>
        private int _type;
        private string _detail;
        /// <summary>
        /// The constructor does not fill this, so it stays DateTime.MinValue unless assigned.
        /// </summary>
        private DateTime _createtime;

        #endregion

        #region Method

        /// <summary>
        /// Queries LoginManager on every construction. An entry created before anyone logs in gets
        /// whatever the login manager returns at that moment.
        /// </summary>
        public ModelSysLog()
        {
            LoginManager login = LoginManager.Instance;
            this._masterid = login.getLoginerEmployeePK();
            this._masteraccount = login.getLoginerEmployeeCode();
            this._mastername = login.getLoginerEmployeeName();
        }

        #endregion

        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public int MasterID
        {
            get { return _masterid; }
            set { _masterid = value; }
        }

        /// <summary>
        /// 操作员帐号
        /// </summary>
        public string MasterAccount
        {
            get { return _masteraccount; }
            set { _masteraccount = value; }
        }

        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string MasterName
        {
            get { return _mastername; }
            set { _mastername = value; }
        }

        /// <summary>
        /// 模块
        /// </summary>
        public string Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// 动作
        /// </summary>
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 详情
        /// </summary>
        public string Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        #endregion
    }
}
