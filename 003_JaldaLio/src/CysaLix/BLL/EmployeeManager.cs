/*
 * Wraps the cyvanor data access object with add, update, delete and query operations on staff
 * records, reached through one shared instance. The data object is held as Object, so each call
 * casts it back to cyvanor. Queries pass a condition string to GetList and convert rows of the
 * first returned table with DataRowToModel; getAllYGTable returns that table itself instead. The
 * list methods return null when there is no DataSet or no tables. Otherwise they return a list
 * that leaves out rows converting to null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.DAL;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// Business-layer wrapper over the cyvanor data access object for staff records.
    /// </summary>
    class EmployeeManager
    {
        #region Singleton
        /// <summary>
        /// Stored as Object and cast to EmployeeManager in Instance; created once, when the class
        /// is first used.
        /// </summary>
        private static Object instance = new EmployeeManager();

        public static EmployeeManager Instance
        {
            get
            {
                return (EmployeeManager)EmployeeManager.instance;
            }
        }
        #endregion

        //cyvanor类型操作对象
        Object ygDal;

        public EmployeeManager()
        {
            // Field is typed Object, so every use below has to cast it to cyvanor.
            ygDal = new cyvanor();
        }

        public bool ygAdd(JaldaLio.CysaLix.Model.cyvanor model)
        {
            if (model == null)
            {
                return false;
            }
            return ((cyvanor)ygDal).Add(model);
        }

        public bool ygUpdate(JaldaLio.CysaLix.Model.cyvanor model)
        {
            if (model == null)
            {
                return false;
            }
            return ((cyvanor)ygDal).Update(model);
        }

        public bool ygDelete(int pk)
        {
            return ((cyvanor)ygDal).Delete(pk);
        }

        public List<JaldaLio.CysaLix.Model.cyvanor> getYGModelList(int classId)
        {
            // classId is formatted directly into the condition, so classId 3 gives the condition
            // i_class_id=3.
            DataSet ds = ((cyvanor)ygDal).GetList(string.Format("i_class_id={0}", classId));
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            List<JaldaLio.CysaLix.Model.cyvanor> modelList = new List<JaldaLio.CysaLix.Model.cyvanor>();
            JaldaLio.CysaLix.Model.cyvanor ygModel = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ygModel = ((cyvanor)ygDal).DataRowToModel(row);
                if (ygModel != null)
                {
                    modelList.Add(ygModel);
                }
            }
            return modelList;
        }
		
        public List<JaldaLio.CysaLix.Model.cyvanor> getAllYGModelList()
        {
            DataSet ds = ((cyvanor)ygDal).GetList("");
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            List<JaldaLio.CysaLix.Model.cyvanor> modelList = new List<JaldaLio.CysaLix.Model.cyvanor>();
            JaldaLio.CysaLix.Model.cyvanor ygModel = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ygModel = ((cyvanor)ygDal).DataRowToModel(row);
                if (ygModel != null)
                {
                    modelList.Add(ygModel);
                }
            }
            return modelList;
        }
	
	    public JaldaLio.CysaLix.Model.cyvanor getYGModel(int pk)
        {
            // Looks up a single record by primary key through GetModel rather than through a
            // filtered GetList.
            return (JaldaLio.CysaLix.Model.cyvanor)((cyvanor)ygDal).GetModel(pk);
        }

        /// <summary>
        /// 根据员工编码获取员工Model
        /// </summary>
        /// <param name="v_no"></param>
        /// <returns></returns>
        public JaldaLio.CysaLix.Model.cyvanor getYGModel(string v_no)
        {
            // A null code is treated as empty, and each single quote is doubled so the value stays
            // inside the quoted literal: the code A'1 becomes the condition v_no='A''1'.
            DataSet ds = ((cyvanor)ygDal).GetList(string.Format("v_no='{0}'", (v_no ?? "").Replace("'", "''")));
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            JaldaLio.CysaLix.Model.cyvanor ygModel = null;
            // Returns the first row that converts to a non-null model, even when several rows
            // share the code, or null if none converts.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ygModel = ((cyvanor)ygDal).DataRowToModel(row);
                if (ygModel != null)
                {
                    break;
                }
            }
            return ygModel;
        }

        /// <summary>
        /// 获取 所有 操作员 model
        /// </summary>
        /// <returns></returns>
        public List<JaldaLio.CysaLix.Model.cyvanor> getAllOperatorModel()
        {
            // Only records with i_operator equal to 1 are read; conversion and null handling match
            // getAllYGModelList.
            DataSet ds = ((cyvanor)ygDal).GetList("i_operator=1");
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            List<JaldaLio.CysaLix.Model.cyvanor> modelList = new List<JaldaLio.CysaLix.Model.cyvanor>();
            JaldaLio.CysaLix.Model.cyvanor ygModel = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ygModel = ((cyvanor)ygDal).DataRowToModel(row);
                if (ygModel != null)
                {
                    modelList.Add(ygModel);
                }
            }
            return modelList;
        }


        /// <summary>
        /// Returns the first table without converting its rows, so callers see every column. Null
        /// follows the same rule as in the list methods.
        /// </summary>
        public DataTable getAllYGTable()
        {
            DataSet ds = ((cyvanor)ygDal).GetList("");
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            return ds.Tables[0];
        }
    }//End Class.
}//End NameSpace.
