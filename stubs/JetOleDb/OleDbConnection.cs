// Stand-in for the Jet OLE DB provider over SQLite: opens the file named by Data Source of a Jet
// connection string. A missing file is created from the .sql script of the same name beside it.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        static readonly object gate = new object();
        static bool registered;
        internal SqliteConnection Inner;

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database => "";
        public override string ServerVersion => "04.00.0000";
        public override ConnectionState State => Inner == null ? ConnectionState.Closed : ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);

        public override string DataSource
        {
            get
            {
                var b = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? "" };
                string path = b.ContainsKey("Data Source") ? Convert.ToString(b["Data Source"]) : "";
                return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
            }
        }

        public new OleDbTransaction BeginTransaction() => (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null) throw new InvalidOperationException("The connection is not open.");
            return new OleDbTransaction(this, OleDbCommand.Run("BEGIN", () => Inner.BeginTransaction()));
        }

        public override void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            string path = DataSource;
            lock (gate)
            {
                if (!registered) { SqliteFunction.RegisterFunction(typeof(JetFunction)); registered = true; }
                // A missing database file is created here, while the real Jet provider fails to
                // open a file that does not exist.
                bool fresh = !File.Exists(path);
                var c = new SqliteConnection("Data Source=" + path + ";Version=3");
                try
                {
                    OleDbCommand.Run("open " + path, () => { c.Open(); Exec(c, null, "PRAGMA busy_timeout=30000"); return 0; });
                    if (fresh) Create(c, path);
                }
                catch
                {
                    c.Dispose();
                    if (fresh && File.Exists(path)) File.Delete(path);
                    throw;
                }
                Inner = c;
            }
        }

        public override void Close()
        {
            Inner?.Dispose();
            Inner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        // Runs the script in one transaction, then adds triggers that store every DATE/TIME column as
        // 'yyyy-MM-dd HH:mm:ss' text, however the value was written (Jet stores dates, not text).
        static void Create(SqliteConnection c, string path)
        {
            string script = Path.ChangeExtension(path, ".sql");
            using (var tx = c.BeginTransaction())
            {
                if (File.Exists(script))
                    foreach (string statement in JetSql.Script(File.ReadAllText(script))) Exec(c, tx, new JetSql(statement).Sql);
                var tables = new List<string>();
                using (var r = new SqliteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%'", c, tx).ExecuteReader())
                    while (r.Read()) tables.Add(r.GetString(0));
                foreach (string t in tables)
                {
                    var cols = new List<string>();
                    using (var r = new SqliteCommand("PRAGMA table_info([" + t + "])", c, tx).ExecuteReader())
                        while (r.Read())
                        {
                            string type = Convert.ToString(r.GetValue(2)).ToUpperInvariant();
                            if (type.Contains("DATE") || type.Contains("TIME")) cols.Add("[" + r.GetString(1) + "]");
                        }
                    if (cols.Count == 0) continue;
                    string body = " ON [" + t + "] BEGIN UPDATE [" + t + "] SET "
                        + string.Join(",", cols.ConvertAll(x => x + "=jet('jetdate'," + x + ")")) + " WHERE rowid=NEW.rowid; END";
                    Exec(c, tx, "CREATE TRIGGER [jetdate_" + t + "_i] AFTER INSERT" + body);
                    Exec(c, tx, "CREATE TRIGGER [jetdate_" + t + "_u] AFTER UPDATE OF " + string.Join(",", cols) + body);
                }
                tx.Commit();
            }
        }

        static void Exec(SqliteConnection c, SqliteTransaction tx, string sql)
        {
            using (var cmd = new SqliteCommand(sql, c, tx)) OleDbCommand.Run(sql, () => cmd.ExecuteNonQuery());
        }
    }
}
