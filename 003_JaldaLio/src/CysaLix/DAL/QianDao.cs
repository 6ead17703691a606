/*
 * Writes and reads check-in rows in hy_qd_t, each holding a card ID, name, time and points earned.
 * Add inserts one row built from the model. The reads either filter by one card, or join hy_gl_zl
 * on CardID to add member fields such as Mobile and CardmianID. Card filters are bound as
 * parameters, while the general filters are SQL text written by the caller and appended after
 * WHERE or BETWEEN.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;//Please add references
using JaldaLio.CysaLix.IDAL;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 签到记录
	/// </summary>
	public class QianDao:IQianDao
	{
		#region  BasicMethod

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add(JaldaLio.CysaLix.Model.ModelQianDao model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hy_qd_t(");
			strSql.Append("[CardID],[Name],[Time],[GetPoint])");
			strSql.Append(" values (");
			strSql.Append("@CardID,@Name,@Time,@GetPoint)");
			// OleDb matches these by position, so the array order must follow the column order in
			// the VALUES list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@Name", OleDbType.VarChar,20),
					new OleDbParameter("@Time",OleDbType.Date),
					new OleDbParameter("GetPoint",OleDbType.Integer,4)};

			parameters[0].Value = model.CardID;
			parameters[1].Value = model.Name;
			parameters[2].Value = model.Time;
			parameters[3].Value = model.GetPoint;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		#endregion

		#region  ExtensionMethod
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataSet GetList(string CurrCardID)
        {
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", (object)CurrCardID ?? DBNull.Value)		};
            // The join keeps only check-ins whose card also exists in hy_gl_zl, and lists them
            // newest first.
            return DbHelperOleDb.Query(@"SELECT hy_qd_t.*  FROM hy_qd_t,hy_gl_zl where hy_qd_t.CardID=hy_gl_zl.CardID and hy_qd_t.CardID=@CardID  Order By hy_qd_t.[Time] desc", parameters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataSet GetListAll(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select hy_qd_t.[ID],[Time],GetPoint,hy_gl_zl.Mobile,hy_gl_zl.CardmianID,hy_gl_zl.Name,hy_gl_zl.CardID ");
            strSql.Append(" FROM hy_qd_t INNER JOIN hy_gl_zl on hy_qd_t.CardID=hy_gl_zl.CardID ");
            // strWhere must not be null. A blank or whitespace-only filter returns every joined
            // row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
        /// 分页获取数据列表
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, ref int resCount)
        {
            // Adds the WHERE keyword only when the filter is not blank, so callers pass just the
            // condition.
            if (strWhere.Trim() != "" || strWhere.Trim() != "")
            {
                strWhere = " where " + strWhere;
            }
            int count = -1;
            // Pages the joined query with rows sorted by hy_qd_t.[ID] in descending order, and
            // hands resCount to the pager by reference.
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*", "select hy_qd_t.[ID],[Time],GetPoint,hy_gl_zl.Mobile,hy_gl_zl.CardmianID,hy_gl_zl.Name,hy_gl_zl.CardID  FROM hy_qd_t INNER JOIN hy_gl_zl on hy_qd_t.CardID=hy_gl_zl.CardID", strWhere, "hy_qd_t.[ID] desc", ref count, ref resCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataSet GetHadQianCount(string memCard,string where)
        {
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", (object)memCard ?? DBNull.Value)		};
            // The where text is placed straight after BETWEEN, so it must hold the whole "low AND
            // high" range for [Time].
            return DbHelperOleDb.Query(string.Format("select * from hy_qd_t where CardID=@CardID and [Time] between {0} ", where).ToString(), parameters);
        }
		#endregion
	}
}
