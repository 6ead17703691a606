/*
 * Reads and writes sms_cs rows, each holding a code, a name and a description, and maps them to
 * Model.sms_cs. There is no single-row lookup here. Callers fetch a DataSet from GetList and
 * convert rows one at a time with DataRowToModel. Writes are parameterized and return true when at
 * least one row changes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:短信参数(词库) (sms_cs)
    /// </summary>
    public class sms_cs
    {
        public sms_cs()
        {
        }
        /// <summary>
        /// pk is left to the database. Null text fields are stored as "", and all three text
        /// parameters are declared at 255 characters.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.sms_cs model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sms_cs(");
            strSql.Append("v_code,v_name,v_description)");
            strSql.Append(" values (");
            strSql.Append("@v_code,@v_name,@v_description)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_code", OleDbType.VarChar,255),
					new OleDbParameter("@v_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_description", OleDbType.VarChar,255)};
            parameters[0].Value = model.v_code ?? "";
            parameters[1].Value = model.v_name ?? "";
            parameters[2].Value = model.v_description ?? "";
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        public bool Update(JaldaLio.CysaLix.Model.sms_cs model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sms_cs set ");
            strSql.Append("v_code=@v_code,");
            strSql.Append("v_name=@v_name,");
            strSql.Append("v_description=@v_description");
            strSql.Append(" where pk=@pk");
            // OLE DB binds by position, so pk must stay last to line up with its placeholder in
            // the WHERE clause after the SET list.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_code", OleDbType.VarChar,255),
					new OleDbParameter("@v_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_description", OleDbType.VarChar,255),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.v_code ?? "";
            parameters[1].Value = model.v_name ?? "";
            parameters[2].Value = model.v_description ?? "";
            // The row chosen is the one whose pk equals model.pk. All three text columns are
            // replaced, and false means no row matched.
            parameters[3].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sms_cs ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// pk is the only parsed column. A DBNull pk has ToString "", so the guard skips it and the
        /// model default stays, while DBNull text columns become "". A row without any of these
        /// four columns makes the indexer throw.
        /// </summary>
        public JaldaLio.CysaLix.Model.sms_cs DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.sms_cs model = new JaldaLio.CysaLix.Model.sms_cs();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["v_code"] != null)
                {
                    model.v_code = row["v_code"].ToString();
                }
                if (row["v_name"] != null)
                {
                    model.v_name = row["v_name"].ToString();
                }
                if (row["v_description"] != null)
                {
                    model.v_description = row["v_description"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// A null strWhere throws on Trim, and whitespace-only text lists every row. The fragment
        /// is placed after WHERE unchanged, and rows come back in pk order.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_code,v_name,v_description ");
            strSql.Append(" FROM sms_cs ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
    }
}
