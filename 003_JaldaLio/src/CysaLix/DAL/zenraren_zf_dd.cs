/*
 * Stores and reads rows of zenraren_zf_dd through DbHelperOleDb, driven by one shared list of
 * column names. The columns constant feeds the INSERT column list, the VALUES placeholders, the
 * UPDATE SET list and the SELECT list. ModelToParameters builds the parameters in that same order,
 * so Add and Update stay correct only while the two agree. DataRowToModel turns GetList rows back
 * into models, Delete removes by pk, and nothing is held between calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:在线支付订单 (zenraren_zf_dd)
    /// </summary>
    public class zenraren_zf_dd
    {
        public zenraren_zf_dd()
        {
        }
        private const string columns = "i_status,i_operator_pk,v_operator_name,v_dd_no,v_return_no,v_zf_no,i_pay_type,t_create_time,v_merchant_name,v_merchant_no,v_terminal_id,f_total_money,t_end_time,v_out_trade_no,v_channel_trade_no,v_channel_order_no,v_user_id";
        private OleDbParameter[] ModelToParameters(JaldaLio.CysaLix.Model.zenraren_zf_dd model, bool withPk)
        {
            OleDbParameter[] parameters = {
					new OleDbParameter("@i_status", OleDbType.Integer,4),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_dd_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_return_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_zf_no", OleDbType.VarChar,255),
					new OleDbParameter("@i_pay_type", OleDbType.VarChar,255),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_merchant_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_merchant_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_terminal_id", OleDbType.VarChar,255),
					new OleDbParameter("@f_total_money", OleDbType.Decimal),
					new OleDbParameter("@t_end_time", OleDbType.Date),
					new OleDbParameter("@v_out_trade_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_channel_trade_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_channel_order_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_user_id", OleDbType.VarChar,255),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.i_status;
            parameters[1].Value = model.i_operator_pk;
            parameters[2].Value = model.v_operator_name ?? "";
            parameters[3].Value = model.v_dd_no ?? "";
            parameters[4].Value = model.v_return_no ?? "";
            parameters[5].Value = model.v_zf_no ?? "";
            // i_pay_type is handled as text here. It uses a VarChar parameter, and a null value is
            // replaced by an empty string like the other text fields.
            parameters[6].Value = model.i_pay_type ?? "";
            parameters[7].Value = model.t_create_time;
            parameters[8].Value = model.v_merchant_name ?? "";
            parameters[9].Value = model.v_merchant_no ?? "";
            parameters[10].Value = model.v_terminal_id ?? "";
            // f_total_money and both dates are passed unchanged, and the Decimal parameter is
            // given no size.
            parameters[11].Value = model.f_total_money;
            parameters[12].Value = model.t_end_time;
            parameters[13].Value = model.v_out_trade_no ?? "";
            parameters[14].Value = model.v_channel_trade_no ?? "";
            parameters[15].Value = model.v_channel_order_no ?? "";
            parameters[16].Value = model.v_user_id ?? "";
            parameters[17].Value = model.pk;
            if (!withPk)
            {
                Array.Resize(ref parameters, parameters.Length - 1);
            }
            return parameters;
        }
        public bool Add(JaldaLio.CysaLix.Model.zenraren_zf_dd model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into zenraren_zf_dd(");
            strSql.Append(columns + ")");
            strSql.Append(" values (");
            strSql.Append("@" + columns.Replace(",", ",@") + ")");
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), ModelToParameters(model, false));
            return rows > 0;
        }
        public bool Update(JaldaLio.CysaLix.Model.zenraren_zf_dd model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update zenraren_zf_dd set ");
            strSql.Append(string.Join(",", Array.ConvertAll(columns.Split(','), c => c + "=@" + c)));
            strSql.Append(" where pk=@pk");
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), ModelToParameters(model, true));
            return rows > 0;
        }
        /// <summary>
        /// Removes the rows whose pk equals the argument and returns false when none matched.
        /// </summary>
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from zenraren_zf_dd ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// A DBNull column gives "" for text and leaves numbers and dates at their defaults.
        /// f_total_money is read as its text and parsed back with decimal.Parse in the current
        /// culture, so a stored 12.50 returns as a decimal of the same value. Text the parse cannot
        /// read, or a column missing from the row, throws.
        /// </summary>
        public JaldaLio.CysaLix.Model.zenraren_zf_dd DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.zenraren_zf_dd model = new JaldaLio.CysaLix.Model.zenraren_zf_dd();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["i_status"] != null && row["i_status"].ToString() != "")
                {
                    model.i_status = int.Parse(row["i_status"].ToString());
                }
                if (row["i_operator_pk"] != null && row["i_operator_pk"].ToString() != "")
                {
                    model.i_operator_pk = int.Parse(row["i_operator_pk"].ToString());
                }
                if (row["v_operator_name"] != null)
                {
                    model.v_operator_name = row["v_operator_name"].ToString();
                }
                if (row["v_dd_no"] != null)
                {
                    model.v_dd_no = row["v_dd_no"].ToString();
                }
                if (row["v_return_no"] != null)
                {
                    model.v_return_no = row["v_return_no"].ToString();
                }
                if (row["v_zf_no"] != null)
                {
                    model.v_zf_no = row["v_zf_no"].ToString();
                }
                if (row["i_pay_type"] != null)
                {
                    model.i_pay_type = row["i_pay_type"].ToString();
                }
                if (row["t_create_time"] != null && row["t_create_time"].ToString() != "")
                {
                    model.t_create_time = DateTime.Parse(row["t_create_time"].ToString());
                }
                if (row["v_merchant_name"] != null)
                {
                    model.v_merchant_name = row["v_merchant_name"].ToString();
                }
                if (row["v_merchant_no"] != null)
                {
                    model.v_merchant_no = row["v_merchant_no"].ToString();
                }
                if (row["v_terminal_id"] != null)
                {
                    model.v_terminal_id = row["v_terminal_id"].ToString();
                }
                if (row["f_total_money"] != null && row["f_total_money"].ToString() != "")
                {
                    model.f_total_money = decimal.Parse(row["f_total_money"].ToString());
                }
                if (row["t_end_time"] != null && row["t_end_time"].ToString() != "")
                {
                    model.t_end_time = DateTime.Parse(row["t_end_time"].ToString());
                }
                if (row["v_out_trade_no"] != null)
                {
                    model.v_out_trade_no = row["v_out_trade_no"].ToString();
                }
                if (row["v_channel_trade_no"] != null)
                {
                    model.v_channel_trade_no = row["v_channel_trade_no"].ToString();
                }
                if (row["v_channel_order_no"] != null)
                {
                    model.v_channel_order_no = row["v_channel_order_no"].ToString();
                }
                if (row["v_user_id"] != null)
                {
                    model.v_user_id = row["v_user_id"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// Selects pk and then the same columns constant, so the DataSet holds every column
        /// DataRowToModel reads. strWhere is raw SQL: a blank string returns all rows, null throws
        /// on Trim, and rows are ordered by pk.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk," + columns + " ");
            strSql.Append(" FROM zenraren_zf_dd ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
    }
}
