/*
 * Reads and writes rows of the time-rule table hy_jsgz_t through DbHelperOleDb. Every value except
 * GetList's filter is passed as an OleDb parameter. The methods share no state; each one builds
 * and runs a single statement.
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
    /// 时间规则
    /// </summary>
	public class DalTimeRule
	{
		public DalTimeRule()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ModelTimeRule model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hy_jsgz_t(");
			strSql.Append("TimeRuleName,TimeUnit,UnitMoney,OverTime,TimeRuleRemark,RuleCreateTime,TimeRule)");
			strSql.Append(" values (");
			strSql.Append("@TimeRuleName,@TimeUnit,@UnitMoney,@OverTime,@TimeRuleRemark,@RuleCreateTime,@TimeRule)");
			// OleDb binds parameters by position, not by name, so this array must follow the
			// placeholder order of the insert text. If the two fall out of step, values land in
			// the wrong columns or fail type conversion.
			OleDbParameter[] parameters = {
					new OleDbParameter("@TimeRuleName", OleDbType.VarChar,100),
					new OleDbParameter("@TimeUnit", OleDbType.Integer,4),
					new OleDbParameter("@UnitMoney", OleDbType.Decimal),
					new OleDbParameter("@OverTime", OleDbType.Integer,4),
					new OleDbParameter("@TimeRuleRemark", OleDbType.VarChar,255),
					new OleDbParameter("@RuleCreateTime", OleDbType.Date),
					new OleDbParameter("@TimeRule", OleDbType.VarChar,255)};
            // Values are assigned as they are, so a null string reaches the parameter as null.
            // Update replaces such nulls with empty strings.
            parameters[0].Value = model.TimeRuleName;
            parameters[1].Value = model.TimeUnit;
            parameters[2].Value = model.UnitMoney;
            parameters[3].Value = model.OverTime;
			parameters[4].Value = model.TimeRuleRemark;
            parameters[5].Value = model.RuleCreateTime;
            parameters[6].Value = model.TimeRule;

			// The helper's int result is returned unchanged.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM hy_jsgz_t ");
			// A filter of only spaces adds no where clause. Any other text is appended verbatim as
			// SQL, so it must be a complete condition such as ID>5.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataSet GetItem(int ID)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ID,TimeRuleName,TimeUnit,UnitMoney,OverTime,TimeRuleRemark,RuleCreateTime,TimeRule from hy_jsgz_t ");
            // The row comes back in a DataSet rather than as a ModelTimeRule, so callers read its
            // columns by name.
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = { 
					new OleDbParameter("@ID", OleDbType.Integer,4)
			};
            parameters[0].Value = ID;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hy_jsgz_t ");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			// The helper's result is discarded, so the caller cannot tell whether a row was
			// actually removed.
			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(ModelTimeRule model)
		{
			StringBuilder strSql=new StringBuilder();
			// RuleCreateTime is not in the SET list, so an update keeps the stored creation time
			// whatever the model holds.
			strSql.Append("UPDATE hy_jsgz_t SET TimeRuleName=@TimeRuleName,TimeUnit=@TimeUnit,UnitMoney=@UnitMoney,OverTime=@OverTime,TimeRuleRemark=@TimeRuleRemark,TimeRule=@TimeRule WHERE ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@TimeRuleName", OleDbType.VarChar,100),
					new OleDbParameter("@TimeUnit", OleDbType.Integer,4),
					new OleDbParameter("@UnitMoney", OleDbType.Decimal),
					new OleDbParameter("@OverTime", OleDbType.Integer,4),
					new OleDbParameter("@TimeRuleRemark", OleDbType.VarChar,255),
					new OleDbParameter("@TimeRule", OleDbType.VarChar,255),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			// Null strings become empty strings, so these columns receive '' rather than a
			// parameter with a null value.
			parameters[0].Value = (object)model.TimeRuleName ?? string.Empty;
			parameters[1].Value = model.TimeUnit;
			parameters[2].Value = model.UnitMoney;
			parameters[3].Value = model.OverTime;
			parameters[4].Value = (object)model.TimeRuleRemark ?? string.Empty;
			parameters[5].Value = (object)model.TimeRule ?? string.Empty;
			// ID comes last because @ID is the last placeholder, in the WHERE clause, and
			// positional binding requires the same order.
			parameters[6].Value = model.ID;
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		#endregion  BasicMethod
	}
}
