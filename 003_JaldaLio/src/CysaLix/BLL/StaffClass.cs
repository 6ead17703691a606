/*
 * Business layer for staff classes: it checks that class names are unique before writes and
 * forwards reads and writes to a data-access object from DataAccess. It also keeps the unfiltered
 * class list in the shared Cache under "StaffClassListCache". GetList fills that entry on demand,
 * and Add, Update and Delete remove it, so the next unfiltered GetList rereads the store. GetModel
 * and GetModelList map rows onto ModelStaffClass through DB2ModelConver with a fixed column list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using JaldaLio.Common;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
	public class StaffClass
	{
		private readonly IStaffClass dal = DataAccess.CreateStaffClass();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ModelStaffClass classInfo)
        {
            // A duplicate name returns -1 without writing; success returns 0, and the result of
            // dal.Add is not used.
            if (dal.Exists(classInfo.ClassName))
                return -1;

            dal.Add(classInfo);

            ///
            /// 删除缓存
            ///
            if (true)
            {
                Cache cache = Cache.Instance;
                // Removing the entry after the write makes the next unfiltered GetList load the
                // new row instead of the old list.
                cache.Remove("StaffClassListCache");
            }

            return 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            ///
            /// 删除缓存
            ///
            if (true)
            {
                // The entry is dropped before the delete runs, so it is gone even when dal.Delete
                // returns false.
                Cache cache = Cache.Instance;
                cache.Remove("StaffClassListCache");
            }

            return dal.Delete(ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string where)
        {
            string key = null;
            DataTable data = null;
            bool doCache = true;
            // Only the empty filter gets a cache key; any other filter, including the one Update
            // builds, always goes to the store and is never cached.
            if (where == "")
            {
                key = "StaffClassListCache";
            }
            if (key != null && Cache.Instance[key] != null)
            {
                data = (DataTable)Cache.Instance[key];
            }
            if (null == data)
            {
                data = (DataTable)dal.GetList(where).Tables[0];
                if (doCache && key != null)
                {
                    Cache.Instance.Add(key, data);
                }
            }
            return data;
        }

        /// <summary>
        /// 根据一个ID得到一组实体
        /// </summary>
        public ModelStaffClass GetModel(int id)
        {

            DataTable ds = null;
            ds = dal.GetItem(id); 
            if (ds.Rows.Count == 0)
                return null;

            ModelStaffClass model = new ModelStaffClass();
            string[] col =new string[] { "ID", "ClassName", "MoneyType", "MoneyLimit", "Remark" };

            // Every row is copied into the same model, so with several rows the last row's values
            // remain.
            foreach (DataRow row in ds.Rows)
            {
                DB2ModelConver.DataRow2Model(row, model, col);
            }

            return model;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ModelStaffClass> GetModelList()
        {
            List<ModelStaffClass> lst =new List<ModelStaffClass>();

            DataTable dt = dal.GetModelTable();
            // A null or empty result gives an empty list, not null.
            if (dt == null || dt.Rows.Count == 0)
                return lst;

            string[] col = new string[] { "ID", "ClassName", "MoneyType", "MoneyLimit", "Remark" };

            foreach (DataRow row in dt.Rows)
            {
                ModelStaffClass model = new ModelStaffClass();
                DB2ModelConver.DataRow2Model(row, model, col);
                lst.Add(model);
            }
            return lst;
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(ModelStaffClass classInfo)
		{
            // Doubling single quotes keeps a name like O'Neil, which becomes O''Neil, inside the
            // quoted literal of the filter.
            string className = classInfo.ClassName == null ? null : classInfo.ClassName.Replace("'", "''");
            // Excluding the row's own ID lets a class keep its name: updating ID 5, still named A,
            // finds no other row and proceeds, while any match returns -1.
            if (GetList("ClassName='" + className + "' and ID<>" + classInfo.ID).Rows.Count > 0)
                return -1;

            dal.Update(classInfo);

            ///
            /// 删除缓存
            ///
            if (true)
            {
                Cache cache = Cache.Instance;
                cache.Remove("StaffClassListCache");
            }

            return 0;
		}
	    public StaffClass()
		{
		}
    }
}
