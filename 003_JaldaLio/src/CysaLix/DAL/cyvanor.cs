/*
 * Data access for staff rows in table cyvanor, keyed by pk: insert, update, delete, single-row
 * fetch and a filtered list. Each write passes OleDb parameters to DbHelperOleDb and returns true
 * when that call reports more than zero rows. GetModel loads one row and hands it to
 * DataRowToModel, which fills a JaldaLio.CysaLix.Model.cyvanor field by field. GetList returns the
 * same columns as a DataSet for a raw SQL filter.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:员工 (cyvanor)
    /// </summary>
    public class cyvanor
    {
        /// <summary>
        /// Holds no state; each method builds and runs its own statement.
        /// </summary>
        public cyvanor()
        {
        }
        /// <summary>
        /// Inserts every column except pk, which is not in the column list; the method returns true
        /// when at least one row is reported.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.cyvanor model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into cyvanor(");
            strSql.Append("i_class_id,v_name,v_sex,v_phone,v_address,v_remark,v_class_name,v_pwd,v_no,t_birthday,t_create_time,v_operator_name,i_operator_pk,i_operator)");
            strSql.Append(" values (");
            strSql.Append("@i_class_id,@v_name,@v_sex,@v_phone,@v_address,@v_remark,@v_class_name,@v_pwd,@v_no,@t_birthday,@t_create_time,@v_operator_name,@i_operator_pk,@i_operator)");
            // OleDb binds by position, so these fourteen parameters must stay in the order of the
            // insert's column list; their names only document the match.
            OleDbParameter[] parameters = {
					new OleDbParameter("@i_class_id", OleDbType.Integer,4),
					new OleDbParameter("@v_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_sex", OleDbType.VarChar,255),
					new OleDbParameter("@v_phone", OleDbType.VarChar,255),
					new OleDbParameter("@v_address", OleDbType.VarChar,255),
					new OleDbParameter("@v_remark", OleDbType.VarChar,255),
					new OleDbParameter("@v_class_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_pwd", OleDbType.VarChar,255),
					new OleDbParameter("@v_no", OleDbType.VarChar,255),
					new OleDbParameter("@t_birthday", OleDbType.Date),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@i_operator", OleDbType.Integer,4)};
            parameters[0].Value = model.i_class_id;
            // Null text fields are sent as "", so the insert never passes null for them; the ints
            // and dates go as the model holds them.
            parameters[1].Value = model.v_name ?? "";
            parameters[2].Value = model.v_sex ?? "";
            parameters[3].Value = model.v_phone ?? "";
            parameters[4].Value = model.v_address ?? "";
            parameters[5].Value = model.v_remark ?? "";
            parameters[6].Value = model.v_class_name ?? "";
            parameters[7].Value = model.v_pwd ?? "";
            parameters[8].Value = model.v_no ?? "";
            parameters[9].Value = model.t_birthday;
            parameters[10].Value = model.t_create_time;
            parameters[11].Value = model.v_operator_name ?? "";
            parameters[12].Value = model.i_operator_pk;
            parameters[13].Value = model.i_operator;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Overwrites every column of the row whose pk equals model.pk, including t_create_time and
        /// the operator fields, so the model must carry their current values.
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.cyvanor model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update cyvanor set ");
            strSql.Append("i_class_id=@i_class_id,");
            strSql.Append("v_name=@v_name,");
            strSql.Append("v_sex=@v_sex,");
            strSql.Append("v_phone=@v_phone,");
            strSql.Append("v_address=@v_address,");
            strSql.Append("v_remark=@v_remark,");
            strSql.Append("v_class_name=@v_class_name,");
            strSql.Append("v_pwd=@v_pwd,");
            strSql.Append("v_no=@v_no,");
            strSql.Append("t_birthday=@t_birthday,");
            strSql.Append("t_create_time=@t_create_time,");
            strSql.Append("v_operator_name=@v_operator_name,");
            strSql.Append("i_operator_pk=@i_operator_pk,");
            strSql.Append("i_operator=@i_operator");
            // The where clause comes after all fourteen set columns, so @pk must be the fifteenth
            // parameter.
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = {
					new OleDbParameter("@i_class_id", OleDbType.Integer,4),
					new OleDbParameter("@v_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_sex", OleDbType.VarChar,255),
					new OleDbParameter("@v_phone", OleDbType.VarChar,255),
					new OleDbParameter("@v_address", OleDbType.VarChar,255),
					new OleDbParameter("@v_remark", OleDbType.VarChar,255),
					new OleDbParameter("@v_class_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_pwd", OleDbType.VarChar,255),
					new OleDbParameter("@v_no", OleDbType.VarChar,255),
					new OleDbParameter("@t_birthday", OleDbType.Date),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_operator_name", OleDbType.VarChar,255),
					new OleDbParameter("@i_operator_pk", OleDbType.Integer,4),
					new OleDbParameter("@i_operator", OleDbType.Integer,4),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.i_class_id;
            parameters[1].Value = model.v_name ?? "";
            parameters[2].Value = model.v_sex ?? "";
            parameters[3].Value = model.v_phone ?? "";
            parameters[4].Value = model.v_address ?? "";
            parameters[5].Value = model.v_remark ?? "";
            parameters[6].Value = model.v_class_name ?? "";
            parameters[7].Value = model.v_pwd ?? "";
            parameters[8].Value = model.v_no ?? "";
            parameters[9].Value = model.t_birthday;
            parameters[10].Value = model.t_create_time;
            parameters[11].Value = model.v_operator_name ?? "";
            parameters[12].Value = model.i_operator_pk;
            parameters[13].Value = model.i_operator;
            // pk fills the last slot to match its place in the where clause.
            parameters[14].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            // False when no row has model.pk, so nothing was updated.
            return rows > 0;
        }
        /// <summary>
        /// Removes the row with this pk; returns false when no row matched.
        /// </summary>
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from cyvanor ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        public JaldaLio.CysaLix.Model.cyvanor GetModel(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            // The column list is the same as GetList's, so DataRowToModel finds every column it
            // reads.
            strSql.Append("select pk,i_class_id,v_name,v_sex,v_phone,v_address,v_remark,v_class_name,v_pwd,v_no,t_birthday,t_create_time,v_operator_name,i_operator_pk,i_operator from cyvanor ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            DataSet ds = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString(), parameters);
            // Returns null when no row has this pk.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }
        public JaldaLio.CysaLix.Model.cyvanor DataRowToModel(DataRow row)
        {
            // A null row gives a model left at its defaults, not null.
            JaldaLio.CysaLix.Model.cyvanor model = new JaldaLio.CysaLix.Model.cyvanor();
            if (row != null)
            {
                // DBNull.ToString() is "", so this check skips null database values and keeps the
                // model default; a column absent from the row throws instead.
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["i_class_id"] != null && row["i_class_id"].ToString() != "")
                {
                    model.i_class_id = int.Parse(row["i_class_id"].ToString());
                }
                // Text columns are copied without an empty check, so a null value becomes "".
                if (row["v_name"] != null)
                {
                    model.v_name = row["v_name"].ToString();
                }
                if (row["v_sex"] != null)
                {
                    model.v_sex = row["v_sex"].ToString();
                }
                if (row["v_phone"] != null)
                {
                    model.v_phone = row["v_phone"].ToString();
                }
                if (row["v_address"] != null)
                {
                    model.v_address = row["v_address"].ToString();
                }
                if (row["v_remark"] != null)
                {
                    model.v_remark = row["v_remark"].ToString();
                }
                if (row["v_class_name"] != null)
                {
                    model.v_class_name = row["v_class_name"].ToString();
                }
                if (row["v_pwd"] != null)
                {
                    model.v_pwd = row["v_pwd"].ToString();
                }
                if (row["v_no"] != null)
                {
                    model.v_no = row["v_no"].ToString();
                }
                if (row["t_birthday"] != null && row["t_birthday"].ToString() != "")
                {
                    // The date is parsed back from its ToString text under the current culture.
                    model.t_birthday = DateTime.Parse(row["t_birthday"].ToString());
                }
                if (row["t_create_time"] != null && row["t_create_time"].ToString() != "")
                {
                    model.t_create_time = DateTime.Parse(row["t_create_time"].ToString());
                }
                if (row["v_operator_name"] != null)
                {
                    model.v_operator_name = row["v_operator_name"].ToString();
                }
                // i_operator_pk and i_operator follow the same rule as the other ints: a null
                // value is skipped and the default is kept.
                if (row["i_operator_pk"] != null && row["i_operator_pk"].ToString() != "")
                {
                    model.i_operator_pk = int.Parse(row["i_operator_pk"].ToString());
                }
                if (row["i_operator"] != null && row["i_operator"].ToString() != "")
                {
                    model.i_operator = int.Parse(row["i_operator"].ToString());
                }
            }
            return model;
        }
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,i_class_id,v_name,v_sex,v_phone,v_address,v_remark,v_class_name,v_pwd,v_no,t_birthday,t_create_time,v_operator_name,i_operator_pk,i_operator ");
            strSql.Append(" FROM cyvanor ");
            // strWhere is appended as it is after "where"; "" or blanks mean no filter, and null
            // throws on Trim. For example, "i_class_id=2" yields "... FROM cyvanor  where
            // i_class_id=2 order by pk".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows come in ascending pk order.
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
    }
}
