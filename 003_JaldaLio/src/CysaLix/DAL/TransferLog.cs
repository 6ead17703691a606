/*
 * Records a transfer of money from one member card to another, and reads the transfer log back.
 * Add builds a parameterized insert into hy_zzjl_t and two formatted balance updates on hy_gl_zl.
 * It passes all three to DbHelperOleDb.ExecuteSqlTranPara as one list. GetList and GetReportList
 * append caller-supplied filter text to a select on the log table and return the DataSet from
 * DbHelperOleDb.Query.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DBUtility;
namespace JaldaLio.CysaLix.DAL
{
    public class TransferLog
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ModelTransferLog model)
        {
            StringBuilder strSql=new StringBuilder();
            //更新会员卡余额、转账金额会员卡、会员卡余额
            string sqlUpdateLeftMoney = "update hy_gl_zl set [Money]=[Money]-{0} where ID={1}";
            string sqlUpdateLeftMoneyEX = "update hy_gl_zl set [Money]=[Money]+{0} where ID={1}";
            strSql.Append("insert into hy_zzjl_t(");
            strSql.Append("MemID,CardID,MemName,GaveMemID,GaveCardID,GaveMemName,[Money],CreateTime,MasterID,MasterName,Remark)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@GaveMemID,@GaveCardID,@GaveMemName,@Money,@CreateTime,@MasterID,@MasterName,@Remark)");
            // OleDb binds parameters by position, not by name, so this array must keep the same
            // order as the column list and placeholders above.
            OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@GaveMemID", OleDbType.Integer,4),
					new OleDbParameter("@GaveCardID", OleDbType.VarChar,50),
					new OleDbParameter("@GaveMemName", OleDbType.VarChar,20),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,255)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName;
            parameters[3].Value = model.GaveMemID;
            parameters[4].Value = model.GaveCardID;
            parameters[5].Value = model.GaveMemName;
            parameters[6].Value = model.Money;
            parameters[7].Value = model.CreateTime;
            parameters[8].Value = model.MasterID;
            parameters[9].Value = model.MasterName;
            parameters[10].Value = model.Remark;

            // Each entry pairs SQL with its parameters. The insert's key is the StringBuilder
            // itself, and both updates carry null because their values are already in the text.
            // The order is insert, debit, credit.
            ArrayList sqllist = new ArrayList();
            sqllist.Add(new DictionaryEntry(strSql,parameters));
            sqllist.Add(new DictionaryEntry(string.Format(sqlUpdateLeftMoney,model.Money,model.MemID),null));
            sqllist.Add(new DictionaryEntry(string.Format(sqlUpdateLeftMoneyEX, model.Money, model.GaveMemID), null));
            // The helper's bool is returned as the result of the whole transfer.
            return DbHelperOleDb.ExecuteSqlTranPara(sqllist);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,MemID,CardID,MemName,GaveMemID,GaveCardID,GaveMemName,[Money],CreateTime,MasterID,MasterName,Remark ");
            strSql.Append(" FROM hy_zzjl_t ");
            // A blank or whitespace-only filter returns every row; any other text is appended
            // after "where" as given.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT   hy_zzjl_t.* ");
            strSql.Append(" FROM      hy_zzjl_t");
            // Unlike GetList, the filter is not trimmed here, so only an exactly empty string
            // skips the where clause; rows come back with the highest ID first.
            if (condition != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" Order By ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }
   }
}
