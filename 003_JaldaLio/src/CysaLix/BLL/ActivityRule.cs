/*
 * Business-layer logic for activity rules that hands add, delete, existence, update and query
 * calls to a data-access object from DataAccess.CreateActivityRule. Query results come back as
 * DataSets, which are returned as they are, reduced to a single DataRow, or turned into
 * ModelActivityRule objects by DB2ModelConver.DataRow2Model using a list of eight column names.
 * Each instance holds one data-access object and one column list. GetActivityRuleList reads the
 * column list set by the constructor, while GetModel and GetModelList build their own identical
 * arrays.
 */
using System;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using System.Data;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;


namespace JaldaLio.CysaLix.BLL
{
	/// <summary>
	/// 活动规则
	/// </summary>
	public class ActivityRule
	{
		public readonly string cacheKey_ConsumeActivityRuleList = "consumeActivityRuleList";
		public readonly string cacheKey_RechargeActivityRuleList = "rechargeActivityRuleList";
        /// <summary>
        /// Created once per instance when the field is initialized; every data method below calls
        /// through this object.
        /// </summary>
        private readonly IActivityRule dal=DataAccess.CreateActivityRule();
        /// <summary>
        /// Column names handed to the row mapper; assigned in the constructor and read by
        /// GetActivityRuleList.
        /// </summary>
        string[] fields;

        public ActivityRule()
        {
            // The eight columns, in order, are Title, Target, DeadlineType, Deadline, Type, Rule,
            // Remark and CreateTime; no ID column is listed.
            fields = new string[]{"Title","Target","DeadlineType","Deadline","Type","Rule","Remark","CreateTime"};
        }

        public void CacheA(DateTime time)
        {
            new ActivityRule();
            List<ModelActivityRule> dt = null;

            if (dt != null && dt.Count > 0)
            {
                List<ModelActivityRule> consumeAR = null, rechargeAR = null;
                foreach (ModelActivityRule model in dt)
                {
                    if(model.Type==0)
                    {
                        if(consumeAR==null)
                            consumeAR = new List<ModelActivityRule>();

                        consumeAR.Add(model);
                        continue;
                    }

                    if (model.Type != 0)
                    {
                        if (rechargeAR == null)
                            rechargeAR = new List<ModelActivityRule>();

                        rechargeAR.Add(model);
                        continue;
                    }
                }
            }
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ModelActivityRule model)
		{
			dal.Add(model);
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			dal.Delete(ID);
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}
        /// <summary>
        /// 获得某天的活动规则集合
        /// </summary>
        /// <param name="day">某天</param>
        /// <returns>活动规则集合</returns>
        public List<ModelActivityRule> GetActivityRuleList(int type, DateTime day)
        {
            List<ModelActivityRule> list = new List<ModelActivityRule>();
            // Only the first table of the returned DataSet is read, and each row gets its own new
            // model, so the result has one entry per row and is an empty list, not null, when no
            // rule matches the type and day.
            foreach (DataRow dr in dal.GetDayActivityList(type,day).Tables[0].Rows)
            {
                ModelActivityRule model = new ModelActivityRule();
                
                DB2ModelConver.DataRow2Model(dr, model, fields);
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList()
        {
            return dal.GetList();
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(DateTime dt)
        {
            return dal.GetList(dt);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int type,DateTime dt)
        {
            return dal.GetList(type, dt);
        }
        public DataRow GetList(int deadlineType, int type)
        {
            DataSet ds = dal.GetList(deadlineType,type);
            // A row comes back only when there is exactly one table holding exactly one row; zero
            // matching rows or two matching rows both give null, so callers must check for null.
            if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
            {
                return ds.Tables[0].Rows[0];
            }
            return null;
        }
        public DataSet GetList(int type, int activityID, DateTime date)
        {
            return dal.GetList(type, activityID, date);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ModelActivityRule GetModel(int ID)
		{
			DataSet ds = dal.GetItem(ID);
			// When the first table has no rows, null is returned instead of an empty model.
			if (ds.Tables[0].Rows.Count > 0)
			{
				ModelActivityRule model=new ModelActivityRule();
				
                string[] fields = new string[] { "Title", "Target", "DeadlineType", "Deadline", "Type", "Rule", "Remark", "CreateTime" };
                // Every row is mapped onto the same single model instance, so one object comes
                // back however many rows the ID lookup returns.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DB2ModelConver.DataRow2Model(dr, model,fields);
                }
				return model;
			}
			return null;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ModelActivityRule GetModel(string Title)
		{
			DataSet ds = dal.GetItem(Title);
			if (ds.Tables[0].Rows.Count > 0)
			{
				ModelActivityRule model=new ModelActivityRule();
				
				string[] fields = new string[] { "Title", "Target", "DeadlineType", "Deadline", "Type", "Rule", "Remark", "CreateTime" };
				// As in the ID lookup, all rows found for the title are mapped into one model
				// instance, and null is returned when none match.
				foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                }
				return model;
			}
			return null;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ModelActivityRule> GetModelList(DateTime date)
        {
            DataSet ds = dal.GetList(date);
            List<ModelActivityRule> list = new List<ModelActivityRule>();
            // One new model per row of the date-filtered list; the column array is rebuilt on each
            // pass and holds the same eight names as the constructor's list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelActivityRule model = new ModelActivityRule();
                string[] fields = new string[] { "Title", "Target", "DeadlineType", "Deadline", "Type", "Rule", "Remark", "CreateTime" };
                DB2ModelConver.DataRow2Model(dr, model, fields);
                list.Add(model);
            }
            return list;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ModelActivityRule model)
		{
			// The whole model goes straight to the data-access update; no checks are made at this
			// layer.
			dal.Update(model);
		}
		
	}
}
