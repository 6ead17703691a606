/*
 * Reads and writes user accounts in zenraren_xtgl_account through DbHelperOleDb and checks logins
 * against them. isExistEmployee tests a name and password against rows whose i_delete is 0, and
 * modifyEmployeeLoginTime stamps t_login_time on rows with a given name. GetModel chains GetList
 * and DataRowToModel to return the first matching account. Each method builds its own SQL and
 * parameters, and nothing is shared between calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:系统-用户账号管理表 (zenraren_xtgl_account)
    /// </summary>
    public class zenraren_xtgl_account
    {
        public zenraren_xtgl_account()
        {
        }
        /// <summary>
        /// Inserts one account. A t_create_time still at DateTime.MinValue, the value of an unset
        /// DateTime, is replaced by the current time, so a model given only a name and password
        /// still gets a real creation time. Null text fields are stored as empty strings.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.zenraren_xtgl_account model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into zenraren_xtgl_account(");
            strSql.Append("i_account_pk,v_user_account,v_password,t_create_time,v_auth,i_delete)");
            strSql.Append(" values (");
            strSql.Append("@i_account_pk,@v_user_account,@v_password,@t_create_time,@v_auth,@i_delete)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@i_account_pk", OleDbType.Integer,4),
					new OleDbParameter("@v_user_account", OleDbType.VarChar,255),
					new OleDbParameter("@v_password", OleDbType.VarChar,255),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_auth", OleDbType.VarChar,0),
					new OleDbParameter("@i_delete", OleDbType.Integer,4)};
            parameters[0].Value = model.i_account_pk;
            parameters[1].Value = model.v_user_account ?? "";
            parameters[2].Value = model.v_password ?? "";
            parameters[3].Value = model.t_create_time == DateTime.MinValue ? DateTime.Now : model.t_create_time;
            parameters[4].Value = model.v_auth ?? "";
            parameters[5].Value = model.i_delete;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Rewrites the account chosen by model.pk. t_create_time is not in the SET list, so the
        /// stored creation time survives any update. i_account_pk is an ordinary column here and
        /// can change, while pk only selects the row.
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.zenraren_xtgl_account model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update zenraren_xtgl_account set ");
            strSql.Append("i_account_pk=@i_account_pk,");
            strSql.Append("v_user_account=@v_user_account,");
            strSql.Append("v_password=@v_password,");
            strSql.Append("v_auth=@v_auth,");
            strSql.Append("i_delete=@i_delete");
            strSql.Append(" where pk=@pk");
            // The order mirrors the placeholders, with @pk last, because OleDb matches parameters
            // by position.
            OleDbParameter[] parameters = {
					new OleDbParameter("@i_account_pk", OleDbType.Integer,4),
					new OleDbParameter("@v_user_account", OleDbType.VarChar,255),
					new OleDbParameter("@v_password", OleDbType.VarChar,255),
					new OleDbParameter("@v_auth", OleDbType.VarChar,0),
					new OleDbParameter("@i_delete", OleDbType.Integer,4),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.i_account_pk;
            parameters[1].Value = model.v_user_account ?? "";
            parameters[2].Value = model.v_password ?? "";
            parameters[3].Value = model.v_auth ?? "";
            parameters[4].Value = model.i_delete;
            parameters[5].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// 账号与密码是否对应一个有效(未删除)的账号
        /// </summary>
        public bool isExistEmployee(string employeeCode, string pwd)
        {
            // Name and password must both equal the stored text exactly. Only rows with i_delete
            // equal to 0 count, so any nonzero i_delete hides the account from this check. Null
            // arguments are compared as empty strings, and the result is whatever
            // DbHelperOleDb.Exists reports for the count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from zenraren_xtgl_account");
            strSql.Append(" where v_user_account=@v_user_account and v_password=@v_password and i_delete=0");
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_user_account", OleDbType.VarChar,255),
					new OleDbParameter("@v_password", OleDbType.VarChar,255)};
            parameters[0].Value = employeeCode ?? "";
            parameters[1].Value = pwd ?? "";
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 记录账号的最后登录时间
        /// </summary>
        public void modifyEmployeeLoginTime(string accountName)
        {
            // Sets t_login_time on every row with this account name, whatever its i_delete value.
            // The affected-row count is discarded, so an unknown name passes silently. GetList
            // does not select t_login_time, so DataRowToModel never reads it back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update zenraren_xtgl_account set t_login_time=@t_login_time");
            strSql.Append(" where v_user_account=@v_user_account");
            OleDbParameter[] parameters = {
					new OleDbParameter("@t_login_time", OleDbType.Date),
					new OleDbParameter("@v_user_account", OleDbType.VarChar,255)};
            parameters[0].Value = DateTime.Now;
            parameters[1].Value = accountName ?? "";
            JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// Returns the first row of GetList, which is the lowest pk among the matches, or null when
        /// nothing matches. strWhere follows GetList's rules.
        /// </summary>
        public JaldaLio.CysaLix.Model.zenraren_xtgl_account GetModel(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// A DBNull value turns a text field into "" and leaves numbers and dates at their
        /// defaults. For example, an i_delete read as "1" is parsed to 1, and a non-integer text
        /// throws FormatException.
        /// </summary>
        public JaldaLio.CysaLix.Model.zenraren_xtgl_account DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.zenraren_xtgl_account model = new JaldaLio.CysaLix.Model.zenraren_xtgl_account();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["i_account_pk"] != null && row["i_account_pk"].ToString() != "")
                {
                    model.i_account_pk = int.Parse(row["i_account_pk"].ToString());
                }
                if (row["v_user_account"] != null)
                {
                    model.v_user_account = row["v_user_account"].ToString();
                }
                if (row["v_password"] != null)
                {
                    model.v_password = row["v_password"].ToString();
                }
                if (row["t_create_time"] != null && row["t_create_time"].ToString() != "")
                {
                    model.t_create_time = DateTime.Parse(row["t_create_time"].ToString());
                }
                if (row["v_auth"] != null)
                {
                    model.v_auth = row["v_auth"].ToString();
                }
                if (row["i_delete"] != null && row["i_delete"].ToString() != "")
                {
                    model.i_delete = int.Parse(row["i_delete"].ToString());
                }
            }
            return model;
        }
        /// <summary>
        /// strWhere is raw SQL appended after WHERE. A blank string returns every account, null
        /// throws on Trim, and rows are ordered by pk.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,i_account_pk,v_user_account,v_password,t_create_time,v_auth,i_delete ");
            strSql.Append(" FROM zenraren_xtgl_account ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// Deletes the rows that match strWhere. A blank strWhere adds no WHERE clause and so
        /// deletes every account in the table. Returns true when at least one row was removed.
        /// </summary>
        public bool DeleteData(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from zenraren_xtgl_account ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            int count = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString());
            return count > 0;
        }
    }
}
