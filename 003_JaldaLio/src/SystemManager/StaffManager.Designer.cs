using JaldaLio.TZXControls;
using TZXControlLibrary.ButtonEx;

namespace JaldaLio.SystemManager
{
    partial class StaffManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.dataGridView_List = new System.Windows.Forms.DataGridView();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.v_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Telephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStripMenuItem_Money = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Staff = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_DeleteClass = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_EditClass = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddClass = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Class = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tzxLable1 = new JaldaLio.TZXControls.TZXLable();
            this.treeViewStaffClass = new System.Windows.Forms.TreeView();
            this.myButton_AddStaffClass = new TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.buttonX1 = new TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.myButton_AddStaff = new TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
            this.contextMenuStrip_Staff.SuspendLayout();
            this.contextMenuStrip_Class.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tzxLable1);
            this.panelEx1.Controls.Add(this.myButton_AddStaff);
            this.panelEx1.Controls.Add(this.myButton_AddStaffClass);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.Controls.Add(this.treeViewStaffClass);
            this.panelEx1.Controls.Add(this.dataGridView_List);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(761, 488);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // dataGridView_List
            // 
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ID,
            this.v_no,
            this.Column_Name,
            this.Column_Sex,
            this.Column_Telephone,
            this.Column_Address,
            this.Column_Remark});
            this.dataGridView_List.Location = new System.Drawing.Point(187, 12);
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowHeadersVisible = false;
            this.dataGridView_List.RowHeadersWidth = 20;
            this.dataGridView_List.RowTemplate.Height = 23;
            this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.Size = new System.Drawing.Size(563, 387);
            this.dataGridView_List.TabIndex = 8;
            this.dataGridView_List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_List_CellMouseClick);
            this.dataGridView_List.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_List_CellDoubleClick);
            // 
            // Column_ID
            // 
            this.Column_ID.HeaderText = "编号";
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.ReadOnly = true;
            this.Column_ID.Visible = false;
            // 
            // v_no
            // 
            this.v_no.HeaderText = "v_no";
            this.v_no.Name = "v_no";
            this.v_no.ReadOnly = true;
            this.v_no.Visible = false;
            // 
            // Column_Name
            // 
            this.Column_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Name.HeaderText = "姓名";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Width = 60;
            // 
            // Column_Sex
            // 
            this.Column_Sex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Sex.HeaderText = "性别";
            this.Column_Sex.Name = "Column_Sex";
            this.Column_Sex.ReadOnly = true;
            this.Column_Sex.Width = 60;
            // 
            // Column_Telephone
            // 
            this.Column_Telephone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Telephone.HeaderText = "电话";
            this.Column_Telephone.Name = "Column_Telephone";
            this.Column_Telephone.ReadOnly = true;
            // 
            // Column_Address
            // 
            this.Column_Address.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Address.HeaderText = "地址";
            this.Column_Address.Name = "Column_Address";
            this.Column_Address.ReadOnly = true;
            this.Column_Address.Width = 150;
            // 
            // Column_Remark
            // 
            this.Column_Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Remark.HeaderText = "备注";
            this.Column_Remark.Name = "Column_Remark";
            this.Column_Remark.ReadOnly = true;
            this.Column_Remark.Width = 160;
            // 
            // ToolStripMenuItem_Money
            // 
            this.ToolStripMenuItem_Money.Name = "ToolStripMenuItem_Money";
            this.ToolStripMenuItem_Money.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Money.Text = "查看提成信息";
            this.ToolStripMenuItem_Money.Click += new System.EventHandler(this.ToolStripMenuItem_StaffAdd_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Delete.Text = "删除选中员工";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_StaffAdd_Click);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Edit.Text = "编辑员工信息";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.ToolStripMenuItem_StaffAdd_Click);
            // 
            // ToolStripMenuItem_Add
            // 
            this.ToolStripMenuItem_Add.Name = "ToolStripMenuItem_Add";
            this.ToolStripMenuItem_Add.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Add.Text = "新增员工";
            this.ToolStripMenuItem_Add.Click += new System.EventHandler(this.ToolStripMenuItem_StaffAdd_Click);
            // 
            // contextMenuStrip_Staff
            // 
            this.contextMenuStrip_Staff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Add,
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete,
            this.ToolStripMenuItem_Money});
            this.contextMenuStrip_Staff.Name = "contextMenuStrip_List";
            this.contextMenuStrip_Staff.Size = new System.Drawing.Size(149, 92);
            // 
            // ToolStripMenuItem_DeleteClass
            // 
            this.ToolStripMenuItem_DeleteClass.Name = "ToolStripMenuItem_DeleteClass";
            this.ToolStripMenuItem_DeleteClass.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_DeleteClass.Text = "删除选中部门";
            this.ToolStripMenuItem_DeleteClass.Click += new System.EventHandler(this.ToolStripMenuItem_AddClas_Click);
            // 
            // ToolStripMenuItem_EditClass
            // 
            this.ToolStripMenuItem_EditClass.Name = "ToolStripMenuItem_EditClass";
            this.ToolStripMenuItem_EditClass.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_EditClass.Text = "修改选中部门";
            this.ToolStripMenuItem_EditClass.Click += new System.EventHandler(this.ToolStripMenuItem_AddClas_Click);
            // 
            // ToolStripMenuItem_AddClass
            // 
            this.ToolStripMenuItem_AddClass.Name = "ToolStripMenuItem_AddClass";
            this.ToolStripMenuItem_AddClass.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_AddClass.Text = "新增部门";
            this.ToolStripMenuItem_AddClass.Click += new System.EventHandler(this.ToolStripMenuItem_AddClas_Click);
            // 
            // contextMenuStrip_Class
            // 
            this.contextMenuStrip_Class.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AddClass,
            this.ToolStripMenuItem_EditClass,
            this.ToolStripMenuItem_DeleteClass});
            this.contextMenuStrip_Class.Name = "contextMenuStrip_Class";
            this.contextMenuStrip_Class.Size = new System.Drawing.Size(149, 70);
            // 
            // tzxLable1
            // 
            this.tzxLable1.AutoSize = true;
            this.tzxLable1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxLable1.ForeColor = System.Drawing.Color.Red;
            this.tzxLable1.Location = new System.Drawing.Point(12, 411);
            this.tzxLable1.Name = "tzxLable1";
            this.tzxLable1.Size = new System.Drawing.Size(394, 21);
            this.tzxLable1.TabIndex = 9;
            this.tzxLable1.Text = "注意：鼠标右键部门和员工列表，弹出相应的功能列表";
            // 
            // treeViewStaffClass
            // 
            this.treeViewStaffClass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewStaffClass.Location = new System.Drawing.Point(15, 12);
            this.treeViewStaffClass.Name = "treeViewStaffClass";
            this.treeViewStaffClass.Size = new System.Drawing.Size(163, 387);
            this.treeViewStaffClass.TabIndex = 7;
            this.treeViewStaffClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Class_AfterSelect);
            this.treeViewStaffClass.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_Class_NodeMouseClick);
            // 
            // myButton_AddStaffClass
            // 
            this.myButton_AddStaffClass.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.myButton_AddStaffClass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.myButton_AddStaffClass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.myButton_AddStaffClass.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myButton_AddStaffClass.ForeColor = System.Drawing.Color.White;
            this.myButton_AddStaffClass.ImageTextSpace = 5;
            this.myButton_AddStaffClass.Location = new System.Drawing.Point(479, 426);
            this.myButton_AddStaffClass.Name = "myButton_AddStaffClass";
            this.myButton_AddStaffClass.Size = new System.Drawing.Size(86, 44);
            this.myButton_AddStaffClass.TabIndex = 5;
            this.myButton_AddStaffClass.Text = "新增部门";
            this.myButton_AddStaffClass.Click += new System.EventHandler(this.myButton_AddStaffClass_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(663, 426);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(86, 44);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // myButton_AddStaff
            // 
            this.myButton_AddStaff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.myButton_AddStaff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.myButton_AddStaff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.myButton_AddStaff.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myButton_AddStaff.ForeColor = System.Drawing.Color.White;
            this.myButton_AddStaff.ImageTextSpace = 5;
            this.myButton_AddStaff.Location = new System.Drawing.Point(571, 426);
            this.myButton_AddStaff.Name = "myButton_AddStaff";
            this.myButton_AddStaff.Size = new System.Drawing.Size(86, 44);
            this.myButton_AddStaff.TabIndex = 5;
            this.myButton_AddStaff.Text = "新增员工";
            this.myButton_AddStaff.Click += new System.EventHandler(this.myButton_AddStaff_Click);
            // 
            // StaffManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 488);
            this.Controls.Add(this.panelEx1);
            this.Name = "StaffManager";
            this.Text = "员工管理";
            this.Load += new System.EventHandler(this.StaffManager_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
            this.contextMenuStrip_Staff.ResumeLayout(false);
            this.contextMenuStrip_Class.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private TzxButtonEx buttonX1;
        private System.Windows.Forms.TreeView treeViewStaffClass;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Money;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Add;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Staff;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DeleteClass;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_EditClass;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddClass;
        private System.Windows.Forms.DataGridView dataGridView_List;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn v_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Telephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Remark;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Class;
        private TzxButtonEx myButton_AddStaff;
        private TzxButtonEx myButton_AddStaffClass;
        private TZXLable tzxLable1;
    }
}
