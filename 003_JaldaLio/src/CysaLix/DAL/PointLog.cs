/*
 * Data access for the points log in hy_jfjl_t, where each row records a card, member name, points,
 * a PointLogType, info text, time, operator and order code. Add and Update share
 * ModelToParameters, which lists the parameters in column order with ID last and drops ID for
 * inserts. OleDb binds parameters by position, so that order must match the SQL. GetModel and
 * DataRowToModel turn rows back into ModelPointLog, and DeleteList removes every row whose ID
 * appears in a comma-separated list.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.Common;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:积分日志 (hy_jfjl_t)
	/// </summary>
	public class PointLog : IPointLog
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from hy_jfjl_t");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ModelPointLog model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into hy_jfjl_t(");
			// [Type] is written in brackets in every statement of this class; this column order
			// must stay the same as the order of the array in ModelToParameters.
			strSql.Append("CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName,OrderCode,GiveCardID)");
			strSql.Append(" values (");
			strSql.Append("@CardID,@MemName,@Point,@Type,@Info,@CreateTime,@MasterID,@MasterName,@OrderCode,@GiveCardID)");
			// Passing false drops @ID, leaving ten parameters for the ten placeholders.
			DbHelperOleDb.ExecuteSql(strSql.ToString(), ModelToParameters(model, false));
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(ModelPointLog model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update hy_jfjl_t set ");
			strSql.Append("CardID=@CardID,MemName=@MemName,Point=@Point,[Type]=@Type,Info=@Info,CreateTime=@CreateTime,");
			strSql.Append("MasterID=@MasterID,MasterName=@MasterName,OrderCode=@OrderCode,GiveCardID=@GiveCardID");
			strSql.Append(" where ID=@ID");
			// Passing true keeps @ID as the eleventh parameter for the where clause; the method
			// returns true only when more than zero rows are reported.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(), ModelToParameters(model, true)) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from hy_jfjl_t ");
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
			// Each comma-separated piece is trimmed and kept only if it parses as an int, then
			// written back from the number, so only numbers reach the SQL: "3, x,07" becomes
			// "3,7".
			foreach (string item in (IDlist ?? "").Split(','))
			{
				int id;
				if (int.TryParse(item.Trim(), out id))
				{
					ids.Add(id.ToString());
				}
			}
			// When nothing parses, including a null list, the method returns false without running
			// a query.
			if (ids.Count == 0)
			{
				return false;
			}
			return DbHelperOleDb.ExecuteSql("delete from hy_jfjl_t where ID in (" + string.Join(",", ids) + ")") > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ModelPointLog GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select * from hy_jfjl_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			// Returns null when no row has this ID.
			if (ds.Tables[0].Rows.Count > 0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName,OrderCode,GiveCardID ");
			strSql.Append(" FROM hy_jfjl_t ");
			// strWhere is appended as it is after "where"; "" or blanks mean no filter, and null
			// throws on Trim. Rows come newest ID first.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" order by ID desc");
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod

		#region  ExtensionMethod

		/// <summary>
		/// 获得积分变动列表
		/// </summary>
		public DataSet GetPointChangeList(string strWhere)
		{
			return GetList(strWhere);
		}

		/// <summary>
		/// 把一行数据转为实体
		/// </summary>
		public ModelPointLog DataRowToModel(DataRow row)
		{
			ModelPointLog model = new ModelPointLog();
			if (row != null)
			{
				if (row["ID"] != null && row["ID"].ToString() != "")
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["CardID"] != null)
				{
					model.CardID = row["CardID"].ToString();
				}
				if (row["MemName"] != null)
				{
					model.MemName = row["MemName"].ToString();
				}
				if (row["Point"] != null && row["Point"].ToString() != "")
				{
					model.Point = decimal.Parse(row["Point"].ToString());
				}
				if (row["Type"] != null && row["Type"].ToString() != "")
				{
					// Type is stored as its integer value and cast back; a number with no enum
					// member still casts without error.
					model.Type = (PointLogType)int.Parse(row["Type"].ToString());
				}
				if (row["Info"] != null)
				{
					model.Info = row["Info"].ToString();
				}
				if (row["CreateTime"] != null && row["CreateTime"].ToString() != "")
				{
					// The date is parsed back from its text form under the current culture.
					model.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
				}
				if (row["MasterID"] != null && row["MasterID"].ToString() != "")
				{
					model.MasterID = int.Parse(row["MasterID"].ToString());
				}
				if (row["MasterName"] != null)
				{
					model.MasterName = row["MasterName"].ToString();
				}
				if (row["OrderCode"] != null)
				{
					model.OrderCode = row["OrderCode"].ToString();
				}
				if (row["GiveCardID"] != null)
				{
					model.GiveCardID = row["GiveCardID"].ToString();
				}
			}
			return model;
		}

		private static OleDbParameter[] ModelToParameters(ModelPointLog model, bool withID)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,50),
					new OleDbParameter("@Point", OleDbType.Decimal),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Info", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,50),
					new OleDbParameter("@OrderCode", OleDbType.VarChar,50),
					new OleDbParameter("@GiveCardID", OleDbType.VarChar,50),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.CardID ?? "";
			parameters[1].Value = model.MemName ?? "";
			parameters[2].Value = model.Point;
			// The enum goes to the database as its int value, matching the int.Parse and cast in
			// DataRowToModel.
			parameters[3].Value = (int)model.Type;
			parameters[4].Value = model.Info ?? "";
			parameters[5].Value = model.CreateTime;
			parameters[6].Value = model.MasterID;
			parameters[7].Value = model.MasterName ?? "";
			parameters[8].Value = model.OrderCode ?? "";
			parameters[9].Value = model.GiveCardID ?? "";
			parameters[10].Value = model.ID;
			if (!withID)
			{
				// Shrinking the array by one removes @ID, so ID must stay the last element of the
				// array.
				Array.Resize(ref parameters, parameters.Length - 1);
			}
			return parameters;
		}

		#endregion  ExtensionMethod
	}
}
