/*
 * Reads and writes the per-card count rows of hy_jc_xf_t, where each row ties a card to a goods or
 * class and holds a TotalCount and a remaining OverCount. Each method builds its own SQL and
 * passes it to DbHelperOleDb (Query, GetSingle, Exists, ExecuteSql or ExecuteSqlTran), so no state
 * is kept between calls. Delete is the one method that touches a second table. It first reads the
 * row's counts, then sends the update that subtracts them from the card's totals in hy_gl_zl
 * together with the delete of the row, as a single ExecuteSqlTran call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.IDAL;
using System.Collections;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:jc_CardByCount
	/// </summary>

	public class CardByCount : ICardByCount
	{
		//柜台次卡计数表读取
		public DataSet GetMemCountTbByCardID(string cardid) {
			// Only rows that still have uses left (OverCount above zero) are returned, so used-up
			// rows for the same card are left out.
			OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50)			};
			// A null card id becomes an empty string, so the query runs and matches only rows
			// whose CardID is empty, instead of failing on a null parameter value.
			parameters[0].Value = cardid ?? string.Empty;
			return DbHelperOleDb.Query("select * from hy_jc_xf_t where OverCount>0 and CardID=@CardID", parameters);
		}
		#region  ICardByCount成员

        public bool Exists(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hy_jc_xf_t");
            strSql.Append(" where ID=@ID ");
            // OleDb binds parameters by position, not by name, so the order of this array must
            // follow the order of the placeholders in the SQL.
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 指定卡次卡剩余次数
		/// </summary>
		/// <param name="cardId">卡号</param>
		/// <returns>剩余次数</returns>
		public int GetCountNumber(string cardId) 
		{
			// Sums OverCount over all of the card's rows. With no rows, sum gives Null, and
			// iif/isnull turns that into 0. The card id is built into a literal with each quote
			// doubled, so A'1 becomes 'A''1'.
			object obj = DbHelperOleDb.GetSingle("SELECT iif(isnull(sum(hy_jc_xf_t.OverCount)),0,sum(hy_jc_xf_t.OverCount)) from hy_jc_xf_t where CardID='"+(cardId ?? string.Empty).Replace("'", "''")+"'");
			// A null result gives 0. Otherwise the value is turned back into an int through its
			// text form.
			if (obj != null)
			{
				return int.Parse(obj.ToString());
			}
				return 0;

		}


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(JaldaLio.CysaLix.Model.ModelCardByCount model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_jc_xf_t(");
            // Only eight columns are written. Msg, Money and TotalCount are not set here and get
            // whatever the table gives them.
            strSql.Append("ID,CardID,GoodsID,ClassID,StartTime,EndTime,OverCount,CreateTime)");
            strSql.Append(" values (");
            strSql.Append("@ID,@CardID,@GoodsID,@ClassID,@StartTime,@EndTime,@OverCount,@CreateTime)");
            // The order here must match the column list above, because OleDb fills the
            // placeholders by position.
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@StartTime", OleDbType.Date),
					new OleDbParameter("@EndTime", OleDbType.Date),
					
					new OleDbParameter("@OverCount", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.GoodsID;
            parameters[3].Value = model.ClassID;
            parameters[4].Value = model.StartTime;
            parameters[5].Value = model.EndTime;
            parameters[6].Value = model.OverCount;
            // CreateTime is stamped with the local clock when the row is inserted, not taken from
            // the model.
            parameters[7].Value = DateTime.Now;
            DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(JaldaLio.CysaLix.Model.ModelCardByCount model)
        {
            StringBuilder strSql = new StringBuilder();


            // All of ID, CardID, GoodsID, ClassID, the two dates and OverCount are rewritten. Msg,
            // Money, TotalCount and CreateTime keep their stored values.
            strSql.Append("update hy_jc_xf_t set ");
            strSql.Append("ID=@ID,");
            strSql.Append("CardID=@CardID,");
            strSql.Append("GoodsID=@GoodsID,");
            strSql.Append("ClassID=@ClassID,");
            strSql.Append("StartTime=@StartTime,");
            strSql.Append("EndTime=@EndTime,");
            strSql.Append("OverCount=@OverCount");

            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@StartTime", OleDbType.Date),
					new OleDbParameter("@EndTime", OleDbType.Date),
						
					new OleDbParameter("@OverCount", OleDbType.Integer,4)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.GoodsID;
            parameters[3].Value = model.ClassID;
            parameters[4].Value = model.StartTime;
            parameters[5].Value = model.EndTime;
            parameters[6].Value = model.OverCount;

            DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetItem(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns all eleven stored columns, which is wider than what Add and Update write.
            strSql.Append("select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime from hy_jc_xf_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            // The row is read before it is deleted so that its counts can be taken back off the
            // card. ID is an int, so joining it into the SQL adds only digits.
            DataTable countItem = DbHelperOleDb.Query("select CardID,TotalCount,OverCount from hy_jc_xf_t where ID=" + ID.ToString()).Tables[0];

            ArrayList arrayList = new ArrayList();

            // Nothing happens unless exactly one row matches. A missing ID, or more than one row
            // with the same ID, leaves both tables unchanged and raises no error.
            if (countItem.Rows.Count == 1)
            {

                string cardId = countItem.Rows[0]["CardID"].ToString();

                // A DBNull count turns into an empty string here, and int.Parse then throws before
                // anything is changed.
                int totalCount = int.Parse(countItem.Rows[0]["TotalCount"].ToString());

                int overCount = int.Parse(countItem.Rows[0]["OverCount"].ToString());

                // For example, a row with TotalCount 10 and OverCount 4 lowers the card's hy_gl_zl
                // TotalCount by 10 and its OverCount by 4. Quotes in the card id are doubled to
                // keep the literal intact.
                string updateCardSql = "update hy_gl_zl set TotalCount=TotalCount-" + totalCount + ",OverCount=OverCount-" + overCount + " where CardID='" + cardId.Replace("'", "''") + "'";

                string delDateMemCount = "delete from hy_jc_xf_t where ID=" + ID;

                // The card update is queued before the delete, and both statements go to
                // ExecuteSqlTran in one call.
                arrayList.Add(updateCardSql);

                arrayList.Add(delDateMemCount);

                DbHelperOleDb.ExecuteSqlTran(arrayList);
            }
        }

        #endregion

        #region  ExtensionMethod
		/// <summary>
		/// 得到一个柜台次卡列表
		/// </summary>
		/// <returns></returns>
        public DataSet GetList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime FROM hy_jc_xf_t");

            return DbHelperOleDb.Query(strSql.ToString());
        }

		/// <summary>
		/// 得到带条件查询的柜台次卡列表
		/// </summary>
        public DataSet GetMemCountList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM hy_jc_xf_t ");
            // strWhere is placed after WHERE exactly as given. An empty string returns the whole
            // table.
            if (strWhere != "")
            {
                strSql.Append(" Where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

		/// <summary>
		/// 根据卡号得到一个柜台次卡列表
		/// </summary>
		/// <returns></returns>
        public DataSet GetList(string cardId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");

            strSql.Append(" FROM hy_jc_xf_t WHERE");

            strSql.Append(" CardId=@CardID");

            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50)			};
            // Unlike GetMemCountTbByCardID, a null cardId is not replaced: calling ToString on it
            // throws NullReferenceException.
            parameters[0].Value = cardId.ToString();

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

		/// <summary>
		/// 根据项目 卡号得到一个柜台次卡列表
		/// </summary>
		/// <returns></returns>
        public DataSet GetList(int goodsId, string cardId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");

            strSql.Append(" FROM hy_jc_xf_t WHERE");

            // goodsId is an int, so it can only add digits to the SQL. The card id still goes
            // through a parameter.
            strSql.Append(" Goodsid=" + goodsId.ToString());

            strSql.Append(" and CardId=@CardID");

            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50)			};
            parameters[0].Value = cardId.ToString();

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

		/// <summary>
		/// 根据分类 卡号得到一个柜台次卡列表
		/// </summary>
		/// <returns></returns>
        public DataSet GetList(int classId, string cardId, int mark)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");

            strSql.Append(" FROM hy_jc_xf_t WHERE");

            // Same as the goods-and-card overload, except that rows are matched on ClassID.
            strSql.Append(" ClassID=" + classId.ToString());

            strSql.Append(" and CardId=@CardID");

            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50)			};
            parameters[0].Value = cardId.ToString();

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

		/// <summary>
		/// 根据项目得到一个柜台次卡列表
		/// </summary>
		/// <returns></returns>
        public DataSet GetList(int goodsId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");
            strSql.Append(" FROM hy_jc_xf_t WHERE");
            // Filters on goods only, so rows from every card that hold this goods are returned.
            strSql.Append(" Goodsid=" + goodsId.ToString());

            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// Runs the same query as GetList(string cardId): every count row of the card, including
        /// used-up ones.
        /// </summary>
        public DataSet GetMemPayPerList(string cardId) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");
            strSql.Append(" FROM hy_jc_xf_t WHERE");
            strSql.Append(" CardId=@CardID");
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50)			};
            parameters[0].Value = cardId.ToString();
            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        #endregion  ExtensionMethod
    }
}
