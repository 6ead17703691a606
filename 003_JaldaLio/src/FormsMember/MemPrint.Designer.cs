namespace JaldaLio.FormsMember {
    partial class MemPrint {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupBox_OK = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.ListBox_Yes = new System.Windows.Forms.CheckedListBox();
            this.groupBox_Can = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.ListBox_Fields = new System.Windows.Forms.CheckedListBox();
            this.myGroupBox3 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.dataGridView_List = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardmianID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnOut = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnPrint = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnCancel = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            this.groupBox_OK.SuspendLayout();
            this.groupBox_Can.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupBox_OK);
            this.panelEx1.Controls.Add(this.groupBox_Can);
            this.panelEx1.Controls.Add(this.myGroupBox3);
            this.panelEx1.Controls.Add(this.btnOK);
            this.panelEx1.Controls.Add(this.btnOut);
            this.panelEx1.Controls.Add(this.btnPrint);
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(680, 515);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // groupBox_OK
            // 
            this.groupBox_OK.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_OK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox_OK.Controls.Add(this.ListBox_Yes);
            this.groupBox_OK.Location = new System.Drawing.Point(26, 12);
            this.groupBox_OK.Name = "groupBox_OK";
            this.groupBox_OK.Size = new System.Drawing.Size(274, 292);
            this.groupBox_OK.TabIndex = 11;
            this.groupBox_OK.TabStop = false;
            this.groupBox_OK.Text = "已选项目";
            // 
            // ListBox_Yes
            // 
            this.ListBox_Yes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListBox_Yes.FormattingEnabled = true;
            this.ListBox_Yes.Location = new System.Drawing.Point(6, 16);
            this.ListBox_Yes.Name = "ListBox_Yes";
            this.ListBox_Yes.Size = new System.Drawing.Size(262, 252);
            this.ListBox_Yes.TabIndex = 1;
            // 
            // groupBox_Can
            // 
            this.groupBox_Can.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Can.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox_Can.Controls.Add(this.ListBox_Fields);
            this.groupBox_Can.Location = new System.Drawing.Point(381, 12);
            this.groupBox_Can.Name = "groupBox_Can";
            this.groupBox_Can.Size = new System.Drawing.Size(277, 292);
            this.groupBox_Can.TabIndex = 12;
            this.groupBox_Can.TabStop = false;
            this.groupBox_Can.Text = "可选项目";
            // 
            // ListBox_Fields
            // 
            this.ListBox_Fields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListBox_Fields.FormattingEnabled = true;
            this.ListBox_Fields.Location = new System.Drawing.Point(6, 16);
            this.ListBox_Fields.Name = "ListBox_Fields";
            this.ListBox_Fields.Size = new System.Drawing.Size(265, 252);
            this.ListBox_Fields.TabIndex = 0;
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.myGroupBox3.Controls.Add(this.dataGridView_List);
            this.myGroupBox3.Location = new System.Drawing.Point(26, 313);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(632, 182);
            this.myGroupBox3.TabIndex = 17;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "可在下面修改打印宽度";
            // 
            // dataGridView_List
            // 
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.AllowUserToOrderColumns = true;
            this.dataGridView_List.AllowUserToResizeRows = false;
            this.dataGridView_List.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_List.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.ID,
            this.CardID,
            this.CardmianID,
            this.MemName,
            this.Mobile});
            this.dataGridView_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_List.Location = new System.Drawing.Point(3, 22);
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowHeadersVisible = false;
            this.dataGridView_List.RowTemplate.Height = 23;
            this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.Size = new System.Drawing.Size(626, 157);
            this.dataGridView_List.TabIndex = 23;
            // 
            // CheckBox
            // 
            this.CheckBox.HeaderText = "";
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.ReadOnly = true;
            this.CheckBox.Visible = false;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "编号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            // 
            // CardmianID
            // 
            this.CardmianID.DataPropertyName = "CardmianID";
            this.CardmianID.HeaderText = "卡面号";
            this.CardmianID.Name = "CardmianID";
            this.CardmianID.ReadOnly = true;
            // 
            // MemName
            // 
            this.MemName.DataPropertyName = "Name";
            this.MemName.HeaderText = "会员姓名";
            this.MemName.Name = "MemName";
            this.MemName.ReadOnly = true;
            // 
            // Mobile
            // 
            this.Mobile.DataPropertyName = "Mobile";
            this.Mobile.HeaderText = "手机号码";
            this.Mobile.Name = "Mobile";
            this.Mobile.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImageTextSpace = 5;
            this.btnOK.Location = new System.Drawing.Point(303, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 44);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "<";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOut
            // 
            this.btnOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnOut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnOut.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut.ForeColor = System.Drawing.Color.White;
            this.btnOut.ImageTextSpace = 5;
            this.btnOut.Location = new System.Drawing.Point(303, 136);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(75, 44);
            this.btnOut.TabIndex = 5;
            this.btnOut.Text = ">";
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.ImageTextSpace = 5;
            this.btnPrint.Location = new System.Drawing.Point(303, 186);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 44);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImageTextSpace = 5;
            this.btnCancel.Location = new System.Drawing.Point(303, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 44);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MemPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 515);
            this.Controls.Add(this.panelEx1);
            this.Name = "MemPrint";
            this.Text = "会员信息打印设置";
            this.Load += new System.EventHandler(this.MemPrint_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupBox_OK.ResumeLayout(false);
            this.groupBox_Can.ResumeLayout(false);
            this.myGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnCancel;
        private ZENRARENControls.ZENRARENGroupBox groupBox_OK;
        private System.Windows.Forms.CheckedListBox ListBox_Yes;
        private ZENRARENControls.ZENRARENGroupBox groupBox_Can;
        private System.Windows.Forms.CheckedListBox ListBox_Fields;
        private ZENRARENControls.ZENRARENGroupBox myGroupBox3;
        private System.Windows.Forms.DataGridView dataGridView_List;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardmianID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnOK;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnOut;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnPrint;




    }
}
