/*
 * Records and reads sms_rzjl log rows. Each row holds v_hy_no, v_hy_name and v_hy_phone, a message
 * title and content, a send status and send time, a creation time, the operator and an i_delete
 * flag. Add and Update pass eleven column values as positional OLE DB parameters and treat any
 * affected row as success, and Delete removes a row by pk. GetList returns rows with the newest
 * send time first. DataRowToModel turns each DataRow into a Model.sms_rzjl, so callers read the
 * list and map it themselves.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:短信发送日志 (sms_rzjl)
    /// </summary>
    public class sms_rzjl
    {
        public sms_rzjl()
        {
        }
        /// <summary>
        /// Inserts eleven columns in the listed order, and the database supplies pk. The five text
        /// values fall back to "" when null. i_sms_send_status, both dates, i_operator_pk and
        /// i_delete go in unchanged.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.sms_rzjl model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sms_rzjl(");
            strSql.Append("v_hy_no,v_hy_name,v_hy_phone,v_sms_msg_title,v_sms_msg_content,i_sms_send_status,t_sms_send_time,t_create_time,v_operator_name,i_operator_pk,i_delete)");
            strSql.Append(" values (");
            strSql.Append("@v_hy_no,@v_hy_name,@v_hy_phone,@v_sms_msg_title,@v_sms_msg_content,@i_sms_send_status,@t_sms_send_time,@t_create_time,@v_operator_name,@i_operator_pk,@i_delete)");
            // Only v_sms_msg_content is declared with size 0; every other text parameter is
            // declared at 255. The two Date parameters must keep the order t_sms_send_time then
            // t_create_time. Binding is by position, so a swap would store each time in the other
            // column without any error.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_hy_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_hy_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_hy_phone", OleDbType.VarChar,255),
					new OleDbParameter("@v_sms_msg_title", OleDbType.VarChar,255),
					new OleDbParameter("@v_sms_msg_content", OleDbType.VarChar,0),
					new OleDbParameter("@i_sms_send_status", OleDbType.Integer,4),
					new OleDbParameter("@t_sms_send_time", OleDbType.Date),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@i_delete", OleDbType.Integer,4)};
            parameters[0].Value = model.v_hy_no ?? "";
            parameters[1].Value = model.v_hy_name ?? "";
            parameters[2].Value = model.v_hy_phone ?? "";
            parameters[3].Value = model.v_sms_msg_title ?? "";
            parameters[4].Value = model.v_sms_msg_content ?? "";
            parameters[5].Value = model.i_sms_send_status;
            parameters[6].Value = model.t_sms_send_time;
            parameters[7].Value = model.t_create_time;
            parameters[8].Value = model.v_operator_name ?? "";
            parameters[9].Value = model.i_operator_pk;
            parameters[10].Value = model.i_delete;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Rewrites all eleven columns of the row whose pk equals model.pk. Changing only
        /// i_sms_send_status therefore still needs a model loaded with the other values, or they
        /// are overwritten. Returns false when no row has that pk.
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.sms_rzjl model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sms_rzjl set ");
            strSql.Append("v_hy_no=@v_hy_no,");
            strSql.Append("v_hy_name=@v_hy_name,");
            strSql.Append("v_hy_phone=@v_hy_phone,");
            strSql.Append("v_sms_msg_title=@v_sms_msg_title,");
            strSql.Append("v_sms_msg_content=@v_sms_msg_content,");
            strSql.Append("i_sms_send_status=@i_sms_send_status,");
            strSql.Append("t_sms_send_time=@t_sms_send_time,");
            strSql.Append("t_create_time=@t_create_time,");
            strSql.Append("v_operator_name=@v_operator_name,");
            strSql.Append("i_operator_pk=@i_operator_pk,");
            strSql.Append("i_delete=@i_delete");
            strSql.Append(" where pk=@pk");
            // There are twelve parameters, and pk is bound last to match the WHERE placeholder
            // that follows the SET list.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_hy_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_hy_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_hy_phone", OleDbType.VarChar,255),
					new OleDbParameter("@v_sms_msg_title", OleDbType.VarChar,255),
					new OleDbParameter("@v_sms_msg_content", OleDbType.VarChar,0),
					new OleDbParameter("@i_sms_send_status", OleDbType.Integer,4),
					new OleDbParameter("@t_sms_send_time", OleDbType.Date),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@i_delete", OleDbType.Integer,4),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.v_hy_no ?? "";
            parameters[1].Value = model.v_hy_name ?? "";
            parameters[2].Value = model.v_hy_phone ?? "";
            parameters[3].Value = model.v_sms_msg_title ?? "";
            parameters[4].Value = model.v_sms_msg_content ?? "";
            parameters[5].Value = model.i_sms_send_status;
            parameters[6].Value = model.t_sms_send_time;
            parameters[7].Value = model.t_create_time;
            parameters[8].Value = model.v_operator_name ?? "";
            parameters[9].Value = model.i_operator_pk;
            parameters[10].Value = model.i_delete;
            parameters[11].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Removes the row outright rather than setting i_delete, and returns false when the pk
        /// matches nothing.
        /// </summary>
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sms_rzjl ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// The row must contain all twelve columns that GetList selects, or the indexer throws. A
        /// null row returns a model with default values.
        /// </summary>
        public JaldaLio.CysaLix.Model.sms_rzjl DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.sms_rzjl model = new JaldaLio.CysaLix.Model.sms_rzjl();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["v_hy_no"] != null)
                {
                    model.v_hy_no = row["v_hy_no"].ToString();
                }
                if (row["v_hy_name"] != null)
                {
                    model.v_hy_name = row["v_hy_name"].ToString();
                }
                if (row["v_hy_phone"] != null)
                {
                    model.v_hy_phone = row["v_hy_phone"].ToString();
                }
                if (row["v_sms_msg_title"] != null)
                {
                    model.v_sms_msg_title = row["v_sms_msg_title"].ToString();
                }
                if (row["v_sms_msg_content"] != null)
                {
                    model.v_sms_msg_content = row["v_sms_msg_content"].ToString();
                }
                // The numeric and date fields skip DBNull because its ToString is "". A NULL
                // i_sms_send_status or t_sms_send_time keeps the model default, while text columns
                // turn DBNull into "".
                if (row["i_sms_send_status"] != null && row["i_sms_send_status"].ToString() != "")
                {
                    model.i_sms_send_status = int.Parse(row["i_sms_send_status"].ToString());
                }
                if (row["t_sms_send_time"] != null && row["t_sms_send_time"].ToString() != "")
                {
                    // Both times make a round trip through ToString and DateTime.Parse in the
                    // current culture. Text that does not parse throws FormatException.
                    model.t_sms_send_time = DateTime.Parse(row["t_sms_send_time"].ToString());
                }
                if (row["t_create_time"] != null && row["t_create_time"].ToString() != "")
                {
                    model.t_create_time = DateTime.Parse(row["t_create_time"].ToString());
                }
                if (row["v_operator_name"] != null)
                {
                    model.v_operator_name = row["v_operator_name"].ToString();
                }
                if (row["i_operator_pk"] != null && row["i_operator_pk"].ToString() != "")
                {
                    model.i_operator_pk = int.Parse(row["i_operator_pk"].ToString());
                }
                if (row["i_delete"] != null && row["i_delete"].ToString() != "")
                {
                    model.i_delete = int.Parse(row["i_delete"].ToString());
                }
            }
            return model;
        }
        /// <summary>
        /// strWhere must not be null, because Trim throws on null. Blank text lists every log row,
        /// and a non-blank fragment is appended after WHERE unchanged.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_hy_no,v_hy_name,v_hy_phone,v_sms_msg_title,v_sms_msg_content,i_sms_send_status,t_sms_send_time,t_create_time,v_operator_name,i_operator_pk,i_delete ");
            strSql.Append(" FROM sms_rzjl ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The newest t_sms_send_time comes first. Where NULL send times fall in the order is
            // left to the database.
            strSql.Append(" order by t_sms_send_time desc");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
    }
}
