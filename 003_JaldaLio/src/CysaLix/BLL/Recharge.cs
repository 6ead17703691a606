/*
 * Exposes recharge-log operations over a DAL.Recharge instance, mostly by passing calls straight
 * through and returning the DAL's result. The two reading helpers copy DataSet rows into
 * ModelRechargeLog objects via DB2ModelConver.DataRow2Model. GetModel maps fourteen columns
 * including ReCode and GiveMoney, while GetModelList maps only the first twelve. GetAllList is
 * GetList with an empty condition, and GetRechargeHistoryByCardID hands back the first table of
 * the DAL's result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 充值记录
    /// </summary>
    public class Recharge
    {
        private readonly JaldaLio.CysaLix.DAL.Recharge dal;
        public Recharge()
        {
            dal = new JaldaLio.CysaLix.DAL.Recharge();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ID)
        {
            return dal.Exists(ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ModelRechargeLog model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ModelRechargeLog model, ModelCardByCount countModel, ModelStaffMoney staffmoneyInfo)
        {
            // All three models go to a single DAL call, and its bool result is returned unchanged.
            return dal.Add(model, countModel, staffmoneyInfo);
        }

        public bool Adds(ModelRechargeLog model)
        {
            return dal.Adds(model);
        }
        public bool AddSubtract(ModelRechargeLog model)
        {
            return dal.AddSubtract(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {

            dal.Delete(ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ModelRechargeLog GetModel(int ID)
        {

            // ds and its first table are read without a null check, so GetItem must return a
            // DataSet holding at least one table.
            DataSet ds = dal.GetItem(ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ModelRechargeLog model = new ModelRechargeLog();
                // The same model is filled on each pass, so if more than one row came back, later
                // rows overwrite earlier values.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    string[] fields ;
                    fields = new string[] { "ID", "MemID", "CardID", "MemName", "Type", "Money", "MoneyInfo", "CountInfo", "MasterID", "MasterName", "Remark", "CreateTime", "ReCode", "GiveMoney" };
                    DB2ModelConver.DataRow2Model(row, model, fields);
                }
                return model;
            }
            // An empty first table gives null rather than an empty model.
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Delegates to GetList with an empty string as the condition.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ModelRechargeLog> GetModelList(string strWhere)
        {
            DataSet dsList = dal.GetList(strWhere);
            List<ModelRechargeLog> modelList = new List<ModelRechargeLog>();

            // Each row gets its own model, and an empty table yields an empty list rather than
            // null.
            foreach (DataRow dr in dsList.Tables[0].Rows)
            {
                ModelRechargeLog model = new ModelRechargeLog();
                // ReCode and GiveMoney are absent here, so models from this method leave those two
                // properties at whatever ModelRechargeLog's constructor sets.
                string[] fields = new string[] { "ID", "MemID", "CardID", "MemName", "Type", "Money", "MoneyInfo", "CountInfo", "MasterID", "MasterName", "Remark", "CreateTime" };
                DB2ModelConver.DataRow2Model(dr, model, fields);
                modelList.Add(model);
            }
            return modelList;
        }


        /// <summary>
        /// 取消计次订单
        /// </summary>
        public bool CancelRecCountOrder(ModelMemCard memInfo, ModelRechargeLog RecInfo)
        {
            // The member card and the log being cancelled both go to the DAL, and its success flag
            // is returned unchanged.
            return dal.CancelRecCountOrder(memInfo,RecInfo);
        }

        /// <summary>
        /// 取消充值订单
        /// </summary>
        public bool CancelRecMoneyOrder(ModelMemCard memInfo, ModelRechargeLog RecInfo)
        {
            // Mirrors CancelRecCountOrder but calls the DAL's money-order cancellation with the
            // same two arguments.
            return dal.CancelRecMoneyOrder(memInfo,RecInfo);
        }

        #region  ExtensionMethod

        /// <summary>
        /// 根据卡号获取充值历史
        /// </summary>
        /// <param name="cardID">卡号</param>
        /// <returns></returns>
        public DataTable GetRechargeHistoryByCardID(string cardID)
        {
            DataTable result;
            DataSet ds = dal.GetRechargeHistoryByCardID(cardID);
            // A null DataSet gives a null result; otherwise the first table is returned as is,
            // even when it has no rows.
            if (ds != null && ds.Tables[0] != null)
            {
                result = ds.Tables[0];
            }
            else
            {
                result = null;
            }
            return result;
        }

        #endregion  ExtensionMethod


        public DataSet GetReportList(string condition)
        {
            // condition is forwarded unchanged to the DAL's report query.
            return dal.GetReportList(condition);
        }
    }
}
