// Stand-in for the Jet OLE DB provider over SQLite: translates the Access SQL (JetSql), binds the
// parameters by position and returns values of the types Jet would return for the declared columns.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbParameterCollection Parameters => parameters;
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        /// <summary>
        /// Does nothing here, while the real OleDbCommand asks the provider to stop the running
        /// command.
        /// </summary>
        public override void Cancel() { }
        /// <summary>
        /// Does nothing here, while the real Prepare compiles the command on the open connection.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OleDbParameter();

        public override int ExecuteNonQuery() => Execute(c => c.ExecuteNonQuery());

        public override object ExecuteScalar() => Execute(c =>
        {
            using (var r = c.ExecuteReader())
            {
                DataTable t = Load(r, 1);
                return t.Rows.Count == 0 || t.Columns.Count == 0 ? null : t.Rows[0][0];
            }
        });

        /// <summary>
        /// The behavior flags are ignored and every row is read into a table before the reader is
        /// returned, while the real command streams rows and honours flags such as CloseConnection.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            new DataTableReader(Execute(c => { using (var r = c.ExecuteReader()) return Load(r, -1); }));

        T Execute<T>(Func<SqliteCommand, T> run)
        {
            var connection = (OleDbConnection)Connection;
            if (connection == null || connection.Inner == null) throw new InvalidOperationException("The command needs an open connection.");
            var jet = new JetSql(CommandText ?? "");
            // CommandType is never read, so StoredProcedure and TableDirect run the text as plain
            // SQL, unlike the real command.
            using (var c = new SqliteCommand(jet.Sql, connection.Inner, ((OleDbTransaction)Transaction)?.Inner))
            {
                for (int i = 0; i < jet.Count && i < parameters.Count; i++)
                    c.Parameters.Add(new SqliteParameter("@p" + (i + 1), Bind(parameters[i])));
                return Run(jet.Sql, () => run(c));
            }
        }

        internal static T Run<T>(string sql, Func<T> run)
        {
            try { return run(); }
            catch (SqliteException e) { throw new OleDbException(e.Message.Replace("\r", "").Replace("\n", ": ") + " (SQL: " + sql + ")", e); }
        }

        static object Bind(OleDbParameter p)
        {
            switch (p.Value)
            {
                case null: case DBNull _: return DBNull.Value;
                case DateTime d: return JetSql.Iso(d);
                case bool b: return b ? 1L : 0L;
                case decimal m: return (double)m;
                case Enum e: return Convert.ToInt64(e);
                case char ch: return ch.ToString();
                case string s when (p.OleDbType == OleDbType.Date || p.OleDbType == OleDbType.DBDate || p.OleDbType == OleDbType.DBTimeStamp)
                    && JetSql.TryDate(s, out DateTime sd) || JetSql.IsGeneralDate(s, out sd): return JetSql.Iso(sd);
                default: return p.Value;
            }
        }

        // Reads at most max rows (all when max < 0) into a table typed as Jet would type the columns.
        static DataTable Load(SqliteDataReader r, int max)
        {
            int n = r.FieldCount;
            var types = new Type[n];
            for (int i = 0; i < n; i++) types[i] = DeclaredType(r.GetDataTypeName(i));
            var rows = new List<object[]>();
            while ((max < 0 || rows.Count < max) && r.Read())
            {
                var v = new object[n];
                for (int i = 0; i < n; i++) v[i] = Read(r, i, types[i]);
                rows.Add(v);
            }
            var t = new DataTable();
            for (int i = 0; i < n; i++)
            {
                if (types[i] == null) types[i] = ExpressionType(rows, i);
                string name = r.GetName(i), unique = name;
                for (int k = 1; t.Columns.Contains(unique); k++) unique = name + k;
                t.Columns.Add(unique, types[i]);
            }
            t.BeginLoadData();
            foreach (object[] v in rows) t.LoadDataRow(v, true);
            t.EndLoadData();
            return t;
        }

        static Type DeclaredType(string declared)
        {
            if (string.IsNullOrEmpty(declared)) return null;
            string u = declared.ToUpperInvariant();
            bool Has(params string[] words) => Array.Exists(words, u.Contains);
            if (Has("CHAR", "TEXT", "MEMO", "CLOB")) return typeof(string);
            if (Has("BLOB", "IMAGE", "BINARY", "OLE")) return typeof(byte[]);
            if (Has("TINYINT", "BYTE")) return typeof(byte);
            if (Has("SMALLINT")) return typeof(short);
            if (Has("BIGINT")) return typeof(long);
            if (Has("INT", "LONG", "COUNTER")) return typeof(int);
            if (Has("BIT", "BOOL", "YESNO")) return typeof(bool);
            if (Has("DEC", "NUMERIC", "MONEY", "CURRENCY")) return typeof(decimal);
            if (Has("DOUBLE", "FLOAT", "REAL")) return typeof(double);
            if (Has("DATE", "TIME")) return typeof(DateTime);
            return typeof(string);
        }

        static object Read(SqliteDataReader r, int i, Type type)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            object v;
            try { v = r.GetValue(i); }
            catch (Exception) { try { v = r.GetString(i); } catch (Exception) { return DBNull.Value; } }
            if (type == null || type.IsInstanceOfType(v)) return v;
            try
            {
                if (type == typeof(DateTime)) return JetSql.TryDate(Convert.ToString(v, CultureInfo.InvariantCulture), out DateTime d) ? d : (object)DBNull.Value;
                if (type == typeof(byte[])) return System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            }
            catch (Exception) { return DBNull.Value; }
        }

        // Columns without a declared type (count(*), sum(...), constants): whole numbers are Int32
        // when they all fit, else Int64; any real makes Double; any text makes String.
        static Type ExpressionType(List<object[]> rows, int i)
        {
            Type type = null;
            foreach (object[] v in rows)
            {
                object x = v[i];
                if (x is DBNull) continue;
                Type t = x is long l ? (l >= int.MinValue && l <= int.MaxValue ? typeof(int) : typeof(long)) : x.GetType();
                if (type == null || type == t) type = t;
                else if (type == typeof(string) || t == typeof(string)) type = typeof(string);
                else if (type == typeof(double) || t == typeof(double)) type = typeof(double);
                else if (type == typeof(long) || t == typeof(long)) type = typeof(long);
                else type = typeof(object);
            }
            if (type == null) return typeof(object);
            foreach (object[] v in rows)
                if (!(v[i] is DBNull) && type != typeof(object) && type != typeof(byte[]))
                    v[i] = Convert.ChangeType(v[i], type, CultureInfo.InvariantCulture);
            return type;
        }
    }
}
