/*
 * Business-layer facade over an IRemindRule data object from the DataAccess factory. Add, update,
 * delete, existence checks and filtered lists pass straight through. GetModel and GetModelList
 * turn DataSet rows into ModelRemindRule objects with DB2ModelConver.DataRow2Model and a fixed
 * list of nine property names. RemindModelList links rules to logs: it calls ProcessRemind for a
 * date, then returns that date's ModelRemindLog list through a new RemindLog instance.
 */
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.Model;
using System.Collections.Generic;
using System.Data;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 提醒规则
    /// </summary>
    public class RemindRule
    {
        private readonly IRemindRule dal = DataAccess.CreateRemindRule();

        public void Add(ModelRemindRule model)
        {
            dal.Add(model);
        }

        public void Delete(int ID)
        {
            dal.Delete(ID);
        }

        /// <summary>
        /// Unlike Delete, this passes back the data layer's bool result instead of returning
        /// nothing.
        /// </summary>
        public bool DeleteRule(int ruleId)
        {
            return dal.DeleteRule(ruleId);
        }

        public bool Exists(int ID)
        {
            return dal.Exists(ID);
        }

        public DataSet GetAllList()
        {
            // Reuses GetList, so any change to how GetList filters also applies here.
            return GetList("");
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ModelRemindRule GetModel(int ID)
        {

            DataSet ds = dal.GetItem(ID);
            // A null DataSet and an empty first table both give null, so callers need only one
            // null check.
            if (ds == null)
            {
                return null;
            }
            else
            {
                ModelRemindRule model = new ModelRemindRule();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Each row overwrites the same model, so with several rows the last row's
                    // values are kept.
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        string[] Properties = { "ID", "Title", "Content", "MemID", "Type", "Date", "Rule", "RuleSql",
                        "TypeID"};
                        DB2ModelConver.DataRow2Model(row, model, Properties);
                    }
                    return model;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 根据过滤条件生成Model实体集合
        /// </summary>
        /// <param name="strWhere">返回满足条件的Model集合</param>
        public List<ModelRemindRule> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<ModelRemindRule> lstResult = new List<ModelRemindRule>(); //新建List集合
            // If no rows match, the result is an empty list, not null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ModelRemindRule model = new ModelRemindRule();
                    string[] Properties = { "ID", "Title", "Content", "MemID", "Type", "Date", "Rule", "RuleSql", "TypeID" };
                    DB2ModelConver.DataRow2Model(row, model, Properties);
                    lstResult.Add(model);
                }
            }
            return lstResult;
        }
        /// <summary>
        /// 提醒规则模型集合
        /// </summary>
        /// <param name="Date">提醒时间</param>
        /// <returns>返回一个提醒日志的List集合</returns>
        public List<ModelRemindLog> RemindModelList(System.DateTime Date)
        {
            // ProcessRemind runs before the log query, so the list is read only after the data
            // layer has handled Date.
            dal.ProcessRemind(Date);
            // Each call creates a new RemindLog, which gets its own IRemindLog from the factory.
            BLL.RemindLog bll = new BLL.RemindLog();
            return bll.GetModelList(Date);
        }

        public void Update(ModelRemindRule model)
        {
            dal.Update(model);
        }
    }
}
