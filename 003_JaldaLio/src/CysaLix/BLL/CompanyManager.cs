/*
 * Wraps the xtgl_gsxx data access object with add, update, delete and read operations on company
 * records, shared through one instance. Add and update reject a null model before reaching the
 * data layer. The read methods call GetList and turn rows of the first returned table into models
 * with DataRowToModel. GetCompanyName builds on getGsxxLBList, so it shares that method's query
 * and its null handling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JaldaLio.CysaLix.DAL;

namespace JaldaLio.CysaLix.BLL
{
    public class CompanyManager
    {
        #region Singleton
        /// <summary>
        /// Created when the class is first used; Instance returns this same object on every call.
        /// </summary>
        private static CompanyManager instance = new CompanyManager();

        public static CompanyManager Instance
        {
            get
            {
                return CompanyManager.instance;
            }
        }
        #endregion

        JaldaLio.CysaLix.DAL.xtgl_gsxx gsxxDal;
        public CompanyManager()
        {
            gsxxDal = new xtgl_gsxx();
        }

        public bool GsxxAdd(JaldaLio.CysaLix.Model.xtgl_gsxx model)
        {
            if (model == null)
            {
                return false;
            }
            return gsxxDal.Add(model);
        }

        public bool GsxxUpdate(JaldaLio.CysaLix.Model.xtgl_gsxx model)
        {
            if (model == null)
            {
                return false;
            }
            return gsxxDal.Update(model);
        }

        public bool GsxxDelete(int pk)
        {
            return gsxxDal.Delete(pk);
        }

        /// <summary>
        /// Returns null when GetList gives no DataSet, or one without tables. Returns an empty list
        /// when the table has no rows or every row converts to null. Rows that convert to null are
        /// skipped.
        /// </summary>
        public List<JaldaLio.CysaLix.Model.xtgl_gsxx> getGsxxLBList()
        {
            DataSet ds = gsxxDal.GetList("");
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            JaldaLio.CysaLix.Model.xtgl_gsxx gsxxModel = null;
            List<JaldaLio.CysaLix.Model.xtgl_gsxx> modelList = new List<JaldaLio.CysaLix.Model.xtgl_gsxx>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                gsxxModel = gsxxDal.DataRowToModel(row);
                if (gsxxModel != null)
                {
                    modelList.Add(gsxxModel);
                }
            }
            return modelList;
        }

        public JaldaLio.CysaLix.Model.xtgl_gsxx getCurrentGsxxModel()
        {
            DataSet ds = gsxxDal.GetList("");
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            JaldaLio.CysaLix.Model.xtgl_gsxx gsxxModel = null;
            // Stops at the first row that converts to a non-null model, so for rows A (null) and B
            // the result is B. If no row converts, null is returned.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                gsxxModel = gsxxDal.DataRowToModel(row);
                if (gsxxModel != null)
                {
                    break;
                }
            }
            return gsxxModel;

        }//End Func.
		
        public string GetCompanyName()
        {
            //公司信息名称
            List<JaldaLio.CysaLix.Model.xtgl_gsxx> gsxxList = this.getGsxxLBList();
            // A null list and an empty list both give an empty name; otherwise the first record's
            // v_name is returned as stored.
            if (gsxxList == null || gsxxList.Count == 0)
            {
                return "";
            }
            else
            {
                return gsxxList.FirstOrDefault().v_name;
            }
        }

        public bool isExistGsxx()
        {
            return gsxxDal.isExistData("");
        }
    }
}
