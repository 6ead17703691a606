/*
 * Reads and writes rows of the hy_dd_jsxf_t table through the static DbHelperOleDb helper,
 * implementing IOrderTime and mapping rows to and from ModelOrderTime. Each method builds one SQL
 * statement, binds its values as OleDb parameters where it has any, and hands the statement to the
 * helper, so the instance keeps no connection or state between calls. Add stores a new row with
 * State and OrderState taken from the model. Update writes the checkout fields of a card's row
 * whose State is 0, and UpdateOrderState sets OrderState to 1, the only value GetOrderTimeList
 * returns. Filter strings given to the list methods are appended to the SQL as written.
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
	/// 数据访问类:OrderTime
	/// </summary>
	public class OrderTime:IOrderTime
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hy_dd_jsxf_t");
			strSql.Append(" where ID=@ID ");
			// OleDb binds parameters by position, not by name, so in every method the array order
			// must follow the order of the placeholders in the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(JaldaLio.CysaLix.Model.ModelOrderTime model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hy_dd_jsxf_t(");
			// Remark, OutTime, OutID and OutName are not part of the insert; of these, Update is
			// the method here that writes them later.
			strSql.Append("OrderCode,CardID,CardName,CardType,MarchTime,State,StartID,StartName,CreateTime,TimeRuleID,OrderState)");
			strSql.Append(" values (");
			strSql.Append("@OrderCode,@CardID,@CardName,@CardType,@MarchTime,@State,@StartID,@StartName,@CreateTime,@TimeRuleID,@OrderState)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,255),
					new OleDbParameter("@CardID", OleDbType.VarChar,255),
					new OleDbParameter("@CardName", OleDbType.VarChar,255),
					new OleDbParameter("@CardType", OleDbType.Integer,4),
					new OleDbParameter("@MarchTime", OleDbType.Date),
					new OleDbParameter("@State", OleDbType.Integer,4),					
					new OleDbParameter("@StartID", OleDbType.Integer,4),
					new OleDbParameter("@StartName", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@TimeRuleID", OleDbType.Integer,4),
					new OleDbParameter("@OrderState", OleDbType.Integer,4)
                                         };
			// Indexes 0 to 10 follow the column list above, so reordering one side without the
			// other stores values in the wrong columns.
			parameters[0].Value = model.OrderCode;
			parameters[1].Value = model.CardID;
			parameters[2].Value = model.CardName;
			parameters[3].Value = model.CardType;
			parameters[4].Value = model.MarchTime;
			parameters[5].Value = model.State;
			parameters[6].Value = model.StartID;
			parameters[7].Value = model.StartName;
			parameters[8].Value = model.CreateTime;
			parameters[9].Value = model.TimeRuleID;
			parameters[10].Value = model.OrderState;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		public bool Update(JaldaLio.CysaLix.Model.ModelOrderTime model)
		{
            StringBuilder strSql = new StringBuilder();
            // Rows are matched by CardID rather than ID and only while State is 0, the same
            // condition Exists(string) counts; every matching row is changed and true is returned
            // when at least one was.
            strSql.Append("update hy_dd_jsxf_t set Remark=@Remark, State=@State,OutTime=@OutTime,OutID=@OutID,OutName=@OutName");
            strSql.Append(" where CardID=@CardID and State=0 ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Remark", OleDbType.VarChar),
					new OleDbParameter("@State", OleDbType.Integer,4),
					new OleDbParameter("@OutTime", OleDbType.Date),
					new OleDbParameter("@OutID", OleDbType.Integer,4),
					new OleDbParameter("@OutName", OleDbType.VarChar),
					new OleDbParameter("@CardID", OleDbType.VarChar)
                                         };
            // Null strings are sent as empty strings rather than as null values.
            parameters[0].Value = model.Remark ?? "";
            parameters[1].Value = model.State;
            parameters[2].Value = model.OutTime;
            parameters[3].Value = model.OutID;
            parameters[4].Value = model.OutName ?? "";
            parameters[5].Value = model.CardID ?? "";

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string[] strWhere,ref int resCount)
		{
            // Joins the conditions with " and " and prefixes " where ", so {"State=0",
            // "CardType=2"} becomes " where State=0 and CardType=2", while a null or empty array
            // gives an empty filter.
            string strWhere1 = "";
			if(strWhere == null)
			{
				strWhere1 = "";
			}
			else
			{
				for(int i=0;i<strWhere.Length;i++)
				{
                    strWhere1 = strWhere1 + (strWhere1 == "" ? "" : " and ");
                    strWhere1 = strWhere1 + strWhere[i];
				}
			}
            if (strWhere1 == "")
            {
                strWhere1 = "";
            }
            else
            {
                strWhere1 = " where " + strWhere1;
            }


            string strSql = "select * from hy_dd_jsxf_t";
            string _strOrder = "ID desc";


            // pageIndex and resCount are passed by reference so the helper can write them back,
            // but only resCount reaches the caller; rows are ordered by ID descending.
            int pageIndex = -1;

            DataSet ds0;
            ds0 = DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*", strSql, strWhere1, _strOrder, ref pageIndex, ref resCount);
            return ds0;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            // Removes the single row with this ID and returns true when the helper reports at
            // least one affected row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hy_dd_jsxf_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

            return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters) > 0;
            
        }

        /// <summary>
        /// Sets OrderState to 1 for one row, which is what makes it appear in GetOrderTimeList;
        /// returns true when a row was changed.
        /// </summary>
        public bool UpdateOrderState(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update  hy_dd_jsxf_t set ");
            strSql.Append("OrderState=1");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

            return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters) > 0;
            
        }
		/// <summary>
		/// Returns -1 when the card already has a row with State 0 and 1 otherwise, including when
		/// the helper returns null; a count of "2" also gives -1.
		/// </summary>
		public int Exists(string cardId)
		{
			OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar)			};
			parameters[0].Value = cardId ?? "";
			object obj = DbHelperOleDb.GetSingle("select count(1) from hy_dd_jsxf_t where CardID = @CardID and  State=0 ", parameters);
			if ((obj != null))
			{
				if (obj.ToString() != "0")
				{
					return -1;
				}
				return 1;
			}
			return 1;
		}
 
		public bool DeleteList(string IDlist )
		{
			StringBuilder idSql = new StringBuilder();
			// Splits on commas and keeps only entries that parse as int after trimming, so "3,
			// x,7" becomes "3,7" and the IN list is built from parsed integers.
			foreach (string id in (IDlist ?? "").Split(','))
			{
				int value;
				if (int.TryParse(id.Trim(), out value))
				{
					idSql.Append(idSql.Length == 0 ? "" : ",").Append(value);
				}
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hy_dd_jsxf_t ");
			strSql.Append(" where ID in ("+idSql.ToString() + ")  ");
			// This overload takes no parameters because the IN list is already written into the
			// statement text.
			int rows=DbHelperOleDb.ExecuteSql(strSql.ToString());
            return rows > 0;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public JaldaLio.CysaLix.Model.ModelOrderTime GetModel(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,OrderCode,CardID,CardName,CardType,MarchTime,State,OutTime,StartID,StartName,OutID,OutName,Remark,CreateTime,TimeRuleID from hy_dd_jsxf_t ");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			// Each numeric or date column is parsed only when its text is not empty; DBNull turns
			// into an empty string through ToString, so such columns keep the model's default.
			// OrderState is not selected and stays at its default as well. Returns null when no
			// row has this ID.
			JaldaLio.CysaLix.Model.ModelOrderTime model=new JaldaLio.CysaLix.Model.ModelOrderTime();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{

                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
				model.OrderCode=ds.Tables[0].Rows[0]["OrderCode"].ToString();
				model.CardID=ds.Tables[0].Rows[0]["CardID"].ToString();
				model.CardName=ds.Tables[0].Rows[0]["CardName"].ToString();
                if (ds.Tables[0].Rows[0]["CardType"].ToString() != "")
                {
                    model.CardType = int.Parse(ds.Tables[0].Rows[0]["CardType"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MarchTime"].ToString() != "")
                {
                    model.MarchTime = DateTime.Parse(ds.Tables[0].Rows[0]["MarchTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["State"].ToString() != "")
                {
                    model.State = int.Parse(ds.Tables[0].Rows[0]["State"].ToString());
                }
                if (ds.Tables[0].Rows[0]["OutTime"].ToString() != "")
                {
                    model.OutTime = DateTime.Parse(ds.Tables[0].Rows[0]["OutTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["StartID"].ToString() != "")
                {
                    model.StartID = int.Parse(ds.Tables[0].Rows[0]["StartID"].ToString());
                }
				model.StartName=ds.Tables[0].Rows[0]["StartName"].ToString();
                if (ds.Tables[0].Rows[0]["OutID"].ToString() != "")
                {
                    model.OutID = int.Parse(ds.Tables[0].Rows[0]["OutID"].ToString());
                }
				model.OutName=ds.Tables[0].Rows[0]["OutName"].ToString();
				model.Remark=ds.Tables[0].Rows[0]["Remark"].ToString();
                if (ds.Tables[0].Rows[0]["CreateTime"].ToString() != "")
                {
                    model.CreateTime = DateTime.Parse(ds.Tables[0].Rows[0]["CreateTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["TimeRuleID"].ToString() != "")
                {
                    model.TimeRuleID = int.Parse(ds.Tables[0].Rows[0]["TimeRuleID"].ToString());
                }
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,OrderCode,CardID,CardName,CardType,MarchTime,State,OutTime,StartID,StartName,OutID,OutName,Remark,CreateTime,TimeRuleID ");
			strSql.Append(" FROM hy_dd_jsxf_t ");
			// strWhere must not be null; blank text returns the whole table, and other text is
			// appended after where as written.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

        public DataSet GetOrderTimeList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Joins each row to hy_dd_t by OrderCode and to hy_jsgz_t by TimeRuleID, adding the
            // discount and time-rule fields, and keeps only rows whose OrderState is 1.
            strSql.Append("select hy_dd_jsxf_t.*,hy_dd_t.DiscountMoney,hy_jsgz_t.TimeRule,hy_jsgz_t.TimeRuleName");
            strSql.Append(" FROM hy_dd_jsxf_t,hy_dd_t,hy_jsgz_t where  hy_dd_jsxf_t.OrderCode=hy_dd_t.OrderCode and hy_dd_jsxf_t.TimeRuleID=hy_jsgz_t.ID  and OrderState=1 ");
            // strWhere must not be null; non-blank conditions are appended with and after the join
            // conditions.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
