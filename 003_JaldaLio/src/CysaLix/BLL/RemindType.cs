/*
 * Wraps the remind-type data layer from DataAccess.CreateRemindType and passes add, delete,
 * update, lookup and list calls through to it. It keeps one DataSet of all rows in Cache.Instance
 * under a fixed key. GetModelByCache fills that entry on first use, and ClearCache removes it.
 * Add, Delete, DeleteList, GetModel and Update each call ClearCache, so the next cached read
 * reloads from the data layer. DataTableToList turns a list result into ModelRemindType objects.
 */
using System.Data;
using System.Collections.Generic;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;
namespace JaldaLio.CysaLix.BLL
{
	/// <summary>
	/// 提示类型
	/// </summary>
	public class RemindType
	{
		/// <summary>
		/// The factory creates this once per instance, and every data call in the class goes
		/// through it.
		/// </summary>
		private readonly IRemindType dal=DataAccess.CreateRemindType();
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ModelRemindType model)
        {
            dal.Add(model);
            // The cache is cleared after the insert, so the next cached read includes the new row.
            ClearCache();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
            // The cache is dropped before the delete runs, so it is cleared whether or not
            // dal.Delete returns true.
            ClearCache();
			return dal.Delete(ID);
		}
        
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
            ClearCache();
			return dal.DeleteList(IDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ModelRemindType GetModel(int ID)
		{
            ClearCache();
            return dal.GetModel(ID);
        }

        #region  ExtensionMethod
        /// <summary>
        /// 从缓存中获得数据列表
        /// </summary>
        public DataSet GetModelByCache()
        {
            // A null entry means nothing has been cached yet or ClearCache removed it, and both
            // cases reload.
            object obj = Cache.Instance[cacheKey_Remindset];
            if (obj == null)
            {
                // This loads with an empty condition, the same call GetAllList makes, and the
                // result is kept until the next ClearCache.
                DataSet dsRemindset = GetList("");
                Cache.Instance.Add(cacheKey_Remindset, dsRemindset);
                return dsRemindset;
            }
            return (DataSet)obj;
        }
        public ModelRemindType GetModelByCache(int ID)
        {
            return null;
        }
        #endregion  ExtensionMethod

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
        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ModelRemindType> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 将数据集转换为实体对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<ModelRemindType> DataTableToList(DataTable dt)
        {
            List<ModelRemindType> modelList = new List<ModelRemindType>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                ModelRemindType model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new ModelRemindType();

                    // An empty ID text, which DBNull also gives through ToString, leaves model.ID
                    // at its default. Other text goes to int.Parse, so "12" gives 12 and
                    // non-numeric text throws.
                    if (dt.Rows[n]["ID"].ToString() != "")
                    {
                        model.ID = int.Parse(dt.Rows[n]["ID"].ToString());
                    }
                    model.TypeName = dt.Rows[n]["TypeName"].ToString();

                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  BasicMethod
        #region
        private readonly string cacheKey_Remindset;
        public RemindType()
        {
            // ClearCache and GetModelByCache both use this key.
            cacheKey_Remindset = "RemindDataSetCache";
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ModelRemindType model)
        {
            ClearCache();
            return dal.Update(model);
        }
        public void ClearCache()
        {
            Cache.Instance.Remove(cacheKey_Remindset);
        }
        #endregion
    }
}
