// Stand-in for the Jet OLE DB provider over SQLite: OLE DB parameter types (values as in System.Data.OleDb).
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, Boolean = 11, Decimal = 14,
        TinyInt = 16, BigInt = 20, Binary = 128, Char = 129, WChar = 130, Numeric = 131, DBDate = 133,
        DBTimeStamp = 135, VarChar = 200, LongVarChar = 201, VarWChar = 202, LongVarWChar = 203, VarBinary = 204
    }
}
