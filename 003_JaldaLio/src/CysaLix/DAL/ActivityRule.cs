/*
 * Builds Jet-style SQL (# date literals, CDate, Left/Right, bracketed names) against the hy_hdgz_t
 * table and hands it to DbHelperOleDb, which returns a flag, nothing, or a DataSet. Single-row
 * methods bind values through OleDbParameter arrays. The list queries splice integers and
 * formatted dates straight into the text. Several list queries share one predicate that reads the
 * Deadline string by DeadlineType: a start/end date range, a comma-wrapped list of weekday
 * numbers, or a comma-wrapped list of days of the month. No state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DBUtility;//Please add references
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:ActivityRule
	/// </summary>
	public class ActivityRule:IActivityRule
	{
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hy_hdgz_t");
			strSql.Append(" where ID=@ID ");
			// OLE DB binds parameters by position, not by name, so each array must list its
			// parameters in the same order as the placeholders appear in the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(JaldaLio.CysaLix.Model.ModelActivityRule model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hy_hdgz_t(");
			// ID is not in the insert list, so its value is supplied on the database side; Type
			// and Rule are bracketed so the engine reads them as column names rather than
			// keywords.
			strSql.Append("Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime)");
			strSql.Append(" values (");
			strSql.Append("@Title,@Target,@DeadlineType,@Deadline,@Type,@Rule,@Remark,@CreateTime)");
			// These eight parameters follow the placeholder order of the VALUES list exactly; Rule
			// and Remark are given no size limit.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Title", OleDbType.VarChar,50),
					new OleDbParameter("@Target", OleDbType.Integer,4),
					new OleDbParameter("@DeadlineType", OleDbType.Integer,4),
					new OleDbParameter("@Deadline", OleDbType.VarChar,200),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Rule", OleDbType.VarChar),
					new OleDbParameter("@Remark", OleDbType.VarChar),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
			parameters[0].Value = model.Title;
			parameters[1].Value = model.Target;
			parameters[2].Value = model.DeadlineType;
			parameters[3].Value = model.Deadline;
			parameters[4].Value = model.Type;
			parameters[5].Value = model.Rule;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.CreateTime;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(JaldaLio.CysaLix.Model.ModelActivityRule model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hy_hdgz_t set ");
			strSql.Append("Title=@Title,");
			strSql.Append("Target=@Target,");
			strSql.Append("DeadlineType=@DeadlineType,");
			strSql.Append("Deadline=@Deadline,");
			strSql.Append("[Type]=@Type,");
			strSql.Append("[Rule]=@Rule,");
			// CreateTime is not in the SET list, so an update keeps the row's original creation
			// time; Remark carries no trailing comma because it is the last assignment.
			strSql.Append("Remark=@Remark");
			strSql.Append(" where ID=@ID");
			// @ID comes last because its placeholder sits in the WHERE clause after all the SET
			// placeholders, and binding is positional.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Title", OleDbType.VarChar,50),
					new OleDbParameter("@Target", OleDbType.Integer,4),
					new OleDbParameter("@DeadlineType", OleDbType.Integer,4),
					new OleDbParameter("@Deadline", OleDbType.VarChar,200),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Rule", OleDbType.VarChar),
					new OleDbParameter("@Remark", OleDbType.VarChar),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.Title;
			parameters[1].Value = model.Target;
			parameters[2].Value = model.DeadlineType;
			parameters[3].Value = model.Deadline;
			parameters[4].Value = model.Type;
			parameters[5].Value = model.Rule;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			// The method returns nothing, so a caller cannot tell whether any row matched the ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hy_hdgz_t ");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public System.Data.DataSet GetItem(int ID)
		{
	
			// The row comes back inside a DataSet rather than as a model, so callers read the
			// first table's rows themselves.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime from hy_hdgz_t ");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			return DbHelperOleDb.Query(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public System.Data.DataSet GetItem(string Title)
		{
	
			// Matching is on the exact Title, so duplicate titles yield several rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime from hy_hdgz_t ");
			strSql.Append(" where Title=@Title ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Title", OleDbType.VarChar,50)			};
			parameters[0].Value = Title;
 
			return DbHelperOleDb.Query(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public System.Data.DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime ");
			strSql.Append(" FROM hy_hdgz_t ");
			// strWhere is appended as raw SQL after "where". An empty or all-whitespace string
			// returns every row, and a null string throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

        public System.Data.DataSet GetList()
        {
            // Returns the whole table with no filter and no ordering.
            return DbHelperOleDb.Query("select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime FROM hy_hdgz_t");
        }

        /// <summary>
        /// 获得某个类型的某种期限类型的所有活动列表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="deadLineType"></param>
        /// <returns></returns>
        public DataSet GetList(int deadLineType,int type)
        {
            // Both integers are concatenated into the text, and rows come back newest first by
            // CreateTime.
            return DbHelperOleDb.Query("SELECT ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime " +
                                       " FROM hy_hdgz_t WHERE DeadlineType = " + deadLineType + " and [Type] = "+type+" order by CreateTime desc");
        }

        /// <summary>
        /// 获得某日期的正在进行的活动列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(DateTime date)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [ID],[Title],[Target],[DeadlineType],[Deadline],[Type],[Rule],[Remark],[CreateTime] ");
            // The date is formatted with quoted hyphens so the current culture's date separator is
            // not used. For DeadlineType 0, the first and last ten characters of Deadline are read
            // as start and end dates, and the row matches when the date falls between them
            // inclusively. For type 1, DayOfWeek (Sunday 0 to Saturday 6) is matched against
            // commas on both sides: a Wednesday searches for ",3," and so matches ",1,3,5,". For
            // type 2, day 5 searches ",5,", which matches ",5,15," but not ",15,".
            strSql.Append(" FROM hy_hdgz_t where "
                   + "("
                   + "   (DeadlineType=0 and Cdate(Left(Deadline,10))<=#" + date.ToString("yyyy'-'MM'-'dd") + "# and Cdate(Right(Deadline,10))>=#" + date.ToString("yyyy'-'MM'-'dd") + "# ) or " //规则是年月日
                   + "   (DeadlineType=1 and Deadline like '%," + (int)date.DayOfWeek + ",%') or "
                   + "   (DeadlineType=2 and Deadline like '%," + date.Day + ",%') "
                   + ")");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得某类型日期期限内的活动
        /// </summary>
        /// <param name="type"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataSet GetList(int type,DateTime date)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [ID],[Title],[Target],[DeadlineType],[Deadline],[Type],[Rule],[Remark],[CreateTime] ");
            // The Type filter is joined with AND, and the outer parentheses are required. Because
            // AND binds tighter than OR, without them the Type test would apply only to the first
            // deadline branch.
            strSql.Append(" FROM hy_hdgz_t where "
                + " [Type] = " + type + " and " 
                + " (  "
                   + "   (DeadlineType=0 and Cdate(Left(Deadline,10))<=#" + date.ToString("yyyy'-'MM'-'dd") + "# and Cdate(Right(Deadline,10))>=#" + date.ToString("yyyy'-'MM'-'dd") + "# ) or " //规则是年月日
                   + "   (DeadlineType=1 and Deadline like '%," + (int)date.DayOfWeek + ",%') or "
                   + "   (DeadlineType=2 and Deadline like '%," + date.Day + ",%') "
                   + ")");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得某类型某日期期限内的某活动
        /// </summary>
        /// <param name="type"></param>
        /// <param name="activityID"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataSet GetList(int type,int activityID,DateTime date)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime ");
            // This is the same deadline predicate as the other date queries. The id test is
            // appended after the closing parenthesis, so it applies to all three branches, and
            // only the row with that id can come back.
            strSql.Append(" FROM hy_hdgz_t WHERE "
                + "[Type]=" + type + " and "
                + "("
                   + "   (DeadlineType=0 and Cdate(Left(Deadline,10))<=#" + date.ToString("yyyy'-'MM'-'dd") + "# and Cdate(Right(Deadline,10))>=#" + date.ToString("yyyy'-'MM'-'dd") + "# ) or " //规则是年月日
                   + "   (DeadlineType=1 and Deadline like '%," + (int)date.DayOfWeek + ",%') or "
                   + "   (DeadlineType=2 and Deadline like '%," + date.Day + ",%') "
                   + ")"
                + "  and id=" + activityID);

            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得某天的某种类型的活动列表
        /// </summary>
        /// <param name="date"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataSet GetDayActivityList(int type,DateTime date)
        {
            // The predicate is built separately and adds a fourth branch. Rows with DeadlineType 3
            // match on every date, because that branch has no test on Deadline.
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append(" (DeadlineType=0 and Cdate(Left(Deadline,10))<=#" + date.ToString("yyyy'-'MM'-'dd") + "# and Cdate(Right(Deadline,10))>=#" + date.ToString("yyyy'-'MM'-'dd") + "# ) or "); //规则是年月日
            strWhere.Append(" (DeadlineType=1 and Deadline like '%," + (int)date.DayOfWeek + ",%') or ");
            strWhere.Append(" (DeadlineType=2 and Deadline like '%," + date.Day + ",%') or ");
            strWhere.Append(" (DeadlineType=3 ) ");
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime ");
            strSql.Append(" FROM hy_hdgz_t WHERE ");
            // strWhere is wrapped in parentheses on the next lines so that the Type test limits
            // all four OR branches, not just the first.
            strSql.Append("[Type]=" + type + " and ");
            strSql.Append(" ( ");
            strSql.Append(strWhere);
            strSql.Append(" )");
            return DbHelperOleDb.Query(strSql.ToString());
        }
	}
}
