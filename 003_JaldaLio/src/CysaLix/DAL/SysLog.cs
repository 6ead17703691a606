/*
 * Writes, reads and deletes system log rows in table hy_xtrz_t over OleDb, with every database
 * call going through the static DbHelperOleDb helper. Add, Delete and GetItem bind their values as
 * parameters. The two GetList overloads build select statements that put the newest ID first, and
 * the paged one leaves paging to ExecutePager. ClearLogBeforeDays removes rows older than a
 * cutoff. No state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DBUtility;//Please add references
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:SysLog
	/// </summary>
	public class SysLog:ISysLog
	{
		public SysLog()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(JaldaLio.CysaLix.Model.ModelSysLog model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hy_xtrz_t(");
			strSql.Append("MasterID,MasterAccount,MasterName,Area,Type,Detail,CreateTime)");
			strSql.Append(" values (");
			strSql.Append("@MasterID,@MasterAccount,@MasterName,@Area,@Type,@Detail,@CreateTime)");
			// OleDb binds parameters by position, not by name, so this array must keep the same
			// order as the placeholders in the values list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterAccount", OleDbType.VarChar,20),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@Area", OleDbType.VarChar,20),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Detail", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
			// Each index matches its slot in the array above, so index 0 is MasterID and index 6
			// is CreateTime.
			parameters[0].Value = model.MasterID;
			parameters[1].Value = model.MasterAccount;
			parameters[2].Value = model.MasterName;
			parameters[3].Value = model.Area;
			parameters[4].Value = model.Type;
			parameters[5].Value = model.Detail;
			parameters[6].Value = model.CreateTime;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hy_xtrz_t ");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)
			};
			parameters[0].Value = ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
	
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DataSet GetItem(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,MasterID,MasterAccount,MasterName,Area,Type,Detail,CreateTime from hy_xtrz_t ");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)
			};
			parameters[0].Value = ID;


			return DbHelperOleDb.Query(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,MasterID,MasterAccount,MasterName,Area,Type,Detail,CreateTime ");
			strSql.Append(" FROM hy_xtrz_t ");
			// An empty or whitespace-only filter leaves out the where clause, and a null filter
			// throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" Order By ID desc");
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string[] strWhere,ref int resCount)
		{
			string StrWhere = "";
			if (strWhere != null)
			{
				// The filters are joined with " and ", so {"Type=1","MasterID=5"} gives "Type=1
				// and MasterID=5", which becomes " where Type=1 and MasterID=5".
				foreach (string s in strWhere)
				{
					StrWhere += (StrWhere == "" ? "" : " and ");
					StrWhere += s;
				}
			}
			// With a null or empty array the where text stays empty, so all rows are paged.
			string where = StrWhere == "" ? "" : " where " + StrWhere;
			int count = -1;
			return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*",
				"select * from hy_xtrz_t", where, "ID desc", ref count, ref resCount);
		}
		/// <summary>
		/// 按保留天数清理日志记录
		/// </summary>
		/// <param name="days">保留的天数</param>
		/// <returns>清理的记录数</returns>
		public int ClearLogBeforeDays(int days)
		{
			string sql = "delete from hy_xtrz_t where CreateTime < #";
			// The cutoff is now minus days, so days=7 deletes rows created more than seven days
			// before this moment. A negative value moves the cutoff into the future.
			DateTime csTime = DateTime.Now;
			csTime = csTime.AddDays(days * -1);
			// The # marks wrap an Access date literal, and the text comes from
			// DateTime.ToString(), so its format follows the current culture.
			sql += csTime.ToString() + "#";
			return DbHelperOleDb.ExecuteSql(sql);
		}	
		#endregion  BasicMethod
	}
}
