/*
 * Data access for reminder types in hy_txlx_t, whose rows hold an ID and a TypeName. Single-row
 * statements pass OleDb parameters to DbHelperOleDb, and OleDb binds them by position. DeleteList
 * builds its id list only from parsed integers. GetList takes a raw SQL filter, and GetModel maps
 * its row inline without a separate converter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:提醒类型 (hy_txlx_t)
	/// </summary>
	public class RemindType : IRemindType
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from hy_txlx_t");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ModelRemindType model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into hy_txlx_t(");
			strSql.Append("TypeName)");
			strSql.Append(" values (");
			strSql.Append("@TypeName)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@TypeName", OleDbType.VarChar,50)};
			// A null name is stored as "".
			parameters[0].Value = model.TypeName ?? "";
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(ModelRemindType model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update hy_txlx_t set ");
			strSql.Append("TypeName=@TypeName");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@TypeName", OleDbType.VarChar,50),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.TypeName ?? "";
			parameters[1].Value = model.ID;
			// True only when the update reports a changed row, so false means no row has this ID.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from hy_txlx_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0;
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist)
		{
			System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
			// Pieces that are not integers are dropped: "1,2,abc" deletes rows 1 and 2. A list
			// where no piece parses, or a null list, returns false without running a query.
			foreach (string item in (IDlist ?? "").Split(','))
			{
				int id;
				if (int.TryParse(item.Trim(), out id))
				{
					ids.Add(id.ToString());
				}
			}
			if (ids.Count == 0)
			{
				return false;
			}
			return DbHelperOleDb.ExecuteSql("delete from hy_txlx_t where ID in (" + string.Join(",", ids) + ")") > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ModelRemindType GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,TypeName from hy_txlx_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			// Returns null when no row has this ID.
			if (ds.Tables[0].Rows.Count == 0)
			{
				return null;
			}
			DataRow row = ds.Tables[0].Rows[0];
			ModelRemindType model = new ModelRemindType();
			// A DBNull ID turns into "" and leaves the model default.
			if (row["ID"] != null && row["ID"].ToString() != "")
			{
				model.ID = int.Parse(row["ID"].ToString());
			}
			// No empty check is needed for text: a DBNull TypeName becomes "".
			model.TypeName = row["TypeName"].ToString();
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,TypeName ");
			strSql.Append(" FROM hy_txlx_t ");
			// strWhere is appended as it is after "where"; "" or blanks mean no filter, null
			// throws on Trim, and rows are ordered by ID.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" order by ID");
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
