/*
 * Reads and writes the staff class table cyvanorbm_t through the static DbHelperOleDb helper, with
 * one method each for listing, existence checks by name, inserting, updating by ID, deleting and
 * single-row lookup. Each method builds its SQL text and hands it, with any parameters, to that
 * helper, so no connection or other state is kept here. Deleting a class also clears rows keyed to
 * it in two other tables within one transactional call.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:员工班组
	/// </summary>
	public class StaffClass : IStaffClass
	{
		#region  BasicMethod



        /// <summary>
        /// 获取全部班组数据
        /// </summary>
        public DataTable GetModelTable()
        {
            string strSql = "";

            #region 获取SQL语句
            // The column list matches GetList, so both return tables with the same shape.
            strSql = "SELECT ID,ClassName,MoneyType,MoneyLimit,Remark FROM cyvanorbm_t";
            #endregion

            DataSet SetStaff = DbHelperOleDb.Query(strSql);
            return SetStaff.Tables[0];
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string className)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from cyvanorbm_t");
			strSql.Append(" where ClassName=@ClassName ");
			// OLE DB binds parameters by position rather than by name, so this array must follow
			// the order of placeholders in the SQL.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassName", OleDbType.VarChar,50)			};
			parameters[0].Value = className;

			return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(JaldaLio.CysaLix.Model.ModelStaffClass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into cyvanorbm_t(");
			strSql.Append("ClassName,MoneyType,MoneyLimit,Remark)");
			strSql.Append(" values (");
			strSql.Append("@ClassName,@MoneyType,@MoneyLimit,@Remark)");
			// The four parameters line up one-to-one with the four placeholders in the values
			// list; reordering either side would store values in the wrong columns.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassName", OleDbType.VarChar,50),
					new OleDbParameter("@MoneyType", OleDbType.TinyInt,1),
					new OleDbParameter("@MoneyLimit", OleDbType.Decimal,9),
					new OleDbParameter("@Remark", OleDbType.VarChar,255)};
			parameters[0].Value = model.ClassName;
			parameters[1].Value = model.MoneyType;
			parameters[2].Value = model.MoneyLimit;
			parameters[3].Value = model.Remark;

			JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(JaldaLio.CysaLix.Model.ModelStaffClass model)
		{
            string sql = "update cyvanorbm_t set ClassName=@ClassName,MoneyType=@MoneyType,MoneyLimit=@MoneyLimit,Remark=@Remark where ID=@ID";
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassName", OleDbType.VarChar,50),
					new OleDbParameter("@MoneyType", OleDbType.TinyInt,1),
					new OleDbParameter("@MoneyLimit", OleDbType.Decimal,9),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			// Null name or remark is stored as an empty string here, unlike Add, which passes the
			// model values unchanged.
			parameters[0].Value = model.ClassName ?? "";
			parameters[1].Value = model.MoneyType;
			parameters[2].Value = model.MoneyLimit;
			parameters[3].Value = model.Remark ?? "";
			// ID is last because @ID is the last placeholder in the statement.
			parameters[4].Value = model.ID;
            JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(sql, parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
            // ID is an int, so the concatenated text is always a plain number; for ID 7 the three
            // statements end in "=7".
            string sql1 = "delete from cyvanorbm_t where ID=" + ID;
            string sql2 = "delete from cyvanor where i_class_id=" + ID;
            string sql3 = "delete from cyvanortc_t where ClassID=" + ID;

			ArrayList al = new ArrayList();
			al.Add(sql1);
			al.Add(sql2);
			al.Add(sql3);
			// All three deletes go to ExecuteSqlTran together, so the class row and the rows in
			// cyvanor and cyvanortc_t that point to it are removed in a single transactional call.
			return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSqlTran(al);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DataTable GetItem(int ID)
		{

            StringBuilder strSql = new StringBuilder();

            #region 获取SQL语句
            strSql.Append("select  top 1 * from cyvanorbm_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
                    new OleDbParameter("@ID",OleDbType.Integer,4)			};
            parameters[0].Value = ID;
            #endregion

            // The table holds at most one row because of top 1, and no rows when the ID is not
            // found.
            DataSet SetStaff = DbHelperOleDb.Query(strSql.ToString(), parameters);
			return SetStaff.Tables[0];
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet  GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ClassName,MoneyType,MoneyLimit,Remark ");
			
			strSql.Append(" FROM cyvanorbm_t ");
			// A filter that is empty or only whitespace adds no where clause, so every row is
			// returned; any other text is appended as it is.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
