/*
 * Business-layer access to time-based billing rules, placed over DalTimeRule. Add, Delete, GetList
 * and Update pass straight through to the data layer and return what it returns. GetModel fetches
 * the row set for one ID and fills a ModelTimeRule through DB2ModelConver, limited to the column
 * names in the shared fields array. One DalTimeRule instance, made in the constructor, serves
 * every call on the object.
 */
using System;
using System.Data;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DBUtility;
namespace JaldaLio.CysaLix.BLL
{
	/// <summary>
	///BLLTimeRule 的摘要说明
	/// </summary>
    public class BllTimeRule
    {
        /// <summary>
        /// Data-access object that every method of this class delegates to; it is readonly, so it
        /// is fixed for the object's lifetime.
        /// </summary>
        private readonly JaldaLio.CysaLix.DAL.DalTimeRule dal;

        public BllTimeRule()
        {
            dal = new JaldaLio.CysaLix.DAL.DalTimeRule();
        }

        //使用该表的字段  请创建为fields这个属性。
        private readonly String[] fields = new string[] { "ID", 
                                    "TimeRuleName", 
                                    "TimeUnit", 
                                    "UnitMoney",
                                    "OverTime", 
                                    "TimeRuleRemark", 
                                    "RuleCreateTime",
                                    "TimeRule" 
            
        };

        /// <summary>
        ///  增加一条数据
        /// </summary>
        /// <param name="model">实体类</param>
        public int Add(ModelTimeRule model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            dal.Delete(ID);
        }
        /// <summary>
        /// 按条件获计费规则信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据实体
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ModelTimeRule GetModel(int ID)
        {
            DataSet ds = dal.GetItem(ID);
            // Only an empty first table yields null; ds itself and its table count are not checked
            // here, so this relies on GetItem always returning at least one table.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ModelTimeRule model = new ModelTimeRule();

                // Every row is passed to the same model instance, so when more than one row comes
                // back, a later row is applied over an earlier one.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The fields array names the eight columns handed to the converter for this
                    // entity.
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                }
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        ///  修改一条数据
        /// </summary>
        /// <param name="model"></param>
        public int Update(ModelTimeRule model)
        {
            return dal.Update(model);
        }
    }
}
