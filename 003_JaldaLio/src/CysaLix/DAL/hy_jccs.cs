/*
 * Stores and reads key/value rows of the hy_jccs table through DbHelperOleDb, converting each row
 * to and from a Model.hy_jccs. Add, Update and Delete build parameterized SQL and report success
 * when at least one row is affected. Reads go through Query, and DataRowToModel turns each row
 * into a model. A row is reached by its integer pk or by v_key, while GetList and isExistData take
 * a raw WHERE fragment and append it as given.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:会员基础参数 (hy_jccs)
    /// </summary>
    public class hy_jccs
    {
        public hy_jccs()
        {
        }
        /// <summary>
        /// pk is not in the column list, so the database supplies it, and the model's pk is neither
        /// sent nor filled in afterwards.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.hy_jccs model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_jccs(");
            strSql.Append("v_key,v_value,t_create_time,v_mac)");
            strSql.Append(" values (");
            strSql.Append("@v_key,@v_value,@t_create_time,@v_mac)");
            // OLE DB binds parameters by position, not by name, so this array must keep the same
            // order as the placeholders above. v_value is declared with size 0 instead of the 255
            // the other text columns use.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_key", OleDbType.VarChar,255),
					new OleDbParameter("@v_value", OleDbType.VarChar,0),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_mac", OleDbType.VarChar,255)};
            // Null strings are written as "" rather than database NULL, so a null v_key reads back
            // as "".
            parameters[0].Value = model.v_key ?? "";
            parameters[1].Value = model.v_value ?? "";
            parameters[2].Value = model.t_create_time;
            parameters[3].Value = model.v_mac ?? "";
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Overwrites every column, t_create_time included, of the row whose pk equals model.pk, so
        /// the caller must pass a complete model. Returns false when no row has that pk.
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.hy_jccs model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hy_jccs set ");
            strSql.Append("v_key=@v_key,");
            strSql.Append("v_value=@v_value,");
            strSql.Append("t_create_time=@t_create_time,");
            strSql.Append("v_mac=@v_mac");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_key", OleDbType.VarChar,255),
					new OleDbParameter("@v_value", OleDbType.VarChar,0),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_mac", OleDbType.VarChar,255),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.v_key ?? "";
            parameters[1].Value = model.v_value ?? "";
            parameters[2].Value = model.t_create_time;
            parameters[3].Value = model.v_mac ?? "";
            parameters[4].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hy_jccs ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        public JaldaLio.CysaLix.Model.hy_jccs GetModel(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_key,v_value,t_create_time,v_mac from hy_jccs ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            DataSet ds = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// A null key is searched as "". When several rows share a key, the order by pk makes the
        /// smallest pk win: with pks 7 and 3 it returns 3. Returns null when nothing matches.
        /// </summary>
        public JaldaLio.CysaLix.Model.hy_jccs GetModel(string key)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_key,v_value,t_create_time,v_mac from hy_jccs ");
            strSql.Append(" where v_key=@v_key order by pk");
            OleDbParameter[] parameters = { new OleDbParameter("@v_key", OleDbType.VarChar, 255) };
            parameters[0].Value = key ?? "";
            DataSet ds = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// The row must hold all five selected columns. DBNull is not null, so the null checks pass
        /// for it. Its ToString is "", so pk and t_create_time are skipped and keep the model
        /// defaults, while text fields become "". A null row yields a default model.
        /// </summary>
        public JaldaLio.CysaLix.Model.hy_jccs DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.hy_jccs model = new JaldaLio.CysaLix.Model.hy_jccs();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["v_key"] != null)
                {
                    model.v_key = row["v_key"].ToString();
                }
                if (row["v_value"] != null)
                {
                    model.v_value = row["v_value"].ToString();
                }
                if (row["t_create_time"] != null && row["t_create_time"].ToString() != "")
                {
                    // The date makes a round trip through text in the current culture. Text that
                    // does not parse throws FormatException.
                    model.t_create_time = DateTime.Parse(row["t_create_time"].ToString());
                }
                if (row["v_mac"] != null)
                {
                    model.v_mac = row["v_mac"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// strWhere must not be null, because Trim throws on null. Blank text selects every row,
        /// and results are sorted by pk.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_key,v_value,t_create_time,v_mac ");
            strSql.Append(" FROM hy_jccs ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// Uses the same fragment rules as GetList. The count(1) statement goes to
        /// DbHelperOleDb.Exists, which decides the answer.
        /// </summary>
        public bool isExistData(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM hy_jccs ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Exists(strSql.ToString());
        }
    }
}
