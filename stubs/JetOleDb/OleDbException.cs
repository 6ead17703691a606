// Stand-in for the Jet OLE DB provider over SQLite: every SQLite error of a command, with the SQL it ran.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner) { }
    }
}
