/*
 * Data access for card levels in table hy_lx_t: existence checks by id, by name and by required
 * points, insert, update, delete and list queries, plus a lookup of member rows in hy_gl_zl that
 * use a level. Every statement goes through DbHelperOleDb with OleDb parameters. OleDb binds
 * parameters by position, not by name, so each parameter array must follow the order of the
 * placeholders in its SQL. DataRowToModel turns a row from GetItem or GetCardLevelList into a
 * ModelCardLevel.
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
	/// 数据访问类:会员等级 (hy_lx_t)
	/// </summary>
	public class CardLevel : ICardLevel
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from hy_lx_t");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			// True when count(1) finds a row with this ID.
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 是否存在该级别名称
		/// </summary>
		public bool Exists(string name)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from hy_lx_t");
			strSql.Append(" where LevelName=@LevelName");
			OleDbParameter[] parameters = {
					new OleDbParameter("@LevelName", OleDbType.VarChar,50)};
			// A null name is searched as "", which matches only a level with an empty name.
			parameters[0].Value = name ?? "";
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 是否存在相同的所需积分
		/// </summary>
		public bool ExistPoint(int Point)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from hy_lx_t");
			strSql.Append(" where NeedPoint=@NeedPoint");
			OleDbParameter[] parameters = {
					new OleDbParameter("@NeedPoint", OleDbType.VarChar,50)};
			// The points are sent as text, so 100 is compared with NeedPoint as the string "100".
			parameters[0].Value = Point.ToString();
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ModelCardLevel model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into hy_lx_t(");
			// Percent is written in brackets here and in every query of this class; the column
			// order must match the parameter array below.
			strSql.Append("LevelName,NeedPoint,Point,[Percent],LevelPastDay)");
			strSql.Append(" values (");
			strSql.Append("@LevelName,@NeedPoint,@Point,@Percent,@LevelPastDay)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@LevelName", OleDbType.VarChar,50),
					new OleDbParameter("@NeedPoint", OleDbType.VarChar,50),
					new OleDbParameter("@Point", OleDbType.Decimal),
					new OleDbParameter("@Percent", OleDbType.Decimal),
					new OleDbParameter("@LevelPastDay", OleDbType.Integer,4)};
			// A null name is stored as "" and null required points as "0", so these text columns
			// never receive null.
			parameters[0].Value = model.LevelName ?? "";
			parameters[1].Value = model.NeedPoint ?? "0";
			parameters[2].Value = model.Point;
			parameters[3].Value = model.Percent;
			parameters[4].Value = model.LevelPastDay;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ModelCardLevel model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update hy_lx_t set ");
			strSql.Append("LevelName=@LevelName,");
			strSql.Append("NeedPoint=@NeedPoint,");
			strSql.Append("Point=@Point,");
			strSql.Append("[Percent]=@Percent,");
			strSql.Append("LevelPastDay=@LevelPastDay");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@LevelName", OleDbType.VarChar,50),
					new OleDbParameter("@NeedPoint", OleDbType.VarChar,50),
					new OleDbParameter("@Point", OleDbType.Decimal),
					new OleDbParameter("@Percent", OleDbType.Decimal),
					new OleDbParameter("@LevelPastDay", OleDbType.Integer,4),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.LevelName ?? "";
			parameters[1].Value = model.NeedPoint ?? "0";
			parameters[2].Value = model.Point;
			parameters[3].Value = model.Percent;
			parameters[4].Value = model.LevelPastDay;
			// ID goes last because @ID comes after every set column in the SQL.
			parameters[5].Value = model.ID;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from hy_lx_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到卡级别列表
		/// </summary>
		public DataSet GetCardLevelList()
		{
			// Returns every level ordered by ID; GetList forwards to this same query.
			return DbHelperOleDb.Query("select ID,LevelName,NeedPoint,Point,[Percent],LevelPastDay from hy_lx_t order by ID");
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DataSet GetItem(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,LevelName,NeedPoint,Point,[Percent],LevelPastDay from hy_lx_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Query(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList()
		{
			return GetCardLevelList();
		}

		/// <summary>
		/// 检测会员卡级别是否被会员使用
		/// </summary>
		public DataSet CheckCardLevelExistInCard(int cardLevelId)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,CardID from hy_gl_zl ");
			strSql.Append(" where LevelID=@LevelID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@LevelID", OleDbType.Integer,4)};
			parameters[0].Value = cardLevelId;
			// An empty result means no member row in hy_gl_zl has this LevelID; each returned row
			// gives the member's ID and CardID.
			return DbHelperOleDb.Query(strSql.ToString(), parameters);
		}

		#endregion  BasicMethod

		/// <summary>
		/// 把一行数据转为实体
		/// </summary>
		public ModelCardLevel DataRowToModel(DataRow row)
		{
			ModelCardLevel model = new ModelCardLevel();
			if (row != null)
			{
				// DBNull.ToString() is "", so this check skips null database values and leaves the
				// model default; a column absent from the row throws instead.
				if (row["ID"] != null && row["ID"].ToString() != "")
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				// Text columns are copied without an empty check, so a null value becomes "".
				if (row["LevelName"] != null)
				{
					model.LevelName = row["LevelName"].ToString();
				}
				if (row["NeedPoint"] != null)
				{
					model.NeedPoint = row["NeedPoint"].ToString();
				}
				if (row["Point"] != null && row["Point"].ToString() != "")
				{
					// The value is parsed back from its ToString text under the same current
					// culture.
					model.Point = decimal.Parse(row["Point"].ToString());
				}
				if (row["Percent"] != null && row["Percent"].ToString() != "")
				{
					model.Percent = decimal.Parse(row["Percent"].ToString());
				}
				if (row["LevelPastDay"] != null && row["LevelPastDay"].ToString() != "")
				{
					model.LevelPastDay = int.Parse(row["LevelPastDay"].ToString());
				}
			}
			return model;
		}
	}
}
