/*
 * Business logic for report data, data import and clearing stored data, passing each request to a
 * data-access object that the constructor creates. The static cache clear needs no instance and
 * drops the cached data held by the card-level and goods-class logic. The two InitializeClearData
 * overloads each build a list of SQL statements and hand it to the data layer in one call. One
 * takes script text and turns it into statements line by line; the other maps table names to
 * delete or reset statements.
 */
using System;
using System.Data;
using System.Collections;
using Microsoft.Win32;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.Common;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.DALFty;
using System.Data.SqlClient;






using System.Text.RegularExpressions;

namespace JaldaLio.CysaLix.BLL
{
    #region 链接和报表
    /// <summary>
    /// 链接和报表
    /// </summary>
    public class ContextAndReport
    {
        #region 初始化需要连接的数据库
        /// <summary>
        /// 初始化需要连接的数据库
        /// </summary>
        private readonly IContextAndReport dal;
        public ContextAndReport()
        {
            dal = DataAccess.CreateArguments();
        }
        #endregion

        #region 清理缓存
        /// <summary>
        /// 清理缓存
        /// </summary>
        public static void ClearCache()
        {
            //清理等级卡系统的缓冲
            CardLevel b = new CardLevel();
            b.ClearCache();

            //清理产品分类系统的缓冲
            GoodsClass c = new GoodsClass();
            c.ClearCache();
        }
        #endregion

        /// <summary>
        /// 数据入库
        /// </summary>
        /// <param name="sqlArr">要能够正常非数据入库的Sql语句</param>
        /// <param name="transDele">增加的事物委托</param>
        /// <returns>执行成功为true,反之为false</returns>
        public bool ExecDataInput(ArrayList sqlArr, TransProcess transDele)
        {
            // The transaction delegate goes to the data layer together with the statements, and
            // its boolean result is returned unchanged.
            return dal.ExecDataInput(sqlArr, transDele);
        }

        #region 获得总的报表中心需要的数据
        /// <summary>
        /// 获得总的报表中心需要的数据
        /// </summary>
        /// <param name="condition">报表查询条件</param>
        /// <returns>结果数组</returns>
        public DataSet GetTotalReportData(string condition)
        {
            return dal.GetTotalReportData(condition);
        }
        #endregion

        #region 初始化要清理的数据
        /// <summary>
        /// 初始化要清理的数据
        /// </summary>
        /// <param name="sqlFileString">存放sql语句的文件路径</param>
        /// <returns>执行成功为true,反之为false</returns>
        public bool InitializeClearData(string sqlFileString)
        {
            //默认的sql语句数组
            ArrayList sqlArr;

            //读取sql语句的数组
            string[] lineArr = Regex.Split(sqlFileString, "\\r\\n");
            sqlArr = new ArrayList();
            for (int i = 0; i < lineArr.Length; i++)
            {
                string line = lineArr[i];
                // A line is skipped only when "--" is its very first character. An indented
                // comment line is kept and sent as a statement.
                if (line.IndexOf("--") == 0)//如果是注解行
                {
                    continue;
                }
                if (line.Trim() != "")
                {
                    //放置到Sql语句的数组中
                    if (line.Contains("=") == true)
                    {
                        sqlArr.Add(line.Trim());
                    }
                    else
                    {
                        sqlArr.Add(line.Trim());
                    }
                }
            }

            //执行清理
            return dal.InitializeClearData(sqlArr);
        }
        #endregion

        #region 初始化要清理的数据
        /// <summary>
        /// 初始化要清理的数据
        /// </summary>
        /// <param name="tables">保留哪些数据</param>
        /// <returns>执行成功为true,反之为false</returns>
        public bool InitializeClearData(String[] tables)
        {
            ArrayList arr;
            //保留的数据
            String[] keepTable;

            arr = new ArrayList();
            keepTable = tables;
            // Example: {"hy_sp_t", "Master", ""} yields the CustomField delete for Type 2, then
            // "delete from hy_sp_t", then the Master delete that keeps the admin row. The empty
            // entry is skipped.
            for (int i = 0; i < keepTable.Length; i++)
            {
                String ss = keepTable[i];
                if (ss == "")
                {
                    continue;
                }
                // The two CustomField branches have no continue, so a plain delete of the named
                // table is still added after them.
                if (ss == "hy_gl_zl")
                {
                    //清理自定义字段数据
                    arr.Add("delete from CustomField where [Type]=1");
                }
                if (ss == "hy_sp_t")
                {
                    //清理自定义字段数据
                    arr.Add("delete from CustomField where [Type]=2");
                }
                if (ss == "Master")
                {
                    //清理员工表数据
                    string del = "delete from Master where Account <> 'admin'";
                    arr.Add(del);
                    // This continue stops a full delete of Master from being added, so the admin
                    // account is kept.
                    continue;
                }
                if (ss == "hy_hdgz_t")
                {
                    //重置参数表中的活动数据
                    string del = "update Arguments set Activity_TodayOrder='',Activity_TodayMoney='' where ID=0";
                    arr.Add(del);
                    // Here the activity fields in the Arguments row are reset and no table is
                    // deleted.
                    continue;
                }
                String table = ss;

                string sql = "delete from " + table;

                arr.Add(sql);
            }
            // The whole list goes in a single call, and this method reports only that call's
            // result.
            if (dal.InitializeClearData(arr))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
    #endregion
}
