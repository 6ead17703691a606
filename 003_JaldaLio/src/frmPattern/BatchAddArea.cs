/*
 * Dialog that creates a run of numbered stations in one area class. The class combo holds a
 * placeholder (value -1), then each class returned by GetAreaClassList. On OK it validates the
 * class and the rent, builds one ModelArea per number, stops at the first code already in that
 * class, and saves the whole list with one Area.Add call that drives the progress bar. Only a
 * successful save sets dr to OK and areaClassId, then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 批量添加包间: adds the stations prefix + number for a range of numbers to one area class;
    /// dr is OK and areaClassId the class once they are saved.
    /// </summary>
    public class BatchAddArea : KeyShortcutForm
    {
        /// <summary>
        /// Stays Cancel unless the batch was saved, so closing by any other path reports no change.
        /// </summary>
        public DialogResult dr = DialogResult.Cancel;
        public int areaClassId;

        private ComboBox cboAreaClass;
        private TextBox txtPrefix;
        private NumericUpDown numStart;
        private NumericUpDown numCount;
        private TextBox txtAreaName;
        private TextBox txtRent;
        private ProgressBar progressBar1;
        private Button btnOK;
        private Button btnCancel;

        public BatchAddArea()
        {
            InitializeComponent();
            cboAreaClass.DisplayMember = "displayMember";
            cboAreaClass.ValueMember = "valueMember";
            cboAreaClass.Items.Add(new ComplexItemModel("请选择场地", -1));
            foreach (ModelAreaClass item in new AreaClass().GetAreaClassList())
            {
                cboAreaClass.Items.Add(new ComplexItemModel(item.AreaName, item.Id));
            }
            cboAreaClass.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.cboAreaClass = new ComboBox();
            this.txtPrefix = new TextBox();
            this.numStart = new NumericUpDown();
            this.numCount = new NumericUpDown();
            this.txtAreaName = new TextBox();
            this.txtRent = new TextBox();
            this.progressBar1 = new ProgressBar();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            string[] labels = { "所属场地:", "编号前缀:", "起始编号:", "添加数量:", "区域名称:", "租赁费用:" };
            Control[] inputs = { this.cboAreaClass, this.txtPrefix, this.numStart, this.numCount, this.txtAreaName, this.txtRent };
            for (int i = 0; i < labels.Length; i++)
            {
                this.Controls.Add(new Label { Text = labels[i], Location = new Point(10, 14 + i * 30), Size = new Size(70, 20) });
                inputs[i].Location = new Point(85, 10 + i * 30);
                inputs[i].Size = new Size(160, 21);
                this.Controls.Add(inputs[i]);
            }
            this.cboAreaClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.numStart.Maximum = 99999;
            this.numStart.Value = 1;
            this.numCount.Maximum = 999;
            this.numCount.Minimum = 1;
            this.numCount.Value = 10;
            this.txtRent.Text = "0";
            this.progressBar1.Location = new Point(10, 190);
            this.progressBar1.Size = new Size(235, 12);
            this.btnOK.Text = "确 定";
            this.btnOK.Location = new Point(85, 212);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "取 消";
            this.btnCancel.Location = new Point(170, 212);
            this.btnCancel.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { this.progressBar1, this.btnOK, this.btnCancel });
            this.ClientSize = new Size(260, 245);
            this.Name = "BatchAddArea";
            this.Text = "批量添加包间";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder and -1 means nothing is selected, so both are rejected.
            if (cboAreaClass.SelectedIndex <= 0)
            {
                MessageBox.Show("请选择所属场地", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            decimal rent;
            // Rent must parse as a decimal of zero or more; blank text fails.
            if (!decimal.TryParse(txtRent.Text.Trim(), out rent) || rent < 0)
            {
                MessageBox.Show("请输入包间租赁费用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int classId = (int)((ComplexItemModel)cboAreaClass.SelectedItem).ValueMember;
            Area area = new Area();
            List<ModelArea> areaList = new List<ModelArea>();
            for (int i = 0; i < (int)numCount.Value; i++)
            {
                // Codes are the trimmed prefix followed by the plain number with no padding, e.g.
                // prefix "A", start 8 and count 3 give A8, A9, A10.
                string code = txtPrefix.Text.Trim() + ((int)numStart.Value + i);
                // A code already used in the class stops the batch before Area.Add is called, so
                // none of the list is written.
                if (area.ExistsInAreaClass(code, classId))
                {
                    MessageBox.Show("包间编号" + code + "在同场地下已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ModelArea model = new ModelArea();
                model.AreaCode = code;
                model.AreaName = txtAreaName.Text.Trim();
                model.AreaClassID = classId;
                model.AreaStatus = 0;
                // A positive rent sets IsExistRent to 1; zero rent sets it to 2.
                model.IsExistRent = rent > 0 ? 1 : 2;
                model.AreaRent = rent;
                model.CreateTime = DateTime.Now;
                areaList.Add(model);
            }
            progressBar1.Maximum = areaList.Count;
            // Clamped to Maximum because ProgressBar throws when Value exceeds it.
            JaldaLio.Common.TransProcess progress = index => progressBar1.Value = Math.Min(index, progressBar1.Maximum);
            bool added = area.Add(areaList, progress);
            // The data layer subscribes the progress handler to a static event; it is taken off again here.
            JaldaLio.CysaLix.DBUtility.DbHelperOleDb.EventTransExecut -= progress;
            if (!added)
            {
                MessageBox.Show("添加失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            areaClassId = classId;
            dr = DialogResult.OK;
            this.Close();
        }
    }
}
