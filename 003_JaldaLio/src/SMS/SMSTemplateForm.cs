/*
 * Shows the stored SMS templates in a grid and lets the user add, edit or delete them. The hidden
 * label_TempID holds the form's mode: its designer text "label1_TempID" means neither Add nor Edit
 * has set it, an empty string means a new template, and a number is the ID being edited. Saving
 * checks the name, content and placeholder use, then writes through SmsTemplate, logs the
 * operation and reloads the grid. Closing the form raises SmsTemplateSetuped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.Common;

using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.SMS
{
    public class SMSTemplateForm : KeyShortcutForm
    {
        #region 事件
        /// <summary>
        /// Raised with no arguments from FormClosing on every close, whether or not anything was
        /// saved.
        /// </summary>
        public event SmsTemplateSetupedHandler SmsTemplateSetuped;
        #endregion

        #region 变量
        /// <summary>
        /// Used for Add and Delete; loading the list and Update each create their own SmsTemplate
        /// instance instead.
        /// </summary>
        private SmsTemplate m_smsTemplate;
        #endregion

        public SMSTemplateForm()
        {
            InitializeComponent();
            m_smsTemplate = new SmsTemplate();
            // The built-in templates 1-7 that SMSTemplateFunction looks up by ID.
            m_smsTemplate.UpdateSmsTemp();
        }

        #region 界面事件
        private void SMSTemplateForm_Load(object sender, EventArgs e)
        {
            // The editing controls start disabled so Save can't run before Add or Edit;
            // label_TempID still holds its designer text here.
            Button_Save.Enabled = false;
            textBox_Template.Enabled = false;
            textBox_TempName.Enabled = false;
            LoadAllSmsTemplateList();
        }

        //新增模板
        private void Button_Add_Click(object sender, EventArgs e)
        {
            GroupBox_Set.Text = "新增模板";
            Button_Save.Enabled = true;
            textBox_Template.Enabled = true;
            textBox_TempName.Enabled = true;

            // An empty ID is what Button_Save_Click reads as "insert a new row".
            label_TempID.Text = "";

            this.textBox_Template.Text = "";
            this.textBox_TempName.Text = "";
            textBox_TempName.Select();
        }

        //修改/删除模板
        private void Button_Delete_Click(object sender, EventArgs e)
        {
            // Both the Edit and Delete buttons are wired to this handler, and the controls are
            // enabled before the selection check, so Save becomes clickable even when no row is
            // selected.
            Button_Save.Enabled = true;
            textBox_Template.Enabled = true;
            textBox_TempName.Enabled = true;

            if (dataGridView_List.SelectedRows.Count != 1) return;

            // Cell 0 is the hidden ID column; int.Parse throws if it doesn't hold a number.
            int iD = int.Parse(dataGridView_List.SelectedRows[0].Cells[0].Value.ToString());

            // The two buttons are told apart by Name, which assumes sender is a ZenrarenButtonEx.
            string sender2 = ((ZenrarenButtonEx)sender).Name;
            if (sender2 == null) return;

            if (sender2 == "Button_Edit")
            {
                GroupBox_Set.Text = "修改模板";

                textBox_TempName.Text = dataGridView_List.SelectedRows[0].Cells[1].Value.ToString();
                textBox_Template.Text = dataGridView_List.SelectedRows[0].Cells[2].Value.ToString();
                label_TempID.Text = iD.ToString();
                return;
            }

            if (sender2 != "Button_Delete") return;

            // IDs 1 to 9, 11 and 12 count as built-in; ID 10 and anything above 12 can be deleted.
            if (iD <= 9 || iD == 11 || iD == 12)
            {
                MessageBox.Show("不能删除系统内置短信模板!");
                return;
            }
            if (MessageBox.Show("您确定要删除此短信模板么？", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            this.m_smsTemplate.Delete(iD);

            // The name is read from the row that is still selected, before the reload below
            // rebuilds the grid.
            SystemLogManager.writeOperationLog("短信群发", ManagerType.ManagerDelete, "删除短信模板,模板名称:" + dataGridView_List.SelectedRows[0].Cells[1].Value.ToString());

            MessageBox.Show("模板删除成功!");
            this.LoadAllSmsTemplateList();
        }

        private void Button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 界面方法
        //加载所有模板
        private void LoadAllSmsTemplateList()
        {
            // Rows come from the first table of GetList; columns ID, TempName and TempContent fill
            // grid columns 0, 1 and 2.
            System.Data.DataTable smstempList = new SmsTemplate().GetList().Tables[0];

            // Cleared first so each reload replaces the rows instead of appending to them.
            this.dataGridView_List.Rows.Clear();
            foreach (DataRow dataRow in smstempList.Rows)
            {

                this.dataGridView_List.Rows.Add(new object[]
				{
					dataRow["ID"].ToString(),
					dataRow["TempName"].ToString(),
                    dataRow["TempContent"].ToString()
				});
            }
        }

        //保存模板
        private void Button_Save_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty because both fields are trimmed.
            if (this.textBox_TempName.Text.Trim() == "" || this.textBox_Template.Text.Trim() == "")
            {
                MessageBox.Show("请填写模板名称和内容.");
                return;
            }

            if (!IsWildcardUsageAllowed())
            {
                MessageBox.Show("对不起,自定义短信模板,不支持使用通配符!");
                return;
            }

            // Catches a Save made after Delete, or after Edit with no row selected, because both
            // enable Save without setting the ID. IsWildcardUsageAllowed lets this case through so
            // the message here is the one shown.
            if (this.label_TempID.Text == "label1_TempID")
            {
                MessageBox.Show("操作有误!请点击新增模版按钮!");
                return;
            }

            ModelSmsTemplate model = new ModelSmsTemplate { TempName = this.textBox_TempName.Text.Trim(), TempContent = this.textBox_Template.Text.Trim() };
            // An empty ID inserts a new row; any other value is parsed below as the ID to update.
            if (this.label_TempID.Text == "")//添加模板
            {
                this.m_smsTemplate.Add(model);

                SystemLogManager.writeOperationLog("短信群发", ManagerType.ManagerInsert, "新增短信模板,模板名称:" + this.textBox_TempName.Text);
                textBox_Template.Text = "";
                textBox_TempName.Text = "";
                MessageBox.Show("模板保存成功!");
            }
            else//修改模板
            {
                // For IDs 1 to 5 the name must stay exactly its fixed title. The check uses the
                // untrimmed text box value, while the model stores the trimmed one.
                if ((this.label_TempID.Text == "1" && this.textBox_TempName.Text != "消费短信")
                    || (this.label_TempID.Text == "2" && this.textBox_TempName.Text != "充值短信")
                    || (this.label_TempID.Text == "3" && this.textBox_TempName.Text != "充次短信")
                    || (this.label_TempID.Text == "4" && this.textBox_TempName.Text != "积分兑换")
                    || (this.label_TempID.Text == "5" && this.textBox_TempName.Text != "计次消费"))
                {
                    MessageBox.Show("不能修改系统内置短信标题!");
                    return;
                }

                model.ID = int.Parse(label_TempID.Text);
                new SmsTemplate().Update(model);
                SystemLogManager.writeOperationLog("短信群发", ManagerType.ManagerEdit, "编辑短信模板,模板名称:" + this.textBox_TempName.Text);
                textBox_Template.Text = "";
                textBox_TempName.Text = "";
                // Clearing the ID means a further Save with new text inserts a new template
                // instead of overwriting this one.
                this.label_TempID.Text = "";
                MessageBox.Show("模板保存成功!");
            }
            LoadAllSmsTemplateList();
        }

        //通配符校验:自定义模板不允许使用通配符
        private bool IsWildcardUsageAllowed()
        {
            // Lets the mode-error check in Button_Save_Click report this case instead of the
            // placeholder message.
            if (label_TempID.Text == "label1_TempID")
            {
                return true;
            }
            // Templates with an ID up to 12 may contain placeholders. For example, editing ID 7
            // with "{Name}" passes, but the same text fails for ID 13 or for a new template.
            if (label_TempID.Text != "" && int.Parse(label_TempID.Text) <= 12)
            {
                return true;
            }
            // Matches braces with at least one non-'}' character inside: "{Money}" matches, "{}"
            // does not.
            string pattern = "\\{[^\\}]+\\}";
            if (Regex.Matches(this.textBox_Template.Text.Trim(), pattern).Count > 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 表格绘制
        private void dataGridView_List_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex != 3) return;

            // Empty values return before e.Handled is set, so the grid paints them itself.
            string value = (e.Value == null) ? "" : e.Value.ToString();
            string[] array = value.Split("&".ToCharArray());
            if (value == "") return;

            Color color = e.CellStyle.ForeColor;
            Color color2 = e.CellStyle.BackColor;
            Font font = (Font)e.CellStyle.Font;
            // Selected rows are drawn as white text on a blue fill, standing in for the default
            // selection colours.
            if (this.dataGridView_List.Rows[e.RowIndex].Selected)
            {
                color = Color.White;
                color2 = Color.FromArgb(51, 153, 255);
            }
            int num = 20;
            int left = e.CellBounds.Left + e.CellStyle.Padding.Left;
            int top = e.CellBounds.Top + e.CellStyle.Padding.Top;
            int width = e.CellBounds.Width - (e.CellStyle.Padding.Left + e.CellStyle.Padding.Right);
            int height = 20 + (e.CellStyle.Padding.Top + e.CellStyle.Padding.Bottom);
            // The whole cell is filled first so the text drawn below doesn't overlap the old
            // contents.
            e.Graphics.FillRectangle(new SolidBrush(color2), e.CellBounds);

            int num2 = 0;
            foreach (string saa in array)
            {
                // Each '&'-separated segment goes on its own 20-pixel line; for "a&b&c" the
                // offsets are 0, 20 and 40 below the padded top.
                int num4 = top + num2 * num;
                TextRenderer.DrawText(e.Graphics, saa, font, new System.Drawing.Rectangle(left, num4, width, height), color, TextFormatFlags.EndEllipsis | TextFormatFlags.PreserveGraphicsClipping);
                num2++;
            }
            this.dataGridView_List.Rows[e.RowIndex].Height = (num2 - 1) * num;
            // The tooltip shows the full value with each '&' turned into a line break, so text cut
            // off by EndEllipsis can still be read.
            dataGridView_List.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = value.Replace("&", "\n");
            e.Handled = true;
        }
        #endregion

        private void SMSTemplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.SmsTemplateSetuped != null)
            {
                this.SmsTemplateSetuped();
            }
        }

        private void dataGridView_List_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)this.dataGridView_List.Rows[e.RowIndex].Cells[3];
                // Flips the value using EditedFormattedValue, which reflects an edit still in
                // progress.
                dataGridViewCheckBoxCell.Value = !Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);
            }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// button_Expense is the Add button, and Button_Edit is wired to Button_Delete_Click along
        /// with Button_Delete. The grid columns are ID (hidden), name and content, at indexes 0 to
        /// 2.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.Button_Save = new ZenrarenButtonEx();
            this.Button_Delete = new ZenrarenButtonEx();
            this.Button_Edit = new ZenrarenButtonEx();
            this.button_Expense = new ZenrarenButtonEx();
            this.label14 = new Label();
            this.GroupBox_Set = new ZENRARENGroupBox();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.label_TempID = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label12 = new Label();
            this.label8 = new Label();
            this.label11 = new Label();
            this.label7 = new Label();
            this.label13 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.textBox_Template = new TextBox();
            this.textBox_TempName = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dataGridView_List = new DataGridView();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.GroupBox_Set.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
            this.SuspendLayout();
            // 
            // Button_Save
            // 
            this.Button_Save.AccessibleRole = AccessibleRole.PushButton;
            this.Button_Save.AutoSize = true;
            this.Button_Save.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.Button_Save.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.Button_Save.Font = new Font("微软雅黑", 12F);
            this.Button_Save.ForeColor = Color.White;
            this.Button_Save.ImageTextSpace = 5;
            this.Button_Save.Location = new Point(305, 9);
            this.Button_Save.Name = "Button_Save";
            this.Button_Save.Size = new Size(91, 38);
            this.Button_Save.TabIndex = 1039;
            this.Button_Save.Text = "保存模板";
            this.Button_Save.UseVisualStyleBackColor = true;
            this.Button_Save.Click += new EventHandler(this.Button_Save_Click);
            // 
            // Button_Delete
            // 
            this.Button_Delete.AccessibleRole = AccessibleRole.PushButton;
            this.Button_Delete.AutoSize = true;
            this.Button_Delete.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.Button_Delete.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.Button_Delete.Font = new Font("微软雅黑", 12F);
            this.Button_Delete.ForeColor = Color.White;
            this.Button_Delete.ImageTextSpace = 5;
            this.Button_Delete.Location = new Point(208, 9);
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Size = new Size(91, 38);
            this.Button_Delete.TabIndex = 1038;
            this.Button_Delete.Text = "删除";
            this.Button_Delete.UseVisualStyleBackColor = true;
            this.Button_Delete.Click += new EventHandler(this.Button_Delete_Click);
            // 
            // Button_Edit
            // 
            this.Button_Edit.AccessibleRole = AccessibleRole.PushButton;
            this.Button_Edit.AutoSize = true;
            this.Button_Edit.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.Button_Edit.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.Button_Edit.Font = new Font("微软雅黑", 12F);
            this.Button_Edit.ForeColor = Color.White;
            this.Button_Edit.ImageTextSpace = 5;
            this.Button_Edit.Location = new Point(111, 9);
            this.Button_Edit.Name = "Button_Edit";
            this.Button_Edit.Size = new Size(91, 38);
            this.Button_Edit.TabIndex = 1037;
            this.Button_Edit.Text = "修改";
            this.Button_Edit.UseVisualStyleBackColor = true;
            this.Button_Edit.Click += new EventHandler(this.Button_Delete_Click);
            // 
            // button_Expense
            // 
            this.button_Expense.AccessibleRole = AccessibleRole.PushButton;
            this.button_Expense.AutoSize = true;
            this.button_Expense.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.button_Expense.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.button_Expense.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button_Expense.ForeColor = Color.White;
            this.button_Expense.ImageTextSpace = 5;
            this.button_Expense.Location = new Point(14, 9);
            this.button_Expense.Name = "button_Expense";
            this.button_Expense.Size = new Size(91, 38);
            this.button_Expense.TabIndex = 1036;
            this.button_Expense.Text = "新增模板";
            this.button_Expense.UseVisualStyleBackColor = true;
            this.button_Expense.Click += new EventHandler(this.Button_Add_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = Color.Maroon;
            this.label14.Location = new Point(13, 691);
            this.label14.Margin = new Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(567, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "注意:标准短信一条不超过65个字符,一条发送不完做第二条发送,请在添加模版时核对相关的字数!";
            // 
            // GroupBox_Set
            // 
            this.GroupBox_Set.BackColor = Color.Transparent;
            this.GroupBox_Set.BorderColor = Color.FromArgb(132, 130, 132);
            this.GroupBox_Set.Controls.Add(this.label17);
            this.GroupBox_Set.Controls.Add(this.label16);
            this.GroupBox_Set.Controls.Add(this.label15);
            this.GroupBox_Set.Controls.Add(this.label_TempID);
            this.GroupBox_Set.Controls.Add(this.label10);
            this.GroupBox_Set.Controls.Add(this.label9);
            this.GroupBox_Set.Controls.Add(this.label5);
            this.GroupBox_Set.Controls.Add(this.label6);
            this.GroupBox_Set.Controls.Add(this.label12);
            this.GroupBox_Set.Controls.Add(this.label8);
            this.GroupBox_Set.Controls.Add(this.label11);
            this.GroupBox_Set.Controls.Add(this.label7);
            this.GroupBox_Set.Controls.Add(this.label13);
            this.GroupBox_Set.Controls.Add(this.label4);
            this.GroupBox_Set.Controls.Add(this.label3);
            this.GroupBox_Set.Controls.Add(this.textBox_Template);
            this.GroupBox_Set.Controls.Add(this.textBox_TempName);
            this.GroupBox_Set.Controls.Add(this.label2);
            this.GroupBox_Set.Controls.Add(this.label1);
            this.GroupBox_Set.Location = new Point(722, 53);
            this.GroupBox_Set.Margin = new Padding(4);
            this.GroupBox_Set.Name = "GroupBox_Set";
            this.GroupBox_Set.Padding = new Padding(4);
            this.GroupBox_Set.Size = new Size(290, 622);
            this.GroupBox_Set.TabIndex = 2;
            this.GroupBox_Set.TabStop = false;
            this.GroupBox_Set.Text = "新增/修改模板";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.FromArgb(64, 64, 80);
            this.label17.Location = new Point(13, 584);
            this.label17.Margin = new Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(119, 17);
            this.label17.TabIndex = 7;
            this.label17.Text = "过前时间:{PastTime}";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Red;
            this.label16.Location = new Point(15, 24);
            this.label16.Margin = new Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(171, 17);
            this.label16.TabIndex = 6;
            this.label16.Text = "温馨提示:请点击新增模板按钮!";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.FromArgb(64, 64, 80);
            this.label15.Location = new Point(142, 441);
            this.label15.Margin = new Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(134, 17);
            this.label15.TabIndex = 5;
            this.label15.Text = "变动次数:{TempCount}";
            // 
            // label_TempID
            // 
            this.label_TempID.AutoSize = true;
            this.label_TempID.Location = new Point(88, 75);
            this.label_TempID.Margin = new Padding(4, 0, 4, 0);
            this.label_TempID.Name = "label_TempID";
            this.label_TempID.Size = new Size(94, 17);
            this.label_TempID.TabIndex = 4;
            this.label_TempID.Text = "label1_TempID";
            this.label_TempID.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.FromArgb(64, 64, 80);
            this.label10.Location = new Point(13, 556);
            this.label10.Margin = new Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(95, 17);
            this.label10.TabIndex = 2;
            this.label10.Text = "当前时间:{Time}";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.FromArgb(64, 64, 80);
            this.label9.Location = new Point(142, 516);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(94, 17);
            this.label9.TabIndex = 2;
            this.label9.Text = "当前日期:{Date}";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.FromArgb(64, 64, 80);
            this.label5.Location = new Point(142, 416);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(114, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "卡片尾号:{LCardID}";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.FromArgb(64, 64, 80);
            this.label6.Location = new Point(13, 416);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(108, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "会员卡号:{CardID}";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.FromArgb(64, 64, 80);
            this.label12.Location = new Point(142, 491);
            this.label12.Margin = new Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(96, 17);
            this.label12.TabIndex = 2;
            this.label12.Text = "账户积分:{Point}";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.FromArgb(64, 64, 80);
            this.label8.Location = new Point(13, 500);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(107, 17);
            this.label8.TabIndex = 2;
            this.label8.Text = "账户余额:{Money}";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.FromArgb(64, 64, 80);
            this.label11.Location = new Point(13, 528);
            this.label11.Margin = new Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(129, 17);
            this.label11.TabIndex = 2;
            this.label11.Text = "变动积分:{TempPoint}";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.FromArgb(64, 64, 80);
            this.label7.Location = new Point(142, 466);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(140, 17);
            this.label7.TabIndex = 2;
            this.label7.Text = "变动金额:{TempMoney}";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.FromArgb(64, 64, 80);
            this.label13.Location = new Point(13, 472);
            this.label13.Margin = new Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(101, 17);
            this.label13.TabIndex = 2;
            this.label13.Text = "剩余次数:{Count}";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.FromArgb(64, 64, 80);
            this.label4.Location = new Point(13, 444);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(102, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "会员姓名:{Name}";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.FromArgb(64, 64, 80);
            this.label3.Location = new Point(8, 391);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(191, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "系统短信发送支持使用以下通配符:";
            // 
            // textBox_Template
            // 
            this.textBox_Template.Location = new Point(15, 96);
            this.textBox_Template.Margin = new Padding(4);
            this.textBox_Template.Multiline = true;
            this.textBox_Template.Name = "textBox_Template";
            this.textBox_Template.Size = new Size(263, 291);
            this.textBox_Template.TabIndex = 2;
            // 
            // textBox_TempName
            // 
            this.textBox_TempName.Location = new Point(88, 51);
            this.textBox_TempName.Margin = new Padding(4);
            this.textBox_TempName.Name = "textBox_TempName";
            this.textBox_TempName.Size = new Size(176, 23);
            this.textBox_TempName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 75);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "模板内容:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 54);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "模板名称:";
            // 
            // dataGridView_List
            // 
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.BackgroundColor = Color.White;
            this.dataGridView_List.BorderStyle = BorderStyle.None;
            this.dataGridView_List.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new DataGridViewColumn[] {
            this.Column3,
            this.Column1,
            this.Column2});
            this.dataGridView_List.Location = new Point(13, 53);
            this.dataGridView_List.Margin = new Padding(4);
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowHeadersWidth = 20;
            this.dataGridView_List.RowTemplate.Height = 60;
            this.dataGridView_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.Size = new Size(700, 622);
            this.dataGridView_List.TabIndex = 0;
            this.dataGridView_List.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_List_CellContentClick);
            this.dataGridView_List.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView_List_CellPainting);
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "模板名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            dataGridViewCellStyle1.Padding = new Padding(3, 3, 12, 3);
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "模板内容";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 600;
            // 
            // SMSTemplateForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.BackColor = Color.FromArgb(236, 241, 245);
            this.ClientSize = new Size(1008, 729);
            this.Controls.Add(this.Button_Save);
            this.Controls.Add(this.Button_Delete);
            this.Controls.Add(this.Button_Edit);
            this.Controls.Add(this.button_Expense);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.GroupBox_Set);
            this.Controls.Add(this.dataGridView_List);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4);
            this.Name = "SMSTemplateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "短信通知模板设置";
            this.FormClosing += new FormClosingEventHandler(this.SMSTemplate_FormClosing);
            this.Load += new EventHandler(this.SMSTemplateForm_Load);
            this.GroupBox_Set.ResumeLayout(false);
            this.GroupBox_Set.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView_List;
        private ZENRARENGroupBox GroupBox_Set;
        private TextBox textBox_Template;
        private TextBox textBox_TempName;
        private Label label2;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label6;
        private Label label9;
        private Label label10;
        private Label label_TempID;
        private Label label5;
        private Label label7;
        private Label label12;
        private Label label8;
        private Label label11;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column1;
        private ZenrarenButtonEx button_Expense;
        private ZenrarenButtonEx Button_Edit;
        private ZenrarenButtonEx Button_Delete;
        private ZenrarenButtonEx Button_Save;
        private DataGridViewTextBoxColumn Column2;
        #endregion
    }
}
