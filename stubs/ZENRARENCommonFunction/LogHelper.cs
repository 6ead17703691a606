// Stand-in for the logging part of the outside ZENRARENCommonFunction assembly: appends each
// entry as a line to log\yyyy-MM-dd.log beside the program.
using System;
using System.IO;

namespace ZENRARENCommonFunction.Log
{
    public static class LogHelper
    {
        public static void WriteDebugLog(Type source, string message)
        {
            Write("DEBUG", source, message);
        }

        public static void WriteInfoLog(Type source, string message)
        {
            Write("INFO", source, message);
        }

        public static void WriteErrorLog(Type source, string message)
        {
            Write("ERROR", source, message);
        }

        public static void WriteErrorLog(Type source, string message, Exception ex)
        {
            Write("ERROR", source, message + ": " + ex);
        }

        private static void Write(string level, Type source, string message)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            lock (typeof(LogHelper))
            {
                Directory.CreateDirectory(folder);
                // Shared, so that a writer stopped midway (an aborted payment thread) blocks no other.
                using (var stream = new FileStream(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}{4}", DateTime.Now, level, source == null ? "" : source.FullName, message, Environment.NewLine);
                }
            }
        }
    }
}
