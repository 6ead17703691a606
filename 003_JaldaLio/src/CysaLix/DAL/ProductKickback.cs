/*
 * Reads rows of hy_sphk_t for one product code and returns the first table of the result, with the
 * columns ID, ProductCode, DepId, MoneyType and MoneyLimit. One overload returns the rows for
 * every DepId, and the other returns only the rows for a single DepId. Both pass their values to
 * DbHelperOleDb.Query as bound parameters rather than as text in the SQL.
 */
using System.Data;//Please add references
using System.Data.OleDb;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.IDAL;//Please add references
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:ProductKickback
	/// </summary>
	public class ProductKickback:IProductKickback
	{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetProductKickback(string productCode)
        {
            OleDbParameter[] parameters = {
					new OleDbParameter("@productCode", productCode)		};
            DataSet ds = DbHelperOleDb.Query("SELECT ID,ProductCode,DepId,MoneyType,MoneyLimit FROM hy_sphk_t WHERE ProductCode=@productCode", parameters);

            return ds.Tables[0];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetProductKickback(int depId, string productCode)
        {
            // OleDb binds parameters by position, so productCode must stay before depId to match
            // the placeholder order in the WHERE clause.
            OleDbParameter[] parameters = {
					new OleDbParameter("@productCode", productCode),
					new OleDbParameter("@depId", depId)		};
            DataSet ds = DbHelperOleDb.Query("SELECT ID,ProductCode,DepId,MoneyType,MoneyLimit FROM hy_sphk_t WHERE ProductCode=@productCode AND DepId=@depId", parameters);

            return ds.Tables[0];
        }
	}
}
