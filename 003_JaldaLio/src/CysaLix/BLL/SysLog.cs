/*
 * System-log operations are routed to a single DAL.SysLog instance. Add, Delete,
 * ClearLogBeforeDays and both GetList overloads pass through to it. GetModel and GetModelList map
 * the returned DataRows onto ModelSysLog objects with DB2ModelConver.DataRow2Model, using the same
 * eight column names. GetAllList reuses the string-filter GetList overload.
 */
using System;
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 系统日志  bll
    /// </summary>
    public class SysLog
    {
        private readonly JaldaLio.CysaLix.DAL.SysLog dal = null;

        public SysLog()
        {
            dal = new JaldaLio.CysaLix.DAL.SysLog();
        }
       

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.ModelSysLog model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 清除指定天数前的日志。
        /// </summary>
        public int ClearLogBeforeDays(int days)
        {
            // The count returned by the DAL is passed back to the caller unchanged.
            return dal.ClearLogBeforeDays(days);
        }
        /// <summary>
        /// 删除一条日志。
        /// </summary>
        public void Delete(int ID)
        {
            dal.Delete(ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // The call goes to this class's own GetList with an empty condition string, so the
            // result comes from the same DAL path as a filtered call.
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
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // resCount is passed by ref, so after the call it holds whatever value the DAL wrote
            // into it.
            return dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }

        /// <summary>
        /// 获得一个实体。
        /// </summary>
        public Model.ModelSysLog GetModel(int ID)
        {
            DataSet ds = dal.GetItem(ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                Model.ModelSysLog model = new Model.ModelSysLog();
                // Every row is written into the same model object. If the DAL returns several
                // rows, fields from later rows overwrite earlier ones and the last row wins.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string[] objFilds ={"ID", "MasterID", "MasterAccount", "MasterName", "Area", "Type", "Detail", "CreateTime"};
                    DB2ModelConver.DataRow2Model(dr, model, objFilds);
                }
                return model;
            }
            else
            {
                // No matching row yields null, unlike Supplier.GetModel, which returns an empty
                // model in that case.
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.ModelSysLog> GetModelList(string strWhere)
        {
            DataSet ds  = dal.GetList(strWhere);
            List<Model.ModelSysLog> modelList = new List<Model.ModelSysLog>();
            // A fresh ModelSysLog is created for each row, in table order. An empty table gives an
            // empty list, not null.
            foreach (DataRow dataRow in ds.Tables[0].Rows)
            {
                Model.ModelSysLog model = new Model.ModelSysLog();
                string[] objFilds ={"ID", "MasterID", "MasterAccount", "MasterName", "Area", "Type", "Detail", "CreateTime"};
                DB2ModelConver.DataRow2Model(dataRow, model, objFilds);
                modelList.Add(model);
            }
            return modelList;
        }
    }
}
