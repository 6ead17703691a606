/*
 * Edits card levels with a grid and five text boxes. LoadLevels fills the grid and keeps each
 * ModelCardLevel in its row's Tag. Selecting a row copies that model into the boxes. Add and
 * update both go through ReadLevel, which validates the boxes, and every successful change reloads
 * the whole grid. When the form closes, for any reason, levelFormClosed is raised with an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using ZENRARENControlLibrary.ButtonEx;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 会员等级设置：增加、修改、删除会员等级（hy_lx_t）；关闭时通知 levelFormClosed 订阅者重新载入等级
    /// </summary>
    public class SetLevel : KeyShortcutForm
    {
        private DataGridView dataGridViewLevel;
        private TextBox txtLevelName, txtNeedPoint, txtPoint, txtPercent, txtLevelPastDay;
        private ZenrarenButtonEx btnAdd, btnUpdate, btnDelete, btnExit;

        public event LevelFormClosedHandler levelFormClosed;

        public SetLevel()
        {
            InitializeComponent();
        }

        private void SetLevel_Load(object sender, EventArgs e)
        {
            LoadLevels();
        }

        private void SetLevel_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (levelFormClosed != null)
                levelFormClosed("");
        }

        /// <summary>
        /// Rows are cleared first, so a reload never duplicates them, and a null list leaves the
        /// grid empty. The "0.##" format drops trailing zeros: 1.50 shows as 1.5 and 2.00 as 2.
        /// </summary>
        private void LoadLevels()
        {
            dataGridViewLevel.Rows.Clear();
            List<ModelCardLevel> list = new CardLevel().GetCardLevelList();
            if (list == null) return;
            foreach (ModelCardLevel level in list)
            {
                int i = dataGridViewLevel.Rows.Add(level.LevelName, level.NeedPoint, level.Point.ToString("0.##"), level.Percent.ToString("0.##"), level.LevelPastDay);
                // The Tag carries the model with its ID, so update and delete never parse cell
                // text.
                dataGridViewLevel.Rows[i].Tag = level;
            }
        }

        private ModelCardLevel SelectedLevel
        {
            get { return dataGridViewLevel.CurrentRow == null ? null : (ModelCardLevel)dataGridViewLevel.CurrentRow.Tag; }
        }

        private void dataGridViewLevel_SelectionChanged(object sender, EventArgs e)
        {
            ModelCardLevel level = SelectedLevel;
            // With no current row, for example while the grid is cleared during a reload, the
            // boxes keep their old values.
            if (level == null) return;
            txtLevelName.Text = level.LevelName;
            txtNeedPoint.Text = level.NeedPoint;
            txtPoint.Text = level.Point.ToString("0.##");
            txtPercent.Text = level.Percent.ToString("0.##");
            txtLevelPastDay.Text = level.LevelPastDay.ToString();
        }

        /// <summary>
        /// 从输入框读出等级；名称为空或数字不对时提示并返回 null
        /// </summary>
        private ModelCardLevel ReadLevel()
        {
            int needPoint, pastDay;
            decimal point, percent;
            if (txtLevelName.Text.Trim().Length == 0)
            {
                MessageBoxFunction.showWarningMessageBox("请输入等级名称！");
                return null;
            }
            // The limits are: needed points and days are integers of 0 or more, the point
            // multiplier is a decimal of 0 or more, and the discount must be above 0 and at most
            // 1. So 0.95 passes, while 95 or 0 is rejected.
            if (!int.TryParse(txtNeedPoint.Text.Trim(), out needPoint) || needPoint < 0 || !decimal.TryParse(txtPoint.Text.Trim(), out point) || point < 0
                || !decimal.TryParse(txtPercent.Text.Trim(), out percent) || percent <= 0 || percent > 1 || !int.TryParse(txtLevelPastDay.Text.Trim(), out pastDay) || pastDay < 0)
            {
                MessageBoxFunction.showWarningMessageBox("所需积分、积分倍数、升级天数须为非负数字，折扣在0到1之间！");
                return null;
            }
            ModelCardLevel level = new ModelCardLevel();
            level.LevelName = txtLevelName.Text.Trim();
            // NeedPoint is stored as text rebuilt from the parsed integer, so "007" is saved as
            // "7".
            level.NeedPoint = needPoint.ToString();
            level.Point = point;
            level.Percent = percent;
            level.LevelPastDay = pastDay;
            return level;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ModelCardLevel level = ReadLevel();
            if (level == null) return;
            // A level name must be unique before it is added.
            if (new CardLevel().Exists(level.LevelName))
            {
                MessageBoxFunction.showWarningMessageBox("等级名称已存在！");
                return;
            }
            new CardLevel().Add(level);
            LoadLevels();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ModelCardLevel old = SelectedLevel;
            if (old == null)
            {
                MessageBoxFunction.showWarningMessageBox("请选择要修改的等级！");
                return;
            }
            ModelCardLevel level = ReadLevel();
            if (level == null) return;
            // The name is checked only when it changed, so keeping a level's own name does not
            // clash with itself.
            if (level.LevelName != old.LevelName && new CardLevel().Exists(level.LevelName))
            {
                MessageBoxFunction.showWarningMessageBox("等级名称已存在！");
                return;
            }
            // ReadLevel builds a new model with no ID, so the ID comes from the selected row.
            level.ID = old.ID;
            new CardLevel().Update(level);
            LoadLevels();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ModelCardLevel level = SelectedLevel;
            if (level == null)
            {
                MessageBoxFunction.showWarningMessageBox("请选择要删除的等级！");
                return;
            }
            // A level still referenced by any card is refused before the delete confirmation is
            // shown.
            if (new CardLevel().CheckCardLevelExistInCard(level.ID).Tables[0].Rows.Count > 0)
            {
                MessageBoxFunction.showWarningMessageBox("该等级已有会员使用，不能删除！");
                return;
            }
            if (!MessageBoxFunction.showDeleteMessageBox("确定删除等级【" + level.LevelName + "】吗？")) return;
            new CardLevel().Delete(level.ID);
            LoadLevels();
        }

        /// <summary>
        /// Places the label at x 480, 3 px lower than the box at x 570, so their text lines up.
        /// </summary>
        private TextBox AddField(string caption, string name, int y)
        {
            Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(480, y + 3) });
            TextBox box = new TextBox { Name = name, Location = new Point(570, y), Size = new Size(130, 26) };
            Controls.Add(box);
            return box;
        }

        /// <summary>
        /// btnExit carries DialogResult.Cancel and is the CancelButton, so Esc closes the form too,
        /// and FormClosed then raises levelFormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            dataGridViewLevel = new DataGridView { Name = "dataGridViewLevel", Location = new Point(12, 12), Size = new Size(455, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, MultiSelect = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White };
            dataGridViewLevel.Columns.Add("LevelName", "等级名称");
            dataGridViewLevel.Columns.Add("NeedPoint", "所需积分");
            dataGridViewLevel.Columns.Add("Point", "积分倍数");
            dataGridViewLevel.Columns.Add("Percent", "折扣");
            dataGridViewLevel.Columns.Add("LevelPastDay", "升级天数");
            dataGridViewLevel.SelectionChanged += new EventHandler(dataGridViewLevel_SelectionChanged);
            Controls.Add(dataGridViewLevel);
            txtLevelName = AddField("等级名称：", "txtLevelName", 15);
            txtNeedPoint = AddField("所需积分：", "txtNeedPoint", 50);
            txtPoint = AddField("积分倍数：", "txtPoint", 85);
            txtPercent = AddField("折扣：", "txtPercent", 120);
            txtLevelPastDay = AddField("升级天数：", "txtLevelPastDay", 155);
            txtLevelName.MaxLength = 50;
            btnAdd = new ZenrarenButtonEx { Name = "btnAdd", Text = "添加", Location = new Point(480, 200), Size = new Size(70, 32) };
            btnUpdate = new ZenrarenButtonEx { Name = "btnUpdate", Text = "修改", Location = new Point(555, 200), Size = new Size(70, 32) };
            btnDelete = new ZenrarenButtonEx { Name = "btnDelete", Text = "删除", Location = new Point(630, 200), Size = new Size(70, 32) };
            btnExit = new ZenrarenButtonEx { Name = "btnExit", Text = "退出", Location = new Point(630, 280), Size = new Size(70, 32), DialogResult = DialogResult.Cancel };
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            Controls.AddRange(new Control[] { btnAdd, btnUpdate, btnDelete, btnExit });
            CancelButton = btnExit;
            ClientSize = new Size(715, 325);
            Font = new Font("微软雅黑", 10.5F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "SetLevel";
            Text = "会员等级设置";
            Load += new EventHandler(SetLevel_Load);
            FormClosed += new FormClosedEventHandler(SetLevel_FormClosed);
            ResumeLayout(false);
        }
    }
}
