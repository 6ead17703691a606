/*
 * Business-layer wrapper that reads reminder log rows through an IRemindLog object from the
 * DataAccess factory and turns DataSet rows into ModelRemindLog objects. Paged listing goes
 * straight to the data layer, while the single-item and by-date lookups map the first table's rows
 * with DB2ModelConver.DataRow2Model, using one fixed list of seven property names.
 */
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 提醒日志
    /// </summary>
    public class RemindLog
    {
        /// <summary>
        /// Created once per instance by the factory, and every method here goes through it.
        /// </summary>
        private readonly IRemindLog dal = DataAccess.CreateRemindLog();

        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, out int resCount)
        {
            // resCount is set by the data layer, not computed here.
            return dal.GetList(PageSize, PageIndex, strWhere, out resCount);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ModelRemindLog GetModel(int ID)
        {

            DataSet ds = dal.GetItem(ID);
            if (ds == null)
            {
                return null;
            }

            ModelRemindLog model = new ModelRemindLog();
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Every row is mapped onto the same model, so if the query returns several rows,
                // the last row's values are kept.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    string[] Properties = { "ID", "Type", "Title", "Content", "RuleID", "CreateTime", "IsRead" };
                    DB2ModelConver.DataRow2Model(row, model, Properties);
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据时间获取当前已经激活的提醒
        /// </summary>
        /// <returns>返回一个提醒日志的List集合</returns>
        public List<ModelRemindLog> GetModelList(System.DateTime dateTime)
        {
            DataSet ds = dal.GetList(dateTime);
            List<ModelRemindLog> lstResult = new List<ModelRemindLog>(); //新建List集合
            // If no rows match, the result is an empty list, not null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ModelRemindLog model = new ModelRemindLog();
                    string[] Properties = { "ID", "Type", "Title", "Content", "RuleID", "CreateTime", "IsRead" };
                    DB2ModelConver.DataRow2Model(row, model, Properties);
                    lstResult.Add(model);
                }
            }
            return lstResult;
        }
    }
}
