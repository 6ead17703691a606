/*
 * Runs the business layer for group SMS by wrapping three DAL objects: one for common phrases
 * (sms_cydy), one for the word library (sms_cs) and one for the send log (sms_rzjl). Add and
 * Update reject a null model with false before reaching the DAL, and Delete passes the key
 * straight through. Each list method builds a WHERE string, fetches a DataSet from its DAL and
 * turns the first table's rows into models with DataRowToModel. A list method returns null when no
 * DataSet or table comes back, and an empty list when the table has no rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.DBUtility;

namespace JaldaLio.CysaLix.BLL
{
    /*
     * 群发短信处理介面，以管理程序运作
     * SmsCydy = sms_cydy 简称
     * SmsCs = sms_cs     简称
     * SmsRzjl = sms_rzjl 简称
     * */
    public class SmsGroupSendManager{
        /* singleton */
        #region singleton
        static SmsGroupSendManager instance = new SmsGroupSendManager();
        /// <summary>
        /// Returns the object created once at type load; the constructor is public, so other
        /// instances with their own DAL objects can still be made.
        /// </summary>
        public static SmsGroupSendManager Instance{
            get { return instance; }
        }
        public SmsGroupSendManager(){}
        #endregion

        #region value, attribute
        /* 处理常用短语的DAL */
        private DAL.sms_cydy smsCydyDal = new JaldaLio.CysaLix.DAL.sms_cydy();
        /* 处理词库的DAL */
        private DAL.sms_cs smsCsDal = new JaldaLio.CysaLix.DAL.sms_cs();
        /* 处理日志的DAL */
        private DAL.sms_rzjl smsRzjlDal = new JaldaLio.CysaLix.DAL.sms_rzjl();
        #endregion

        #region value, attribute for common
        /* 常用短语处理介面 */
        public bool smsCydyAdd(Model.sms_cydy model){
            // A null model returns false without reaching the DAL, so false covers both rejected
            // input and a failed insert.
            if(null==model)return false;
            return smsCydyDal.Add(model);
        }
        public bool smsCydyUpdate(Model.sms_cydy model){
            if(null == model)return false; 
            return smsCydyDal.Update(model);
        }
        public bool smsCydyDelete(int pk){return smsCydyDal.Delete(pk);}
        /* 取得某类型的常用短语清单 */
        public List<Model.sms_cydy> getAllSmsCydyModelListByType(int nType, string strKeyWord)
        {
            // Only rows whose i_delete is 0 are listed, whatever filters follow.
            string strWhere = string.Format("i_delete=0");
            // Zero or a negative type means no type filter; nType 3 gives "i_delete=0 and i_type =
            // 3".
            if (nType > 0)
            {
                strWhere += string.Format(" and i_type = {0}", nType);
            }
            if (null != strKeyWord && strKeyWord.Length > 0)
            {
                // Single quotes are doubled so the keyword stays inside the literal, e.g. O'Neil
                // becomes O''Neil; a row matches when either title or content contains it.
                strWhere += string.Format(" and (v_title like '%{0}%' or v_content like '%{0}%')", strKeyWord.Replace("'", "''"));
            }
            DataSet ds = smsCydyDal.GetList(strWhere);
            // Callers must tell null (no data returned) apart from an empty list (no matching
            // rows).
            if (null == ds || 0 == ds.Tables.Count) return null;
            List<Model.sms_cydy> list = new List<Model.sms_cydy>();
            Model.sms_cydy model = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                model = smsCydyDal.DataRowToModel(row);
                // Rows that DataRowToModel turns into null are skipped, so the list may be shorter
                // than the table.
                if (null != model) list.Add(model);
            }
            return list;
        }
        #endregion

        #region value, attribute for sms_cs
        public bool smsCsAdd(Model.sms_cs model)
        {
            if (null == model) return false;
            return smsCsDal.Add(model);
        }
        public bool smsCsUpdate(Model.sms_cs model)
        {
            if (null == model) return false;
            return smsCsDal.Update(model);
        }
        public bool smsCsDelete(int pk) { return smsCsDal.Delete(pk); }
        /* 取得所有词库清单 */
        public List<Model.sms_cs> getAllSmsCsModelList()
        {
            // An empty condition is passed, so this method adds no filter of its own.
            DataSet ds = smsCsDal.GetList("");
            if (null == ds || 0 == ds.Tables.Count) return null;
            List<Model.sms_cs> list = new List<Model.sms_cs>();
            Model.sms_cs model = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                model = smsCsDal.DataRowToModel(row);
                if (null != model) list.Add(model);
            }
            return list;
        }
        #endregion

        #region value, attribute for sms_rzjl
        public bool smsRzjlAdd(Model.sms_rzjl model)
        {
            if (null == model) return false;
            return smsRzjlDal.Add(model);
        }
        public bool smsRzjlUpdate(Model.sms_rzjl model) {
            if (null == model) return false;
            return smsRzjlDal.Update(model); 
        }
        public bool smsRzjlDelete(int pk) { return smsRzjlDal.Delete(pk); }
        /* 按条件取得已经发送的记录清单 */
        public List<Model.sms_rzjl> getAllSmsRzjlModelListByCondition(DateTime startDate, DateTime endDate, string strKeywords, int nSendStatus)
        {
            /* 建立查询条件 */
            string sWhere = "";
            /* 处理日期问题
             * t_sms_send_time >= ，t_sms_send_time <= 
             * */
            sWhere += string.Format("(t_sms_send_time >= '{0}' and t_sms_send_time <= '{1}')", startDate, endDate);
            /* 处理关键词 v_hy_no, v_hy_name, v_hy_phone */
            if (null != strKeywords && strKeywords.Length > 0)
            {
                // Unlike the LIKE match for phrases, the keyword must equal the member number,
                // name or phone exactly.
                sWhere += string.Format(" and (v_hy_no = '{0}' or v_hy_name = '{0}' or v_hy_phone = '{0}')", strKeywords.Replace("'", "''"));
            }
            /* 处理发送状态 i_sms_send_status */
            if (nSendStatus >= 0)
            {
                // A negative status such as -1 skips this filter; 0 and above filter on that exact
                // status.
                sWhere += string.Format(" and (i_sms_send_status = {0})", nSendStatus);
            }
            /* 进行筛选 */
            DataSet ds = smsRzjlDal.GetList(sWhere);
            // Same null-versus-empty rule as the phrase query: null means no DataSet or table came
            // back.
            if (null == ds || 0 == ds.Tables.Count) return null;
            List<Model.sms_rzjl> list = new List<Model.sms_rzjl>();
            Model.sms_rzjl model = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                model = smsRzjlDal.DataRowToModel(row);
                if (null != model) list.Add(model);
            }
            return list;
        }
        #endregion
    }
}
