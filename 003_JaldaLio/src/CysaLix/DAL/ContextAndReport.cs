/*
 * Runs batches of SQL as single transactions through DbHelperOleDb and builds a four-table report
 * from the member, recharge and order tables, filtered by one condition the caller supplies. Each
 * method calls the static helper directly and keeps no state of its own.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.Common;
namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 备份与恢复
    /// </summary>
	public class ContextAndReport : IContextAndReport
	{
        /// <summary>
        /// 执行请空
        /// </summary>
        public bool InitializeClearData(ArrayList arrSql)
        {
            // Every statement in arrSql runs inside one transaction.
            return DbHelperOleDb.ExecuteSqlTran(arrSql);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>System.Data.DataSet.</returns>
        public DataSet GetTotalReportData(string condition)
        {

            // A condition such as MasterID=3 and Type=1 becomes " where MasterID=3 and Type=1"; an
            // empty condition leaves every query unfiltered.
            if (!string.Equals(condition,""))
            {
                condition = " where " + condition;
            }
            // This query has its own where, so each "where" becomes "and" and any "and
            // MasterID=<digits>" is removed. The example leaves " and Type=1", so member counts
            // skip the MasterID filter.
            string sqlOfMemberNumber = "select LevelID,count(CardID) as MemNumber from hy_gl_zl where LevelID is not null " +
                                       System.Text.RegularExpressions.Regex.Replace(condition.Replace("where", "and"),
                                                                          "and(\\s)+MasterID=\\d+",
                                                                          "") +
                                       " group by LevelID ";
            DataTable dtMemCard = (DbHelperOleDb.Query(sqlOfMemberNumber)).Tables[0];
            dtMemCard.TableName = "dtMemCard";
            string sqlOfTotalRecharge = "SELECT [type],Sum([Money]),Sum(GiveMoney) FROM hy_czjl_t " + condition + " group by [type]";

            string sqlOfTotalOrder = "select CardID,TotalNumber,TotalMoney,DiscountMoney,PayInfo,PayType,OrderType from hy_dd_t " + condition;


            string sqlOfMoneyType = "SELECT [type],MoneyInfo FROM hy_czjl_t " + condition;

            DataTable dtRecharge = (DbHelperOleDb.Query(sqlOfTotalRecharge)).Tables[0];
            dtRecharge.TableName = "dtRecharge";

            DataTable dtOrder = (DbHelperOleDb.Query(sqlOfTotalOrder)).Tables[0];
            dtOrder.TableName = "dtOrder";

            DataTable dtCZJL = (DbHelperOleDb.Query(sqlOfMoneyType)).Tables[0];
            dtCZJL.TableName = "dtCZJL";
            // Copies are needed because a DataTable can belong to only one DataSet. The originals
            // still belong to the sets that Query returned. Callers see the tables in this order
            // and under the names set above.
            DataSet dsReturn = new DataSet();
            dsReturn.Tables.Add(dtMemCard.Copy());
            dsReturn.Tables.Add(dtRecharge.Copy());
            dsReturn.Tables.Add(dtOrder.Copy());
            dsReturn.Tables.Add(dtCZJL.Copy());
            return dsReturn;
        }

        /// <summary>
        /// 执行数据录入
        /// </summary>
        /// <returns>System.Boolean.</returns>
        public bool ExecDataInput(ArrayList sqlArr, TransProcess transDele)
        {
            // transDele is attached to the helper's static event before the batch runs and is not
            // detached here.
            DbHelperOleDb.EventTransExecut += transDele;
            return DbHelperOleDb.ExecuteSqlTran(sqlArr);
        }
    }
}
