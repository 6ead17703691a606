/*
 * A mutable record for one rule condition: a table, a field and a comparison sign, each kept as
 * both a name and a text, plus a value, tagged with a new identifier string when constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace JaldaLio.SystemManager
{
    public class TempRuleInfo
    { 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TempRuleInfo(string tablename, string tabletext, string fieldname, string fieldtext, string signname, string signtext, string value)
        {
            // The identifier is generated here, not passed in, so two instances built from
            // identical arguments still get different Guid values.
            Guid = System.Guid.NewGuid().ToString();
            TableText = tabletext;
            FieldName = fieldname;
            TableName = tablename;
            FieldText = fieldtext;
            SignName = signname;
            SignText = signtext;
            Value = value;
        }
        public string Guid { get; set; }
        public string TableText { get; set; }
        public string TableName { get; set; }
        public string FieldText { get; set; }
        public string FieldName { get; set; }
        public string SignText { get; set; }
        public string SignName { get; set; }
        public string Value { get; set; }
    }
}
