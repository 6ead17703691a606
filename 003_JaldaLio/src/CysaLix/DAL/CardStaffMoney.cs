/*
 * Reads and writes rows of the hy_bktc_t table through static DbHelperOleDb calls, keeping no
 * state between calls. Add inserts one row from a ModelCardStaffMoney. GetList selects rows, and
 * GetListC joins each row to cyvanorbm_t by StaffID to return its Name as StaffName; both accept
 * an optional condition string.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:hy_bktc_t
	/// </summary>
	public class CardStaffMoney
	{
		public CardStaffMoney()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(CysaLix.Model.ModelCardStaffMoney model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hy_bktc_t(");
			strSql.Append("StaffID,CreateTime,StaffMoney,CardID,MemName)");
			strSql.Append(" values (");
			strSql.Append("@StaffID,@CreateTime,@StaffMoney,@CardID,@MemName)");
			// OLE DB binds parameters by position rather than by name, so this array must keep the
			// same order as the placeholders in the values list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@StaffID", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@StaffMoney", OleDbType.Decimal),
					new OleDbParameter("@CardID", OleDbType.VarChar),
					new OleDbParameter("@MemName", OleDbType.VarChar)};
			parameters[0].Value = model.StaffID;
			parameters[1].Value = model.CreateTime;
			parameters[2].Value = model.StaffMoney;
			parameters[3].Value = model.CardID;
			parameters[4].Value = model.MemName;

			// Any affected-row count above zero counts as success; zero returns false.
			int rows=DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,StaffID,CreateTime,StaffMoney,CardID,MemName");
            strSql.Append(" FROM hy_bktc_t ");
			// A blank or whitespace-only condition leaves the query unfiltered, while a null one
			// throws on Trim.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}
		public DataSet GetListC(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select hy_bktc_t.CreateTime,hy_bktc_t.StaffMoney, cyvanorbm_t.Name as StaffName from hy_bktc_t,cyvanorbm_t Where hy_bktc_t.StaffID=cyvanorbm_t.ID ");
			// The condition is added with and, so it narrows the join instead of replacing it.
			if (strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
