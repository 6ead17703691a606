// Stand-in for the outside TZXCommonFunction library: its settings store, kept as key=value lines
// in TZXCommonFunction.cfg beside the program. A missing key reads as "".
using System;
using System.Collections.Generic;
using System.IO;

namespace TZXCommonFunction.Common
{
    public static class ConfigHelper
    {
        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TZXCommonFunction.cfg"); }
        }

        public static string GetValue(string key)
        {
            lock (typeof(ConfigHelper))
            {
                string value;
                return Read().TryGetValue(key, out value) ? value : "";
            }
        }

        public static void SetValue(string key, string value)
        {
            lock (typeof(ConfigHelper))
            {
                Dictionary<string, string> values = Read();
                values[key] = (value ?? "").Replace("\r", "").Replace("\n", "");
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, string> pair in values)
                {
                    lines.Add(pair.Key + "=" + pair.Value);
                }
                File.WriteAllLines(FilePath, lines.ToArray());
            }
        }

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        values[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
            }
            return values;
        }
    }
}
