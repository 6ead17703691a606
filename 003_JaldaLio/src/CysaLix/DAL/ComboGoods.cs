/*
 * Stores and reads goods rows in hy_sp_t and reads combo-goods rows in hy_tcsp_t through the
 * DbHelperOleDb helper. Add and Update build parameterized statements and pass each one as a
 * single entry to the transactional batch executor, returning its bool result. Delete runs one
 * parameterized statement and returns the executor's int. The two code lookups embed the code as a
 * quoted literal. The paged list joins caller-supplied filter fragments with "and" before handing
 * them to the pager.
 */
using JaldaLio.CysaLix.Model;
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using JaldaLio.CysaLix.DBUtility;
namespace JaldaLio.CysaLix.DAL
{
	public class ComboGoods	
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(ModelGoods model, Hashtable customHash)
        {
            // The column list and the values list must stay in the same order, because each
            // placeholder lines up with the column in the same position.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_sp_t(");
            strSql.Append("GoodsCode,ClassID,[Name],[NameCode],[Unit],[Number],SaleNumber,Price,Point,MinPercent,GoodsType,IsPoint,CreateTime,BuyPrice,MoneyType,MoneyLimit)");
            strSql.Append(" values (");
            strSql.Append("@GoodsCode,@ClassID,@Name,@NameCode,@Unit,@Number,@SaleNumber,@Price,@Point,@MinPercent,@GoodsType,@IsPoint,@CreateTime,@BuyPrice,@MoneyType,@MoneyLimit)");
            // OleDb binds parameters by position rather than by name, so this array must follow
            // the placeholder order exactly. Moving or adding an entry without changing the SQL in
            // the same way would put values into the wrong columns.
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50),
					new OleDbParameter("@Unit", OleDbType.VarChar,10),
					new OleDbParameter("@Number", OleDbType.Decimal),
					new OleDbParameter("@SaleNumber", OleDbType.Decimal),
					new OleDbParameter("@Price", OleDbType.Decimal),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MinPercent", OleDbType.Decimal),
					new OleDbParameter("@GoodsType", OleDbType.TinyInt),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal),
					new OleDbParameter("@MoneyType", OleDbType.Integer,4),
					new OleDbParameter("@MoneyLimit", OleDbType.Decimal)};
            // Each index matches the array above: 0 is GoodsCode and 15 is MoneyLimit. SaleNumber
            // sits at 6 here, unlike in Update.
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.SaleNumber;
            parameters[7].Value = model.Price;
            parameters[8].Value = model.Point;
            parameters[9].Value = model.MinPercent;
            parameters[10].Value = model.GoodsType;
            parameters[11].Value = model.IsPoint;
            parameters[12].Value = model.CreateTime;
            parameters[13].Value = model.BuyPrice;
            parameters[14].Value = model.MoneyType;
            parameters[15].Value = model.MoneyLimit;

            // The statement and its parameters are wrapped as one DictionaryEntry in a list, which
            // is the input shape ExecuteSqlTranPara takes. The method returns whatever bool that
            // call gives back.
            ArrayList sqlList = new ArrayList();
            sqlList.Add(new DictionaryEntry(strSql.ToString(), parameters));
            return DbHelperOleDb.ExecuteSqlTranPara(sqlList);
        }
        /// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(ModelGoods model, Hashtable customHash)
        {
            // Rewrites every listed column of the row matched by ID. SaleNumber is not in the SET
            // list, so this method leaves it as it was.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hy_sp_t set ");
            strSql.Append("GoodsCode=@GoodsCode,");
            strSql.Append("ClassID=@ClassID,");
            strSql.Append("[Name]=@Name,");
            strSql.Append("NameCode=@NameCode,");
            strSql.Append("Unit=@Unit,");
            strSql.Append("[Number]=@Number,");
            strSql.Append("Price=@Price,");
            strSql.Append("Point=@Point,");
            strSql.Append("MinPercent=@MinPercent,");
            strSql.Append("GoodsType=@GoodsType,");
            strSql.Append("IsPoint=@IsPoint,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("BuyPrice=@BuyPrice,");
            strSql.Append("MoneyType=@MoneyType,");
            strSql.Append("MoneyLimit=@MoneyLimit");
            strSql.Append(" where ID=@ID");
            // This array has no SaleNumber entry, so from Price onward every index is one lower
            // than in Add. @ID comes last because its placeholder in the WHERE clause is the last
            // one in the statement.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@Name", OleDbType.VarChar,50),
					new OleDbParameter("@NameCode", OleDbType.VarChar,50),
					new OleDbParameter("@Unit", OleDbType.VarChar,10),
					new OleDbParameter("@Number", OleDbType.Decimal),
					new OleDbParameter("@Price", OleDbType.Decimal),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MinPercent", OleDbType.Decimal),
					new OleDbParameter("@GoodsType", OleDbType.TinyInt),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal),
					new OleDbParameter("@MoneyType", OleDbType.Integer,4),
					new OleDbParameter("@MoneyLimit", OleDbType.Decimal),
                    new OleDbParameter("@ID", OleDbType.Integer,4)};
            // Price is at index 6 here but at 7 in Add, so code copied between the two methods
            // needs its indexes adjusted.
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.Price;
            parameters[7].Value = model.Point;
            parameters[8].Value = model.MinPercent;
            parameters[9].Value = model.GoodsType;
            parameters[10].Value = model.IsPoint;
            parameters[11].Value = model.CreateTime;
            parameters[12].Value = model.BuyPrice;
            parameters[13].Value = model.MoneyType;
            parameters[14].Value = model.MoneyLimit;
            // Sets the key for the WHERE clause. If no row has this ID, nothing is updated.
            parameters[15].Value = model.ID;

            ArrayList sqlList = new ArrayList();
            sqlList.Add(new DictionaryEntry(strSql.ToString(), parameters));
            return DbHelperOleDb.ExecuteSqlTranPara(sqlList);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hy_sp_t ");
            strSql.Append(" where ID=@ID ");
           OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

            // Returns the int from ExecuteSql directly, without turning it into a bool as Add and
            // Update do.
            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string comboCode)
        {
            // A null code becomes an empty string, and each single quote is doubled so the value
            // stays inside the literal. For example, O'Neil is sent as 'O''Neil'.
            return DbHelperOleDb.Query("select * from hy_tcsp_t where ComboCode = " + "'" + (comboCode ?? "").Replace("'", "''") + "'");
        }

        /// <summary>
        /// Same query shape as GetList(string), but it matches on GoodsCode instead of ComboCode.
        /// </summary>
        public DataSet GetModelList(string goodsCode)
        {
            // Applies the same null-to-empty and quote-doubling handling as the ComboCode lookup.
            return DbHelperOleDb.Query("select * from hy_tcsp_t where GoodsCode = " + "'" + (goodsCode ?? "").Replace("'", "''") + "'");
        }

        #region  BasicMethod

        /// <summary>
        /// 分页获取数据列表   
        /// </summary>      
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // Fragments are inserted as written, with no escaping. For {"ClassID=3", "IsPoint=1"}
            // the result is " where ClassID=3 and IsPoint=1", while a null or empty array gives ""
            // and so no WHERE clause.
            string strWhere_filter = "";
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    // " and " is added only once the filter is non-empty, so no joiner comes
                    // before the first fragment. An empty string in the array still counts as a
                    // fragment and can leave a stray " and ".
                    strWhere_filter += (strWhere_filter == "" ? "" : " and ") + strWhere[i];
                }
            }
            if (strWhere_filter != "")
            {
                strWhere_filter = " where " + strWhere_filter;
            }
            else
            {
                strWhere_filter = "";
            }
            // Pages are ordered by ID descending, so the highest IDs come first.
            string orderField = "ID desc";
            int recordCount = -1;
            // recordCount starts at -1 and is passed by reference along with resCount. Any values
            // written back are set by ExecutePager.
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*", "select * from hy_sp_t", strWhere_filter, orderField, ref recordCount, ref resCount);
        }
        #endregion  BasicMethod
   }
}
