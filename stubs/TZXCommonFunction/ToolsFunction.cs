// Stand-in for the outside TZXCommonFunction library: a time as a Unix timestamp (whole seconds
// since 1970-01-01 UTC), as text.
using System;

namespace TZXCommonFunction.Common
{
    public static class ToolsFunction
    {
        public static string timeToTimeStamp(DateTime time)
        {
            return ((long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }
    }
}
