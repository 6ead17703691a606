/*
 * Copies chosen columns of a DataRow onto the model properties with the same names, using
 * reflection. For each field name, the cell is read as text and converted according to the
 * column's CLR type name. The result is then assigned to the property.
 */
using System;
using System.Reflection;
using System.Data;
using System.Xml.Schema;
using System.Xml.Serialization;
using JaldaLio.CysaLix.Model;
using System.Runtime.CompilerServices;

namespace JaldaLio.CysaLix.BLL
{
    public class DB2ModelConver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DataRow2Model(DataRow row, JaldaLio.CysaLix.Model.BaseModel model, string[] fields)
        {
            Type type = model.GetType();
            foreach (string field in fields)
            {
                // A DBNull cell gives an empty string here, which the cases below turn into a
                // default value instead of parsing.
                string fieldvalue = row[field].ToString();
                string PropertyTypeName = row.Table.Columns[field].DataType.ToString();
                Object obj;
                switch (PropertyTypeName)
                {
                    case "System.Byte":
                        obj = fieldvalue == "" ? Convert.ToByte(0) : byte.Parse(fieldvalue);
                        break;
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                        obj = fieldvalue == "" ? 0 : int.Parse(fieldvalue);
                        break;
                    case "System.Date":
                    case "System.DateTime":
                    case "System.DateTime2":
                        obj = fieldvalue == "" ? DateTime.Now : (System.DateTime)row[field];
                        break;
                    case "System.Single":
                    case "System.Double":
                    case "System.Decimal":
                        // Float, double and decimal columns all become decimal, so the target
                        // property must be decimal; for example, a Double cell "12.5" becomes 12.5
                        // and then 12.5m.
                        obj = fieldvalue == "" ? Convert.ToDecimal(0) : Convert.ToDecimal(Convert.ToDouble(fieldvalue));
                        break;
                    default:
                        obj = fieldvalue;
                        break;
                }

                // Each field must name both a column of the row's table and a public property of
                // the model.
                PropertyInfo myPro = type.GetProperty(field);
                myPro.SetValue(model, obj, null);
            }
        }
    }
}
