/*
 * Builds database location strings: a fixed Jet OLE DB connection string for a file in the
 * application's startup folder, and a path and file name read from the "connect" section of an INI
 * file through one shared reader.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using System;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.DBUtility
{
    public class DBConstConfig
    {
        private static INIFile ini = new INIFile();

        public static string ConnectionString
        {
            get
            {
                return String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User ID=admin;Jet OLEDB:Database Password=<db-password>;", Application.StartupPath + "\\TZXMEM.dll");
            }
        }
        public static string DBPath
        {
            get
            {
                // The INI value is appended with no separator, so it must begin with a backslash.
                return Application.StartupPath + (string)ini.IniReadLongValue("connect", "DBPath");
            }

        }
        public static string DBFile1
        {
            get
            {
                // The leading backslash lets this be appended directly to a folder path.
                return "\\TZXMEM.dll";
            }

        }
        public static string DBFile2
        {
            get
            {
                return (string)ini.IniReadLongValue("connect", "DBFile2");
            }

        }

    }
}
