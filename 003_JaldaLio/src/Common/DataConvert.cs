using System;

namespace JaldaLio.Common
{
    /// <summary>
    /// 数据转换: lenient conversions of text typed or shown in the forms. Blank or unparseable
    /// text gives 0 instead of throwing.
    /// </summary>
    public static class DataConvert
    {
        public static decimal CDecimal(object value)
        {
            decimal result;
            return value != null && decimal.TryParse(value.ToString(), out result) ? result : 0M;
        }

        public static int CInt(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) ? result : 0;
        }
    }
}
