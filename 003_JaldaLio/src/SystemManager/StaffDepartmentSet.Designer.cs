namespace JaldaLio.SystemManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class StaffDepartmentSet
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private Panel panel_Class;
        private RadioButton rbtnMoney;
        private RadioButton rbtnScale;
        private Label lblMsg;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txtRemark;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txtDepartmentName;
        private Label label4;
        private Label label3;
        private Label label2;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx myButton_Class_Save;
        private Panel panel_Staff;
        private ComboBox comboBox_StaffClass;
        private ComboBox comboBox_StaffSex;
        private Label label11;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_StaffRemark;
        private Label label10;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_StaffAddress;
        private Label label9;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_StaffTelephone;
        private Label label12;
        private Label label8;
        private Label label7;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_StaffName;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx myButton_Staff_Save;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonEx1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenDecimalTextBox txtMoneyLimit;
        private Label label1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExNo;
        private Label labelPwd;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExPwd;
        private Label label5;
        private DateTimePicker dateTimePickerBirthday;
        private ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox zenrarenCheckBoxOperator;

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel_Staff = new Panel();
            this.zenrarenCheckBoxOperator = new ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox();
            this.dateTimePickerBirthday = new DateTimePicker();
            this.label5 = new Label();
            this.labelPwd = new Label();
            this.zenrarenTextBoxExPwd = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label1 = new Label();
            this.zenrarenTextBoxExNo = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.comboBox_StaffClass = new ComboBox();
            this.comboBox_StaffSex = new ComboBox();
            this.myButton_Staff_Save = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.label11 = new Label();
            this.textBox_StaffRemark = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.zenrarenButtonEx1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.label10 = new Label();
            this.textBox_StaffAddress = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label9 = new Label();
            this.textBox_StaffTelephone = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label12 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.textBox_StaffName = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.panel_Class = new Panel();
            this.txtMoneyLimit = new ZENRARENControlLibrary.TextBoxEx.ZenrarenDecimalTextBox();
            this.rbtnMoney = new RadioButton();
            this.rbtnScale = new RadioButton();
            this.myButton_Class_Save = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.lblMsg = new Label();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.txtRemark = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.txtDepartmentName = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.panelEx1.SuspendLayout();
            this.panel_Staff.SuspendLayout();
            this.panel_Class.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panel_Class);
            this.panelEx1.Controls.Add(this.panel_Staff);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Font = new Font("Microsoft YaHei", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(512, 348);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.BackColor2.Color = Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // panel_Staff
            // 
            this.panel_Staff.BackColor = Color.Transparent;
            this.panel_Staff.Controls.Add(this.zenrarenCheckBoxOperator);
            this.panel_Staff.Controls.Add(this.dateTimePickerBirthday);
            this.panel_Staff.Controls.Add(this.label5);
            this.panel_Staff.Controls.Add(this.labelPwd);
            this.panel_Staff.Controls.Add(this.zenrarenTextBoxExPwd);
            this.panel_Staff.Controls.Add(this.label1);
            this.panel_Staff.Controls.Add(this.zenrarenTextBoxExNo);
            this.panel_Staff.Controls.Add(this.comboBox_StaffClass);
            this.panel_Staff.Controls.Add(this.comboBox_StaffSex);
            this.panel_Staff.Controls.Add(this.myButton_Staff_Save);
            this.panel_Staff.Controls.Add(this.label11);
            this.panel_Staff.Controls.Add(this.textBox_StaffRemark);
            this.panel_Staff.Controls.Add(this.zenrarenButtonEx1);
            this.panel_Staff.Controls.Add(this.label10);
            this.panel_Staff.Controls.Add(this.textBox_StaffAddress);
            this.panel_Staff.Controls.Add(this.label9);
            this.panel_Staff.Controls.Add(this.textBox_StaffTelephone);
            this.panel_Staff.Controls.Add(this.label12);
            this.panel_Staff.Controls.Add(this.label8);
            this.panel_Staff.Controls.Add(this.label7);
            this.panel_Staff.Controls.Add(this.textBox_StaffName);
            this.panel_Staff.Location = new Point(7, 13);
            this.panel_Staff.Name = "panel_Staff";
            this.panel_Staff.Size = new Size(493, 332);
            this.panel_Staff.TabIndex = 7;
            // 
            // zenrarenCheckBoxOperator
            // 
            this.zenrarenCheckBoxOperator.Checked = false;
            this.zenrarenCheckBoxOperator.CheckState = CheckState.Unchecked;
            this.zenrarenCheckBoxOperator.Font = new Font("Microsoft YaHei", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenCheckBoxOperator.LableText = "操作员";
            this.zenrarenCheckBoxOperator.LableTextFont = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenCheckBoxOperator.Location = new Point(284, 129);
            this.zenrarenCheckBoxOperator.Margin = new Padding(3, 4, 3, 4);
            this.zenrarenCheckBoxOperator.Name = "zenrarenCheckBoxOperator";
            this.zenrarenCheckBoxOperator.Size = new Size(84, 27);
            this.zenrarenCheckBoxOperator.TabIndex = 1117;
            // 
            // dateTimePickerBirthday
            // 
            this.dateTimePickerBirthday.Checked = false;
            this.dateTimePickerBirthday.Format = DateTimePickerFormat.Short;
            this.dateTimePickerBirthday.Location = new Point(107, 93);
            this.dateTimePickerBirthday.Name = "dateTimePickerBirthday";
            this.dateTimePickerBirthday.ShowCheckBox = true;
            this.dateTimePickerBirthday.Size = new Size(130, 26);
            this.dateTimePickerBirthday.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(40, 94);
            this.label5.Name = "label5";
            this.label5.Size = new Size(58, 21);
            this.label5.TabIndex = 116;
            this.label5.Text = "生日：";
            // 
            // labelPwd
            // 
            this.labelPwd.AutoSize = true;
            this.labelPwd.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelPwd.Location = new Point(41, 133);
            this.labelPwd.Name = "labelPwd";
            this.labelPwd.Size = new Size(58, 21);
            this.labelPwd.TabIndex = 114;
            this.labelPwd.Text = "密码：";
            // 
            // zenrarenTextBoxExPwd
            // 
            this.zenrarenTextBoxExPwd.BorderColor = Color.DimGray;
            this.zenrarenTextBoxExPwd.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExPwd.HasBorder = true;
            this.zenrarenTextBoxExPwd.ItemHeight = 0;
            this.zenrarenTextBoxExPwd.Location = new Point(107, 129);
            this.zenrarenTextBoxExPwd.Name = "zenrarenTextBoxExPwd";
            this.zenrarenTextBoxExPwd.NullText = "";
            this.zenrarenTextBoxExPwd.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExPwd.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.zenrarenTextBoxExPwd.PasswordChar = '*';
            this.zenrarenTextBoxExPwd.Size = new Size(130, 29);
            this.zenrarenTextBoxExPwd.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(40, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 21);
            this.label1.TabIndex = 112;
            this.label1.Text = "编号：";
            // 
            // zenrarenTextBoxExNo
            // 
            this.zenrarenTextBoxExNo.BorderColor = Color.DimGray;
            this.zenrarenTextBoxExNo.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExNo.HasBorder = true;
            this.zenrarenTextBoxExNo.ItemHeight = 0;
            this.zenrarenTextBoxExNo.Location = new Point(107, 13);
            this.zenrarenTextBoxExNo.Name = "zenrarenTextBoxExNo";
            this.zenrarenTextBoxExNo.NullText = "";
            this.zenrarenTextBoxExNo.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExNo.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.zenrarenTextBoxExNo.Size = new Size(130, 29);
            this.zenrarenTextBoxExNo.TabIndex = 1;
            // 
            // comboBox_StaffClass
            // 
            this.comboBox_StaffClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_StaffClass.FormattingEnabled = true;
            this.comboBox_StaffClass.Location = new Point(344, 90);
            this.comboBox_StaffClass.Name = "comboBox_StaffClass";
            this.comboBox_StaffClass.Size = new Size(130, 28);
            this.comboBox_StaffClass.TabIndex = 6;
            // 
            // comboBox_StaffSex
            // 
            this.comboBox_StaffSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_StaffSex.FormattingEnabled = true;
            this.comboBox_StaffSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.comboBox_StaffSex.Location = new Point(344, 52);
            this.comboBox_StaffSex.Name = "comboBox_StaffSex";
            this.comboBox_StaffSex.Size = new Size(130, 28);
            this.comboBox_StaffSex.TabIndex = 4;
            // 
            // myButton_Staff_Save
            // 
            this.myButton_Staff_Save.AccessibleRole = AccessibleRole.PushButton;
            this.myButton_Staff_Save.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.myButton_Staff_Save.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.myButton_Staff_Save.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.myButton_Staff_Save.ForeColor = Color.White;
            this.myButton_Staff_Save.ImageTextSpace = 5;
            this.myButton_Staff_Save.Location = new Point(298, 278);
            this.myButton_Staff_Save.Name = "myButton_Staff_Save";
            this.myButton_Staff_Save.Size = new Size(86, 44);
            this.myButton_Staff_Save.TabIndex = 5;
            this.myButton_Staff_Save.Text = "保存";
            this.myButton_Staff_Save.Click += new EventHandler(this.myButton_Staff_Save_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new Point(8, 209);
            this.label11.Name = "label11";
            this.label11.Size = new Size(90, 21);
            this.label11.TabIndex = 51;
            this.label11.Text = "备注信息：";
            // 
            // textBox_StaffRemark
            // 
            this.textBox_StaffRemark.BorderColor = Color.DimGray;
            this.textBox_StaffRemark.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffRemark.HasBorder = true;
            this.textBox_StaffRemark.ItemHeight = 0;
            this.textBox_StaffRemark.Location = new Point(107, 209);
            this.textBox_StaffRemark.Multiline = true;
            this.textBox_StaffRemark.Name = "textBox_StaffRemark";
            this.textBox_StaffRemark.NullText = "";
            this.textBox_StaffRemark.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffRemark.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.textBox_StaffRemark.Size = new Size(367, 53);
            this.textBox_StaffRemark.TabIndex = 9;
            // 
            // zenrarenButtonEx1
            // 
            this.zenrarenButtonEx1.AccessibleRole = AccessibleRole.PushButton;
            this.zenrarenButtonEx1.DialogResult = DialogResult.Cancel;
            this.zenrarenButtonEx1.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.zenrarenButtonEx1.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.zenrarenButtonEx1.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenButtonEx1.ForeColor = Color.White;
            this.zenrarenButtonEx1.ImageTextSpace = 5;
            this.zenrarenButtonEx1.Location = new Point(390, 278);
            this.zenrarenButtonEx1.Name = "zenrarenButtonEx1";
            this.zenrarenButtonEx1.Size = new Size(86, 44);
            this.zenrarenButtonEx1.TabIndex = 5;
            this.zenrarenButtonEx1.Text = "退出";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new Point(40, 171);
            this.label10.Name = "label10";
            this.label10.Size = new Size(58, 21);
            this.label10.TabIndex = 118;
            this.label10.Text = "地址：";
            // 
            // textBox_StaffAddress
            // 
            this.textBox_StaffAddress.BorderColor = Color.DimGray;
            this.textBox_StaffAddress.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffAddress.HasBorder = true;
            this.textBox_StaffAddress.ItemHeight = 0;
            this.textBox_StaffAddress.Location = new Point(107, 168);
            this.textBox_StaffAddress.Name = "textBox_StaffAddress";
            this.textBox_StaffAddress.NullText = "";
            this.textBox_StaffAddress.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffAddress.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.textBox_StaffAddress.Size = new Size(367, 29);
            this.textBox_StaffAddress.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new Point(40, 57);
            this.label9.Name = "label9";
            this.label9.Size = new Size(58, 21);
            this.label9.TabIndex = 17;
            this.label9.Text = "电话：";
            // 
            // textBox_StaffTelephone
            // 
            this.textBox_StaffTelephone.BorderColor = Color.DimGray;
            this.textBox_StaffTelephone.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffTelephone.HasBorder = true;
            this.textBox_StaffTelephone.ItemHeight = 0;
            this.textBox_StaffTelephone.Location = new Point(107, 53);
            this.textBox_StaffTelephone.Name = "textBox_StaffTelephone";
            this.textBox_StaffTelephone.NullText = "";
            this.textBox_StaffTelephone.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffTelephone.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.textBox_StaffTelephone.Size = new Size(130, 29);
            this.textBox_StaffTelephone.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new Point(280, 93);
            this.label12.Name = "label12";
            this.label12.Size = new Size(58, 21);
            this.label12.TabIndex = 1116;
            this.label12.Text = "部门：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new Point(280, 56);
            this.label8.Name = "label8";
            this.label8.Size = new Size(58, 21);
            this.label8.TabIndex = 110;
            this.label8.Text = "性别：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(280, 15);
            this.label7.Name = "label7";
            this.label7.Size = new Size(58, 21);
            this.label7.TabIndex = 119;
            this.label7.Text = "姓名：";
            // 
            // textBox_StaffName
            // 
            this.textBox_StaffName.BorderColor = Color.DimGray;
            this.textBox_StaffName.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffName.HasBorder = true;
            this.textBox_StaffName.ItemHeight = 0;
            this.textBox_StaffName.Location = new Point(344, 12);
            this.textBox_StaffName.Name = "textBox_StaffName";
            this.textBox_StaffName.NullText = "";
            this.textBox_StaffName.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StaffName.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.textBox_StaffName.Size = new Size(133, 29);
            this.textBox_StaffName.TabIndex = 2;
            // 
            // panel_Class
            // 
            this.panel_Class.BackColor = Color.Transparent;
            this.panel_Class.Controls.Add(this.txtMoneyLimit);
            this.panel_Class.Controls.Add(this.rbtnMoney);
            this.panel_Class.Controls.Add(this.rbtnScale);
            this.panel_Class.Controls.Add(this.myButton_Class_Save);
            this.panel_Class.Controls.Add(this.lblMsg);
            this.panel_Class.Controls.Add(this.buttonX1);
            this.panel_Class.Controls.Add(this.txtRemark);
            this.panel_Class.Controls.Add(this.txtDepartmentName);
            this.panel_Class.Controls.Add(this.label4);
            this.panel_Class.Controls.Add(this.label3);
            this.panel_Class.Controls.Add(this.label2);
            this.panel_Class.Location = new Point(7, 12);
            this.panel_Class.Name = "panel_Class";
            this.panel_Class.Size = new Size(493, 324);
            this.panel_Class.TabIndex = 6;
            // 
            // txtMoneyLimit
            // 
            this.txtMoneyLimit.BorderColor = Color.Green;
            this.txtMoneyLimit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtMoneyLimit.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtMoneyLimit.Location = new Point(104, 96);
            this.txtMoneyLimit.Name = "txtMoneyLimit";
            this.txtMoneyLimit.Size = new Size(95, 28);
            this.txtMoneyLimit.TabIndex = 21;
            this.txtMoneyLimit.TextAlign = HorizontalAlignment.Left;
            // 
            // rbtnMoney
            // 
            this.rbtnMoney.AutoSize = true;
            this.rbtnMoney.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rbtnMoney.Location = new Point(182, 57);
            this.rbtnMoney.Name = "rbtnMoney";
            this.rbtnMoney.Size = new Size(140, 25);
            this.rbtnMoney.TabIndex = 19;
            this.rbtnMoney.Text = "按固定金额提成";
            this.rbtnMoney.UseVisualStyleBackColor = true;
            // 
            // rbtnScale
            // 
            this.rbtnScale.AutoSize = true;
            this.rbtnScale.Checked = true;
            this.rbtnScale.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rbtnScale.Location = new Point(22, 57);
            this.rbtnScale.Name = "rbtnScale";
            this.rbtnScale.Size = new Size(140, 25);
            this.rbtnScale.TabIndex = 18;
            this.rbtnScale.TabStop = true;
            this.rbtnScale.Text = "按固定比例提成";
            this.rbtnScale.UseVisualStyleBackColor = true;
            // 
            // myButton_Class_Save
            // 
            this.myButton_Class_Save.AccessibleRole = AccessibleRole.PushButton;
            this.myButton_Class_Save.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.myButton_Class_Save.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.myButton_Class_Save.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.myButton_Class_Save.ForeColor = Color.White;
            this.myButton_Class_Save.ImageTextSpace = 5;
            this.myButton_Class_Save.Location = new Point(304, 267);
            this.myButton_Class_Save.Name = "myButton_Class_Save";
            this.myButton_Class_Save.Size = new Size(86, 44);
            this.myButton_Class_Save.TabIndex = 5;
            this.myButton_Class_Save.Text = "保存";
            this.myButton_Class_Save.Click += new EventHandler(this.myButton_Class_Save_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = Color.Red;
            this.lblMsg.Location = new Point(211, 98);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(254, 21);
            this.lblMsg.TabIndex = 17;
            this.lblMsg.Text = "注意：固定比例提成(如:20%为0.2)";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.DialogResult = DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = Color.FromArgb(79, 153, 215);
            this.buttonX1.FlatAppearance.MouseOverBackColor = Color.FromArgb(79, 153, 215);
            this.buttonX1.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new Point(396, 267);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(86, 44);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // txtRemark
            // 
            this.txtRemark.BorderColor = Color.DimGray;
            this.txtRemark.HasBorder = true;
            this.txtRemark.ItemHeight = 0;
            this.txtRemark.Location = new Point(104, 137);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.NullText = "";
            this.txtRemark.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.txtRemark.Size = new Size(353, 112);
            this.txtRemark.TabIndex = 4;
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.BorderColor = Color.DimGray;
            this.txtDepartmentName.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtDepartmentName.HasBorder = true;
            this.txtDepartmentName.ItemHeight = 0;
            this.txtDepartmentName.Location = new Point(104, 19);
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.NullText = "";
            this.txtDepartmentName.NullTextFont = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtDepartmentName.NullTextForeColor = Color.FromArgb(102, 102, 102);
            this.txtDepartmentName.Size = new Size(353, 29);
            this.txtDepartmentName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(20, 137);
            this.label4.Name = "label4";
            this.label4.Size = new Size(78, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "备注信息:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(20, 96);
            this.label3.Name = "label3";
            this.label3.Size = new Size(78, 21);
            this.label3.TabIndex = 9;
            this.label3.Text = "提成额度:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(20, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 21);
            this.label2.TabIndex = 8;
            this.label2.Text = "部门名称:";
            // 
            // StaffDepartmentSet
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(512, 348);
            this.Controls.Add(this.panelEx1);
            this.Name = "StaffDepartmentSet";
            this.Text = "部门管理";
            this.Activated += new EventHandler(this.StaffDepartmentSet_Activated);
            this.Load += new EventHandler(this.StaffDepartmentSet_Load);
            this.panelEx1.ResumeLayout(false);
            this.panel_Staff.ResumeLayout(false);
            this.panel_Staff.PerformLayout();
            this.panel_Class.ResumeLayout(false);
            this.panel_Class.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
