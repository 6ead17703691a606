/*
 * Form for listing, adding, editing and deleting area classes, each tied to one billing rule. On
 * load it binds the rule list to the combo, then the class grid; selecting a grid row copies its
 * name and rule into the editors. The add, update and delete buttons validate through ReadInput or
 * SelectedId and call the AreaClass data layer. On success they go through Changed, which reloads
 * the grid and raises areaClassChangeEvent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 场地管理: the area classes (table hy_fj_lx_t) with their standard billing rule; adding,
    /// changing or deleting one raises areaClassChangeEvent.
    /// </summary>
    public class AreaClassManagement : KeyShortcutForm
    {
        private DataGridView dgvAreaClass;
        private Label lblName;
        private TextBox txtName;
        private Label lblRule;
        private ComboBox cmbRule;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private Button btnClose;

        /// <summary>
        /// 场地类型已改变
        /// </summary>
        public event EventHandler areaClassChangeEvent;

        public AreaClassManagement()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.AreaClassManagement_Load);
        }

        private void InitializeComponent()
        {
            this.dgvAreaClass = new DataGridView();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblRule = new Label();
            this.cmbRule = new ComboBox();
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dgvAreaClass).BeginInit();
            this.SuspendLayout();
            this.dgvAreaClass.Location = new Point(10, 10);
            this.dgvAreaClass.Size = new Size(460, 250);
            this.dgvAreaClass.ReadOnly = true;
            this.dgvAreaClass.AllowUserToAddRows = false;
            this.dgvAreaClass.AllowUserToDeleteRows = false;
            this.dgvAreaClass.RowHeadersVisible = false;
            this.dgvAreaClass.MultiSelect = false;
            this.dgvAreaClass.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAreaClass.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAreaClass.Name = "dgvAreaClass";
            this.dgvAreaClass.SelectionChanged += new EventHandler(this.dgvAreaClass_SelectionChanged);
            this.lblName.Text = "场地名称:";
            this.lblName.Location = new Point(10, 275);
            this.lblName.Size = new Size(70, 20);
            this.txtName.Location = new Point(80, 272);
            this.txtName.Size = new Size(150, 21);
            this.txtName.Name = "txtName";
            this.lblRule.Text = "计费规则:";
            this.lblRule.Location = new Point(245, 275);
            this.lblRule.Size = new Size(70, 20);
            this.cmbRule.Location = new Point(315, 272);
            this.cmbRule.Size = new Size(155, 20);
            this.cmbRule.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRule.Name = "cmbRule";
            this.btnAdd.Text = "新增";
            this.btnAdd.Location = new Point(150, 310);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Location = new Point(230, 310);
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnDelete.Text = "删除";
            this.btnDelete.Location = new Point(310, 310);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Text = "关闭";
            this.btnClose.Location = new Point(390, 310);
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new Size(480, 345);
            this.Controls.AddRange(new Control[] { this.dgvAreaClass, this.lblName, this.txtName, this.lblRule, this.cmbRule, this.btnAdd, this.btnUpdate, this.btnDelete, this.btnClose });
            this.Name = "AreaClassManagement";
            this.Text = "场地管理";
            ((System.ComponentModel.ISupportInitialize)this.dgvAreaClass).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Rules are bound before the grid because binding the grid can fire SelectionChanged,
        /// which sets cmbRule.SelectedValue; that only finds an item once the combo has its data.
        /// </summary>
        private void AreaClassManagement_Load(object sender, EventArgs e)
        {
            DataTable rules = new JaldaLio.CysaLix.BLL.Rule().GetRuleAll();
            this.cmbRule.DisplayMember = "ruleName";
            this.cmbRule.ValueMember = "ID";
            this.cmbRule.DataSource = rules;
            LoadAreaClass();
        }

        private void LoadAreaClass()
        {
            this.dgvAreaClass.DataSource = new AreaClass().GetAreaClassAll();
        }

        /// <summary>
        /// Returns the ID of the current grid row, or -1 when there is none or the row is not
        /// backed by a DataRowView; callers treat any negative value as nothing selected.
        /// </summary>
        private int SelectedId()
        {
            if (this.dgvAreaClass.CurrentRow == null)
            {
                return -1;
            }
            DataRowView row = this.dgvAreaClass.CurrentRow.DataBoundItem as DataRowView;
            return row == null ? -1 : Convert.ToInt32(row["ID"]);
        }

        private void dgvAreaClass_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvAreaClass.CurrentRow == null)
            {
                return;
            }
            DataRowView row = this.dgvAreaClass.CurrentRow.DataBoundItem as DataRowView;
            if (row == null)
            {
                return;
            }
            this.txtName.Text = Convert.ToString(row["AreaName"]);
            // A class with no rule stored leaves the combo on its previous choice rather than
            // clearing it.
            if (row["StandardRule"] != DBNull.Value)
            {
                this.cmbRule.SelectedValue = Convert.ToInt32(row["StandardRule"]);
            }
        }

        /// <summary>
        /// The entered class, or null (with a message) when the name or the rule is missing.
        /// </summary>
        private ModelAreaClass ReadInput()
        {
            string name = this.txtName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("请输入场地名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // SelectedValue is null when the rule table is empty, so a class can't be saved before
            // any billing rule exists.
            if (this.cmbRule.SelectedValue == null)
            {
                MessageBox.Show("请先添加计费规则", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            ModelAreaClass model = new ModelAreaClass();
            model.AreaName = name;
            model.StandardRule = Convert.ToInt32(this.cmbRule.SelectedValue);
            model.CreateTime = DateTime.Now;
            return model;
        }

        /// <summary>
        /// Runs only after a successful add, update or delete; it reloads the grid first, then
        /// notifies subscribers, and with no subscriber the event is skipped.
        /// </summary>
        private void Changed()
        {
            LoadAreaClass();
            if (areaClassChangeEvent != null)
            {
                areaClassChangeEvent(this, EventArgs.Empty);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ModelAreaClass model = ReadInput();
            if (model == null)
            {
                return;
            }
            int result = new AreaClass().Add(model);
            // A result of -2 is reported as a duplicate name; any other result at or below zero
            // counts as a failed insert.
            if (result == -2)
            {
                MessageBox.Show("该场地已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (result <= 0)
            {
                MessageBox.Show("新增失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Changed();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            int id = SelectedId();
            // Input is read only when a row is selected, so with no selection the button does
            // nothing and shows no message.
            ModelAreaClass model = id < 0 ? null : ReadInput();
            if (model == null)
            {
                return;
            }
            model.Id = id;
            // The duplicate name check runs here, before Update, and passes the selected id along
            // with the name.
            if (new AreaClass().Exists(model.AreaName, id))
            {
                MessageBox.Show("该场地已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (new AreaClass().Update(model) <= 0)
            {
                MessageBox.Show("修改失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Changed();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = SelectedId();
            if (id < 0)
            {
                return;
            }
            // A class that still has stations is not deleted; the user must remove them first, and
            // this check runs before the confirmation prompt.
            System.Collections.Generic.List<ModelArea> areas = new Area().GetAreaListByAreaClassId(id);
            if (areas != null && areas.Count > 0)
            {
                MessageBox.Show("该场地下还有包间，请先删除包间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定删除该场地吗?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (!new AreaClass().Delete(id))
            {
                MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Changed();
        }
    }
}
