using JaldaLio.Controls;

namespace JaldaLio.FormsMember
{
    partial class FormQian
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.dGMeminfoALL = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Query = new System.Windows.Forms.Panel();
            this.lblFingerinfo = new System.Windows.Forms.Label();
            this.btnVerifyFingerCode = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.searchMemberControl = new JaldaLio.Controls.ZenrarenSearchMember();
            this.groupBox_Msg = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label_Money = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_State = new System.Windows.Forms.Label();
            this.lable_StartTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_CardMian = new System.Windows.Forms.Label();
            this.label_sex = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_Mobile = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_Time = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_Point = new System.Windows.Forms.Label();
            this.label_TotalMoney = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_CardID = new System.Windows.Forms.Label();
            this.label_ID = new System.Windows.Forms.Label();
            this.memberPhoto1 = new JaldaLio.Controls.MemberPhoto();
            this.contextMenuStrip_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_RePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CancelOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DeleteCount = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Count = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGMeminfoALL)).BeginInit();
            this.panel_Query.SuspendLayout();
            this.groupBox_Msg.SuspendLayout();
            this.contextMenuStrip_Right.SuspendLayout();
            this.contextMenuStrip_Count.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.dGMeminfoALL);
            this.panelEx1.Controls.Add(this.panel_Query);
            this.panelEx1.Controls.Add(this.groupBox_Msg);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(651, 513);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // dGMeminfoALL
            // 
            this.dGMeminfoALL.AllowUserToAddRows = false;
            this.dGMeminfoALL.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGMeminfoALL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dGMeminfoALL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGMeminfoALL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column2});
            this.dGMeminfoALL.Location = new System.Drawing.Point(12, 240);
            this.dGMeminfoALL.Name = "dGMeminfoALL";
            this.dGMeminfoALL.RowHeadersVisible = false;
            this.dGMeminfoALL.RowTemplate.Height = 23;
            this.dGMeminfoALL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGMeminfoALL.Size = new System.Drawing.Size(631, 261);
            this.dGMeminfoALL.TabIndex = 14;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            this.Column1.Width = 5;
            // 
            // Column5
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "会员卡号";
            this.Column5.Name = "Column5";
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column6.HeaderText = "会员姓名";
            this.Column6.Name = "Column6";
            this.Column6.Width = 150;
            // 
            // Column7
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column7.HeaderText = "刷卡时间";
            this.Column7.Name = "Column7";
            this.Column7.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "签到积分";
            this.Column2.Name = "Column2";
            this.Column2.Width = 120;
            // 
            // panel_Query
            // 
            this.panel_Query.BackColor = System.Drawing.Color.Transparent;
            this.panel_Query.Controls.Add(this.btnVerifyFingerCode);
            this.panel_Query.Controls.Add(this.searchMemberControl);
            this.panel_Query.Controls.Add(this.lblFingerinfo);
            this.panel_Query.Controls.Add(this.buttonX1);
            this.panel_Query.Location = new System.Drawing.Point(12, 3);
            this.panel_Query.Name = "panel_Query";
            this.panel_Query.Size = new System.Drawing.Size(631, 47);
            this.panel_Query.TabIndex = 12;
            // 
            // lblFingerinfo
            // 
            this.lblFingerinfo.AutoSize = true;
            this.lblFingerinfo.Location = new System.Drawing.Point(323, 15);
            this.lblFingerinfo.Name = "lblFingerinfo";
            this.lblFingerinfo.Size = new System.Drawing.Size(121, 20);
            this.lblFingerinfo.TabIndex = 1015;
            this.lblFingerinfo.Text = "输入指纹请点击：";
            // 
            // btnVerifyFingerCode
            // 
            this.btnVerifyFingerCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVerifyFingerCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnVerifyFingerCode.ForeColor = System.Drawing.Color.White;
            this.btnVerifyFingerCode.ImageTextSpace = 5;
            this.btnVerifyFingerCode.Location = new System.Drawing.Point(450, 7);
            this.btnVerifyFingerCode.Name = "btnVerifyFingerCode";
            this.btnVerifyFingerCode.Size = new System.Drawing.Size(86, 34);
            this.btnVerifyFingerCode.TabIndex = 5;
            this.btnVerifyFingerCode.Text = "验证指纹";
            this.btnVerifyFingerCode.Click += new System.EventHandler(this.btnVerifyFingerCode_Click);
            // 
            // searchMemberControl
            // 
            this.searchMemberControl.BackColor = System.Drawing.Color.Transparent;
            this.searchMemberControl.CardID = "";
            this.searchMemberControl.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.searchMemberControl.IsSmallControl = true;
            this.searchMemberControl.Location = new System.Drawing.Point(4, 8);
            this.searchMemberControl.Margin = new System.Windows.Forms.Padding(0);
            this.searchMemberControl.MemberCardNumber = 0;
            this.searchMemberControl.Name = "searchMemberControl";
            this.searchMemberControl.Padding = new System.Windows.Forms.Padding(1);
            this.searchMemberControl.Size = new System.Drawing.Size(316, 33);
            this.searchMemberControl.TabIndex = 1016;
            this.searchMemberControl.EventMemberSelected += new JaldaLio.Controls.EventMemberSelectedHandler(this.searchMember_EventMemberSelected);
            // 
            // groupBox_Msg
            // 
            this.groupBox_Msg.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Msg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox_Msg.Controls.Add(this.memberPhoto1);
            this.groupBox_Msg.Controls.Add(this.label_sex);
            this.groupBox_Msg.Controls.Add(this.label5);
            this.groupBox_Msg.Controls.Add(this.label_CardMian);
            this.groupBox_Msg.Controls.Add(this.label11);
            this.groupBox_Msg.Controls.Add(this.lable_StartTime);
            this.groupBox_Msg.Controls.Add(this.label3);
            this.groupBox_Msg.Controls.Add(this.label_ID);
            this.groupBox_Msg.Controls.Add(this.label_Time);
            this.groupBox_Msg.Controls.Add(this.label10);
            this.groupBox_Msg.Controls.Add(this.label_Point);
            this.groupBox_Msg.Controls.Add(this.label12);
            this.groupBox_Msg.Controls.Add(this.label_State);
            this.groupBox_Msg.Controls.Add(this.label14);
            this.groupBox_Msg.Controls.Add(this.label_Name);
            this.groupBox_Msg.Controls.Add(this.label16);
            this.groupBox_Msg.Controls.Add(this.label_TotalMoney);
            this.groupBox_Msg.Controls.Add(this.label8);
            this.groupBox_Msg.Controls.Add(this.label_Money);
            this.groupBox_Msg.Controls.Add(this.label6);
            this.groupBox_Msg.Controls.Add(this.label_Mobile);
            this.groupBox_Msg.Controls.Add(this.label4);
            this.groupBox_Msg.Controls.Add(this.label_CardID);
            this.groupBox_Msg.Controls.Add(this.label1);
            this.groupBox_Msg.Location = new System.Drawing.Point(12, 56);
            this.groupBox_Msg.Name = "groupBox_Msg";
            this.groupBox_Msg.Size = new System.Drawing.Size(631, 178);
            this.groupBox_Msg.TabIndex = 13;
            this.groupBox_Msg.TabStop = false;
            this.groupBox_Msg.Text = "会员基本信息";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(52, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 20);
            this.label16.TabIndex = 8;
            this.label16.Text = "会员姓名：";
            // 
            // label_Money
            // 
            this.label_Money.AutoSize = true;
            this.label_Money.Location = new System.Drawing.Point(364, 52);
            this.label_Money.Name = "label_Money";
            this.label_Money.Size = new System.Drawing.Size(56, 20);
            this.label_Money.TabIndex = 5;
            this.label_Money.Text = "Money";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(279, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 6;
            this.label8.Text = "累计消费：";
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Location = new System.Drawing.Point(137, 152);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(43, 20);
            this.label_State.TabIndex = 11;
            this.label_State.Text = "State";
            // 
            // lable_StartTime
            // 
            this.lable_StartTime.AutoSize = true;
            this.lable_StartTime.Location = new System.Drawing.Point(364, 102);
            this.lable_StartTime.Name = "lable_StartTime";
            this.lable_StartTime.Size = new System.Drawing.Size(73, 20);
            this.lable_StartTime.TabIndex = 32;
            this.lable_StartTime.Text = "StartTime";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(279, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 31;
            this.label3.Text = "开卡时间：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(80, 152);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "状态：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(279, 129);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 20);
            this.label12.TabIndex = 12;
            this.label12.Text = "过期时间：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(66, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 35;
            this.label11.Text = "卡面号：";
            // 
            // label_CardMian
            // 
            this.label_CardMian.AutoSize = true;
            this.label_CardMian.Location = new System.Drawing.Point(137, 52);
            this.label_CardMian.Name = "label_CardMian";
            this.label_CardMian.Size = new System.Drawing.Size(75, 20);
            this.label_CardMian.TabIndex = 36;
            this.label_CardMian.Text = "CardMian";
            // 
            // label_sex
            // 
            this.label_sex.AutoSize = true;
            this.label_sex.Location = new System.Drawing.Point(137, 129);
            this.label_sex.Name = "label_sex";
            this.label_sex.Size = new System.Drawing.Size(32, 20);
            this.label_sex.TabIndex = 38;
            this.label_sex.Text = "Sex";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(279, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 14;
            this.label10.Text = "当前积分：";
            // 
            // label_Mobile
            // 
            this.label_Mobile.AutoSize = true;
            this.label_Mobile.Location = new System.Drawing.Point(137, 102);
            this.label_Mobile.Name = "label_Mobile";
            this.label_Mobile.Size = new System.Drawing.Size(57, 20);
            this.label_Mobile.TabIndex = 3;
            this.label_Mobile.Text = "Mobile";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(279, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "卡片余额：";
            // 
            // label_Time
            // 
            this.label_Time.AutoSize = true;
            this.label_Time.Location = new System.Drawing.Point(364, 129);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(42, 20);
            this.label_Time.TabIndex = 15;
            this.label_Time.Text = "Time";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(80, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 20);
            this.label5.TabIndex = 37;
            this.label5.Text = "性别：";
            // 
            // label_Point
            // 
            this.label_Point.AutoSize = true;
            this.label_Point.Location = new System.Drawing.Point(364, 25);
            this.label_Point.Name = "label_Point";
            this.label_Point.Size = new System.Drawing.Size(45, 20);
            this.label_Point.TabIndex = 13;
            this.label_Point.Text = "Point";
            // 
            // label_TotalMoney
            // 
            this.label_TotalMoney.AutoSize = true;
            this.label_TotalMoney.Location = new System.Drawing.Point(364, 76);
            this.label_TotalMoney.Name = "label_TotalMoney";
            this.label_TotalMoney.Size = new System.Drawing.Size(90, 20);
            this.label_TotalMoney.TabIndex = 7;
            this.label_TotalMoney.Text = "TotalMoney";
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(137, 76);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(49, 20);
            this.label_Name.TabIndex = 9;
            this.label_Name.Text = "Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(66, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "手机号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员卡号：";
            // 
            // label_CardID
            // 
            this.label_CardID.AutoSize = true;
            this.label_CardID.Location = new System.Drawing.Point(137, 25);
            this.label_CardID.Name = "label_CardID";
            this.label_CardID.Size = new System.Drawing.Size(55, 20);
            this.label_CardID.TabIndex = 1;
            this.label_CardID.Text = "CardID";
            // 
            // label_ID
            // 
            this.label_ID.AutoSize = true;
            this.label_ID.Location = new System.Drawing.Point(394, 9);
            this.label_ID.Name = "label_ID";
            this.label_ID.Size = new System.Drawing.Size(63, 20);
            this.label_ID.TabIndex = 30;
            this.label_ID.Text = "label_ID";
            this.label_ID.Visible = false;
            // 
            // memberPhoto1
            // 
            this.memberPhoto1.BackgroundImage = global::JaldaLio.Properties.Resources.办理会员;
            this.memberPhoto1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.memberPhoto1.Location = new System.Drawing.Point(464, 17);
            this.memberPhoto1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.memberPhoto1.Name = "memberPhoto1";
            this.memberPhoto1.PhotoHeight = 150;
            this.memberPhoto1.PhotoPath = "";
            this.memberPhoto1.PhotoWidth = 150;
            this.memberPhoto1.Size = new System.Drawing.Size(152, 153);
            this.memberPhoto1.TabIndex = 39;
            // 
            // contextMenuStrip_Right
            // 
            this.contextMenuStrip_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_RePrint,
            this.ToolStripMenuItem_CancelOrder});
            this.contextMenuStrip_Right.Name = "contextMenuStrip_Right";
            this.contextMenuStrip_Right.Size = new System.Drawing.Size(137, 48);
            // 
            // ToolStripMenuItem_RePrint
            // 
            this.ToolStripMenuItem_RePrint.Name = "ToolStripMenuItem_RePrint";
            this.ToolStripMenuItem_RePrint.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_RePrint.Text = "重打印小票";
            // 
            // ToolStripMenuItem_CancelOrder
            // 
            this.ToolStripMenuItem_CancelOrder.Name = "ToolStripMenuItem_CancelOrder";
            this.ToolStripMenuItem_CancelOrder.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_CancelOrder.Text = "撤单";
            // 
            // ToolStripMenuItem_DeleteCount
            // 
            this.ToolStripMenuItem_DeleteCount.Name = "ToolStripMenuItem_DeleteCount";
            this.ToolStripMenuItem_DeleteCount.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_DeleteCount.Text = "删除计次项目";
            // 
            // contextMenuStrip_Count
            // 
            this.contextMenuStrip_Count.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_DeleteCount});
            this.contextMenuStrip_Count.Name = "contextMenuStrip_Count";
            this.contextMenuStrip_Count.Size = new System.Drawing.Size(149, 26);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(541, 7);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(86, 34);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // FormQian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 513);
            this.Controls.Add(this.panelEx1);
            this.Name = "FormQian";
            this.Text = "签到";
            this.Activated += new System.EventHandler(this.FormQian_Activated);
            this.Load += new System.EventHandler(this.FormQian_Load);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGMeminfoALL)).EndInit();
            this.panel_Query.ResumeLayout(false);
            this.panel_Query.PerformLayout();
            this.groupBox_Msg.ResumeLayout(false);
            this.groupBox_Msg.PerformLayout();
            this.contextMenuStrip_Right.ResumeLayout(false);
            this.contextMenuStrip_Count.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Msg;
        private System.Windows.Forms.Label label_Money;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lable_StartTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label_Point;
        private System.Windows.Forms.Label label_Mobile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_sex;
        private System.Windows.Forms.Label label_CardID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_ID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_CardMian;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dGMeminfoALL;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Right;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RePrint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CancelOrder;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DeleteCount;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Count;
        private System.Windows.Forms.Panel panel_Query;
        private ZenrarenSearchMember searchMemberControl;
        private System.Windows.Forms.Label label_TotalMoney;
        private System.Windows.Forms.Label lblFingerinfo;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
        private MemberPhoto memberPhoto1;
    }
}
