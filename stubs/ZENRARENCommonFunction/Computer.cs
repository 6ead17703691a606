// Stand-in for the outside ZENRARENCommonFunction's computer description (what the program sends
// the vendor's cloud service): read from the running system; a value the system does not give
// is "".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace ZENRARENCommonFunction.Common
{
    public static class Computer
    {
        public static string CpuID { get { return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? ""; } }

        public static string DiskID
        {
            get
            {
                try { return new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory)).VolumeLabel; }
                catch (Exception) { return ""; }
            }
        }

        public static string IpAddress
        {
            get
            {
                try
                {
                    IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                    return ip == null ? "" : ip.ToString();
                }
                catch (Exception) { return ""; }
            }
        }

        public static string LoginUserName { get { return Environment.UserName; } }

        public static string ComputerName { get { return Environment.MachineName; } }

        public static string SystemType { get { return Environment.Is64BitOperatingSystem ? "x64-based PC" : "X86-based PC"; } }

        /// <summary>Bytes, from /proc/meminfo where the system has it.</summary>
        public static string TotalPhysicalMemory
        {
            get
            {
                string line = File.Exists("/proc/meminfo") ? File.ReadAllLines("/proc/meminfo").FirstOrDefault(l => l.StartsWith("MemTotal:")) : null;
                return line == null ? "" : (long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024).ToString();
            }
        }
    }
}
