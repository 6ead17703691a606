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
	/// 数据访问类:电话记录 (hy_dhjl_t)
	/// </summary>
	public class PhoneLog : IPhoneLog
	{
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ModelPhoneLog model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into hy_dhjl_t(");
			strSql.Append("CardID,[Name],Phone,[Type],State,CreateTime,PhoneRemark)");
			strSql.Append(" values (");
			strSql.Append("@CardID,@Name,@Phone,@Type,@State,@CreateTime,@PhoneRemark)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@Phone", OleDbType.VarChar,50),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@State", OleDbType.VarChar,50),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@PhoneRemark", OleDbType.VarChar,255)};
			parameters[0].Value = model.CardID ?? "";
			parameters[1].Value = model.Name ?? "";
			parameters[2].Value = model.Phone ?? "";
			parameters[3].Value = model.Type;
			parameters[4].Value = model.State ?? "";
			parameters[5].Value = model.CreateTime == DateTime.MinValue ? DateTime.Now : model.CreateTime;
			parameters[6].Value = model.PhoneRemark ?? "";
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from hy_dhjl_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,CardID,[Name],Phone,[Type],State,CreateTime,PhoneRemark ");
			strSql.Append(" FROM hy_dhjl_t ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" order by ID desc");
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  成员方法
	}
}
