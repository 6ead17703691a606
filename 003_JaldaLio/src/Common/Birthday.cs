/*
 * Stores a birthday as month and day only, built from two numbers, a DateTime or a month-day
 * string; any value left unset stays 0.
 */
using System;

namespace JaldaLio.Common
{
    public class Birthday
    {
        private int _month; //生日月份
        private int _day;//生日日期

        public int Month
        {
            get { return _month; }
        }

        public int Day
        {
            get { return _day; }
        }

        /// <summary>
        /// 设置生日  月份和日期
        /// </summary>
        public Birthday(int month, int day)
        {
            _month = month;
            _day = day;
        }

        public Birthday(DateTime time)
        {
            // The specific DateTime compared here counts as no birthday and leaves Month and Day
            // at 0.
            if (time != new DateTime(1899, 12, 30))
            {
                _month = time.Month;
                _day = time.Day;
            }
        }

        public Birthday(string birthday)
        {
            string[] d;

            d = birthday.Split("-".ToCharArray());
            // Input must look like "3-15". Any other number of parts leaves both values 0, while
            // non-numeric parts make int.Parse throw.
            if (d.Length != 2)
            {
                return;
            }
            _month = int.Parse(d[0]);
            _day = int.Parse(d[1]);
        }
    }
}
