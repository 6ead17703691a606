/*
 * Maps rows of the xtgl_gsxx table to and from Model.xtgl_gsxx objects, running every statement
 * through the shared DbHelperOleDb helper. Add and Update write the eight data columns from a
 * model, and Delete removes rows by integer pk. GetList returns a DataSet that callers turn into
 * models one row at a time with DataRowToModel. No state is kept between calls, so each method
 * builds its own SQL and parameter array and they can be called in any order. Writes return true
 * when the helper reports at least one affected row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:公司信息 (xtgl_gsxx)
    /// </summary>
    public class xtgl_gsxx
    {
        public xtgl_gsxx()
        {
        }
        /// <summary>
        /// Inserts one row and leaves pk to the database. Text fields that are null on the model
        /// are stored as empty strings, and t_create_time is written exactly as the model holds it,
        /// with no current-time fallback. Returns false when the helper reports zero affected rows.
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.xtgl_gsxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into xtgl_gsxx(");
            strSql.Append("v_no,v_name,v_people,v_phone,v_email,v_address,t_create_time,v_detail)");
            strSql.Append(" values (");
            strSql.Append("@v_no,@v_name,@v_people,@v_phone,@v_email,@v_address,@t_create_time,@v_detail)");
            // OleDb binds parameters by position rather than by name, so this array must keep the
            // same order as the placeholders in the SQL above.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_people", OleDbType.VarChar,255),
					new OleDbParameter("@v_phone", OleDbType.VarChar,255),
					new OleDbParameter("@v_email", OleDbType.VarChar,255),
					new OleDbParameter("@v_address", OleDbType.VarChar,255),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_detail", OleDbType.VarChar,0)};
            parameters[0].Value = model.v_no ?? "";
            parameters[1].Value = model.v_name ?? "";
            parameters[2].Value = model.v_people ?? "";
            parameters[3].Value = model.v_phone ?? "";
            parameters[4].Value = model.v_email ?? "";
            parameters[5].Value = model.v_address ?? "";
            parameters[6].Value = model.t_create_time;
            parameters[7].Value = model.v_detail ?? "";
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Overwrites every data column, t_create_time included, on the row whose pk equals
        /// model.pk. If no row has that pk, nothing changes and the method returns false.
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.xtgl_gsxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update xtgl_gsxx set ");
            strSql.Append("v_no=@v_no,");
            strSql.Append("v_name=@v_name,");
            strSql.Append("v_people=@v_people,");
            strSql.Append("v_phone=@v_phone,");
            strSql.Append("v_email=@v_email,");
            strSql.Append("v_address=@v_address,");
            strSql.Append("t_create_time=@t_create_time,");
            strSql.Append("v_detail=@v_detail");
            strSql.Append(" where pk=@pk");
            // @pk sits last because its placeholder comes after the SET list. Moving it would bind
            // the key to a data column under positional binding.
            OleDbParameter[] parameters = {
					new OleDbParameter("@v_no", OleDbType.VarChar,255),
					new OleDbParameter("@v_name", OleDbType.VarChar,255),
					new OleDbParameter("@v_people", OleDbType.VarChar,255),
					new OleDbParameter("@v_phone", OleDbType.VarChar,255),
					new OleDbParameter("@v_email", OleDbType.VarChar,255),
					new OleDbParameter("@v_address", OleDbType.VarChar,255),
					new OleDbParameter("@t_create_time", OleDbType.Date),
					new OleDbParameter("@v_detail", OleDbType.VarChar,0),
					new OleDbParameter("@pk", OleDbType.Integer,4)};
            parameters[0].Value = model.v_no ?? "";
            parameters[1].Value = model.v_name ?? "";
            parameters[2].Value = model.v_people ?? "";
            parameters[3].Value = model.v_phone ?? "";
            parameters[4].Value = model.v_email ?? "";
            parameters[5].Value = model.v_address ?? "";
            parameters[6].Value = model.t_create_time;
            parameters[7].Value = model.v_detail ?? "";
            parameters[8].Value = model.pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// Deletes the rows whose pk equals the argument and returns false when none matched, for
        /// example for a pk already deleted.
        /// </summary>
        public bool Delete(int pk)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from xtgl_gsxx ");
            strSql.Append(" where pk=@pk");
            OleDbParameter[] parameters = { new OleDbParameter("@pk", OleDbType.Integer, 4) };
            parameters[0].Value = pk;
            int rows = JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }
        /// <summary>
        /// A null row yields a model with every property at its default. A database NULL arrives as
        /// DBNull.Value, whose ToString is empty, so a NULL text column becomes "" while a NULL pk
        /// or date is skipped. Numbers and dates round-trip through text in the current culture, so
        /// a pk of 7 becomes "7" and then 7. A column missing from the row's table makes the
        /// indexer throw.
        /// </summary>
        public JaldaLio.CysaLix.Model.xtgl_gsxx DataRowToModel(DataRow row)
        {
            JaldaLio.CysaLix.Model.xtgl_gsxx model = new JaldaLio.CysaLix.Model.xtgl_gsxx();
            if (row != null)
            {
                if (row["pk"] != null && row["pk"].ToString() != "")
                {
                    model.pk = int.Parse(row["pk"].ToString());
                }
                if (row["v_no"] != null)
                {
                    model.v_no = row["v_no"].ToString();
                }
                if (row["v_name"] != null)
                {
                    model.v_name = row["v_name"].ToString();
                }
                if (row["v_people"] != null)
                {
                    model.v_people = row["v_people"].ToString();
                }
                if (row["v_phone"] != null)
                {
                    model.v_phone = row["v_phone"].ToString();
                }
                if (row["v_email"] != null)
                {
                    model.v_email = row["v_email"].ToString();
                }
                if (row["v_address"] != null)
                {
                    model.v_address = row["v_address"].ToString();
                }
                if (row["t_create_time"] != null && row["t_create_time"].ToString() != "")
                {
                    model.t_create_time = DateTime.Parse(row["t_create_time"].ToString());
                }
                if (row["v_detail"] != null)
                {
                    model.v_detail = row["v_detail"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// strWhere is appended as raw SQL after WHERE, so it must be a full condition such as
        /// "pk=3". A blank string returns all rows, and null throws on Trim. Rows come back
        /// ascending by pk.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select pk,v_no,v_name,v_people,v_phone,v_email,v_address,t_create_time,v_detail ");
            strSql.Append(" FROM xtgl_gsxx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by pk");
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// Counts rows for the same kind of condition and returns whatever DbHelperOleDb.Exists
        /// reports for that query. A blank strWhere counts the whole table.
        /// </summary>
        public bool isExistData(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM xtgl_gsxx ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Exists(strSql.ToString());
        }
    }
}
