/*
 * Reads and deletes rows of the hy_txjl_t table for IRemindLog, sending all SQL through
 * DbHelperOleDb. Exists and Delete match rows by rule and by the day of CreateTime. GetItem
 * fetches rows by ID. The date-only GetList puts the day straight into the SQL text rather than
 * passing it as a parameter. The paged GetList hands its filter to the helper twice, once to fill
 * resCount and once to fetch the page.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DBUtility;


namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:RemindLog
    /// </summary>
    public class RemindLog : IRemindLog
    {
            
        public bool Exists(int ruleID, DateTime date)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hy_txjl_t");
            strSql.Append(" where RuleID=@RuleID and CreateTime=@CreateTime");
            // OleDb binds parameters by position, so this array must keep the same order as the
            // placeholders in the SQL: RuleID first, then CreateTime.
            OleDbParameter[] parameters = {
					new OleDbParameter("@RuleID", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = ruleID;
            // Only the day is sent, so two DateTime values on the same day match the same rows
            // whatever their time of day.
            parameters[1].Value = date.ToString("yyyy-MM-dd");

            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int RuleID, DateTime date)
        {

            // Removes the rule's entries of that day only, matched as Exists matches them.
            OleDbParameter[] parameters = {
					new OleDbParameter("@RuleID", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = RuleID;
            parameters[1].Value = date.ToString("yyyy-MM-dd");
            DbHelperOleDb.ExecuteSql("delete from hy_txjl_t where RuleID=@RuleID and CreateTime=@CreateTime", parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetItem(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from hy_txjl_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = ID;

            DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);

            return ds;
        }
        /// <summary>
        /// 获得列表数据
        /// </summary>
        public DataSet GetList(DateTime dateTime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * ");
            strSql.Append(" FROM hy_txjl_t ");
            // The day goes into the SQL as a #...# date literal, not as a parameter, and the time
            // of day is dropped. Rows with the highest ID come first.
            strSql.Append(" WHERE CreateTime=#" + dateTime.ToString("yyyy'-'MM'-'dd") + "#");
            strSql.Append(" Order By ID desc");
            DataSet ds = DbHelperOleDb.Query(strSql.ToString());
            return ds;
        }
        /// <summary>
        ///  分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, out int resCount)
        {
            string tableName = "hy_txjl_t";
            string[] cloumNames = new string[] { "*" };
            // The same strWhere filter goes to both calls, so resCount and the returned page are
            // worked out over the same rows.
            resCount = DbHelperOleDb.GetTableTotal(tableName, strWhere, PageSize);
            return DbHelperOleDb.GetTable(tableName, cloumNames, strWhere, "ID", false, PageSize, PageIndex);
        }


    }
}
