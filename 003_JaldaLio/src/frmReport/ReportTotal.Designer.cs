using System;
using System.Reflection;
using System.Windows.Forms;

namespace JaldaLio.frmReport
{
    public partial class ReportTotal
    {
        public ReportTotal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No layout came with this form: every control the code names is made under its field
        /// name and laid out in one flowing panel; the period choices, time boxes and buttons get
        /// their captions and handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            foreach (FieldInfo f in typeof(ReportTotal).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!typeof(Control).IsAssignableFrom(f.FieldType)) continue;
                Control c = (Control)Activator.CreateInstance(f.FieldType);
                c.Name = f.Name;
                if (c is Label) { c.AutoSize = true; c.Text = f.Name.StartsWith("label") ? "" : "0.00"; }
                f.SetValue(this, c);
                if (!(c is Panel) && !(c is GroupBox)) flow.Controls.Add(c);
            }
            string[] periods = { "今天", "昨天", "最近一周", "本月", "最近30天", "自定义" };
            RadioButton[] radios = { radioButton_Today, radioButton_Yesterday, radioButton_Week, radioButton_Month, radioButton_Days, radioButton_Custom };
            for (int i = 0; i < radios.Length; i++) { radios[i].Text = periods[i]; radios[i].AutoSize = true; }
            radioButton_Today.Checked = true;
            dateTimePicker_Start.Format = dateTimePicker_End.Format = DateTimePickerFormat.Short;
            radioButton_Custom.CheckedChanged += OgohPuBcv_CheckedChanged;
            button_Query.Text = "查询";
            button_Query.Click += button_Query_Click;
            btnPrint.Text = "打印";
            btnPrint.Click += btnPrint_Click;
            buttonX1.Text = "关闭";
            buttonX1.Click += (s, e) => Close();
            Controls.Add(flow);
            ClientSize = new System.Drawing.Size(900, 600);
            Name = "ReportTotal";
            Text = "经营总报表";
            StartPosition = FormStartPosition.CenterScreen;
            Load += ReportTotal_Load;
            ResumeLayout(false);
        }
    }
}
