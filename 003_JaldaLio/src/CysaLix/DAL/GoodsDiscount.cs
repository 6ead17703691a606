/*
 * Reads and writes rows of hy_spdz_t, each linking a GoodsID and a LevelID to a Discount, through
 * the static DbHelperOleDb helper. GetItem and the list methods return DataSets from
 * DbHelperOleDb.Query, while Add and Update send parameterised statements to
 * DbHelperOleDb.ExecuteSql. GetListC joins hy_lx_t to the discounts of one goods item, so each
 * level row comes back with that item's discount or a null. The class keeps no state between
 * calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DBUtility;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:GoodsDiscount
	/// </summary>
	internal class GoodsDiscount:IGoodsDiscount 
	{
		public GoodsDiscount()
		{}
		#region IGoodsDiscount Members

		/// <summary>
		/// 根据GoodsID和LevelID得到一个对象实体
		/// </summary>
		public DataSet GetItem(int GoodsID,int LevelID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,GoodsID,LevelID,Discount from hy_spdz_t ");
			strSql.Append(" where GoodsID=@GoodsID and LevelID=@LevelID ");
			// OleDb binds parameters by position, not by name, so this array must follow the order
			// of the placeholders in the WHERE clause.
			OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@LevelID", OleDbType.Integer,4)			};
			parameters[0].Value = GoodsID;
			parameters[1].Value = LevelID;
			return DbHelperOleDb.Query(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hy_spdz_t");
			// An empty string returns the whole table; any other value is appended after WHERE
			// exactly as written.
			if(strWhere!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

        public DataSet GetListC(int GoodsID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select hy_lx_t.ID,hy_lx_t.LevelName,hy_lx_t.Percent,C.Discount");
            // The left join keeps every hy_lx_t row, and levels with no discount row for this
            // GoodsID get a null Discount; for example, three levels and one discount row give
            // three rows, two of them with a null Discount.
            strSql.Append("  from hy_lx_t left join (Select Discount,LevelID from hy_spdz_t where GoodsID=" + GoodsID.ToString() + ") as C on C.LevelID=hy_lx_t.ID");
            return DbHelperOleDb.Query(strSql.ToString());
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			DbHelperOleDb.Query("delete from hy_spdz_t where ID="+ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(JaldaLio.CysaLix.Model.ModelGoodsDiscount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hy_spdz_t(");
			strSql.Append("GoodsID,LevelID,[Discount])");
			strSql.Append(" values (");
			strSql.Append("@GoodsID,@LevelID,@Discount)");
			// The parameter order matches the column list GoodsID, LevelID, Discount, because
			// OleDb matches values by position.
			OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@LevelID", OleDbType.Integer,4),
					new OleDbParameter("@Discount", OleDbType.Decimal)};
			parameters[0].Value = model.GoodsID;
			parameters[1].Value = model.LevelID;
			parameters[2].Value = model.Discount;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(JaldaLio.CysaLix.Model.ModelGoodsDiscount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hy_spdz_t set ");
			strSql.Append("GoodsID=@GoodsID,");
			strSql.Append("LevelID=@LevelID,");
			strSql.Append("[Discount]=@Discount");
			strSql.Append(" where ID=@ID");
			// @ID comes last because it is the last placeholder in the statement, after the three
			// SET values.
			OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@LevelID", OleDbType.Integer,4),
					new OleDbParameter("@Discount", OleDbType.Decimal),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.GoodsID;
			parameters[1].Value = model.LevelID;
			parameters[2].Value = model.Discount;
			parameters[3].Value = model.ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		#endregion
	}
}
