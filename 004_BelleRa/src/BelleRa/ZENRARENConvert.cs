using System;

namespace BelleRa
{
    public static class ZENRARENConvert
    {
        /// <summary>
        /// Text to a date; text that is empty or not a date gives the current time, so a date
        /// picker can always take the value.
        /// </summary>
        public static DateTime DateTimeConvert(string value)
        {
            DateTime result;
            return DateTime.TryParse(value, out result) ? result : DateTime.Now;
        }
    }
}
