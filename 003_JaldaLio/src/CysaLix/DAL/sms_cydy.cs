/*
 * Manages sms_cydy rows holding a title, content, type, operator name and pk, creation time and
 * i_delete flag. It follows the same pattern as the other DAL classes. Add and Update send every
 * column as positional OLE DB parameters and succeed when a row changes. Reads return a DataSet
 * from GetList, which DataRowToModel converts row by row. i_delete is only stored and read here:
 * Delete removes rows outright, and GetList filters on it only if the caller's fragment does.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:短信常用短语 (sms_cydy)
    /// </summary>
    public class sms_cydy
    {
        public sms_cydy()
        {
        }
        /// <summary>
        /// Seven values are inserted in the order of the column list. The three text fields fall
        /// back to "" when null, while i_type, i_operator_pk, t_create_time and i_delete go in as
        /// the model holds them.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.sms_cydy model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sms_cydy(");
            strSql.Append("v_title,v_content,v_operator_name,i_type,i_operator_pk,t_create_time,i_delete)");
            strSql.Append(" values (");
            strSql.Append("@v_title,@v_content,@v_operator_name,@i_type,@i_operator_pk,@t_create_time,@i_delete)");
            // v_content is declared with size 0, so no 255-character length is declared for it,
            // unlike v_title and v_operator_name.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_title", OleDbType.VarChar,255),
					new OleDbParameter("@v_content", OleDbType.VarChar,0),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_type", OleDbType.Integer,4),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@i_delete", OleDbType.Integer,4)};
            parameters[0].Value = model.v_title ?? "";
            parameters[1].Value = model.v_content ?? "";
            parameters[2].Value = model.v_operator_name ?? "";
            parameters[3].Value = model.i_type;
            parameters[4].Value = model.i_operator_pk;
            parameters[5].Value = model.t_create_time;
            parameters[6].Value = model.i_delete;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Replaces all seven columns of the row with the matching pk, so any field the caller left
        /// unset is written back from the model as it stands. Returns false when no row matched.
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.sms_cydy model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sms_cydy set ");
            strSql.Append("v_title=@v_title,");
            strSql.Append("v_content=@v_content,");
            strSql.Append("v_operator_name=@v_operator_name,");
            strSql.Append("i_type=@i_type,");
            strSql.Append("i_operator_pk=@i_operator_pk,");
            strSql.Append("t_create_time=@t_create_time,");
            strSql.Append("i_delete=@i_delete");
            strSql.Append(" where pk=@pk");
            // There are eight parameters in placeholder order, with pk last. Because binding is
            // positional, reordering either the SQL or this array would put values into the wrong
            // columns.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_title", OleDbType.VarChar,255),
					new OleDbParameter("@v_content", OleDbType.VarChar,0),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_type", OleDbType.Integer,4),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@i_delete", OleDbType.Integer,4),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.v_title ?? "";
            parameters[1].Value = model.v_content ?? "";
            parameters[2].Value = model.v_operator_name ?? "";
            parameters[3].Value = model.i_type;
            parameters[4].Value = model.i_operator_pk;
            parameters[5].Value = model.t_create_time;
            parameters[6].Value = model.i_delete;
            parameters[7].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Physically removes the row; i_delete is not consulted or set.
        /// </summary>
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sms_cydy ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// The four numeric and date columns use the empty-string guard, so a DBNull (ToString "")
        /// keeps the model default instead of making int.Parse throw. A NULL i_type leaves
        /// model.i_type unchanged, while a NULL v_title becomes "".
        /// </summary>
        public JaldaLio.CysaLix.Model.sms_cydy DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.sms_cydy model = new JaldaLio.CysaLix.Model.sms_cydy();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["v_title"] != null)
                {
                    model.v_title = row["v_title"].ToString();
                }
                if (row["v_content"] != null)
                {
                    model.v_content = row["v_content"].ToString();
                }
                if (row["v_operator_name"] != null)
                {
                    model.v_operator_name = row["v_operator_name"].ToString();
                }
                if (row["i_type"] != null && row["i_type"].ToString() != "")
                {
                    model.i_type = int.Parse(row["i_type"].ToString());
                }
                if (row["i_operator_pk"] != null && row["i_operator_pk"].ToString() != "")
                {
                    model.i_operator_pk = int.Parse(row["i_operator_pk"].ToString());
                }
                if (row["t_create_time"] != null && row["t_create_time"].ToString() != "")
                {
                    // The date round-trips through text in the current culture. Text that does not
                    // parse throws FormatException, and the same holds for non-numeric text in the
                    // int columns.
                    model.t_create_time = DateTime.Parse(row["t_create_time"].ToString());
                }
                if (row["i_delete"] != null && row["i_delete"].ToString() != "")
                {
                    model.i_delete = int.Parse(row["i_delete"].ToString());
                }
            }
            return model;
        }
        /// <summary>
        /// strWhere must be non-null, because Trim is called on it. Whitespace-only text returns
        /// the whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_title,v_content,v_operator_name,i_type,i_operator_pk,t_create_time,i_delete ");
            strSql.Append(" FROM sms_cydy ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The fragment sits after WHERE unchanged, and the results are ordered by pk.
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
    }
}
