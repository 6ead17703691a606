/*
 * Records gift exchanges for members and reads them back through DbHelperOleDb. The list form of
 * Add builds one batch of commands: for each gift, a parameterized insert into hy_lpdh_t, a stock
 * update on hy_lp_t and a negative points log row in hy_jfjl_t. A final statement then takes the
 * summed points from the member row in hy_gl_zl, and the whole batch goes to ExecuteSqlTranPara in
 * that order. The query methods build SELECT text, some with caller-supplied condition text and
 * some with values quoted through EscapeSql, and return the DataSet from Query.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections.Generic;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using System.Collections;
namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    ///礼品兑换记录
    /// </summary>
    public class ExchangLog
	{
        /// <summary>
        /// 增加一条数据
        /// </summary>

        public bool Add(ModelExchangLog model)
        {
            // Every call throws, so callers must use the list overload.
            throw new Exception("方法不再使用");
        }
       
          /// <summary>
        /// 增加一条数据
        /// </summary>

        public bool Add(List<ModelExchangLog> exchangList)
        {
            // Sums every item's Point so the member is charged once at the end, e.g. items of 100
            // and 50 give a single deduction of 150.
            int totalPoint = 0;//总兑换会员积分
            // Each entry pairs SQL text (key) with its OleDbParameter array, or null when the
            // values are already inlined; the whole list goes to ExecuteSqlTranPara in order.
            ArrayList strSqlList = new ArrayList();
            foreach (ModelExchangLog model in exchangList)
            {
                totalPoint += model.Point;
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into hy_lpdh_t(");
                strSql.Append("MemID,MemCardID,MemName,GoodsID,GoodsCode,GoodsName,[Number],Point,MasterID,MasterName,CreateTime,ExchangCode)");
                strSql.Append(" values (");
                strSql.Append("@MemID,@MemCardID,@MemName,@GoodsID,@GoodsCode,@GoodsName,@Number,@Point,@MasterID,@MasterName,@CreateTime,@ExchangCode)");
                // OLE DB binds parameters by position, not name, so this array must stay in the
                // same order as the placeholders in the VALUES list.
                OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@MemCardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsName", OleDbType.VarChar,20),
					new OleDbParameter("@Number", OleDbType.Integer,4),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@ExchangCode", OleDbType.VarChar,50)
                    };
                parameters[0].Value = model.MemID;
                parameters[1].Value = model.MemCardID;
                parameters[2].Value = model.MemName;
                parameters[3].Value = model.GoodsID;
                parameters[4].Value = model.GoodsCode;
                parameters[5].Value = model.GoodsName;
                parameters[6].Value = model.Number;
                parameters[7].Value = model.Point;
                parameters[8].Value = model.MasterID;
                parameters[9].Value = model.MasterName; ;
                // The stored time comes from the server clock at batch build time, not from the
                // model.
                parameters[10].Value = System.DateTime.Now;
                parameters[11].Value = model.ExchangCode;
                strSqlList.Add(new DictionaryEntry(strSql.ToString(), parameters));

                // The same {0} both lowers stock and raises the exchanged count, e.g. Number 3 and
                // GoodsID 7 give "[Number]=[Number]-3,ExchangNum=ExchangNum+3 where ID=7"; both
                // values are ints, so they are inlined unquoted.
                string strReMem = string.Format("update hy_lp_t set [Number]=[Number]-{0},ExchangNum=ExchangNum+{0} where ID={1}", model.Number, model.GoodsID);
                strSqlList.Add(new DictionaryEntry(strReMem, null));
                // Logs the spend as a negative amount of type 2, e.g. Point 100 is stored as -100;
                // text values have quotes doubled, and DateTime.Now is formatted by the current
                // culture into a quoted literal.
                string strAddPointlog = string.Format("insert into hy_jfjl_t(CardID,MemName,Point,Type,Info,CreateTime,MasterID,MasterName) values('{0}','{1}',{2},{3},'{4}','{5}','{6}','{7}')"
                 , EscapeSql(model.MemCardID), EscapeSql(model.MemName), -1 * model.Point, 2, EscapeSql("礼品兑换,礼品:" + model.GoodsName + ",数量:" + model.Number), DateTime.Now, model.MasterID, EscapeSql(model.MasterName));
                strSqlList.Add(new DictionaryEntry(strAddPointlog, null));

            }
            // Runs once after the loop and charges the member of the first entry, so every item in
            // the list must belong to that member; an empty list fails at exchangList[0] with an
            // out-of-range exception before anything executes.
            string strPoint = @"update hy_gl_zl set [Point]=[Point]-{0} where ID={1}";
           strPoint= string.Format(strPoint, totalPoint, exchangList[0].MemID);
            strSqlList.Add(new DictionaryEntry(strPoint, null));
   // The batch's success flag from the helper is the method's result.
   return DbHelperOleDb.ExecuteSqlTranPara(strSqlList);
        }

        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,MemID,MemCardID,MemName,GoodsID,GoodsCode,GoodsName,[Number],Point,MasterID,MasterName,CreateTime,ExchangCode");
            strSql.Append(" FROM hy_lpdh_t ");
            // A blank or whitespace-only filter returns every row; strWhere is appended as raw
            // SQL, and a null value throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 查询兑换礼品数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>返回查询数据</returns>
        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT hy_lpdh_t.MemID,hy_lpdh_t.MemCardID,hy_lpdh_t.MemName,hy_lpdh_t.GoodsID,hy_lpdh_t.GoodsCode,hy_lpdh_t.GoodsName,hy_lpdh_t.[Number],hy_lpdh_t.Point,hy_lpdh_t.MasterID,hy_lpdh_t.MasterName,hy_lpdh_t.CreateTime,hy_gl_zl.CardmianID,hy_gl_zl.ID,hy_gl_zl.Mobile,hy_gl_zl.Name,hy_gl_zl.CardID");
            strSql.Append(" FROM hy_lpdh_t INNER JOIN hy_gl_zl on hy_lpdh_t.MemID=hy_gl_zl.ID");
            // Only an exact empty string skips the WHERE clause; otherwise condition is pasted in
            // as SQL text.
            if (condition != "")
            {
                strSql.Append(" where " + condition);
            }
            // Newest exchanges come first by descending exchange ID.
            strSql.Append(" Order By hy_lpdh_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 查询兑换礼品数据
        /// </summary>
        /// <param name="memCardID">会员卡号</param>
        /// <param name="cardMianID">卡面号</param>
        /// <param name="mobile">手机号</param>
        /// <returns>返回查询数据</returns>
        public DataSet GetReportList(string memCardID, string cardMianID, string mobile)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT hy_lpdh_t.MemID,hy_lpdh_t.MemCardID,hy_lpdh_t.MemName,hy_lpdh_t.GoodsID,hy_lpdh_t.GoodsCode,hy_lpdh_t.GoodsName,hy_lpdh_t.[Number],hy_lpdh_t.Point,hy_lpdh_t.MasterID,hy_lpdh_t.MasterName,hy_lpdh_t.CreateTime,hy_gl_zl.CardmianID,hy_gl_zl.ID,hy_gl_zl.Mobile,hy_gl_zl.Name");
            strSql.Append(" FROM hy_lpdh_t INNER JOIN hy_gl_zl on hy_lpdh_t.MemID=hy_gl_zl.ID WHERE");
            // A row matches if any one of the OR'd tests holds; a null argument becomes '' because
            // EscapeSql passes null through and concatenation treats it as empty.
            strSql.Append(" hy_lpdh_t.MemCardID='" + EscapeSql(memCardID) + "' or hy_gl_zl.CardmianID='" + EscapeSql(cardMianID) + "' or hy_gl_zl.Mobile='" + EscapeSql(mobile) + "' or hy_gl_zl.Name like '%+" + EscapeSql(memCardID) + "'");
            strSql.Append(" Order By hy_lpdh_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }
		/// <summary>
		/// 得到一个对象
		/// </summary>
        public DataSet GetItem(int id)
        {
            // id is an int, so concatenating it yields a plain number; an unknown id gives an
            // empty table.
            return DbHelperOleDb.Query("select ID,MemID,GoodsCode,[Number],Point,MasterID,MasterName,CreateTime from hy_lpdh_t where ID=" + id);
        }
         /// <summary>
        /// 取得会员兑换礼品记录
        /// </summary>
        /// <returns>返回兑换礼品记录</returns>
        public DataSet GetGiftList()
         {
             // Returns all columns and rows with no filter or ordering.
             return DbHelperOleDb.Query("select * from hy_lpdh_t");
         }
       /// <summary>
        /// 取得会员兑换礼品记录
        /// </summary>
        /// <param name="cardId">会员卡号</param>
        /// <returns>返回兑换礼品记录</returns>
      public DataSet GetConvertGiftHistoryByCardID(string cardId)
        {
            StringBuilder conditions = new StringBuilder();
            conditions.Append("select ID,MemID,MemCardID,MemName,GoodsID,GoodsCode,GoodsName,[Number],Point,MasterID,MasterName,CreateTime ");
            conditions.Append(" FROM hy_lpdh_t WHERE");
            // Exact card-number match only, with no ORDER BY, so row order is left to the
            // database.
            conditions.Append(" MemCardID='" + EscapeSql(cardId) + "'");
            return DbHelperOleDb.Query(conditions.ToString());        
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
