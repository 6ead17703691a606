/*
 * Builds one billing rule from the name box, the charge-type list, the minimum-minutes box and two
 * grids, and saves it only from btnSave_Click. Validation runs first over every period row and
 * then over every festival row. The first bad row stops the save, and its message gives a row
 * number counted from 1. Rule.AddRule stores the rule with its periods. The festivals then take
 * the rule id from the first period and go to Festival.AddWithRule. The form closes only after
 * every step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 新增计费规则: a billing rule (table hy_kt_xfgz_t) with its time periods; each period has a
    /// start and stop time (HH:mm:ss), a unit in hours and the price of a unit. Its festivals
    /// (table hy_jr_t) are the days an area class is charged by this rule: a festival gives a date
    /// (MM-dd), a holiday the days of the week (0 is Sunday, e.g. 0,6).
    /// </summary>
    public class NewRule : KeyShortcutForm
    {
        private Label lblName;
        private TextBox txtName;
        private Label lblType;
        /// <summary>
        /// Index 0 is saved as AreaClassRuleChargeType.Integer; any other index is saved as
        /// Decimal.
        /// </summary>
        private ComboBox cmbType;
        private Label lblTime;
        /// <summary>
        /// Limited to 1 through 600 and starting at 30; its value is saved as RuleChargeTime.
        /// </summary>
        private NumericUpDown numChargeTime;
        /// <summary>
        /// Starts with one whole-day row: 00:00:00 to 24:00:00, unit 1, price 0.
        /// </summary>
        private DataGridView dgvInfo;
        private Label lblFestival;
        private DataGridView dgvFestival;
        /// <summary>
        /// Entry order matters: the index of the chosen text plus one is stored as the festival
        /// type.
        /// </summary>
        private static readonly string[] festivalTypes = { "节日一", "节日二", "假日" };
        private Button btnSave;
        private Button btnCancel;

        public NewRule()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblType = new Label();
            this.cmbType = new ComboBox();
            this.lblTime = new Label();
            this.numChargeTime = new NumericUpDown();
            this.dgvInfo = new DataGridView();
            this.lblFestival = new Label();
            this.dgvFestival = new DataGridView();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.numChargeTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvFestival).BeginInit();
            this.SuspendLayout();
            this.lblName.Text = "规则名称:";
            this.lblName.Location = new Point(10, 14);
            this.lblName.Size = new Size(80, 20);
            this.txtName.Location = new Point(90, 10);
            this.txtName.Size = new Size(200, 21);
            this.lblType.Text = "计费方式:";
            this.lblType.Location = new Point(10, 44);
            this.lblType.Size = new Size(80, 20);
            this.cmbType.Location = new Point(90, 40);
            this.cmbType.Size = new Size(200, 20);
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "按整单位计费", "按分钟精确计费" });
            this.cmbType.SelectedIndex = 0;
            this.lblTime.Text = "最小计费(分钟):";
            this.lblTime.Location = new Point(300, 44);
            this.lblTime.Size = new Size(100, 20);
            this.numChargeTime.Location = new Point(400, 40);
            this.numChargeTime.Size = new Size(70, 21);
            this.numChargeTime.Minimum = 1;
            this.numChargeTime.Maximum = 600;
            this.numChargeTime.Value = 30;
            this.dgvInfo.Location = new Point(10, 75);
            this.dgvInfo.Size = new Size(460, 200);
            this.dgvInfo.RowHeadersVisible = false;
            this.dgvInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInfo.Columns.Add("Start", "开始时间");
            this.dgvInfo.Columns.Add("Stop", "结束时间");
            this.dgvInfo.Columns.Add("Unit", "单位(小时)");
            this.dgvInfo.Columns.Add("Price", "单价");
            this.dgvInfo.Rows.Add("00:00:00", "24:00:00", "1", "0");
            this.lblFestival.Text = "节日/假日按本规则计费（节日填 月-日 如 10-01；假日填星期 如 0,6，0为星期日）:";
            this.lblFestival.Location = new Point(10, 282);
            this.lblFestival.Size = new Size(460, 20);
            this.dgvFestival.Location = new Point(10, 305);
            this.dgvFestival.Size = new Size(460, 130);
            this.dgvFestival.RowHeadersVisible = false;
            this.dgvFestival.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DataGridViewComboBoxColumn colAreaClass = new DataGridViewComboBoxColumn();
            colAreaClass.Name = "AreaClass";
            colAreaClass.HeaderText = "场地";
            colAreaClass.DataSource = new AreaClass().GetAreaClassList();
            colAreaClass.DisplayMember = "AreaName";
            colAreaClass.ValueMember = "Id";
            DataGridViewComboBoxColumn colType = new DataGridViewComboBoxColumn();
            colType.Name = "Type";
            colType.HeaderText = "类型";
            colType.Items.AddRange(festivalTypes);
            this.dgvFestival.Columns.AddRange(new DataGridViewColumn[] { colAreaClass, colType });
            this.dgvFestival.Columns.Add("FestivalName", "名称");
            this.dgvFestival.Columns.Add("FestivalInfo", "日期/星期");
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(310, 445);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(395, 445);
            this.btnCancel.Click += delegate { this.Close(); };
            this.ClientSize = new Size(480, 480);
            this.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.lblType, this.cmbType, this.lblTime, this.numChargeTime, this.dgvInfo, this.lblFestival, this.dgvFestival, this.btnSave, this.btnCancel });
            this.Name = "NewRule";
            this.Text = "新增计费规则";
            ((System.ComponentModel.ISupportInitialize)this.numChargeTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvFestival).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trimmed, so a name of only spaces counts as empty.
            string name = this.txtName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("请输入规则名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<ModelRuleInfo> infos = new List<ModelRuleInfo>();
            // Counts only accepted rows, so the periods get Sort 0, 1, 2 in grid order.
            int sort = 0;
            foreach (DataGridViewRow row in this.dgvInfo.Rows)
            {
                // The grid's blank editing row is not data.
                if (row.IsNewRow)
                {
                    continue;
                }
                TimeSpan start, stop;
                int unit;
                decimal price;
                string startText = Convert.ToString(row.Cells["Start"].Value);
                string stopText = Convert.ToString(row.Cells["Stop"].Value);
                // The end of day is accepted by its exact text without parsing; any other stop
                // value must parse as a TimeSpan.
                bool stopOk = stopText == "24:00:00" || TimeSpan.TryParse(stopText, out stop);
                // Unit must be a whole number above zero, so "1.5" or "0" is refused. Price may be
                // 0 but not negative.
                if (!TimeSpan.TryParse(startText, out start) || !stopOk
                    || !int.TryParse(Convert.ToString(row.Cells["Unit"].Value), out unit) || unit <= 0
                    || !decimal.TryParse(Convert.ToString(row.Cells["Price"].Value), out price) || price < 0)
                {
                    MessageBox.Show("第" + (row.Index + 1) + "行的时段不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ModelRuleInfo info = new ModelRuleInfo();
                // Start and stop are stored as the typed text, not as the parsed values.
                info.Start = startText;
                info.Stop = stopText;
                info.Unit = unit;
                info.Price = price;
                info.Sort = sort++;
                info.CreateTime = DateTime.Now;
                infos.Add(info);
            }
            // Besides requiring a period, this check guarantees that infos[0] exists when the
            // festivals take their rule id.
            if (infos.Count == 0)
            {
                MessageBox.Show("请至少输入一个计费时段", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<ModelFestival> festivals = new List<ModelFestival>();
            foreach (DataGridViewRow row in this.dgvFestival.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                // The type's place in the list is its AreaClassCharge value (1, 2, 3).
                int type = Array.IndexOf(festivalTypes, row.Cells["Type"].Value) + 1;
                // An empty cell converts to an empty string, which the next check rejects.
                string festivalInfo = Convert.ToString(row.Cells["FestivalInfo"].Value).Trim();
                DateTime day;
                // A festival date is checked by putting the current year in front of it, so
                // "10-01" becomes year-10-01. Holiday rows are only checked for being non-empty.
                if (row.Cells["AreaClass"].Value == null || type == 0 || festivalInfo.Length == 0
                    || (type != (int)AreaClassCharge.Holiday && !DateTime.TryParse(DateTime.Now.Year + "-" + festivalInfo, out day)))
                {
                    MessageBox.Show("第" + (row.Index + 1) + "行的节日不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ModelFestival festival = new ModelFestival();
                // By the shown name: under Mono the combo cell keeps the name, not its ValueMember id.
                festival.AreaClassId = new AreaClass().GetAreaIdByName(Convert.ToString(row.Cells["AreaClass"].FormattedValue));
                festival.Type = type;
                festival.Name = Convert.ToString(row.Cells["FestivalName"].Value);
                festival.FestivalInfo = festivalInfo;
                festival.CreateTime = DateTime.Now;
                festivals.Add(festival);
            }
            ModelRule rule = new ModelRule();
            rule.RuleName = name;
            rule.RuleChargeType = this.cmbType.SelectedIndex == 0 ? (int)AreaClassRuleChargeType.Integer : (int)AreaClassRuleChargeType.Decimal;
            rule.RuleChargeTime = (int)this.numChargeTime.Value;
            rule.RuleCreateTime = DateTime.Now;
            // Returns -2 for a duplicate name and 1 for success; any other value is reported as a
            // failure below.
            int result = new Rule().AddRule(rule, infos);
            if (result == -2)
            {
                MessageBox.Show("该规则名称已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // AddRule set the new rule's id on its periods.
            festivals.ForEach(f => f.RuleId = infos[0].RuleId);
            // Short-circuit order: festivals are saved only when the rule itself returned 1.
            if (result != 1 || (festivals.Count > 0 && !new Festival().AddWithRule(festivals)))
            {
                MessageBox.Show("保存失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Every failure path returns earlier, so the inputs stay on screen for correction.
            this.Close();
        }
    }
}
