// Stand-in for the Jet OLE DB provider over SQLite: OLE DB parameter types (values as in System.Data.OleDb).
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3, Date = 7, Decimal = 14, TinyInt = 16, Binary = 128, DBDate = 133, DBTimeStamp = 135,
        VarChar = 200, VarWChar = 202
    }
}
