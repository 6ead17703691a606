// Stand-in for the outside ZENRARENCommonForm library: its common functions. The database is
// local, so the server clock is this machine's clock.
using System;

namespace ZENRARENCommonForm.Forms
{
    public static class CommonFunction
    {
        public static class ServerDateTime
        {
            public static DateTime Now()
            {
                return DateTime.Now;
            }
        }
    }
}
