/*
 * Reads and writes rows of the hy_gys_t table through the static DbHelperOleDb helper,
 * implementing ISupplier. The read methods return a DataSet, while Delete and GetModel format an
 * integer ID directly into the SQL text. Add and Update copy a ModelSupplier's fields into typed
 * OleDb parameters and pass one SQL-plus-parameters pair to ExecuteSqlTranPara, returning its
 * bool. Add builds its insert from the column and placeholder lists set in the constructor.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:Supplier
    /// </summary>
    public class Supplier : JaldaLio.CysaLix.IDAL.ISupplier
    {
        #region  BasicMethod

        /// <summary>
        /// 获得供应商数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetList()
        {
            // Only rows whose ID is above zero are listed, so a row with ID 0 or below is left out
            // here even though GetModel and Delete can still reach it by exact ID.
            return DbHelperOleDb.Query("select * FROM " + "hy_gys_t" + " where ID>0");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string supplierCode)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) counts matching rows without fetching their columns, and the code is bound
            // as a parameter rather than spliced into the text.
            strSql.Append("select count(1) from " + "hy_gys_t");
            strSql.Append(" where SupplierCode=@SupplierCode ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@SupplierCode", OleDbType.VarChar,32)			};
            parameters[0].Value = supplierCode;
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个供应商具体的信息
        /// </summary>
        public DataSet GetModel(int id)
        {
            // The int is formatted straight into the text, so id 5 yields "select * FROM hy_gys_t
            // where ID = 5".
            string query = string.Format("select * FROM hy_gys_t where ID = {0}", id);
            DataSet ds = DbHelperOleDb.Query(query);
            return ds;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {
            // Removes every row whose ID equals id, so id 7 gives "delete from hy_gys_t where ID
            // =7". Nothing is returned, so a missing ID looks the same to the caller as a
            // successful delete.
            string query = string.Format("delete from " + "hy_gys_t" + " where ID ={0}", id);
            DbHelperOleDb.ExecuteSql(query);
        }


        #endregion  BasicMethod


        #region  ExtensionMethod
        /// <summary>
        /// Holds the comma-separated column list for the insert in Add, and str1 holds the matching
        /// placeholders in the same order.
        /// </summary>
        string str;
        string str1;

        public Supplier()
        {
            // The nine names here, the nine placeholders in str1 and the nine entries of the
            // parameter array in Add must line up one for one, because OleDb binds parameters by
            // position rather than by name.
            str = "SupplierCode,SupplierName,PhoneNumber,NetNumber,Address,CreatTime,EndTime,TotalMoney,Remarks";
            str1 = "@SupplierCode,@SupplierName,@PhoneNumber,@NetNumber,@Address,@CreatTime,@EndTime,@TotalMoney,@Remarks";
        }

        /// <summary>
        /// 添加一种供应商类型
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.ModelSupplier sup)
        {
            OleDbParameter[] parameter = new OleDbParameter[]{
					new OleDbParameter("@SupplierCode",OleDbType.VarChar,32),
					new OleDbParameter("@SupplierName",OleDbType.VarChar,32),
					new OleDbParameter("@PhoneNumber",OleDbType.VarChar,32),
                    new OleDbParameter("@NetNumber",OleDbType.VarChar,32),
					new OleDbParameter("@Address",OleDbType.VarChar,255),
					new OleDbParameter("@CreatTime",OleDbType.Date),
					new OleDbParameter("@EndTime",OleDbType.Date),
					new OleDbParameter("@TotalMoney",OleDbType.Decimal),
					new OleDbParameter("@Remarks",OleDbType.VarChar,255) 
            };

            // Each index feeds the placeholder at the same position, and sup.Remark supplies the
            // Remarks column.
            parameter[0].Value = sup.SupplierCode;
            parameter[1].Value = sup.SupplierName;
            parameter[2].Value = sup.PhoneNumber;
            parameter[3].Value = sup.NetNumber;
            parameter[4].Value = sup.Address;
            parameter[5].Value = sup.CreatTime;
            parameter[6].Value = sup.EndTime;
            parameter[7].Value = sup.TotalMoney;
            parameter[8].Value = sup.Remark;


            // Combined with the constructor lists, this produces "insert into
            // hy_gys_t(SupplierCode,...,Remarks) values (@SupplierCode,...,@Remarks)", and ID is
            // not among the columns written.
            string sql = "insert into " + "hy_gys_t" + "(" + str + ") values (" + str1 + ")";
            System.Collections.ArrayList sqlList = new System.Collections.ArrayList();
            // The helper takes a list of DictionaryEntry pairs, with the SQL as key and its
            // parameter array as value, and only one pair is sent here.
            sqlList.Add(new System.Collections.DictionaryEntry(sql, parameter));//执行的sql语句
            return DbHelperOleDb.ExecuteSqlTranPara(sqlList);  //返回true表示创建成功，否则创建失败
        }

        /// <summary>
        /// 更新一种供应商类型
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.ModelSupplier sup)
        {
            // Every column, including SupplierCode, is overwritten from sup, so model fields left
            // unset are written as they stand.
            string sql = "update " + "hy_gys_t" + " set SupplierCode = @SupplierCode,SupplierName=@SupplierName,PhoneNumber=@PhoneNumber,NetNumber=@NetNumber,Address=@Address,CreatTime=@CreatTime,EndTime=@EndTime,TotalMoney=@TotalMoney,Remarks=@Remarks where ID = @ID";

            // @ID is the tenth parameter to match its place at the end of the SQL; positional
            // binding would otherwise put the ID value into a data column.
            OleDbParameter[] parameter = new OleDbParameter[]{
					new OleDbParameter("@SupplierCode",OleDbType.VarChar,32),
					new OleDbParameter("@SupplierName",OleDbType.VarChar,32),
					new OleDbParameter("@PhoneNumber",OleDbType.VarChar,32),
                    new OleDbParameter("@NetNumber",OleDbType.VarChar,32),
					new OleDbParameter("@Address",OleDbType.VarChar,255),
					new OleDbParameter("@CreatTime",OleDbType.Date),
					new OleDbParameter("@EndTime",OleDbType.Date),
					new OleDbParameter("@TotalMoney",OleDbType.Decimal),
					new OleDbParameter("@Remarks",OleDbType.VarChar,255) ,
					new OleDbParameter("@ID",OleDbType.Integer,4)
            };

            parameter[0].Value = sup.SupplierCode;
            parameter[1].Value = sup.SupplierName;
            parameter[2].Value = sup.PhoneNumber;
            parameter[3].Value = sup.NetNumber;
            parameter[4].Value = sup.Address;
            parameter[5].Value = sup.CreatTime;
            parameter[6].Value = sup.EndTime;
            parameter[7].Value = sup.TotalMoney;
            parameter[8].Value = sup.Remark;
            // sup.ID selects the row to change, and if no row has that ID the update matches
            // nothing.
            parameter[9].Value = sup.ID;

            System.Collections.ArrayList sqlList = new System.Collections.ArrayList();
            sqlList.Add(new System.Collections.DictionaryEntry(sql, parameter));//执行的sql语句
            return DbHelperOleDb.ExecuteSqlTranPara(sqlList);  //返回true表示更新成功，否则更新失败
        }

        #endregion  ExtensionMethod
    }
}
