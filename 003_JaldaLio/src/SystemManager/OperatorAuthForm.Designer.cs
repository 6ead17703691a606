namespace JaldaLio.SystemManager
{
    partial class OperatorAuthForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXSave = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonXESC = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridViewOperatorList = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.treeViewAuthList = new System.Windows.Forms.TreeView();
            this.Column_Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Telephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx11.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperatorList)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx11
            // 
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.buttonXSave);
            this.panelEx11.Controls.Add(this.buttonXESC);
            this.panelEx11.Controls.Add(this.groupBox3);
            this.panelEx11.Controls.Add(this.groupBox2);
            this.panelEx11.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(589, 490);
            this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 19;
            // 
            // buttonXSave
            // 
            this.buttonXSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXSave.ForeColor = System.Drawing.Color.White;
            this.buttonXSave.ImageTextSpace = 5;
            this.buttonXSave.Location = new System.Drawing.Point(396, 434);
            this.buttonXSave.Name = "buttonXSave";
            this.buttonXSave.Size = new System.Drawing.Size(86, 44);
            this.buttonXSave.TabIndex = 88;
            this.buttonXSave.Text = "保存权限";
            this.buttonXSave.Click += new System.EventHandler(this.buttonXSave_Click);
            // 
            // buttonXESC
            // 
            this.buttonXESC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXESC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXESC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXESC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonXESC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXESC.ForeColor = System.Drawing.Color.White;
            this.buttonXESC.ImageTextSpace = 5;
            this.buttonXESC.Location = new System.Drawing.Point(488, 434);
            this.buttonXESC.Name = "buttonXESC";
            this.buttonXESC.Size = new System.Drawing.Size(86, 44);
            this.buttonXESC.TabIndex = 89;
            this.buttonXESC.Text = "退出";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dataGridViewOperatorList);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(10, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(309, 408);
            this.groupBox3.TabIndex = 87;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "操作员";
            // 
            // dataGridViewOperatorList
            // 
            this.dataGridViewOperatorList.AllowUserToAddRows = false;
            this.dataGridViewOperatorList.AllowUserToDeleteRows = false;
            this.dataGridViewOperatorList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewOperatorList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewOperatorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOperatorList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Account,
            this.Column_Name,
            this.Column_Telephone});
            this.dataGridViewOperatorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewOperatorList.Location = new System.Drawing.Point(3, 25);
            this.dataGridViewOperatorList.MultiSelect = false;
            this.dataGridViewOperatorList.Name = "dataGridViewOperatorList";
            this.dataGridViewOperatorList.ReadOnly = true;
            this.dataGridViewOperatorList.RowHeadersVisible = false;
            this.dataGridViewOperatorList.RowHeadersWidth = 20;
            this.dataGridViewOperatorList.RowTemplate.Height = 23;
            this.dataGridViewOperatorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewOperatorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOperatorList.Size = new System.Drawing.Size(303, 380);
            this.dataGridViewOperatorList.TabIndex = 2;
            this.dataGridViewOperatorList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOperatorList_CellClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.treeViewAuthList);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(325, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 408);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作权限";
            // 
            // treeViewAuthList
            // 
            this.treeViewAuthList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewAuthList.CheckBoxes = true;
            this.treeViewAuthList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAuthList.Location = new System.Drawing.Point(3, 25);
            this.treeViewAuthList.Name = "treeViewAuthList";
            this.treeViewAuthList.Size = new System.Drawing.Size(246, 380);
            this.treeViewAuthList.TabIndex = 1;
            this.treeViewAuthList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAuthList_AfterCheck);
            // 
            // Column_Account
            // 
            this.Column_Account.HeaderText = "编号";
            this.Column_Account.Name = "Column_Account";
            this.Column_Account.ReadOnly = true;
            this.Column_Account.Width = 80;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "姓名";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Width = 80;
            // 
            // Column_Telephone
            // 
            this.Column_Telephone.HeaderText = "部门";
            this.Column_Telephone.Name = "Column_Telephone";
            this.Column_Telephone.ReadOnly = true;
            this.Column_Telephone.Width = 120;
            // 
            // OperatorAuthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonXESC;
            this.ClientSize = new System.Drawing.Size(589, 490);
            this.Controls.Add(this.panelEx11);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperatorAuthForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作员权限设置";
            this.Load += new System.EventHandler(this.OperatorAuthForm_Load);
            this.panelEx11.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperatorList)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TreeView treeViewAuthList;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonXSave;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonXESC;
        private System.Windows.Forms.DataGridView dataGridViewOperatorList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Telephone;
    }
}
