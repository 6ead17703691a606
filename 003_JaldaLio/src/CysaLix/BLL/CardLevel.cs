/*
 * Business layer for member card levels: each call is forwarded to an ICardLevel data-access
 * object obtained from the DataAccess factory, and DataSet rows are mapped into ModelCardLevel
 * objects. Two level lists are kept in the shared Cache.Instance under separate keys, one filled
 * by GetCardLevelList and one by GetModelListByCache. Add, Delete and Update clear every key after
 * the database write, so the next cached read rebuilds its list from the database.
 */
using System.Collections.Generic;
using System.Data;
using JaldaLio.Common;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
	///<summary>
	///会员等级信息表
	///</summary>
	public  class CardLevel
	{
	
        /// <summary>
        /// Chosen by the factory rather than constructed here, so the concrete data-access class is
        /// decided in DataAccess.
        /// </summary>
        private readonly ICardLevel dal = DataAccess.CreateCardLevel();
		private readonly string cacheKey_modelList = "CardLevelModelListCache";
		private readonly string cacheKey_dataSet = "CardLevelDataSetCache";
        /// <summary>
        /// Third key, read and filled only by GetCardLevelList; ClearCache must remove it along
        /// with the other two, or edits would not show in that list.
        /// </summary>
        private readonly string cacheKey_MemberLevelList = "memberLevelList";

		public CardLevel()
		{}
		#region  BasicMethod
		///<summary>
        ///增加新的会员等级
		///</summary>
		public void Add(ModelCardLevel model)
		{
			dal.Add(model);
            // The cache is cleared after the write, so a reader that refills it afterwards loads
            // the new row.
            this.ClearCache();//cache            
		}		
		///<summary>
        ///检查会员等级是否被会员使用
		///</summary>
		public DataSet CheckCardLevelExistInCard(int Id)
        {
            return dal.CheckCardLevelExistInCard(Id);
        }
        //cache            
        public void ClearCache()
        {
            Cache.Instance.Remove(this.cacheKey_dataSet);
            Cache.Instance.Remove(this.cacheKey_modelList);
            Cache.Instance.Remove(this.cacheKey_MemberLevelList);
        }
		///<summary>
        ///删除会员等级
		///</summary>
		public void Delete(int ID)
		{
			//该表无物理外键，删除条件无级联，故不需要连接其他表
			dal.Delete(ID);
            this.ClearCache();//cache            
		}

        ///<summary>
        ///根据卡等级积分查询卡等级是否存在
        ///</summary>
        public bool ExistPoint(int Point)
        {
            return dal.ExistPoint(Point);
        }

		///<summary>
        ///是否存在该记录
		///</summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

        ///<summary>
        ///根据级别名称判断是否存在
        ///</summary>
        public bool Exists(string name)
        {
            return dal.Exists(name);
        }
		///<summary>
        ///获得会员等级列表
		///</summary>
		public List<ModelCardLevel> GetCardLevelList()
		{
            List<ModelCardLevel> list = null;
            // A missing key reads as null, which is the signal to query the database; a cached
            // value is cast back to the list type.
            object cacheList = Cache.Instance[this.cacheKey_MemberLevelList];
            if (null == cacheList)
            {
                DataSet ds = dal.GetCardLevelList();
                // With a null DataSet or no rows, nothing is cached and null is returned, so every
                // later call queries the database again until a level exists.
                if (null != ds && ds.Tables[0].Rows.Count > 0)
                {
                    list = new List<ModelCardLevel>();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        ModelCardLevel model = new ModelCardLevel();
                        // Uses the shared fields array, so only those six columns are handed to
                        // the mapper.
                        DB2ModelConver.DataRow2Model(dr, model, this.fields);
                        list.Add(model);
                    }
                    Cache.Instance.Add(this.cacheKey_MemberLevelList, list);
                    cacheList = list;
                }
                // On a cache miss this returns the freshly built list (or null); cacheList is not
                // read again on this path.
                return list;
            }
            return (List<ModelCardLevel>)cacheList; 
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList()
        {
            return dal.GetList();
        }

        /// <summary>
        /// Returns null when the query yields no rows.
        /// </summary>
        public ModelCardLevel GetModel(int ID)
		{
            DataSet ds = dal.GetItem(ID);
            ModelCardLevel model = new ModelCardLevel();
            string[] fields = new string[]{ "ID", "LevelName", "NeedPoint", "Point", "Percent", "LevelPastDay" };
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Every row is mapped into the same model instance, so if several rows come back,
                // fields from later rows overwrite earlier ones.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                }
                return model;
            }
            return null;
        }
		///<summary>
        ///获得数据列表
		///</summary>
		public List<ModelCardLevel> GetModelList(string strWhere)
		{
            // The full list comes from dal.GetList(); an empty table yields an empty list, never
            // null.
            DataSet ds = dal.GetList();
            List<ModelCardLevel> lst = new List<ModelCardLevel>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelCardLevel model = new ModelCardLevel();
                string[] fields = new string[]{ "ID", "LevelName", "NeedPoint", "Point", "Percent", "LevelPastDay" };
                DB2ModelConver.DataRow2Model(dr, model, fields);
                lst.Add(model);
            }
            return lst;
		}

        /// <summary>
        /// 获得数据列表以缓存方式
        /// </summary>
        public List<ModelCardLevel> GetModelListByCache()
        {
            List<ModelCardLevel> list = null;
            object cacheList = Cache.Instance[this.cacheKey_modelList];
            if (null == cacheList)
            {
                list = this.GetModelList("");
                // Unlike GetCardLevelList, an empty list is stored too, so later calls return it
                // from the cache until ClearCache runs.
                Cache.Instance.Add(this.cacheKey_modelList, list);
                return list;
            }
            return (List<ModelCardLevel>)cacheList;
        }

        /// <summary>
        /// Column names passed to DataRow2Model by GetCardLevelList.
        /// </summary>
        private readonly string[] fields = { "ID", "LevelName", "NeedPoint", "Point", "Percent", "LevelPastDay" };
		///<summary>
        ///更新会员等级
		///</summary>
		public void Update(ModelCardLevel model)
		{
			dal.Update(model);
            this.ClearCache();//cache            
		}

		#endregion  BasicMethod
	}
}
