/*
 * Reads and writes rows of zenraren_zf_jcsj through DbHelperOleDb. Each row holds v_merchant_no,
 * v_terminal_id, v_lp_no, i_pt_type, operator details and v_mac. Add and Update write the eight
 * data columns from a model, and Delete removes rows by pk. GetList returns a DataSet that
 * DataRowToModel converts one row at a time. No state is shared between calls, so they can run in
 * any order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:在线支付基础数据 (zenraren_zf_jcsj)
    /// </summary>
    public class zenraren_zf_jcsj
    {
        public zenraren_zf_jcsj()
        {
        }
        /// <summary>
        /// Inserts one row and leaves pk to the database. Null text fields become empty strings,
        /// and t_create_time is written exactly as the model holds it, with no current-time
        /// fallback. Returns false when the helper reports no row written.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.zenraren_zf_jcsj model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into zenraren_zf_jcsj(");
            strSql.Append("v_merchant_no,v_terminal_id,v_lp_no,i_pt_type,t_create_time,v_operator_name,i_operator_pk,v_mac)");
            strSql.Append(" values (");
            strSql.Append("@v_merchant_no,@v_terminal_id,@v_lp_no,@i_pt_type,@t_create_time,@v_operator_name,@i_operator_pk,@v_mac)");
            // The order must match the VALUES placeholders, because OleDb binds by position.
            // Moving i_pt_type or i_operator_pk would send an integer into a text column.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_merchant_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_terminal_id", OleDbType.VarChar,255),
					new OleDbParameter("@v_lp_no", OleDbType.VarChar,255),
					new OleDbParameter("@i_pt_type", OleDbType.Integer,4),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@v_mac", OleDbType.VarChar,255)};
            parameters[0].Value = model.v_merchant_no ?? "";
            parameters[1].Value = model.v_terminal_id ?? "";
            parameters[2].Value = model.v_lp_no ?? "";
            parameters[3].Value = model.i_pt_type;
            parameters[4].Value = model.t_create_time;
            parameters[5].Value = model.v_operator_name ?? "";
            parameters[6].Value = model.i_operator_pk;
            parameters[7].Value = model.v_mac ?? "";
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Overwrites all eight data columns, t_create_time included, on the row with model.pk. A
        /// model that never loaded its creation time replaces the stored one with whatever it
        /// holds. If no row has that pk, the method returns false.
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.zenraren_zf_jcsj model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update zenraren_zf_jcsj set ");
            strSql.Append("v_merchant_no=@v_merchant_no,");
            strSql.Append("v_terminal_id=@v_terminal_id,");
            strSql.Append("v_lp_no=@v_lp_no,");
            strSql.Append("i_pt_type=@i_pt_type,");
            strSql.Append("t_create_time=@t_create_time,");
            strSql.Append("v_operator_name=@v_operator_name,");
            strSql.Append("i_operator_pk=@i_operator_pk,");
            strSql.Append("v_mac=@v_mac");
            strSql.Append(" where pk=@pk");
            // @pk is last, matching "where pk=@pk" after the SET list.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_merchant_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_terminal_id", OleDbType.VarChar,255),
					new OleDbParameter("@v_lp_no", OleDbType.VarChar,255),
					new OleDbParameter("@i_pt_type", OleDbType.Integer,4),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@v_mac", OleDbType.VarChar,255),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.v_merchant_no ?? "";
            parameters[1].Value = model.v_terminal_id ?? "";
            parameters[2].Value = model.v_lp_no ?? "";
            parameters[3].Value = model.i_pt_type;
            parameters[4].Value = model.t_create_time;
            parameters[5].Value = model.v_operator_name ?? "";
            parameters[6].Value = model.i_operator_pk;
            parameters[7].Value = model.v_mac ?? "";
            parameters[8].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Deletes the rows whose pk equals the argument and returns false when none matched.
        /// </summary>
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from zenraren_zf_jcsj ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// A null row yields a model with every property at its default. DBNull text becomes "",
        /// and DBNull numbers and dates are skipped. For example, an i_pt_type of 2 is read as "2"
        /// and parsed to 2, while a non-integer text throws FormatException.
        /// </summary>
        public JaldaLio.CysaLix.Model.zenraren_zf_jcsj DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.zenraren_zf_jcsj model = new JaldaLio.CysaLix.Model.zenraren_zf_jcsj();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["v_merchant_no"] != null)
                {
                    model.v_merchant_no = row["v_merchant_no"].ToString();
                }
                if (row["v_terminal_id"] != null)
                {
                    model.v_terminal_id = row["v_terminal_id"].ToString();
                }
                if (row["v_lp_no"] != null)
                {
                    model.v_lp_no = row["v_lp_no"].ToString();
                }
                if (row["i_pt_type"] != null && row["i_pt_type"].ToString() != "")
                {
                    model.i_pt_type = int.Parse(row["i_pt_type"].ToString());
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
                if (row["v_mac"] != null)
                {
                    model.v_mac = row["v_mac"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// strWhere is appended after WHERE as a full condition, such as "i_operator_pk=5". A blank
        /// string returns all rows, and null throws on Trim. Rows ascend by pk, so the lowest pk
        /// comes first.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_merchant_no,v_terminal_id,v_lp_no,i_pt_type,t_create_time,v_operator_name,i_operator_pk,v_mac ");
            strSql.Append(" FROM zenraren_zf_jcsj ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
    }
}
