/*
 * Data access for goods categories in hy_hplb_t, each with a name and a parent id, plus a check of
 * the goods table hy_sp_t for goods filed under a category. The single-row statements pass OleDb
 * parameters to DbHelperOleDb. OleDb binds these by position, so the order of each array must
 * match the order of the placeholders. GetList and GetGoodClass build a query whose filter is raw
 * SQL text.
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
	/// 数据访问类:商品类别 (hy_hplb_t)
	/// </summary>
	public class GoodsClass : IGoodsClass
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from hy_hplb_t");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 该类别下是否存在商品
		/// </summary>
		public bool Exist(int ID)
		{
			// Counts rows of the goods table hy_sp_t, not the category table: true means at least
			// one goods row has this ClassID.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from hy_sp_t");
			strSql.Append(" where ClassID=@ClassID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ModelGoodsClass model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into hy_hplb_t(");
			strSql.Append("ClassName,ParentID)");
			strSql.Append(" values (");
			strSql.Append("@ClassName,@ParentID)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentID", OleDbType.Integer,4)};
			// A null name is stored as "".
			parameters[0].Value = model.ClassName ?? "";
			parameters[1].Value = model.ParentID;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ModelGoodsClass model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update hy_hplb_t set ");
			strSql.Append("ClassName=@ClassName,");
			strSql.Append("ParentID=@ParentID");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentID", OleDbType.Integer,4),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.ClassName ?? "";
			parameters[1].Value = model.ParentID;
			// @ID comes last because the where clause follows the set list.
			parameters[2].Value = model.ID;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from hy_hplb_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			// Unlike the void Add and Update, this returns whatever DbHelperOleDb.ExecuteSql
			// reports for the delete.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DataSet GetItem(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,ClassName,ParentID from hy_hplb_t ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;
			return DbHelperOleDb.Query(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,ClassName,ParentID ");
			strSql.Append(" FROM hy_hplb_t ");
			// strWhere is appended as it is after "where"; "" or blanks mean no filter, and null
			// throws on Trim. For example, "ParentID=0" yields "... FROM hy_hplb_t  where
			// ParentID=0 order by ID".
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" order by ID");
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 得到所有商品分类
		/// </summary>
		public DataSet GetGoodClass()
		{
			// Every category, ordered by ID.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
