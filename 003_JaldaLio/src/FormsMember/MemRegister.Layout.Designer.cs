#pragma warning disable 108,114,156,219,162,429,649,693,642,2002,3021
namespace JaldaLio.FormsMember
{
    partial class MemRegister
    {
        #region InitializeComponent
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx1 = new global::DevComponents.DotNetBar.PanelEx();
            this.xtraTabControl1 = new global::DevExpress.XtraTab.XtraTabControl();
            this.tabPage_count = new global::DevExpress.XtraTab.XtraTabPage();
            this.linkLabel_Count_Edit = new global::System.Windows.Forms.LinkLabel();
            this.linkLabel_Count_Delete = new global::System.Windows.Forms.LinkLabel();
            this.linkLabel_Count_Add = new global::System.Windows.Forms.LinkLabel();
            this.dataGridView_List = new global::System.Windows.Forms.DataGridView();
            this.Gui = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xtraTabPage3 = new global::DevExpress.XtraTab.XtraTabPage();
            this.btnDelete = new global::TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.btnModify = new global::TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.btnRemindAdd = new global::TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.dgvOverList = new global::System.Windows.Forms.DataGridView();
            this.Column7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xtraTabPage4 = new global::DevExpress.XtraTab.XtraTabPage();
            this.txt_ReStaffMoney = new global::TZXControlLibrary.TextBoxEx.TzxMoneyTextBox();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.radioButton_Cash = new global::System.Windows.Forms.RadioButton();
            this.radioButton_Union = new global::System.Windows.Forms.RadioButton();
            this.radioButton_Bank = new global::System.Windows.Forms.RadioButton();
            this.radioButton_WeChat = new global::System.Windows.Forms.RadioButton();
            this.radioButton_Alipay = new global::System.Windows.Forms.RadioButton();
            this.lbl_ReStaffMoney = new global::System.Windows.Forms.Label();
            this.lbl_ReStaff = new global::System.Windows.Forms.Label();
            this.cbx_ReStaffList = new global::System.Windows.Forms.ComboBox();
            this.textBox_RRemark = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label29 = new global::System.Windows.Forms.Label();
            this.label27 = new global::System.Windows.Forms.Label();
            this.ComboBox_RActivity = new global::System.Windows.Forms.ComboBox();
            this.lbl_msg = new global::System.Windows.Forms.Label();
            this.label26 = new global::System.Windows.Forms.Label();
            this.label_RTotalMoney = new global::System.Windows.Forms.Label();
            this.label23 = new global::System.Windows.Forms.Label();
            this.textBox_RGiveMoney = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label24 = new global::System.Windows.Forms.Label();
            this.textBox_RMoney = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label25 = new global::System.Windows.Forms.Label();
            this.xtraTabPage1 = new global::DevExpress.XtraTab.XtraTabPage();
            this.pictureBoxMemberPhoto = new global::System.Windows.Forms.PictureBox();
            this.xtraTabPage2 = new global::DevExpress.XtraTab.XtraTabPage();
            this.labelX1 = new global::DevComponents.DotNetBar.LabelX();
            this.label14 = new global::System.Windows.Forms.Label();
            this.lbPwdTip = new global::DevComponents.DotNetBar.LabelX();
            this.gbFingerprint3 = new global::System.Windows.Forms.GroupBox();
            this.btnFingerprintCapture3 = new global::TZXControlLibrary.ButtonEx.TzxRoundedButton();
            this.pbFingerprint3 = new global::System.Windows.Forms.PictureBox();
            this.gbFingerprint2 = new global::System.Windows.Forms.GroupBox();
            this.btnFingerprintCapture2 = new global::TZXControlLibrary.ButtonEx.TzxRoundedButton();
            this.pbFingerprint2 = new global::System.Windows.Forms.PictureBox();
            this.gbFingerprint1 = new global::System.Windows.Forms.GroupBox();
            this.btnFingerprintCapture1 = new global::TZXControlLibrary.ButtonEx.TzxRoundedButton();
            this.pbFingerprint1 = new global::System.Windows.Forms.PictureBox();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.checkSendSMS = new global::System.Windows.Forms.CheckBox();
            this.checkBoxSaveContinueAdd = new global::System.Windows.Forms.CheckBox();
            this.txtCardPay = new global::TZXControlLibrary.TextBoxEx.TzxMoneyTextBox();
            this.lblFingerinfo = new global::System.Windows.Forms.Label();
            this.btnSave = new global::TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.txtBalance = new global::TZXControlLibrary.TextBoxEx.TzxMoneyTextBox();
            this.txtPoint = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.buttonXCancel = new global::TZXControlLibrary.ButtonEx.TzxButtonEx();
            this.label22 = new global::System.Windows.Forms.Label();
            this.textBoxExPastDay = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.dateTimePickerMemberBirthday = new global::System.Windows.Forms.DateTimePicker();
            this.label19 = new global::System.Windows.Forms.Label();
            this.textBoxCardSurfaceNo = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label_kamian = new global::System.Windows.Forms.Label();
            this.txtEmail = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label18 = new global::System.Windows.Forms.Label();
            this.dtpCreateTime = new global::System.Windows.Forms.DateTimePicker();
            this.label_RigsterTime = new global::System.Windows.Forms.Label();
            this.txtRemark = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.lbl_remark = new global::System.Windows.Forms.Label();
            this.cmbGender = new global::System.Windows.Forms.ComboBox();
            this.label_CardIDMsg = new global::System.Windows.Forms.Label();
            this.labPhoto = new global::System.Windows.Forms.Label();
            this.label7 = new global::System.Windows.Forms.Label();
            this.label6 = new global::System.Windows.Forms.Label();
            this.linkLabel_Select = new global::System.Windows.Forms.LinkLabel();
            this.label_RefererID = new global::System.Windows.Forms.Label();
            this.label_RefererName = new global::System.Windows.Forms.Label();
            this.label13 = new global::System.Windows.Forms.Label();
            this.txtRefCardID = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label12 = new global::System.Windows.Forms.Label();
            this.checkBoxIsPointAuto = new global::System.Windows.Forms.CheckBox();
            this.textBoxCardNo = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.dtpPastTime = new global::System.Windows.Forms.DateTimePicker();
            this.label10 = new global::System.Windows.Forms.Label();
            this.label9 = new global::System.Windows.Forms.Label();
            this.cboState = new global::System.Windows.Forms.ComboBox();
            this.label8 = new global::System.Windows.Forms.Label();
            this.checkBoxIsOverTime = new global::System.Windows.Forms.CheckBox();
            this.linkLabel1 = new global::System.Windows.Forms.LinkLabel();
            this.label17 = new global::System.Windows.Forms.Label();
            this.label5 = new global::System.Windows.Forms.Label();
            this.cmbLevel = new global::System.Windows.Forms.ComboBox();
            this.label15 = new global::System.Windows.Forms.Label();
            this.label11 = new global::System.Windows.Forms.Label();
            this.label4 = new global::System.Windows.Forms.Label();
            this.txt_ShenFZ = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.txtPhoneNumber = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.txtName = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label3 = new global::System.Windows.Forms.Label();
            this.txtRePwd = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label1 = new global::System.Windows.Forms.Label();
            this.txtPwd = new global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx();
            this.contextMenuStrip_Photo = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_FromFile = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_FromCamera = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_FromClipBoard = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new global::System.Windows.Forms.ToolTip(this.components);
            this.openImageFileDialog = new global::System.Windows.Forms.OpenFileDialog();
            this.panelEx1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPage_count.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvOverList)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxMemberPhoto)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.gbFingerprint3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbFingerprint3)).BeginInit();
            this.gbFingerprint2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbFingerprint2)).BeginInit();
            this.gbFingerprint1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbFingerprint1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip_Photo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = global::System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.xtraTabControl1);
            this.panelEx1.Controls.Add(this.groupBox1);
            this.panelEx1.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.panelEx1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new global::System.Drawing.Font("微软雅黑", 12F);
            this.panelEx1.Location = new global::System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new global::System.Drawing.Size(940, 575);
            this.panelEx1.Style.Alignment = global::System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = global::DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = global::DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = global::DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.xtraTabControl1.Font = new global::System.Drawing.Font("微软雅黑", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabControl1.Location = new global::System.Drawing.Point(0, 380);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPage_count;
            this.xtraTabControl1.Size = new global::System.Drawing.Size(940, 195);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_count,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // tabPage_count
            // 
            this.tabPage_count.Controls.Add(this.linkLabel_Count_Edit);
            this.tabPage_count.Controls.Add(this.linkLabel_Count_Delete);
            this.tabPage_count.Controls.Add(this.linkLabel_Count_Add);
            this.tabPage_count.Controls.Add(this.dataGridView_List);
            this.tabPage_count.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage_count.Name = "tabPage_count";
            this.tabPage_count.PageVisible = false;
            this.tabPage_count.Size = new global::System.Drawing.Size(934, 166);
            this.tabPage_count.Text = "计次卡信息";
            // 
            // linkLabel_Count_Edit
            // 
            this.linkLabel_Count_Edit.ActiveLinkColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_Count_Edit.AutoSize = true;
            this.linkLabel_Count_Edit.Font = new global::System.Drawing.Font("微软雅黑", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_Count_Edit.LinkColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_Count_Edit.Location = new global::System.Drawing.Point(91, 128);
            this.linkLabel_Count_Edit.Name = "linkLabel_Count_Edit";
            this.linkLabel_Count_Edit.Size = new global::System.Drawing.Size(106, 21);
            this.linkLabel_Count_Edit.TabIndex = 7;
            this.linkLabel_Count_Edit.TabStop = true;
            this.linkLabel_Count_Edit.Text = "修改计次项目";
            this.linkLabel_Count_Edit.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Count_Add_LinkClicked);
            // 
            // linkLabel_Count_Delete
            // 
            this.linkLabel_Count_Delete.ActiveLinkColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_Count_Delete.AutoSize = true;
            this.linkLabel_Count_Delete.Font = new global::System.Drawing.Font("微软雅黑", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_Count_Delete.LinkColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_Count_Delete.Location = new global::System.Drawing.Point(203, 128);
            this.linkLabel_Count_Delete.Name = "linkLabel_Count_Delete";
            this.linkLabel_Count_Delete.Size = new global::System.Drawing.Size(106, 21);
            this.linkLabel_Count_Delete.TabIndex = 6;
            this.linkLabel_Count_Delete.TabStop = true;
            this.linkLabel_Count_Delete.Text = "删除计次项目";
            this.linkLabel_Count_Delete.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Count_Add_LinkClicked);
            // 
            // linkLabel_Count_Add
            // 
            this.linkLabel_Count_Add.ActiveLinkColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_Count_Add.AutoSize = true;
            this.linkLabel_Count_Add.Font = new global::System.Drawing.Font("微软雅黑", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_Count_Add.LinkColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_Count_Add.Location = new global::System.Drawing.Point(11, 128);
            this.linkLabel_Count_Add.Name = "linkLabel_Count_Add";
            this.linkLabel_Count_Add.Size = new global::System.Drawing.Size(74, 21);
            this.linkLabel_Count_Add.TabIndex = 5;
            this.linkLabel_Count_Add.TabStop = true;
            this.linkLabel_Count_Add.Text = "添加计次";
            this.linkLabel_Count_Add.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Count_Add_LinkClicked);
            // 
            // dataGridView_List
            // 
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.AllowUserToResizeRows = false;
            this.dataGridView_List.BackgroundColor = global::System.Drawing.Color.White;
            this.dataGridView_List.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.dataGridView_List.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.Gui,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column6,
            this.Column5});
            this.dataGridView_List.Location = new global::System.Drawing.Point(12, 2);
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowHeadersWidth = 20;
            this.dataGridView_List.RowTemplate.Height = 23;
            this.dataGridView_List.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_List.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.Size = new global::System.Drawing.Size(686, 123);
            this.dataGridView_List.TabIndex = 4;
            // 
            // Gui
            // 
            this.Gui.DataPropertyName = "Guid";
            this.Gui.HeaderText = "Guid";
            this.Gui.Name = "Gui";
            this.Gui.ReadOnly = true;
            this.Gui.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "产品/类别";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 160;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "类型";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            dataGridViewCellStyle7.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column3.HeaderText = "总次数";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 90;
            // 
            // Column4
            // 
            dataGridViewCellStyle8.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column4.HeaderText = "剩余次数";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column6
            // 
            dataGridViewCellStyle9.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column6.HeaderText = "支付金额";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "添加时间";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 120;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.btnDelete);
            this.xtraTabPage3.Controls.Add(this.btnModify);
            this.xtraTabPage3.Controls.Add(this.btnRemindAdd);
            this.xtraTabPage3.Controls.Add(this.dgvOverList);
            this.xtraTabPage3.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new global::System.Drawing.Size(934, 166);
            this.xtraTabPage3.Text = "到期提醒";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnDelete.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnDelete.ForeColor = global::System.Drawing.Color.White;
            this.btnDelete.Indent = 5;
            this.btnDelete.Location = new global::System.Drawing.Point(847, 88);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new global::System.Drawing.Size(74, 41);
            this.btnDelete.TabIndex = 61;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new global::System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModify.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnModify.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnModify.ForeColor = global::System.Drawing.Color.White;
            this.btnModify.Indent = 5;
            this.btnModify.Location = new global::System.Drawing.Point(847, 45);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new global::System.Drawing.Size(74, 41);
            this.btnModify.TabIndex = 60;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new global::System.EventHandler(this.btnModify_Click);
            // 
            // btnRemindAdd
            // 
            this.btnRemindAdd.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemindAdd.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnRemindAdd.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnRemindAdd.ForeColor = global::System.Drawing.Color.White;
            this.btnRemindAdd.Indent = 5;
            this.btnRemindAdd.Location = new global::System.Drawing.Point(847, 3);
            this.btnRemindAdd.Name = "btnRemindAdd";
            this.btnRemindAdd.Size = new global::System.Drawing.Size(74, 41);
            this.btnRemindAdd.TabIndex = 59;
            this.btnRemindAdd.Text = "添加";
            this.btnRemindAdd.Click += new global::System.EventHandler(this.btnRemindAdd_Click);
            // 
            // dgvOverList
            // 
            this.dgvOverList.AllowUserToAddRows = false;
            this.dgvOverList.AllowUserToDeleteRows = false;
            this.dgvOverList.AllowUserToResizeRows = false;
            this.dgvOverList.BackgroundColor = global::System.Drawing.Color.White;
            this.dgvOverList.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.dgvOverList.ColumnHeadersHeight = 29;
            this.dgvOverList.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOverList.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.dgvOverList.Location = new global::System.Drawing.Point(12, 3);
            this.dgvOverList.MultiSelect = false;
            this.dgvOverList.Name = "dgvOverList";
            this.dgvOverList.ReadOnly = true;
            this.dgvOverList.RowHeadersVisible = false;
            this.dgvOverList.RowHeadersWidth = 20;
            this.dgvOverList.RowTemplate.Height = 23;
            this.dgvOverList.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOverList.Size = new global::System.Drawing.Size(829, 125);
            this.dgvOverList.TabIndex = 58;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Guid";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "事件名称";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 150;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "到期时间";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 130;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "备注";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 330;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.txt_ReStaffMoney);
            this.xtraTabPage4.Controls.Add(this.panel1);
            this.xtraTabPage4.Controls.Add(this.lbl_ReStaffMoney);
            this.xtraTabPage4.Controls.Add(this.lbl_ReStaff);
            this.xtraTabPage4.Controls.Add(this.cbx_ReStaffList);
            this.xtraTabPage4.Controls.Add(this.textBox_RRemark);
            this.xtraTabPage4.Controls.Add(this.label29);
            this.xtraTabPage4.Controls.Add(this.label27);
            this.xtraTabPage4.Controls.Add(this.ComboBox_RActivity);
            this.xtraTabPage4.Controls.Add(this.lbl_msg);
            this.xtraTabPage4.Controls.Add(this.label26);
            this.xtraTabPage4.Controls.Add(this.label_RTotalMoney);
            this.xtraTabPage4.Controls.Add(this.label23);
            this.xtraTabPage4.Controls.Add(this.textBox_RGiveMoney);
            this.xtraTabPage4.Controls.Add(this.label24);
            this.xtraTabPage4.Controls.Add(this.textBox_RMoney);
            this.xtraTabPage4.Controls.Add(this.label25);
            this.xtraTabPage4.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new global::System.Drawing.Size(934, 166);
            this.xtraTabPage4.Text = "会员充值";
            // 
            // txt_ReStaffMoney
            // 
            this.txt_ReStaffMoney.Location = new global::System.Drawing.Point(354, 117);
            this.txt_ReStaffMoney.Name = "txt_ReStaffMoney";
            this.txt_ReStaffMoney.Size = new global::System.Drawing.Size(127, 26);
            this.txt_ReStaffMoney.TabIndex = 1072;
            this.txt_ReStaffMoney.Text = "0.00";
            // 
            // panel1
            // 
            this.panel1.BackColor = global::System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radioButton_Cash);
            this.panel1.Controls.Add(this.radioButton_Union);
            this.panel1.Controls.Add(this.radioButton_Bank);
            this.panel1.Controls.Add(this.radioButton_WeChat);
            this.panel1.Controls.Add(this.radioButton_Alipay);
            this.panel1.Location = new global::System.Drawing.Point(122, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(357, 29);
            this.panel1.TabIndex = 132;
            // 
            // radioButton_Cash
            // 
            this.radioButton_Cash.AutoSize = true;
            this.radioButton_Cash.BackColor = global::System.Drawing.Color.Transparent;
            this.radioButton_Cash.Location = new global::System.Drawing.Point(12, 4);
            this.radioButton_Cash.Name = "radioButton_Cash";
            this.radioButton_Cash.Size = new global::System.Drawing.Size(55, 24);
            this.radioButton_Cash.TabIndex = 63;
            this.radioButton_Cash.Text = "现金";
            this.radioButton_Cash.UseVisualStyleBackColor = false;
            // 
            // radioButton_Union
            // 
            this.radioButton_Union.AutoSize = true;
            this.radioButton_Union.BackColor = global::System.Drawing.Color.Transparent;
            this.radioButton_Union.Location = new global::System.Drawing.Point(290, 4);
            this.radioButton_Union.Name = "radioButton_Union";
            this.radioButton_Union.Size = new global::System.Drawing.Size(55, 24);
            this.radioButton_Union.TabIndex = 65;
            this.radioButton_Union.Text = "联合";
            this.radioButton_Union.UseVisualStyleBackColor = false;
            this.radioButton_Union.Visible = false;
            // 
            // radioButton_Bank
            // 
            this.radioButton_Bank.AutoSize = true;
            this.radioButton_Bank.BackColor = global::System.Drawing.Color.Transparent;
            this.radioButton_Bank.Location = new global::System.Drawing.Point(78, 4);
            this.radioButton_Bank.Name = "radioButton_Bank";
            this.radioButton_Bank.Size = new global::System.Drawing.Size(55, 24);
            this.radioButton_Bank.TabIndex = 64;
            this.radioButton_Bank.Text = "银联";
            this.radioButton_Bank.UseVisualStyleBackColor = false;
            // 
            // radioButton_WeChat
            // 
            this.radioButton_WeChat.AutoSize = true;
            this.radioButton_WeChat.BackColor = global::System.Drawing.Color.Transparent;
            this.radioButton_WeChat.Location = new global::System.Drawing.Point(144, 4);
            this.radioButton_WeChat.Name = "radioButton_WeChat";
            this.radioButton_WeChat.Size = new global::System.Drawing.Size(55, 24);
            this.radioButton_WeChat.TabIndex = 66;
            this.radioButton_WeChat.Text = "微信";
            this.radioButton_WeChat.UseVisualStyleBackColor = false;
            // 
            // radioButton_Alipay
            // 
            this.radioButton_Alipay.AutoSize = true;
            this.radioButton_Alipay.BackColor = global::System.Drawing.Color.Transparent;
            this.radioButton_Alipay.Location = new global::System.Drawing.Point(210, 4);
            this.radioButton_Alipay.Name = "radioButton_Alipay";
            this.radioButton_Alipay.Size = new global::System.Drawing.Size(69, 24);
            this.radioButton_Alipay.TabIndex = 67;
            this.radioButton_Alipay.Text = "支付宝";
            this.radioButton_Alipay.UseVisualStyleBackColor = false;
            // 
            // lbl_ReStaffMoney
            // 
            this.lbl_ReStaffMoney.AutoSize = true;
            this.lbl_ReStaffMoney.Location = new global::System.Drawing.Point(268, 120);
            this.lbl_ReStaffMoney.Name = "lbl_ReStaffMoney";
            this.lbl_ReStaffMoney.Size = new global::System.Drawing.Size(79, 20);
            this.lbl_ReStaffMoney.TabIndex = 131;
            this.lbl_ReStaffMoney.Text = "提成金额：";
            // 
            // lbl_ReStaff
            // 
            this.lbl_ReStaff.AutoSize = true;
            this.lbl_ReStaff.Location = new global::System.Drawing.Point(4, 119);
            this.lbl_ReStaff.Name = "lbl_ReStaff";
            this.lbl_ReStaff.Size = new global::System.Drawing.Size(107, 20);
            this.lbl_ReStaff.TabIndex = 130;
            this.lbl_ReStaff.Text = "充值提成员工：";
            // 
            // cbx_ReStaffList
            // 
            this.cbx_ReStaffList.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_ReStaffList.FormattingEnabled = true;
            this.cbx_ReStaffList.Location = new global::System.Drawing.Point(122, 117);
            this.cbx_ReStaffList.Name = "cbx_ReStaffList";
            this.cbx_ReStaffList.Size = new global::System.Drawing.Size(133, 28);
            this.cbx_ReStaffList.TabIndex = 129;
            // 
            // textBox_RRemark
            // 
            this.textBox_RRemark.BackColor = global::System.Drawing.SystemColors.Window;
            this.textBox_RRemark.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RRemark.IsEnterTab = true;
            this.textBox_RRemark.LimitType = 0;
            this.textBox_RRemark.Location = new global::System.Drawing.Point(122, 87);
            this.textBox_RRemark.Multiline = true;
            this.textBox_RRemark.Name = "textBox_RRemark";
            this.textBox_RRemark.NullText = "";
            this.textBox_RRemark.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RRemark.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_RRemark.Size = new global::System.Drawing.Size(359, 25);
            this.textBox_RRemark.TabIndex = 128;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new global::System.Drawing.Point(32, 91);
            this.label29.Name = "label29";
            this.label29.Size = new global::System.Drawing.Size(79, 20);
            this.label29.TabIndex = 127;
            this.label29.Text = "充值备注：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = global::System.Drawing.Color.Blue;
            this.label27.Location = new global::System.Drawing.Point(32, 63);
            this.label27.Name = "label27";
            this.label27.Size = new global::System.Drawing.Size(79, 20);
            this.label27.TabIndex = 126;
            this.label27.Text = "充值类型：";
            // 
            // ComboBox_RActivity
            // 
            this.ComboBox_RActivity.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RActivity.Font = new global::System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox_RActivity.FormattingEnabled = true;
            this.ComboBox_RActivity.Location = new global::System.Drawing.Point(122, 2);
            this.ComboBox_RActivity.Name = "ComboBox_RActivity";
            this.ComboBox_RActivity.Size = new global::System.Drawing.Size(117, 25);
            this.ComboBox_RActivity.TabIndex = 125;
            this.ComboBox_RActivity.SelectedIndexChanged += new global::System.EventHandler(this.ComboBox_RActivity_SelectedIndexChanged);
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Font = new global::System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_msg.ForeColor = global::System.Drawing.Color.Red;
            this.lbl_msg.Location = new global::System.Drawing.Point(244, 6);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new global::System.Drawing.Size(34, 17);
            this.lbl_msg.TabIndex = 124;
            this.lbl_msg.Text = "msg";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new global::System.Drawing.Point(32, 7);
            this.label26.Name = "label26";
            this.label26.Size = new global::System.Drawing.Size(79, 20);
            this.label26.TabIndex = 123;
            this.label26.Text = "优惠选择：";
            // 
            // label_RTotalMoney
            // 
            this.label_RTotalMoney.AutoSize = true;
            this.label_RTotalMoney.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Bold);
            this.label_RTotalMoney.ForeColor = global::System.Drawing.Color.Red;
            this.label_RTotalMoney.Location = new global::System.Drawing.Point(474, 32);
            this.label_RTotalMoney.Name = "label_RTotalMoney";
            this.label_RTotalMoney.Size = new global::System.Drawing.Size(40, 19);
            this.label_RTotalMoney.TabIndex = 122;
            this.label_RTotalMoney.Text = "0.00";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = global::System.Drawing.Color.Blue;
            this.label23.Location = new global::System.Drawing.Point(389, 30);
            this.label23.Name = "label23";
            this.label23.Size = new global::System.Drawing.Size(79, 20);
            this.label23.TabIndex = 121;
            this.label23.Text = "合计充值：";
            // 
            // textBox_RGiveMoney
            // 
            this.textBox_RGiveMoney.BackColor = global::System.Drawing.SystemColors.Window;
            this.textBox_RGiveMoney.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Bold);
            this.textBox_RGiveMoney.ForeColor = global::System.Drawing.Color.Red;
            this.textBox_RGiveMoney.IsEnterTab = true;
            this.textBox_RGiveMoney.LimitType = 0;
            this.textBox_RGiveMoney.Location = new global::System.Drawing.Point(305, 28);
            this.textBox_RGiveMoney.Name = "textBox_RGiveMoney";
            this.textBox_RGiveMoney.NullText = "";
            this.textBox_RGiveMoney.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RGiveMoney.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_RGiveMoney.Size = new global::System.Drawing.Size(78, 26);
            this.textBox_RGiveMoney.TabIndex = 120;
            this.textBox_RGiveMoney.Text = "0.00";
            this.textBox_RGiveMoney.TextChanged += new global::System.EventHandler(this.textBox_RGiveMoney_TextChanged);
            this.textBox_RGiveMoney.Enter += new global::System.EventHandler(this.textBox_RMoney_Enter);
            this.textBox_RGiveMoney.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBox_RMoney_KeyPress);
            this.textBox_RGiveMoney.Leave += new global::System.EventHandler(this.textBox_RMoney_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.ForeColor = global::System.Drawing.Color.Blue;
            this.label24.Location = new global::System.Drawing.Point(220, 31);
            this.label24.Name = "label24";
            this.label24.Size = new global::System.Drawing.Size(79, 20);
            this.label24.TabIndex = 119;
            this.label24.Text = "赠送金额：";
            // 
            // textBox_RMoney
            // 
            this.textBox_RMoney.BackColor = global::System.Drawing.SystemColors.Window;
            this.textBox_RMoney.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RMoney.ForeColor = global::System.Drawing.Color.Red;
            this.textBox_RMoney.IsEnterTab = true;
            this.textBox_RMoney.LimitType = 0;
            this.textBox_RMoney.Location = new global::System.Drawing.Point(122, 28);
            this.textBox_RMoney.Name = "textBox_RMoney";
            this.textBox_RMoney.NullText = "";
            this.textBox_RMoney.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RMoney.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBox_RMoney.Size = new global::System.Drawing.Size(78, 26);
            this.textBox_RMoney.TabIndex = 118;
            this.textBox_RMoney.Text = "0.00";
            this.textBox_RMoney.TextChanged += new global::System.EventHandler(this.textBox_RMoney_TextChanged);
            this.textBox_RMoney.Enter += new global::System.EventHandler(this.textBox_RMoney_Enter);
            this.textBox_RMoney.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBox_RMoney_KeyPress);
            this.textBox_RMoney.Leave += new global::System.EventHandler(this.textBox_RMoney_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = global::System.Drawing.Color.Blue;
            this.label25.Location = new global::System.Drawing.Point(32, 35);
            this.label25.Name = "label25";
            this.label25.Size = new global::System.Drawing.Size(79, 20);
            this.label25.TabIndex = 117;
            this.label25.Text = "充值金额：";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.pictureBoxMemberPhoto);
            this.xtraTabPage1.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new global::System.Drawing.Size(934, 166);
            this.xtraTabPage1.Text = "会员照片";
            // 
            // pictureBoxMemberPhoto
            // 
            this.pictureBoxMemberPhoto.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxMemberPhoto.Location = new global::System.Drawing.Point(12, 12);
            this.pictureBoxMemberPhoto.Name = "pictureBoxMemberPhoto";
            this.pictureBoxMemberPhoto.Size = new global::System.Drawing.Size(216, 123);
            this.pictureBoxMemberPhoto.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMemberPhoto.TabIndex = 1042;
            this.pictureBoxMemberPhoto.TabStop = false;
            this.pictureBoxMemberPhoto.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.PictureBox_photo_MouseClick);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.labelX1);
            this.xtraTabPage2.Controls.Add(this.label14);
            this.xtraTabPage2.Controls.Add(this.lbPwdTip);
            this.xtraTabPage2.Controls.Add(this.gbFingerprint3);
            this.xtraTabPage2.Controls.Add(this.gbFingerprint2);
            this.xtraTabPage2.Controls.Add(this.gbFingerprint1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new global::System.Drawing.Size(934, 166);
            this.xtraTabPage2.Text = "会员指纹";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new global::System.Drawing.Font("微软雅黑", 15F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = global::System.Drawing.Color.Green;
            this.labelX1.Location = new global::System.Drawing.Point(39, 67);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new global::System.Drawing.Size(42, 33);
            this.labelX1.TabIndex = 1057;
            this.labelX1.Text = "0个";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new global::System.Drawing.Point(13, 34);
            this.label14.Name = "label14";
            this.label14.Size = new global::System.Drawing.Size(107, 20);
            this.label14.TabIndex = 1056;
            this.label14.Text = "共采集指纹数：";
            // 
            // lbPwdTip
            // 
            this.lbPwdTip.AutoSize = true;
            this.lbPwdTip.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.lbPwdTip.Font = new global::System.Drawing.Font("微软雅黑", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.lbPwdTip.ForeColor = global::System.Drawing.Color.Red;
            this.lbPwdTip.Location = new global::System.Drawing.Point(17, 134);
            this.lbPwdTip.Name = "lbPwdTip";
            this.lbPwdTip.Size = new global::System.Drawing.Size(786, 25);
            this.lbPwdTip.TabIndex = 145;
            this.lbPwdTip.Text = "注：要使用指纹验证会员信息或作为密码，请在“系统管理”会员参数设置中勾选“启用指纹验证会员信息或会员密码”。\r\n";
            // 
            // gbFingerprint3
            // 
            this.gbFingerprint3.Controls.Add(this.btnFingerprintCapture3);
            this.gbFingerprint3.Controls.Add(this.pbFingerprint3);
            this.gbFingerprint3.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbFingerprint3.Location = new global::System.Drawing.Point(635, 6);
            this.gbFingerprint3.Name = "gbFingerprint3";
            this.gbFingerprint3.Size = new global::System.Drawing.Size(214, 112);
            this.gbFingerprint3.TabIndex = 144;
            this.gbFingerprint3.TabStop = false;
            this.gbFingerprint3.Text = "指纹3";
            // 
            // btnFingerprintCapture3
            // 
            this.btnFingerprintCapture3.AutoSize = true;
            this.btnFingerprintCapture3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.btnFingerprintCapture3.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.btnFingerprintCapture3.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.btnFingerprintCapture3.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.btnFingerprintCapture3.Font = new global::System.Drawing.Font("微软雅黑", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.btnFingerprintCapture3.ForeColor = global::System.Drawing.Color.White;
            this.btnFingerprintCapture3.IsShowBorder = false;
            this.btnFingerprintCapture3.LineWidth = 5;
            this.btnFingerprintCapture3.Location = new global::System.Drawing.Point(124, 49);
            this.btnFingerprintCapture3.Name = "btnFingerprintCapture3";
            this.btnFingerprintCapture3.Radius = 4;
            this.btnFingerprintCapture3.Size = new global::System.Drawing.Size(84, 36);
            this.btnFingerprintCapture3.TabIndex = 27;
            this.btnFingerprintCapture3.Text = "采集";
            this.btnFingerprintCapture3.TipText = "";
            this.btnFingerprintCapture3.TipTextColor = global::System.Drawing.Color.Red;
            this.btnFingerprintCapture3.UseVisualStyleBackColor = true;
            this.btnFingerprintCapture3.Click += new global::System.EventHandler(this.btnFingerprintCapture3_Click);
            // 
            // pbFingerprint3
            // 
            this.pbFingerprint3.Location = new global::System.Drawing.Point(6, 28);
            this.pbFingerprint3.Name = "pbFingerprint3";
            this.pbFingerprint3.Size = new global::System.Drawing.Size(105, 75);
            this.pbFingerprint3.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFingerprint3.TabIndex = 0;
            this.pbFingerprint3.TabStop = false;
            // 
            // gbFingerprint2
            // 
            this.gbFingerprint2.Controls.Add(this.btnFingerprintCapture2);
            this.gbFingerprint2.Controls.Add(this.pbFingerprint2);
            this.gbFingerprint2.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbFingerprint2.Location = new global::System.Drawing.Point(387, 6);
            this.gbFingerprint2.Name = "gbFingerprint2";
            this.gbFingerprint2.Size = new global::System.Drawing.Size(214, 112);
            this.gbFingerprint2.TabIndex = 143;
            this.gbFingerprint2.TabStop = false;
            this.gbFingerprint2.Text = "指纹2";
            // 
            // btnFingerprintCapture2
            // 
            this.btnFingerprintCapture2.AutoSize = true;
            this.btnFingerprintCapture2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.btnFingerprintCapture2.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.btnFingerprintCapture2.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.btnFingerprintCapture2.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.btnFingerprintCapture2.Font = new global::System.Drawing.Font("微软雅黑", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.btnFingerprintCapture2.ForeColor = global::System.Drawing.Color.White;
            this.btnFingerprintCapture2.IsShowBorder = false;
            this.btnFingerprintCapture2.LineWidth = 5;
            this.btnFingerprintCapture2.Location = new global::System.Drawing.Point(124, 49);
            this.btnFingerprintCapture2.Name = "btnFingerprintCapture2";
            this.btnFingerprintCapture2.Radius = 4;
            this.btnFingerprintCapture2.Size = new global::System.Drawing.Size(84, 36);
            this.btnFingerprintCapture2.TabIndex = 27;
            this.btnFingerprintCapture2.Text = "采集";
            this.btnFingerprintCapture2.TipText = "";
            this.btnFingerprintCapture2.TipTextColor = global::System.Drawing.Color.Red;
            this.btnFingerprintCapture2.UseVisualStyleBackColor = true;
            this.btnFingerprintCapture2.Click += new global::System.EventHandler(this.btnFingerprintCapture2_Click);
            // 
            // pbFingerprint2
            // 
            this.pbFingerprint2.Location = new global::System.Drawing.Point(6, 28);
            this.pbFingerprint2.Name = "pbFingerprint2";
            this.pbFingerprint2.Size = new global::System.Drawing.Size(105, 75);
            this.pbFingerprint2.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFingerprint2.TabIndex = 0;
            this.pbFingerprint2.TabStop = false;
            // 
            // gbFingerprint1
            // 
            this.gbFingerprint1.Controls.Add(this.btnFingerprintCapture1);
            this.gbFingerprint1.Controls.Add(this.pbFingerprint1);
            this.gbFingerprint1.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbFingerprint1.Location = new global::System.Drawing.Point(139, 6);
            this.gbFingerprint1.Name = "gbFingerprint1";
            this.gbFingerprint1.Size = new global::System.Drawing.Size(214, 112);
            this.gbFingerprint1.TabIndex = 142;
            this.gbFingerprint1.TabStop = false;
            this.gbFingerprint1.Text = "指纹1";
            // 
            // btnFingerprintCapture1
            // 
            this.btnFingerprintCapture1.AutoSize = true;
            this.btnFingerprintCapture1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.btnFingerprintCapture1.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.btnFingerprintCapture1.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.btnFingerprintCapture1.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(171)))), ((int)(((byte)(234)))));
            this.btnFingerprintCapture1.Font = new global::System.Drawing.Font("微软雅黑", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.btnFingerprintCapture1.ForeColor = global::System.Drawing.Color.White;
            this.btnFingerprintCapture1.IsShowBorder = false;
            this.btnFingerprintCapture1.LineWidth = 5;
            this.btnFingerprintCapture1.Location = new global::System.Drawing.Point(124, 49);
            this.btnFingerprintCapture1.Name = "btnFingerprintCapture1";
            this.btnFingerprintCapture1.Radius = 4;
            this.btnFingerprintCapture1.Size = new global::System.Drawing.Size(84, 36);
            this.btnFingerprintCapture1.TabIndex = 27;
            this.btnFingerprintCapture1.Text = "采集";
            this.btnFingerprintCapture1.TipText = "";
            this.btnFingerprintCapture1.TipTextColor = global::System.Drawing.Color.Red;
            this.btnFingerprintCapture1.UseVisualStyleBackColor = true;
            this.btnFingerprintCapture1.Click += new global::System.EventHandler(this.btnFingerprintCapture1_Click);
            // 
            // pbFingerprint1
            // 
            this.pbFingerprint1.Location = new global::System.Drawing.Point(6, 28);
            this.pbFingerprint1.Name = "pbFingerprint1";
            this.pbFingerprint1.Size = new global::System.Drawing.Size(105, 75);
            this.pbFingerprint1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFingerprint1.TabIndex = 0;
            this.pbFingerprint1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkSendSMS);
            this.groupBox1.Controls.Add(this.checkBoxSaveContinueAdd);
            this.groupBox1.Controls.Add(this.txtCardPay);
            this.groupBox1.Controls.Add(this.lblFingerinfo);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.txtBalance);
            this.groupBox1.Controls.Add(this.txtPoint);
            this.groupBox1.Controls.Add(this.buttonXCancel);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.textBoxExPastDay);
            this.groupBox1.Controls.Add(this.dateTimePickerMemberBirthday);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.textBoxCardSurfaceNo);
            this.groupBox1.Controls.Add(this.label_kamian);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.dtpCreateTime);
            this.groupBox1.Controls.Add(this.label_RigsterTime);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Controls.Add(this.lbl_remark);
            this.groupBox1.Controls.Add(this.cmbGender);
            this.groupBox1.Controls.Add(this.label_CardIDMsg);
            this.groupBox1.Controls.Add(this.labPhoto);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.linkLabel_Select);
            this.groupBox1.Controls.Add(this.label_RefererID);
            this.groupBox1.Controls.Add(this.label_RefererName);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtRefCardID);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.checkBoxIsPointAuto);
            this.groupBox1.Controls.Add(this.textBoxCardNo);
            this.groupBox1.Controls.Add(this.dtpPastTime);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cboState);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.checkBoxIsOverTime);
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbLevel);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_ShenFZ);
            this.groupBox1.Controls.Add(this.txtPhoneNumber);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtRePwd);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtPwd);
            this.groupBox1.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new global::System.Drawing.Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(927, 369);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "会员基本信息";
            // 
            // checkSendSMS
            // 
            this.checkSendSMS.AutoSize = true;
            this.checkSendSMS.BackColor = global::System.Drawing.Color.Transparent;
            this.checkSendSMS.Location = new global::System.Drawing.Point(517, 23);
            this.checkSendSMS.Name = "checkSendSMS";
            this.checkSendSMS.Size = new global::System.Drawing.Size(84, 24);
            this.checkSendSMS.TabIndex = 1068;
            this.checkSendSMS.Text = "发送短信";
            this.checkSendSMS.UseVisualStyleBackColor = false;
            // 
            // checkBoxSaveContinueAdd
            // 
            this.checkBoxSaveContinueAdd.AutoSize = true;
            this.checkBoxSaveContinueAdd.BackColor = global::System.Drawing.Color.Transparent;
            this.checkBoxSaveContinueAdd.Location = new global::System.Drawing.Point(607, 23);
            this.checkBoxSaveContinueAdd.Name = "checkBoxSaveContinueAdd";
            this.checkBoxSaveContinueAdd.Size = new global::System.Drawing.Size(126, 24);
            this.checkBoxSaveContinueAdd.TabIndex = 22;
            this.checkBoxSaveContinueAdd.Text = "保存后继续增加";
            this.checkBoxSaveContinueAdd.UseVisualStyleBackColor = false;
            // 
            // txtCardPay
            // 
            this.txtCardPay.Location = new global::System.Drawing.Point(789, 168);
            this.txtCardPay.Name = "txtCardPay";
            this.txtCardPay.Size = new global::System.Drawing.Size(127, 26);
            this.txtCardPay.TabIndex = 11;
            this.txtCardPay.Text = "0.00";
            // 
            // lblFingerinfo
            // 
            this.lblFingerinfo.AutoSize = true;
            this.lblFingerinfo.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFingerinfo.Location = new global::System.Drawing.Point(384, 44);
            this.lblFingerinfo.Name = "lblFingerinfo";
            this.lblFingerinfo.Size = new global::System.Drawing.Size(143, 20);
            this.lblFingerinfo.TabIndex = 1067;
            this.lblFingerinfo.Text = "此会员指纹已采集0个";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSave.ForeColor = global::System.Drawing.Color.White;
            this.btnSave.Indent = 5;
            this.btnSave.Location = new global::System.Drawing.Point(742, 17);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new global::System.Drawing.Size(86, 40);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存(F5)";
            this.btnSave.Click += new global::System.EventHandler(this.btnSave_Click);
            // 
            // txtBalance
            // 
            this.txtBalance.Location = new global::System.Drawing.Point(570, 168);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new global::System.Drawing.Size(127, 26);
            this.txtBalance.TabIndex = 10;
            this.txtBalance.Text = "0.00";
            this.txtBalance.Leave += new global::System.EventHandler(this.textBoxMoney_Leave);
            // 
            // txtPoint
            // 
            this.txtPoint.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtPoint.Enabled = false;
            this.txtPoint.IsEnterTab = true;
            this.txtPoint.LimitType = 0;
            this.txtPoint.Location = new global::System.Drawing.Point(570, 202);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.NullText = "";
            this.txtPoint.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPoint.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtPoint.Size = new global::System.Drawing.Size(127, 26);
            this.txtPoint.TabIndex = 13;
            this.txtPoint.Text = "0";
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.buttonXCancel.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonXCancel.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonXCancel.ForeColor = global::System.Drawing.Color.White;
            this.buttonXCancel.Indent = 5;
            this.buttonXCancel.Location = new global::System.Drawing.Point(835, 17);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new global::System.Drawing.Size(86, 40);
            this.buttonXCancel.TabIndex = 5;
            this.buttonXCancel.Text = "退出(Esc)";
            this.buttonXCancel.Click += new global::System.EventHandler(this.buttonXCancel_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new global::System.Drawing.Point(486, 140);
            this.label22.Name = "label22";
            this.label22.Size = new global::System.Drawing.Size(79, 20);
            this.label22.TabIndex = 1066;
            this.label22.Text = "过期天数：";
            // 
            // textBoxExPastDay
            // 
            this.textBoxExPastDay.BackColor = global::System.Drawing.SystemColors.Window;
            this.textBoxExPastDay.Enabled = false;
            this.textBoxExPastDay.IsEnterTab = true;
            this.textBoxExPastDay.LimitType = 0;
            this.textBoxExPastDay.Location = new global::System.Drawing.Point(570, 136);
            this.textBoxExPastDay.Name = "textBoxExPastDay";
            this.textBoxExPastDay.NullText = "";
            this.textBoxExPastDay.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxExPastDay.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBoxExPastDay.Size = new global::System.Drawing.Size(127, 26);
            this.textBoxExPastDay.TabIndex = 9;
            this.textBoxExPastDay.Text = "0";
            this.textBoxExPastDay.TextChanged += new global::System.EventHandler(this.txt_pastDay_TextChanged);
            // 
            // dateTimePickerMemberBirthday
            // 
            this.dateTimePickerMemberBirthday.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerMemberBirthday.Location = new global::System.Drawing.Point(96, 234);
            this.dateTimePickerMemberBirthday.Name = "dateTimePickerMemberBirthday";
            this.dateTimePickerMemberBirthday.ShowCheckBox = true;
            this.dateTimePickerMemberBirthday.Size = new global::System.Drawing.Size(127, 26);
            this.dateTimePickerMemberBirthday.TabIndex = 1064;
            this.dateTimePickerMemberBirthday.Value = new global::System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new global::System.Drawing.Point(224, 76);
            this.label19.Name = "label19";
            this.label19.Size = new global::System.Drawing.Size(137, 20);
            this.label19.TabIndex = 1063;
            this.label19.Text = "(输入ID/IC卡面号码)";
            // 
            // textBoxCardSurfaceNo
            // 
            this.textBoxCardSurfaceNo.BackColor = global::System.Drawing.SystemColors.Window;
            this.textBoxCardSurfaceNo.IsEnterTab = true;
            this.textBoxCardSurfaceNo.LimitType = 0;
            this.textBoxCardSurfaceNo.Location = new global::System.Drawing.Point(96, 72);
            this.textBoxCardSurfaceNo.Name = "textBoxCardSurfaceNo";
            this.textBoxCardSurfaceNo.NullText = "";
            this.textBoxCardSurfaceNo.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxCardSurfaceNo.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBoxCardSurfaceNo.Size = new global::System.Drawing.Size(124, 26);
            this.textBoxCardSurfaceNo.TabIndex = 2;
            this.toolTip.SetToolTip(this.textBoxCardSurfaceNo, "使用ID,IC卡时可输入卡面号");
            // 
            // label_kamian
            // 
            this.label_kamian.AutoSize = true;
            this.label_kamian.Location = new global::System.Drawing.Point(11, 76);
            this.label_kamian.Name = "label_kamian";
            this.label_kamian.Size = new global::System.Drawing.Size(79, 20);
            this.label_kamian.TabIndex = 1061;
            this.label_kamian.Text = "卡面卡号：";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtEmail.IsEnterTab = true;
            this.txtEmail.LimitType = 0;
            this.txtEmail.Location = new global::System.Drawing.Point(570, 234);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.NullText = "";
            this.txtEmail.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEmail.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtEmail.Size = new global::System.Drawing.Size(127, 26);
            this.txtEmail.TabIndex = 14;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new global::System.Drawing.Point(486, 238);
            this.label18.Name = "label18";
            this.label18.Size = new global::System.Drawing.Size(79, 20);
            this.label18.TabIndex = 1060;
            this.label18.Text = "电子邮箱：";
            // 
            // dtpCreateTime
            // 
            this.dtpCreateTime.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCreateTime.Location = new global::System.Drawing.Point(307, 234);
            this.dtpCreateTime.Name = "dtpCreateTime";
            this.dtpCreateTime.Size = new global::System.Drawing.Size(127, 26);
            this.dtpCreateTime.TabIndex = 1058;
            // 
            // label_RigsterTime
            // 
            this.label_RigsterTime.AutoSize = true;
            this.label_RigsterTime.Location = new global::System.Drawing.Point(224, 237);
            this.label_RigsterTime.Name = "label_RigsterTime";
            this.label_RigsterTime.Size = new global::System.Drawing.Size(79, 20);
            this.label_RigsterTime.TabIndex = 1057;
            this.label_RigsterTime.Text = "开卡时间：";
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtRemark.IsEnterTab = true;
            this.txtRemark.LimitType = 0;
            this.txtRemark.Location = new global::System.Drawing.Point(96, 300);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.NullText = "";
            this.txtRemark.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtRemark.Size = new global::System.Drawing.Size(820, 59);
            this.txtRemark.TabIndex = 16;
            // 
            // lbl_remark
            // 
            this.lbl_remark.AutoSize = true;
            this.lbl_remark.Location = new global::System.Drawing.Point(35, 302);
            this.lbl_remark.Name = "lbl_remark";
            this.lbl_remark.Size = new global::System.Drawing.Size(55, 20);
            this.lbl_remark.TabIndex = 1055;
            this.lbl_remark.Text = "备 注：";
            // 
            // cmbGender
            // 
            this.cmbGender.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGender.FormattingEnabled = true;
            this.cmbGender.Location = new global::System.Drawing.Point(96, 168);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new global::System.Drawing.Size(124, 28);
            this.cmbGender.TabIndex = 1023;
            // 
            // label_CardIDMsg
            // 
            this.label_CardIDMsg.AutoSize = true;
            this.label_CardIDMsg.Location = new global::System.Drawing.Point(226, 44);
            this.label_CardIDMsg.Name = "label_CardIDMsg";
            this.label_CardIDMsg.Size = new global::System.Drawing.Size(131, 20);
            this.label_CardIDMsg.TabIndex = 1053;
            this.label_CardIDMsg.Text = "(刷卡自动刷出卡号)";
            // 
            // labPhoto
            // 
            this.labPhoto.AutoSize = true;
            this.labPhoto.Location = new global::System.Drawing.Point(384, 76);
            this.labPhoto.Name = "labPhoto";
            this.labPhoto.Size = new global::System.Drawing.Size(89, 20);
            this.labPhoto.TabIndex = 1049;
            this.labPhoto.Text = "label_photo";
            this.labPhoto.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new global::System.Drawing.Point(707, 172);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(79, 20);
            this.label7.TabIndex = 1048;
            this.label7.Text = "卡片付费：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new global::System.Drawing.Point(11, 237);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(79, 20);
            this.label6.TabIndex = 1047;
            this.label6.Text = "会员生日：";
            // 
            // linkLabel_Select
            // 
            this.linkLabel_Select.AutoSize = true;
            this.linkLabel_Select.Location = new global::System.Drawing.Point(309, 271);
            this.linkLabel_Select.Name = "linkLabel_Select";
            this.linkLabel_Select.Size = new global::System.Drawing.Size(37, 20);
            this.linkLabel_Select.TabIndex = 1039;
            this.linkLabel_Select.TabStop = true;
            this.linkLabel_Select.Tag = "按条件搜索会员";
            this.linkLabel_Select.Text = "查找";
            // 
            // label_RefererID
            // 
            this.label_RefererID.AutoSize = true;
            this.label_RefererID.Location = new global::System.Drawing.Point(503, 271);
            this.label_RefererID.Name = "label_RefererID";
            this.label_RefererID.Size = new global::System.Drawing.Size(17, 20);
            this.label_RefererID.TabIndex = 1046;
            this.label_RefererID.Text = "0";
            this.label_RefererID.Visible = false;
            // 
            // label_RefererName
            // 
            this.label_RefererName.AutoSize = true;
            this.label_RefererName.Location = new global::System.Drawing.Point(460, 271);
            this.label_RefererName.Name = "label_RefererName";
            this.label_RefererName.Size = new global::System.Drawing.Size(37, 20);
            this.label_RefererName.TabIndex = 1045;
            this.label_RefererName.Text = "张三";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new global::System.Drawing.Point(361, 271);
            this.label13.Name = "label13";
            this.label13.Size = new global::System.Drawing.Size(93, 20);
            this.label13.TabIndex = 1044;
            this.label13.Text = "推荐人姓名：";
            // 
            // txtRefCardID
            // 
            this.txtRefCardID.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtRefCardID.IsEnterTab = true;
            this.txtRefCardID.LimitType = 0;
            this.txtRefCardID.Location = new global::System.Drawing.Point(96, 268);
            this.txtRefCardID.Name = "txtRefCardID";
            this.txtRefCardID.NullText = "";
            this.txtRefCardID.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRefCardID.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtRefCardID.Size = new global::System.Drawing.Size(207, 26);
            this.txtRefCardID.TabIndex = 15;
            this.txtRefCardID.TextChanged += new global::System.EventHandler(this.txtRefCardID_TextChanged);
            this.txtRefCardID.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtRefCardID_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new global::System.Drawing.Point(-3, 271);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(93, 20);
            this.label12.TabIndex = 1043;
            this.label12.Text = "推荐人卡号：";
            // 
            // checkBoxIsPointAuto
            // 
            this.checkBoxIsPointAuto.AutoSize = true;
            this.checkBoxIsPointAuto.Checked = true;
            this.checkBoxIsPointAuto.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBoxIsPointAuto.Location = new global::System.Drawing.Point(711, 204);
            this.checkBoxIsPointAuto.Name = "checkBoxIsPointAuto";
            this.checkBoxIsPointAuto.Size = new global::System.Drawing.Size(140, 24);
            this.checkBoxIsPointAuto.TabIndex = 1037;
            this.checkBoxIsPointAuto.Text = "积分自动转换等级";
            this.checkBoxIsPointAuto.UseVisualStyleBackColor = true;
            // 
            // textBoxCardNo
            // 
            this.textBoxCardNo.BackColor = global::System.Drawing.SystemColors.Window;
            this.textBoxCardNo.IsEnterTab = true;
            this.textBoxCardNo.LimitType = 0;
            this.textBoxCardNo.Location = new global::System.Drawing.Point(96, 40);
            this.textBoxCardNo.MaxLength = 50;
            this.textBoxCardNo.Name = "textBoxCardNo";
            this.textBoxCardNo.NullText = "";
            this.textBoxCardNo.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxCardNo.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBoxCardNo.Size = new global::System.Drawing.Size(124, 26);
            this.textBoxCardNo.TabIndex = 1;
            this.textBoxCardNo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.textBoxCardNo_KeyDown);
            this.textBoxCardNo.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBoxCardNo_KeyPress);
            // 
            // dtpPastTime
            // 
            this.dtpPastTime.Enabled = false;
            this.dtpPastTime.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPastTime.Location = new global::System.Drawing.Point(789, 102);
            this.dtpPastTime.Name = "dtpPastTime";
            this.dtpPastTime.Size = new global::System.Drawing.Size(127, 26);
            this.dtpPastTime.TabIndex = 8;
            this.dtpPastTime.ValueChanged += new global::System.EventHandler(this.dtpPastTime_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new global::System.Drawing.Point(486, 204);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(79, 20);
            this.label10.TabIndex = 1041;
            this.label10.Text = "积分数量：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new global::System.Drawing.Point(486, 172);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(79, 20);
            this.label9.TabIndex = 1040;
            this.label9.Text = "卡片余额：";
            // 
            // cboState
            // 
            this.cboState.DisplayMember = "Value";
            this.cboState.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState.Location = new global::System.Drawing.Point(789, 136);
            this.cboState.Name = "cboState";
            this.cboState.Size = new global::System.Drawing.Size(127, 28);
            this.cboState.TabIndex = 1035;
            this.cboState.ValueMember = "Value";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new global::System.Drawing.Point(707, 140);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(79, 20);
            this.label8.TabIndex = 1036;
            this.label8.Text = "卡片状态：";
            // 
            // checkBoxIsOverTime
            // 
            this.checkBoxIsOverTime.AutoSize = true;
            this.checkBoxIsOverTime.Location = new global::System.Drawing.Point(492, 104);
            this.checkBoxIsOverTime.Name = "checkBoxIsOverTime";
            this.checkBoxIsOverTime.Size = new global::System.Drawing.Size(294, 24);
            this.checkBoxIsOverTime.TabIndex = 7;
            this.checkBoxIsOverTime.Text = "设置卡片过期时间（到期则此卡自动失效）";
            this.checkBoxIsOverTime.UseVisualStyleBackColor = true;
            this.checkBoxIsOverTime.CheckedChanged += new global::System.EventHandler(this.chkIsPast_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new global::System.Drawing.Point(436, 172);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new global::System.Drawing.Size(37, 20);
            this.linkLabel1.TabIndex = 1054;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "设置";
            this.linkLabel1.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new global::System.Drawing.Point(11, 172);
            this.label17.Name = "label17";
            this.label17.Size = new global::System.Drawing.Size(79, 20);
            this.label17.TabIndex = 1029;
            this.label17.Text = "会员性别：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(224, 172);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(79, 20);
            this.label5.TabIndex = 1030;
            this.label5.Text = "会员类别：";
            // 
            // cmbLevel
            // 
            this.cmbLevel.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Location = new global::System.Drawing.Point(307, 168);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new global::System.Drawing.Size(127, 28);
            this.cmbLevel.TabIndex = 1024;
            this.cmbLevel.SelectedIndexChanged += new global::System.EventHandler(this.cmbLevel_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new global::System.Drawing.Point(224, 108);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(79, 20);
            this.label15.TabIndex = 1025;
            this.label15.Text = "手机号码：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new global::System.Drawing.Point(11, 204);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(79, 20);
            this.label11.TabIndex = 1027;
            this.label11.Text = "身份证号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(11, 108);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(79, 20);
            this.label4.TabIndex = 1027;
            this.label4.Text = "会员姓名：";
            // 
            // txt_ShenFZ
            // 
            this.txt_ShenFZ.BackColor = global::System.Drawing.SystemColors.Window;
            this.txt_ShenFZ.IsEnterTab = true;
            this.txt_ShenFZ.LimitType = 0;
            this.txt_ShenFZ.Location = new global::System.Drawing.Point(96, 202);
            this.txt_ShenFZ.Name = "txt_ShenFZ";
            this.txt_ShenFZ.NullText = "";
            this.txt_ShenFZ.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ShenFZ.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txt_ShenFZ.Size = new global::System.Drawing.Size(338, 26);
            this.txt_ShenFZ.TabIndex = 12;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtPhoneNumber.IsEnterTab = true;
            this.txtPhoneNumber.LimitType = 0;
            this.txtPhoneNumber.Location = new global::System.Drawing.Point(307, 104);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.NullText = "";
            this.txtPhoneNumber.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPhoneNumber.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtPhoneNumber.Size = new global::System.Drawing.Size(127, 26);
            this.txtPhoneNumber.TabIndex = 4;
            this.txtPhoneNumber.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtPhoneNumber_KeyPress);
            // 
            // txtName
            // 
            this.txtName.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtName.IsEnterTab = true;
            this.txtName.LimitType = 0;
            this.txtName.Location = new global::System.Drawing.Point(96, 104);
            this.txtName.Name = "txtName";
            this.txtName.NullText = "";
            this.txtName.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtName.Size = new global::System.Drawing.Size(124, 26);
            this.txtName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new global::System.Drawing.Point(224, 140);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(79, 20);
            this.label3.TabIndex = 1022;
            this.label3.Text = "确认密码：";
            // 
            // txtRePwd
            // 
            this.txtRePwd.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtRePwd.IsEnterTab = true;
            this.txtRePwd.LimitType = 0;
            this.txtRePwd.Location = new global::System.Drawing.Point(307, 136);
            this.txtRePwd.Name = "txtRePwd";
            this.txtRePwd.NullText = "";
            this.txtRePwd.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRePwd.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtRePwd.PasswordChar = '*';
            this.txtRePwd.Size = new global::System.Drawing.Size(127, 26);
            this.txtRePwd.TabIndex = 6;
            this.txtRePwd.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(11, 140);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(79, 20);
            this.label2.TabIndex = 1020;
            this.label2.Text = "卡片密码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(25, 44);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(65, 20);
            this.label1.TabIndex = 1018;
            this.label1.Text = "会员号：";
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtPwd.IsEnterTab = true;
            this.txtPwd.LimitType = 0;
            this.txtPwd.Location = new global::System.Drawing.Point(96, 136);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.NullText = "";
            this.txtPwd.NullTextFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPwd.NullTextForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new global::System.Drawing.Size(124, 26);
            this.txtPwd.TabIndex = 5;
            this.txtPwd.UseSystemPasswordChar = true;
            this.txtPwd.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // contextMenuStrip_Photo
            // 
            this.contextMenuStrip_Photo.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_FromFile,
            this.ToolStripMenuItem_FromCamera,
            this.ToolStripMenuItem_FromClipBoard});
            this.contextMenuStrip_Photo.Name = "contextMenuStrip_Photo";
            this.contextMenuStrip_Photo.ShowImageMargin = false;
            this.contextMenuStrip_Photo.Size = new global::System.Drawing.Size(124, 70);
            // 
            // ToolStripMenuItem_FromFile
            // 
            this.ToolStripMenuItem_FromFile.Name = "ToolStripMenuItem_FromFile";
            this.ToolStripMenuItem_FromFile.ShowShortcutKeys = false;
            this.ToolStripMenuItem_FromFile.Size = new global::System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_FromFile.Text = "从文件选择";
            this.ToolStripMenuItem_FromFile.Click += new global::System.EventHandler(this.ToolStripMenuItem_FromFile_Click);
            // 
            // ToolStripMenuItem_FromCamera
            // 
            this.ToolStripMenuItem_FromCamera.Name = "ToolStripMenuItem_FromCamera";
            this.ToolStripMenuItem_FromCamera.Size = new global::System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_FromCamera.Text = "摄像头制作";
            this.ToolStripMenuItem_FromCamera.Click += new global::System.EventHandler(this.ToolStripMenuItem_FromFile_Click);
            // 
            // ToolStripMenuItem_FromClipBoard
            // 
            this.ToolStripMenuItem_FromClipBoard.Name = "ToolStripMenuItem_FromClipBoard";
            this.ToolStripMenuItem_FromClipBoard.Size = new global::System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_FromClipBoard.Text = "从剪贴板粘贴";
            this.ToolStripMenuItem_FromClipBoard.Click += new global::System.EventHandler(this.ToolStripMenuItem_FromFile_Click);
            // 
            // openImageFileDialog
            // 
            this.openImageFileDialog.Filter = "jpg图片|*.jpg|gif动画|*.gif|bmp图片|*.bmp|png图片|*.png|所有文件|*.*";
            this.openImageFileDialog.InitialDirectory = ".";
            this.openImageFileDialog.Title = "选择会员头像";
            this.openImageFileDialog.FileOk += new global::System.ComponentModel.CancelEventHandler(this.openImageFileDialog_FileOk);
            // 
            // MemRegister
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonXCancel;
            this.ClientSize = new global::System.Drawing.Size(940, 575);
            this.Controls.Add(this.panelEx1);
            this.Font = new global::System.Drawing.Font("微软雅黑", 7.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Padding = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MemRegister";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登记会员";
            this.Activated += new global::System.EventHandler(this.MemRegister_Activated);
            this.Load += new global::System.EventHandler(this.MemRegister_Load);
            this.panelEx1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPage_count.ResumeLayout(false);
            this.tabPage_count.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvOverList)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.xtraTabPage1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxMemberPhoto)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.gbFingerprint3.ResumeLayout(false);
            this.gbFingerprint3.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbFingerprint3)).EndInit();
            this.gbFingerprint2.ResumeLayout(false);
            this.gbFingerprint2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbFingerprint2)).EndInit();
            this.gbFingerprint1.ResumeLayout(false);
            this.gbFingerprint1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbFingerprint1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip_Photo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion




        #region Windows 窗体设计器生成的代码


        global::DevComponents.DotNetBar.PanelEx panelEx1;
        global::DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        global::DevExpress.XtraTab.XtraTabPage tabPage_count;
        global::System.Windows.Forms.LinkLabel linkLabel_Count_Edit;
        global::System.Windows.Forms.LinkLabel linkLabel_Count_Delete;
        global::System.Windows.Forms.LinkLabel linkLabel_Count_Add;
        global::System.Windows.Forms.DataGridView dataGridView_List;
        global::DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        global::TZXControlLibrary.ButtonEx.TzxButtonEx btnDelete;
        global::TZXControlLibrary.ButtonEx.TzxButtonEx btnModify;
        global::TZXControlLibrary.ButtonEx.TzxButtonEx btnRemindAdd;
        global::System.Windows.Forms.DataGridView dgvOverList;
        global::DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        global::TZXControlLibrary.TextBoxEx.TzxMoneyTextBox txt_ReStaffMoney;
        global::System.Windows.Forms.Panel panel1;
        global::System.Windows.Forms.RadioButton radioButton_Cash;
        global::System.Windows.Forms.RadioButton radioButton_Union;
        global::System.Windows.Forms.RadioButton radioButton_Bank;
        global::System.Windows.Forms.RadioButton radioButton_WeChat;
        global::System.Windows.Forms.RadioButton radioButton_Alipay;
        global::System.Windows.Forms.Label lbl_ReStaffMoney;
        global::System.Windows.Forms.Label lbl_ReStaff;
        global::System.Windows.Forms.ComboBox cbx_ReStaffList;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_RRemark;
        global::System.Windows.Forms.Label label29;
        global::System.Windows.Forms.Label label27;
        global::System.Windows.Forms.ComboBox ComboBox_RActivity;
        global::System.Windows.Forms.Label lbl_msg;
        global::System.Windows.Forms.Label label26;
        global::System.Windows.Forms.Label label_RTotalMoney;
        global::System.Windows.Forms.Label label23;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_RGiveMoney;
        global::System.Windows.Forms.Label label24;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBox_RMoney;
        global::System.Windows.Forms.Label label25;
        global::DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        global::System.Windows.Forms.PictureBox pictureBoxMemberPhoto;
        global::DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        global::DevComponents.DotNetBar.LabelX labelX1;
        global::System.Windows.Forms.Label label14;
        global::DevComponents.DotNetBar.LabelX lbPwdTip;
        global::System.Windows.Forms.GroupBox gbFingerprint3;
        global::TZXControlLibrary.ButtonEx.TzxRoundedButton btnFingerprintCapture3;
        global::System.Windows.Forms.PictureBox pbFingerprint3;
        global::System.Windows.Forms.GroupBox gbFingerprint2;
        global::TZXControlLibrary.ButtonEx.TzxRoundedButton btnFingerprintCapture2;
        global::System.Windows.Forms.PictureBox pbFingerprint2;
        global::System.Windows.Forms.GroupBox gbFingerprint1;
        global::TZXControlLibrary.ButtonEx.TzxRoundedButton btnFingerprintCapture1;
        global::System.Windows.Forms.PictureBox pbFingerprint1;
        global::System.Windows.Forms.GroupBox groupBox1;
        global::System.Windows.Forms.CheckBox checkSendSMS;
        global::System.Windows.Forms.CheckBox checkBoxSaveContinueAdd;
        global::TZXControlLibrary.TextBoxEx.TzxMoneyTextBox txtCardPay;
        global::System.Windows.Forms.Label lblFingerinfo;
        global::TZXControlLibrary.ButtonEx.TzxButtonEx btnSave;
        global::TZXControlLibrary.TextBoxEx.TzxMoneyTextBox txtBalance;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtPoint;
        global::TZXControlLibrary.ButtonEx.TzxButtonEx buttonXCancel;
        global::System.Windows.Forms.Label label22;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBoxExPastDay;
        global::System.Windows.Forms.DateTimePicker dateTimePickerMemberBirthday;
        global::System.Windows.Forms.Label label19;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBoxCardSurfaceNo;
        global::System.Windows.Forms.Label label_kamian;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtEmail;
        global::System.Windows.Forms.Label label18;
        global::System.Windows.Forms.DateTimePicker dtpCreateTime;
        global::System.Windows.Forms.Label label_RigsterTime;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtRemark;
        global::System.Windows.Forms.Label lbl_remark;
        global::System.Windows.Forms.ComboBox cmbGender;
        global::System.Windows.Forms.Label label_CardIDMsg;
        global::System.Windows.Forms.Label labPhoto;
        global::System.Windows.Forms.Label label7;
        global::System.Windows.Forms.Label label6;
        global::System.Windows.Forms.LinkLabel linkLabel_Select;
        global::System.Windows.Forms.Label label_RefererID;
        global::System.Windows.Forms.Label label_RefererName;
        global::System.Windows.Forms.Label label13;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtRefCardID;
        global::System.Windows.Forms.Label label12;
        global::System.Windows.Forms.CheckBox checkBoxIsPointAuto;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx textBoxCardNo;
        global::System.Windows.Forms.DateTimePicker dtpPastTime;
        global::System.Windows.Forms.Label label10;
        global::System.Windows.Forms.Label label9;
        global::System.Windows.Forms.ComboBox cboState;
        global::System.Windows.Forms.Label label8;
        global::System.Windows.Forms.CheckBox checkBoxIsOverTime;
        global::System.Windows.Forms.LinkLabel linkLabel1;
        global::System.Windows.Forms.Label label17;
        global::System.Windows.Forms.Label label5;
        global::System.Windows.Forms.ComboBox cmbLevel;
        global::System.Windows.Forms.Label label15;
        global::System.Windows.Forms.Label label11;
        global::System.Windows.Forms.Label label4;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txt_ShenFZ;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtPhoneNumber;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtName;
        global::System.Windows.Forms.Label label3;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtRePwd;
        global::System.Windows.Forms.Label label2;
        global::System.Windows.Forms.Label label1;
        global::TZXControlLibrary.TextBoxEx.TzxTextBoxEx txtPwd;
        global::System.Windows.Forms.ContextMenuStrip contextMenuStrip_Photo;
        global::System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_FromFile;
        global::System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_FromCamera;
        global::System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_FromClipBoard;
        global::System.Windows.Forms.OpenFileDialog openImageFileDialog;
        global::System.Windows.Forms.ToolTip toolTip;
        #endregion
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Gui;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column10;
    }
}

#pragma warning restore 108,114,156,219,162,429,649,693,642,2002,3021
