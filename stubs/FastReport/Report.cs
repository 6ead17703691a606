// Stand-in for the outside FastReport renderer: it keeps the template name, the registered data
// and the parameters, and on Show/Print/Export writes them as plain text (Show: a window;
// Print/PrintPrepared: a text file in the print folder beside the program; Export: the given file).
// Of a table whose fields the template file names, only those fields are written.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastReport
{
    public class Report : IDisposable
    {
        private readonly List<DataTable> tables = new List<DataTable>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>
        /// The template file (or "text" for a template loaded from a string).
        /// </summary>
        private string FileName { get; set; }

        public void Load(string fileName)
        {
            FileName = fileName;
        }

        public void LoadFromString(string template)
        {
            FileName = "text";
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                tables.Add(table);
            }
        }

        public void RegisterData(DataSet data, string name)
        {
            RegisterData(data);
        }

        public void SetParameterValue(string name, object value)
        {
            parameters[name] = value;
        }

        public bool Prepare()
        {
            return true;
        }

        public void Show()
        {
            using (Form form = new Form())
            {
                TextBox text = new TextBox();
                text.Multiline = true;
                text.ReadOnly = true;
                text.ScrollBars = ScrollBars.Both;
                text.Font = new Font(FontFamily.GenericMonospace, 9f);
                text.Dock = DockStyle.Fill;
                text.Text = ToText();
                form.Controls.Add(text);
                form.Text = "Report";
                form.ClientSize = new Size(640, 480);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
            }
        }

        public void ShowPrepared()
        {
            Show();
        }

        public void Print()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "report-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
            File.WriteAllText(file, ToText(), Encoding.UTF8);
        }

        public void PrintPrepared()
        {
            Print();
        }

        public void Export(string fileName)
        {
            File.WriteAllText(fileName, ToText(), Encoding.UTF8);
        }

        /// <summary>
        /// The kept template name, parameters and data as plain text.
        /// </summary>
        private string ToText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Report: " + FileName);
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                sb.AppendLine(parameter.Key + " = " + Convert.ToString(parameter.Value));
            }
            // A template on disk that names fields of a table ("[Table.Name]") shows only those.
            string template = FileName != null && File.Exists(FileName) ? File.ReadAllText(FileName) : "";
            foreach (DataTable table in tables)
            {
                sb.AppendLine();
                sb.AppendLine("[" + table.TableName + "]");
                bool named = template.Contains("[" + table.TableName + ".");
                List<string> names = new List<string>();
                foreach (DataColumn column in table.Columns)
                {
                    if (!named || template.Contains("[" + table.TableName + "." + column.ColumnName + "]"))
                    {
                        names.Add(column.ColumnName);
                    }
                }
                sb.AppendLine(string.Join("\t", names.ToArray()));
                foreach (DataRow row in table.Rows)
                {
                    List<string> values = new List<string>();
                    foreach (string name in names)
                    {
                        values.Add(Convert.ToString(row[name]));
                    }
                    sb.AppendLine(string.Join("\t", values.ToArray()));
                }
            }
            return sb.ToString();
        }

        public void Dispose()
        {
        }
    }
}
