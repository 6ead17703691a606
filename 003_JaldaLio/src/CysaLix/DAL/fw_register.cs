/*
 * Reads and writes rows of the fw_register table through the static DbHelperOleDb methods, with
 * one public method per SQL statement. Single-row operations key on the integer pk column and pass
 * values as OleDb parameters. The list, count, paging, existence and bulk-delete methods instead
 * append a caller-supplied condition string after WHERE. GetModel maps the first matching row to a
 * Model.fw_register through DataRowToModel. The class keeps no state between calls, so calls can
 * come in any order on any instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    public class fw_register
    {
        public fw_register()
        {
        }
        /// <summary>
        /// Passes the key column name and the table name to DbHelperOleDb.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.GetMaxID("pk", "fw_register");
        }
        public bool Exists(int pk)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Counts the rows carrying the given key and hands that query to DbHelperOleDb.Exists,
            // whose answer is returned as is.
            stringBuilder.Append("select count(1) from fw_register");
            stringBuilder.Append(" where pk=@pk");
            // OleDb binds parameters by position, not by name, so every parameter array in this
            // class must list its values in the order the placeholders appear in the SQL text.
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;

            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Exists(stringBuilder.ToString(), parameters);
        }
        public bool Add(JaldaLio.CysaLix.Model.fw_register model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into fw_register(");
            // pk is not in the column list, so the insert supplies no key value and any pk set on
            // the model is ignored.
            strSql.Append("t_time,v_client_amount,v_out_date,v_dog_id,v_dog_status)");
            strSql.Append(" values (");
            strSql.Append("@t_time,@v_client_amount,@v_out_date,@v_dog_id,@v_dog_status)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@t_time", OleDbType.Date),
					new OleDbParameter("@v_client_amount", OleDbType.VarChar,255),
					new OleDbParameter("@v_out_date", OleDbType.VarChar,255),
					new OleDbParameter("@v_dog_id", OleDbType.VarChar,255),
					new OleDbParameter("@v_dog_status", OleDbType.VarChar,255)};
            parameters[0].Value = model.t_time;
            parameters[1].Value = model.v_client_amount;
            parameters[2].Value = model.v_out_date;
            parameters[3].Value = model.v_dog_id;
            parameters[4].Value = model.v_dog_status;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            // Succeeds only when at least one row was affected.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool Update(JaldaLio.CysaLix.Model.fw_register model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update fw_register set ");
            strSql.Append("t_time=@t_time,");
            strSql.Append("v_client_amount=@v_client_amount,");
            strSql.Append("v_out_date=@v_out_date,");
            strSql.Append("v_dog_id=@v_dog_id,");
            strSql.Append("v_dog_status=@v_dog_status");
            strSql.Append(" where pk=@pk");
            // @pk comes last because its placeholder is last, in the WHERE clause; moving it
            // earlier would bind the key to a SET column and shift every other value by one.
            OleDbParameter[] parameters = {
					new OleDbParameter("@t_time", OleDbType.Date),
					new OleDbParameter("@v_client_amount", OleDbType.VarChar,255),
					new OleDbParameter("@v_out_date", OleDbType.VarChar,255),
					new OleDbParameter("@v_dog_id", OleDbType.VarChar,255),
					new OleDbParameter("@v_dog_status", OleDbType.VarChar,255),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.t_time;
            parameters[1].Value = model.v_client_amount;
            parameters[2].Value = model.v_out_date;
            parameters[3].Value = model.v_dog_id;
            parameters[4].Value = model.v_dog_status;
            parameters[5].Value = model.pk;

            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no row has model.pk, since then zero rows are updated.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool Delete(int pk)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from fw_register ");
            strSql.Append(" where pk=@pk");
            // Deletes at most the rows whose pk equals the argument; false means nothing matched.
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;

            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool DeleteList(string pklist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from fw_register ");
            List<string> ids = new List<string>();
            // A null list counts as empty. Each comma-separated piece is trimmed and kept only if
            // it parses as an int, and it is written back from the parsed number. For example, "3,
            // x,7" keeps 3 and 7 and builds "where pk in (3,7)".
            foreach (string item in (pklist ?? "").Split(','))
            {
                int id;
                if (int.TryParse(item.Trim(), out id))
                {
                    ids.Add(id.ToString());
                }
            }
            // When no piece parses, no statement is sent and the method returns false.
            if (ids.Count == 0)
            {
                return false;
            }
            strSql.Append(" where pk in (" + string.Join(",", ids) + ")  ");
            // No parameters are passed because the ids are already written into the SQL text.
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public JaldaLio.CysaLix.Model.fw_register GetModel(int pk)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,t_time,v_client_amount,v_out_date,v_dog_id,v_dog_status from fw_register ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;

            JaldaLio.CysaLix.Model.fw_register model = new JaldaLio.CysaLix.Model.fw_register();
            DataSet ds = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString(), parameters);
            // Only the first returned row is mapped. The method returns null when no row has that
            // key.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public JaldaLio.CysaLix.Model.fw_register DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.fw_register model = new JaldaLio.CysaLix.Model.fw_register();
            // A null row yields a model that keeps all its default property values.
            if (row != null)
            {
                // DBNull.Value.ToString() is the empty string, so database nulls skip the parse
                // and leave the default value. Non-numeric text makes int.Parse throw a
                // FormatException.
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["t_time"] != null && row["t_time"].ToString() != "")
                {
                    model.t_time = DateTime.Parse(row["t_time"].ToString());
                }
                // The string columns are checked only against C# null, so a database null becomes
                // an empty string on the model.
                if (row["v_client_amount"] != null)
                {
                    model.v_client_amount = row["v_client_amount"].ToString();
                }
                if (row["v_out_date"] != null)
                {
                    model.v_out_date = row["v_out_date"].ToString();
                }
                if (row["v_dog_id"] != null)
                {
                    model.v_dog_id = row["v_dog_id"].ToString();
                }
                if (row["v_dog_status"] != null)
                {
                    model.v_dog_status = row["v_dog_status"].ToString();
                }
            }
            return model;
        }
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,t_time,v_client_amount,v_out_date,v_dog_id,v_dog_status ");
            strSql.Append(" FROM fw_register ");
            // strWhere must not be null, because Trim is called on it. Empty or whitespace text
            // means no WHERE, so every row is returned. Other text is appended verbatim and must
            // be a valid SQL condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM fw_register ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.GetSingle(strSql.ToString());
            // A null scalar from the helper counts as zero rows.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null. It is prefixed with "T.", so it must start with a column
            // name: "t_time desc" becomes "order by T.t_time desc". An empty value falls back to
            // pk descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.pk desc");
            }
            strSql.Append(")AS Row, T.*  from fw_register T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN includes both ends. So startIndex 11 with
            // endIndex 20 returns up to ten rows, numbered 11 through 20 in the chosen order.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
        public bool isExistData(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM fw_register ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // Fetches every matching row only to test whether any exist. Both a null table and an
            // empty table give false.
            DataTable data = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.GetTable(strSql.ToString());
            if (data == null)
            {
                return false;
            }
            if (data.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool DeleteData(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from fw_register ");
            // An empty or whitespace condition leaves the DELETE with no WHERE, so it removes
            // every row in the table. The method returns true when at least one row was removed.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            int count = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString());
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
