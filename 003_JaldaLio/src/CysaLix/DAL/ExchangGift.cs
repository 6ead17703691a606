/*
 * Reads and writes gift records in table hy_lp_t through the static DbHelperOleDb helper, for the
 * IExchangGift interface. Insert, update and delete build SQL text by joining strings, and every
 * string field first goes through EscapeSql. Each write reports success only when exactly one row
 * is affected. The code-or-name lookup uses OleDb parameters instead. No state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using JaldaLio.CysaLix.DBUtility;//Please add references
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	///礼品DAL
	/// </summary>
	public class ExchangGift:JaldaLio.CysaLix.IDAL.IExchangGift
	{

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string giftCode)
        {
            // The query yields 1 for a matching row, and a null result is read as no match.
            object obj = DbHelperOleDb.GetSingle("select 1 from hy_lp_t where GiftCode='" + EscapeSql(giftCode)+"'");
            if (obj == null)
            {
                return false;
            }
            else
            {
                // Comparing the string form works whatever numeric type the provider returns.
                return obj.ToString() == "1";
            }
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool  Add (JaldaLio.CysaLix.Model.ModelExchangGift model)
		{
            // Numeric fields go in unquoted. ExchangNum is written only here, because Update never
            // changes it.
            string sql = string.Format("insert into hy_lp_t(GiftCode,GiftName,Photo,[Point],[Number],ExchangNum) values('{0}','{1}','{2}',{3},{4},{5})"
                , EscapeSql(model.GiftCode), EscapeSql(model.GiftName), EscapeSql(model.Photo), model.Point, model.Number,model.ExchangNum);
            // Any count other than one, including zero, returns false.
            return DbHelperOleDb.ExecuteSql(sql)==1;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
            return DbHelperOleDb.ExecuteSql("delete from hy_lp_t where ID = " + id) == 1;
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.ModelExchangGift model)
        {
            // GiftCode and ExchangNum stay unchanged. The row is chosen by matching model.GiftID
            // against column ID.
            string sql = string.Format("update hy_lp_t set GiftName='{0}',Photo='{1}',[Point]={2},[Number]={3} where ID={4}"
                , EscapeSql(model.GiftName), EscapeSql(model.Photo), model.Point, model.Number,model.GiftID);
            return DbHelperOleDb.ExecuteSql(sql) == 1;
        }

		/// <summary>
		/// 得到数据列表
		/// </summary>
        public DataSet GetList()
        {
            // Sorting by id descending puts the newest rows first.
            return DbHelperOleDb.Query("select * from hy_lp_t order by id desc");
        }

        /// <summary>
        /// 查询一条礼品信息
        /// </summary>
        /// <param name="giftCodeOrgiftName">礼品编码or名称</param>
        /// <returns>DataSet</returns>
        public DataSet GetItem(string giftCodeOrgiftName)
        {
            StringBuilder strSql= null;
            OleDbParameter[] parameters = null;
            parameters = new OleDbParameter[]{
				new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
				new OleDbParameter("@GiftName", OleDbType.VarChar,50)};
            strSql = new StringBuilder();
            strSql.Append("select ID,GiftCode,GiftName,Photo,Point,[Number],ExchangNum  from hy_lp_t ");
            strSql.Append(" where GiftCode=@GiftCode  or GiftName=@GiftName");
            // Both parameters get the same text, so either column may match. OleDb binds the
            // values by position, so the array order must follow the placeholder order.
            parameters[0].Value = giftCodeOrgiftName;
            parameters[1].Value = giftCodeOrgiftName;
            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps it inside the SQL literal, so it's becomes it''s. Null is
            // passed through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
