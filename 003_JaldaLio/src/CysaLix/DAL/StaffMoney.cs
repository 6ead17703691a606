/*
 * Reads and writes staff commission rows in the cyvanortc_t table through DbHelperOleDb by
 * building SQL text. The list and report methods add a caller-supplied filter as the WHERE clause.
 * Add inserts one row, and its second form takes the order code and time from an order log. Every
 * string value goes through SqlText before it is quoted.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.IDAL;

namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:StaffMoney
	/// </summary>
	public class StaffMoney:IStaffMoney
	{
		public StaffMoney()
		{}
        #region  Method
        /// <summary>
        /// strWhere must not be null, since Trim is called on it. A blank or whitespace-only filter
        /// returns the whole table.
        /// </summary>
        public DataSet GetReportList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM cyvanortc_t ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }
        public DataSet GetReportListStaff(string strWhere)
        {
            // Groups the rows by staff and class and sums Money. For example, two rows for one
            // staff member with 10 and 5 come back as one row with TotalMoney 15.
            StringBuilder strSql = new StringBuilder();//班组提成
            strSql.Append("select StaffID,StaffName,ClassName,sum(Money) as TotalMoney from cyvanortc_t ");
            if (strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" group by StaffID,StaffName,ClassName");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetSaleReportList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            // The left join keeps every commission row. Price, Number and DiscountPrice are null
            // where no order line matches on both GoodsID and OrderCode.
            strSql.Append("select cyvanortc_t.*,hy_dd_sp_t.Price,hy_dd_sp_t.Number,hy_dd_sp_t.DiscountPrice from (cyvanortc_t left join hy_dd_sp_t on cyvanortc_t.GoodsID = hy_dd_sp_t.GoodsID and cyvanortc_t.OrderCode = hy_dd_sp_t.OrderCode)");
            if (strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataSet GetList(string strWhere)
        {
            // Builds the same query as GetReportList, with the same rule that strWhere must not be
            // null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM cyvanortc_t ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(JaldaLio.CysaLix.Model.ModelStaffMoney StaffMoneyModel)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into cyvanortc_t(");
            strSql.Append("[StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime],[ChangeType],[Remark]) ");
            strSql.Append(" values(");
            // Numeric fields are written unquoted, using the default text form of each value.
            strSql.Append(StaffMoneyModel.StaffID+",");
            strSql.Append("'"+SqlText(StaffMoneyModel.StaffName)+"',");
            strSql.Append(StaffMoneyModel.ClassID+",");
            strSql.Append("'"+SqlText(StaffMoneyModel.ClassName)+"',");
            strSql.Append(StaffMoneyModel.MoneyLimit+",");
            strSql.Append(StaffMoneyModel.Money+",");
            strSql.Append("'"+SqlText(StaffMoneyModel.OrderCode)+"',");
            // This form always stores GoodsID as 0 and GoodsName as an empty string.
            strSql.Append(0+",");
            strSql.Append("'"+""+"',");
            // The time is the current moment in DateTime's default text form, which depends on the
            // current culture.
            strSql.Append("'"+DateTime.Now+"',");
            strSql.Append(StaffMoneyModel.ChangeType + ",");
            strSql.Append("'" + SqlText(StaffMoneyModel.Remark) + "')");
			// Query is used only to run the insert; its result is discarded.
			DbHelperOleDb.Query(strSql.ToString());
		}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(JaldaLio.CysaLix.Model.ModelStaffMoney StaffMoneyModel, ModelOrderLog order)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into cyvanortc_t(");
            strSql.Append("[StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime],[ChangeType],[Remark]) ");
            strSql.Append(" values(");
            strSql.Append(StaffMoneyModel.StaffID + ",");
            strSql.Append("'" + SqlText(StaffMoneyModel.StaffName) + "',");
            strSql.Append(StaffMoneyModel.ClassID + ",");
            strSql.Append("'" + SqlText(StaffMoneyModel.ClassName) + "',");
            strSql.Append(StaffMoneyModel.MoneyLimit + ",");
            strSql.Append(StaffMoneyModel.Money + ",");
            // The order code and creation time come from the order log, not from the staff model.
            strSql.Append("'" + SqlText(order.OrderCode) + "',");
            strSql.Append(0 + ",");
            strSql.Append("'" + SqlText(StaffMoneyModel.GoodsName) + "',");
            // The quoted separators force literal '-' and ':' regardless of culture, giving a
            // pattern like yyyy-MM-dd HH:mm:ss.
            strSql.Append("'" + order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss") + "',");
            strSql.Append(StaffMoneyModel.ChangeType + ",");
            strSql.Append("'" + SqlText(StaffMoneyModel.Remark) + "')");
            DbHelperOleDb.Query(strSql.ToString());
        }
		#endregion  Method
        #region  ExtensionMethod
        public DataSet GetStaffByOrderCode(string orderCode)
        {
            // The code is escaped and quoted, then matched by equality against OrderCode.
            return DbHelperOleDb.Query("select * from cyvanortc_t  where OrderCode='" + SqlText(orderCode) + "'");
        }

        private static string SqlText(string value)
        {
            // Doubling each single quote lets the text sit inside a quoted SQL literal. Null stays
            // null, and concatenating it produces an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion  ExtensionMethod
    }
}
