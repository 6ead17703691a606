using System;
using System.IO;
using JaldaLio.CysaLix.DBUtility;

// Windows Forms under Mono is not safe to start from two test threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JaldaLio.Tests
{
    /// <summary>
    /// Points the data layer at a fresh database made from TZXMEM.sql in a temp folder.
    /// </summary>
    public static class TestDatabase
    {
        public static string Fresh()
        {
            string folder = Path.Combine(Path.GetTempPath(), "jaldalio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string here = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(here, "TZXMEM.sql"), Path.Combine(folder, "TZXMEM.sql"));
            string file = Path.Combine(folder, "TZXMEM.dll");
            DbHelperOleDb.connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";User ID=admin;";
            return file;
        }
    }
}
