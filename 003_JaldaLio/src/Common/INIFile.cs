/*
 * Reads and writes a settings file of "[section]" headers and "key=value" lines, stored as UTF-8.
 * Every read parses the whole file into a dictionary whose keys are the section and key joined by
 * a newline, so IniReadValue and IniReadLongValue return the same lookup. Every write loads all
 * lines, replaces or inserts one entry, and saves the whole file back.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace JaldaLio.Common
{
    /// <summary>
    /// 配置文件读写: the settings file config.ini beside the program, [section] key=value lines.
    /// </summary>
    public class INIFile
    {
        /// <summary>
        /// Full path of the file, set by the constructor to config.ini in the application base
        /// directory; it is public, so a caller may point it at another file before reading or
        /// writing.
        /// </summary>
        public string Path;

        public INIFile()
        {
            Path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "config.ini");
        }

        public string IniReadValue(string section, string key)
        {
            string value;
            // A missing file, section or key all give "", so an empty value and an absent one look
            // the same to callers.
            return Read().TryGetValue(section + "\n" + key, out value) ? value : "";
        }

        /// <summary>
        /// 读取长字符串 (the same lookup as IniReadValue, for values of any length).
        /// </summary>
        public string IniReadLongValue(string section, string key)
        {
            return IniReadValue(section, key);
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(Path) ? new List<string>(File.ReadAllLines(Path, Encoding.UTF8)) : new List<string>();
            // Headers are compared after trimming, and only the first matching header is used.
            int sectionLine = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            // When the section is missing, its header and the entry are appended at the end of the
            // file.
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int i = sectionLine + 1;
                // The scan stops at the next line starting with "[", so a key of the same name in
                // a later section is left alone; a match replaces the whole line.
                for (; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
                {
                    if (lines[i].Split('=')[0].Trim() == key)
                    {
                        lines[i] = key + "=" + value;
                        break;
                    }
                }
                // With no match, i ends at the section's end (the next header or the end of the
                // file), so the new entry becomes the section's last line; after a break, lines[i]
                // is the rewritten entry and nothing is inserted.
                if (i >= lines.Count || lines[i].Trim().StartsWith("["))
                {
                    lines.Insert(i, key + "=" + value);
                }
            }
            File.WriteAllLines(Path, lines.ToArray(), Encoding.UTF8);
        }

        private Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (!File.Exists(Path))
            {
                return values;
            }
            string section = "";
            foreach (string raw in File.ReadAllLines(Path, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Each header sets the section for the lines after it; keys that come before any
                // header fall under the empty section "".
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                }
                else if (line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    int eq = line.IndexOf('=');
                    // Keys and values are trimmed, and a key repeated in one section keeps its
                    // last value: "a=1" then "a=2" under [S] reads back as "2".
                    values[section + "\n" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return values;
        }
    }
}
