/*
 * Wraps one data-access object for basic member parameter settings and passes add, update, delete
 * and lookups by primary key or key string straight through to it. The static constructor builds
 * the shared instance that Instance returns. The public constructor can still create separate
 * instances, and each one gets its own data-access object. The list and existence queries build a
 * SQL filter string with single quotes doubled, then hand it to the data layer. List results are
 * turned into model objects one row at a time.
 */
using System;
using System.Collections.Generic;
using JaldaLio.CysaLix.DAL;
using System.Data;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 会员中心参数设置管理
    /// </summary>
    public class MemberParameterSettingManager
    {
        /// <summary>
        ///  用来存储唯一实例
        /// </summary>
        private static MemberParameterSettingManager instance;

        /// <summary>
        /// 基础参数设置
        /// </summary>
        private hy_jccs hyJccsDal;

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static MemberParameterSettingManager()
        {
            // The static constructor runs once, before the type is first used, so Instance has a
            // value by the time any caller reads it.
            instance = new MemberParameterSettingManager();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MemberParameterSettingManager()
        {
            // Every method below depends on this object, so it is created here, before any of them
            // can run.
            hyJccsDal = new hy_jccs();
        }

        /// <summary>
        /// 获取实例
        /// </summary>
        public static MemberParameterSettingManager Instance
        {
            get { return instance; }
        }


        #region "基础参数设置"

        /// <summary>
        /// 增加基础参数设置，返回布尔值，true：成功，false：失败
        /// </summary>
        /// <param name="model">基础参数设置对象</param>
        public bool jccsAdd(JaldaLio.CysaLix.Model.hy_jccs model)
        {
            return hyJccsDal.Add(model);
        }

        /// <summary>
        /// 修改基础参数设置，返回布尔值，true：成功，false：失败
        /// </summary>
        /// <param name="model">基础参数设置对象</param>
        public bool jccsUpdate(JaldaLio.CysaLix.Model.hy_jccs model)
        {
            return hyJccsDal.Update(model);
        }

        /// <summary>
        /// 根据主键，删除基础参数设置，返回布尔值，true：成功，false：失败
        /// </summary>
        /// <param name="modelPk">基础参数设置的Pk值</param>
        public bool jccsDelete(int modelPk)
        {
            return hyJccsDal.Delete(modelPk);
        }

        /// <summary>
        /// 根据对象Pk值,获取相应的基础参数设置对象
        /// </summary>
        /// <param name="pk">对象Pk值</param>
        /// <returns>基础参数设置对象</returns>
        public JaldaLio.CysaLix.Model.hy_jccs jccsGetModel(int pk)
        {
            return hyJccsDal.GetModel(pk);
        }

        /// <summary>
        /// 根据参数Key值,获取相应的基础参数设置对象
        /// </summary>
        /// <param name="key">对象具体的Key值</param>
        /// <returns>基础参数设置对象</returns>
        public JaldaLio.CysaLix.Model.hy_jccs jccsGetModel(string key)
        {
            return hyJccsDal.GetModel(key);
        }

        /// <summary>
        /// 根据参数Key值,获取相应的基础参数设置对象
        /// </summary>
        /// <param name="key">对象具体的Key值</param>
        /// <returns>对象的参数值</returns>
        public string GetJccsValueByKey(string key)
        {
            // This stays null when no row has the key, so callers cannot tell a missing key from a
            // stored null value.
            string result = null;

            JaldaLio.CysaLix.Model.hy_jccs model =
               hyJccsDal.GetModel(key);

            if (model != null)
            {
                result = model.v_value;
            }

            return result;
        }

        /// <summary>
        /// 获取基础参数设置列表,根据过滤MAC地址
        /// </summary>
        /// <param name="strMacAddress">Mac地址</param>
        /// <returns>基础参数设置对象列表</returns>
        public List<JaldaLio.CysaLix.Model.hy_jccs> jccsGetModelList(string strMacAddress)
        {
            // The filter matches rows for this MAC and also rows marked 'ALL'. For example, ab'c
            // becomes v_mac = 'ab''c' or v_mac = 'ALL'. A null MAC is treated as an empty string.
            string strWhere = string.Format("v_mac = '{0}' or v_mac = 'ALL'", EscapeSqlValue(strMacAddress));

            DataSet ds =
                hyJccsDal.GetList(strWhere);

            // Only the first table of the DataSet is read.
            return jccsDataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 是否存在指定Key值的数据存在
        /// </summary>
        /// <param name="strKey">Key值</param>
        /// <returns></returns>
        public bool jccsIsExistDataByKey(string strKey)
        {
            // The key must match exactly, after its quotes are escaped.
            string strWhere = string.Format("v_key = '{0}'", EscapeSqlValue(strKey));

            return hyJccsDal.isExistData(strWhere);
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string, and each single quote is doubled, so O'Brien becomes
            // O''Brien and the value stays inside one quoted literal.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// DataTable转List<> 函数
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<JaldaLio.CysaLix.Model.hy_jccs> jccsDataTableToList(DataTable dt)
        {
            List<JaldaLio.CysaLix.Model.hy_jccs> modelList = new List<JaldaLio.CysaLix.Model.hy_jccs>();

            int rowsCount = dt.Rows.Count;

            if (rowsCount > 0)
            {
                JaldaLio.CysaLix.Model.hy_jccs model;

                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows that DataRowToModel returns as null are skipped, so the list can be
                    // shorter than the row count. An empty table gives an empty list, never null.
                    model = hyJccsDal.DataRowToModel(dt.Rows[n]);

                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }

            return modelList;
        }

        #endregion
    }
}
