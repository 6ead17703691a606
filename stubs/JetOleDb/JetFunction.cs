// Stand-in for the Jet OLE DB provider over SQLite: the Jet functions the program's SQL calls, as one
// SQLite function jet('name', args...) (JetSql rewrites Now(), CDate(x), Left(s,n) ... to it). Dates
// are passed and returned as 'yyyy-MM-dd HH:mm:ss' text; 'jetdate' normalizes stored dates.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [SqliteFunction(Name = "jet", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class JetFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            try
            {
                DateTime d, e;
                object a = args.Length > 1 ? args[1] : null;
                switch ((string)args[0])
                {
                    case "now": return JetSql.Iso(DateTime.Now);
                    case "jetdate": return Date(a, out d) ? JetSql.Iso(d) : a;
                    case "cdate": return Date(a, out d) ? JetSql.Iso(d) : (object)DBNull.Value;
                    case "year": return Date(a, out d) ? d.Year : (object)DBNull.Value;
                    case "month": return Date(a, out d) ? d.Month : (object)DBNull.Value;
                    case "day": return Date(a, out d) ? d.Day : (object)DBNull.Value;
                    case "left":
                    case "right":
                        if (a is DBNull) return a;
                        string s = Convert.ToString(a);
                        int n = Math.Min(Convert.ToInt32(args[2]), s.Length);
                        return (string)args[0] == "left" ? s.Substring(0, n) : s.Substring(s.Length - n);
                    case "datediff":
                        if (!Date(args[2], out d) || !Date(args[3], out e)) return DBNull.Value;
                        switch (Convert.ToString(a).ToLowerInvariant())
                        {
                            case "yyyy": return e.Year - d.Year;
                            case "m": return (e.Year - d.Year) * 12 + e.Month - d.Month;
                            case "d": case "y": return (e.Date - d.Date).Days;
                            case "ww": return (e.Date.AddDays(-(int)e.DayOfWeek) - d.Date.AddDays(-(int)d.DayOfWeek)).Days / 7;
                            case "h": return e.Ticks / TimeSpan.TicksPerHour - d.Ticks / TimeSpan.TicksPerHour;
                            case "n": return e.Ticks / TimeSpan.TicksPerMinute - d.Ticks / TimeSpan.TicksPerMinute;
                            case "s": return e.Ticks / TimeSpan.TicksPerSecond - d.Ticks / TimeSpan.TicksPerSecond;
                        }
                        break;
                }
            }
            catch (Exception) { }
            return DBNull.Value;  // an exception must not cross into SQLite; Jet would report a type mismatch
        }

        static bool Date(object value, out DateTime d)
        {
            d = default(DateTime);
            return value is string s && JetSql.TryDate(s, out d);
        }
    }
}
