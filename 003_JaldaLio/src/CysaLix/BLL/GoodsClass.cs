/*
 * Wraps the goods-category data layer with list and model lookups, and caches unfiltered results
 * in a shared cache instance under two keys. The data layer returns rows as DataSets, and this
 * class maps the ID, ClassName and ParentID columns onto ModelGoodsClass objects. Add, Update and
 * Delete each call ClearCache, so the next cached read loads from the data layer again. The
 * DataSet cache and the model-list cache are filled independently but are always emptied together.
 */
using System;
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.IDAL;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 商品类型管理
    /// </summary>
    public class GoodsClass
    {
        private readonly JaldaLio.CysaLix.DAL.GoodsClass dal = new DAL.GoodsClass();
        /// <summary>
        /// Two separate keys let the raw DataSet and the mapped model list be cached and fetched
        /// independently.
        /// </summary>
        private readonly string cacheKey_dataSet = "GoodsClassDataSetCache";
        private readonly string cacheKey_modelList = "GoodsClassModelListCache";
        /// <summary>
        /// These are the column names GetGoodsClass copies onto each model; GetModel and
        /// GetModelList build their own arrays with the same three names.
        /// </summary>
        private string[] fields = new string[] { "ID", "ClassName", "ParentID" };
        public GoodsClass()

        { }


        #region BasicMethod

        public void Add(ModelGoodsClass model)
        {
            dal.Add(model);
            // The cache is cleared after the insert so that cached lists pick up the new row on
            // the next read.
            ClearCache();
        }

        /// <summary>
        /// Removes both entries at once, so neither cached form can outlive a write that the other
        /// one reflects.
        /// </summary>
        public void ClearCache()
        {
            Common.Cache.Instance.Remove(cacheKey_dataSet);
            Common.Cache.Instance.Remove(cacheKey_modelList);
        }

        public int Delete(int ID)
        {
            // The cache entries are removed before the delete runs, and the data layer's result is
            // returned unchanged.
            ClearCache();
            return dal.Delete(ID);
        }

        /// <summary>
        /// This calls the data layer's Exist, which is a different call from the Exists used below;
        /// neither one consults the cache.
        /// </summary>
        public bool ExistGoods(int ID)
        {
            return dal.Exist(ID);
        }

        public bool Exists(int ID)
        {
            return dal.Exists(ID);
        }

        /// <summary>
        /// Returns null rather than an empty list when the data set is null or its first table has
        /// no rows, so callers must check for null. It reads the data layer on every call.
        /// </summary>
        public List<ModelGoodsClass> GetGoodsClass()
        {
            List<ModelGoodsClass> list = null;
            DataSet data = dal.GetGoodClass();
            if (data != null && data.Tables[0].Rows.Count > 0)
            {
                list = new List<ModelGoodsClass>();
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    ModelGoodsClass item = new ModelGoodsClass();
                    DB2ModelConver.DataRow2Model(row, item, fields);
                    list.Add(item);
                }
            }
            return list;
        }

        public DataSet GetList(string strWhere)
        {
            return (DataSet)dal.GetList(strWhere);
        }

        public DataSet GetListByCache()
        {
            DataSet dataSet = null;
            // A missing entry means either first use or a write since the last load; the result is
            // then stored so later calls reuse it.
            object objCache = Common.Cache.Instance[cacheKey_dataSet];
            if (objCache == null)
            {
                dataSet = GetList("");
                Common.Cache.Instance.Add(cacheKey_dataSet, dataSet);
                return dataSet;
            }
            else
            {
                return (DataSet)objCache;
            }
        }

        public DataSet GetListByCache(string strwhere)
        {
            // A non-empty filter skips the cache entirely, because only the unfiltered result is
            // kept under the shared key. For example, "ParentID=0" always queries, while null or
            // "" shares the cached DataSet with the parameterless overload.
            if (!string.IsNullOrEmpty(strwhere))
            {
                return GetList(strwhere);
            }
            DataSet dataSet = null;
            object objCache = Common.Cache.Instance[cacheKey_dataSet];
            if (objCache == null)
            {
                dataSet = GetList(strwhere);
                Common.Cache.Instance.Add(cacheKey_dataSet, dataSet);
                return dataSet;
            }
            else
            {
                return (DataSet)objCache;
            }
        }

        /// <summary>
        /// If several rows match, each one is mapped onto the same object in turn, so the last
        /// row's values win.
        /// </summary>
        public ModelGoodsClass GetModel(int ID)
        {
            DataSet data = (DataSet)dal.GetItem(ID);
            if (data.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            ModelGoodsClass model = new ModelGoodsClass();
            foreach (DataRow row in data.Tables[0].Rows)
            {
                string[] mappings = new string[] { "ID", "ClassName", "ParentID" };
                DB2ModelConver.DataRow2Model(row, model, mappings);
            }
            return model;
        }

        public List<ModelGoodsClass> GetModelList(string strWhere)
        {
            DataSet dataset = dal.GetList(strWhere);
            // Unlike GetGoodsClass, this returns an empty list rather than null when no rows
            // match.
            List<ModelGoodsClass> modelList = new List<ModelGoodsClass>();
            foreach (DataRow dr in dataset.Tables[0].Rows)
            {
                ModelGoodsClass model = new ModelGoodsClass();
                string[] mappings = new string[] { "ID", "ClassName", "ParentID" };
                DB2ModelConver.DataRow2Model(dr, model, mappings);
                modelList.Add(model);
            }
            return modelList;
        }

        public List<ModelGoodsClass> GetModelListByCache()
        {
            List<ModelGoodsClass> list = null;
            // An empty list that has been cached is still non-null, so it is reused until a write
            // clears it.
            object objCache = Common.Cache.Instance[cacheKey_modelList];
            if (objCache == null)
            {
                list = GetModelList("");
                Common.Cache.Instance.Add(cacheKey_modelList, list);
                return list;
            }
            else
            {
                return (List<ModelGoodsClass>)objCache;
            }
        }

        public void Update(ModelGoodsClass model)
        {
            dal.Update(model);
            ClearCache();
        }

        #endregion  BasicMethod
    }
}
