/*
 * Reads and writes reminder rules in table hy_txgz_t, and turns the rules due on a given day into
 * reminder log rows in hy_txjl_t. Single-row methods send parameterized OleDb commands through
 * DbHelperOleDb. The delete methods hand the rule row and its log rows to ExecuteSqlTran as one
 * list. ProcessRemind picks the due rules by type and date, clears any earlier log for each rule
 * and day through RemindLog, and builds an XML content document per rule, optionally filled with
 * rows from the rule's own query, then runs all inserts together at the end.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using System.Xml;
using System.Security;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:RemindRule
	/// </summary>
	public class RemindRule:IRemindRule
	{
		#region 不用改的代码
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from hy_txgz_t");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;
			strSql.Append(" where ID=@ID ");
			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool DeleteRule(int ruleId)
		{
			// The rule row and every log row pointing to it by RuleID are removed; ruleId is an
			// int, so concatenation yields a plain number.
			string sql1 = "delete from hy_txgz_t where ID=" + ruleId;
			string sql2 = "delete from hy_txjl_t where RuleID=" + ruleId;
			ArrayList sqlList = new ArrayList();
			sqlList.Add(sql1);
			sqlList.Add(sql2);
			// The rule delete comes first, then its log rows, and the bool from ExecuteSqlTran is
			// passed back unchanged.
			return DbHelperOleDb.ExecuteSqlTran(sqlList);
		}
		#endregion  成员方法

		#region 如果只是修改Type或者Date 这些字段不用改的Update方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(JaldaLio.CysaLix.Model.ModelRemindRule model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into hy_txgz_t(");
            // Type, Date and Rule are bracketed because they clash with SQL keywords or built-in
            // names.
            strSql.Append("Title,Content,MemID,[Type],[Date],[Rule],[RuleSql],CreateTime)");
			strSql.Append(" values (");
            strSql.Append("@Title,@Content,@MemID,@Type,@Date,@Rule,@RuleSql,@CreateTime)");
            // The OleDb provider binds parameters by position, not by name, so this array must
            // keep the same order as the placeholders in the values list.
            OleDbParameter[] parameters = {
					new OleDbParameter("@Title", OleDbType.VarChar,50),
					new OleDbParameter("@Content", OleDbType.VarChar,200),
					new OleDbParameter("@MemID", OleDbType.VarChar,255),
					new OleDbParameter("@Type", OleDbType.TinyInt),
					new OleDbParameter("@Date", OleDbType.VarChar,50),
					new OleDbParameter("@Rule", OleDbType.VarChar),
					new OleDbParameter("@RuleSql", OleDbType.VarChar),
					new OleDbParameter("@CreateTime", OleDbType.Date)
			};
            parameters[0].Value = model.Title;
            parameters[1].Value = model.Content;
            parameters[2].Value = model.MemID;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Date;
            parameters[5].Value = model.Rule;
            parameters[6].Value = model.RuleSql;
            // CreateTime comes from the clock at insert time, not from the model.
            parameters[7].Value = DateTime.Now;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(JaldaLio.CysaLix.Model.ModelRemindRule model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update hy_txgz_t set ");
            strSql.Append("Title=@Title,");
            strSql.Append("Content=@Content,");
            strSql.Append("MemID=@MemID,");
            strSql.Append("[Type]=@Type,");
            strSql.Append("[Date]=@Date,");
            strSql.Append("[Rule]=@Rule,");
            strSql.Append("RuleSql=@RuleSql");
			strSql.Append(" where ID=@ID ");
            // Positional binding again: @ID is last because the where clause follows all set
            // columns; CreateTime is never changed by an update.
            OleDbParameter[] parameters = {
					new OleDbParameter("@Title", OleDbType.VarChar,50),
					new OleDbParameter("@Content", OleDbType.VarChar,200),
					new OleDbParameter("@MemID", OleDbType.VarChar,255),
					new OleDbParameter("@Type", OleDbType.TinyInt),
					new OleDbParameter("@Date", OleDbType.VarChar,50),
					new OleDbParameter("@Rule", OleDbType.VarChar),
					new OleDbParameter("@RuleSql", OleDbType.VarChar),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.Title;
            parameters[1].Value = model.Content;
            parameters[2].Value = model.MemID;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Date;
            parameters[5].Value = model.Rule;
            parameters[6].Value = model.RuleSql;
            parameters[7].Value = model.ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			// This is the same two-statement delete as DeleteRule, but the result is discarded.
			string sql1 = "delete from hy_txgz_t where ID=" + ID;
			string sql2 = "delete from hy_txjl_t where RuleID=" + ID;
			ArrayList sqlList = new ArrayList();
			sqlList.Add(sql1);
			sqlList.Add(sql2);
			DbHelperOleDb.ExecuteSqlTran(sqlList);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DataSet GetItem(int ID)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from hy_txgz_t ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

			strSql.Append(" where ID=@ID ");
			return DbHelperOleDb.Query(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM hy_txgz_t ");
            // strWhere is appended as raw SQL after where; a blank or whitespace string returns
            // every rule, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
			return DbHelperOleDb.Query(strSql.ToString());
		}


		#endregion

		#region 根据日志时间判断是否需要提醒

        public void ProcessRemind(DateTime dateTime)
        {
            ArrayList sqlList = new ArrayList();
            // {0} is the short date for one-off rules (type 0), type 1 rules match every day, {1}
            // is the weekday number for type 2 and {2} the day of month for type 3. Type 2 and 3
            // Date values must be comma-wrapped lists so LIKE matches whole numbers, e.g. day 3
            // matches ',1,3,' but not ',13,'.
            string fromSql = "select * from hy_txgz_t where (Type=0 and Date='{0}')  or type = 1 or (type = 2 and Date like '%,{1},%') or (type = 3 and Date like '%,{2},%')";
            // This uses the current culture's short date format, so type 0 Date values must be
            // stored in that same format to match.
            string curDate = dateTime.ToShortDateString(); //短日期 like 2012-2-3
            // DayOfWeek casts with Sunday as 0 through Saturday as 6, so a Wednesday gives "3".
            string curDayOfWeek = ((int)dateTime.DayOfWeek).ToString();//星期几 like 1
            string curMonth = dateTime.Day.ToString();//几号 like 3
            DataTable dt = DbHelperOleDb.Query(string.Format(fromSql, curDate, curDayOfWeek, curMonth)).Tables[0];
            // One XmlDocument is reused for every rule; each LoadXml replaces the previous rule's
            // content.
            XmlDocument xd = new XmlDocument();

            foreach (DataRow dr in dt.Rows)
            {
                //存在旧提醒日志则删除后插入新日志
                if (new RemindLog().Exists(int.Parse(dr["ID"].ToString()), dateTime))
                {
                    // This delete runs through RemindLog right away, not as part of the batched
                    // inserts sent at the end.
                    new RemindLog().Delete(int.Parse(dr["ID"].ToString()), dateTime);
                }

                string ruleSql = dr["RuleSql"].ToString();

                string rule = dr["Rule"].ToString();
                // Rules without their own query store only the escaped Content text, with
                // CreateTime written in the culture's short date format.
                if (ruleSql == "")
                {
                    // Escape keeps Content valid inside the XML, and the later Replace doubles
                    // single quotes so the XML fits in a SQL string literal.
                    string content = "<root><content>" + SecurityElement.Escape(dr["Content"].ToString()) + "</content></root>";
                    sqlList.Add(string.Format("insert into hy_txjl_t(RuleID,Title,Content,CreateTime) values({0},'{1}','{2}','{3}')",
                        dr["ID"].ToString(), dr["Title"].ToString().Replace("'", "''"), content.Replace("'", "''"), dateTime.ToShortDateString()));
                }
                else
                {
                    // Rule must be XML whenever RuleSql is set; LoadXml throws on anything else.
                    xd.LoadXml(rule);
                    // Show holds pipe-separated pairs of alias then expression, e.g.
                    // "Name|u.Name|Age|u.Age"; a missing Show attribute throws here.
                    string[] names = xd.DocumentElement.Attributes["Show"].InnerText.Split("|".ToCharArray());
                    StringBuilder sbName = new System.Text.StringBuilder();
                    // Stepping by pairs, the example gives "u.Name as Name,u.Age as Age", with no
                    // comma after the last pair; an odd item count throws at names[i + 1].
                    for (int i = 0; i < names.Length; i += 2)
                    {
                        sbName.AppendFormat("{0} as {1}", names[i + 1], names[i]);
                        if (i != names.Length - 2) sbName.Append(",");
                    }

                    // The #Field# marker in the rule's query is replaced by that select list.
                    ruleSql = ruleSql.Replace("#Field#", sbName.ToString());//sql替换掉字段

                    DataTable tb = DbHelperOleDb.Query(ruleSql).Tables[0];

                    StringBuilder sb = new System.Text.StringBuilder();
                    // Each result row becomes an R element with one C element per column, holding
                    // the escaped column name as Text and the escaped value as Value.
                    foreach (DataRow r in tb.Rows)
                    {
                        sb.Append("<R>");
                        foreach (DataColumn c in tb.Columns)
                        {
                            sb.AppendFormat("<C Text=\"{0}\" Value=\"{1}\" />", SecurityElement.Escape(c.ColumnName), SecurityElement.Escape(r[c.ColumnName].ToString()));
                        }
                        sb.Append("</R>");
                    }
                    string content = "<root><content>" + SecurityElement.Escape(dr["Content"].ToString()) + "</content>" + sb.ToString() + "</root>";
                    // In this branch CreateTime is written as yyyy-MM-dd regardless of culture.
                    sqlList.Add(string.Format("insert into hy_txjl_t(RuleID,Title,Content,CreateTime) values({0},'{1}','{2}','{3}')",
                        dr["ID"].ToString(), dr["Title"].ToString().Replace("'", "''"), content.Replace("'", "''"), dateTime.ToString("yyyy'-'MM'-'dd")));
                }
            }
            // All collected inserts run in one call; old logs removed above are already gone by
            // then.
            DbHelperOleDb.ExecuteSqlTran(sqlList);
        }

		#endregion
	}
}
