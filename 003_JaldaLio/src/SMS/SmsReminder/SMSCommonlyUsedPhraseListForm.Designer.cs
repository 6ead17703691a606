namespace JaldaLio.SMS.SmsReminder
{
    partial class SMSCommonlyUsedPhraseListForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelExBody = new DevComponents.DotNetBar.PanelEx();
            this.dataGridViewXSMSCommonlyUsedPhraseList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColumnRowIndex = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnMsgTitle = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnMsgContent = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.panelEx_body_top = new DevComponents.DotNetBar.PanelEx();
            this.radioButtonOtherType = new System.Windows.Forms.RadioButton();
            this.radioButtonCustomerType = new System.Windows.Forms.RadioButton();
            this.radioButtonBestWishesType = new System.Windows.Forms.RadioButton();
            this.radioButtonMarketingType = new System.Windows.Forms.RadioButton();
            this.radioButtonAllType = new System.Windows.Forms.RadioButton();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnMemberSearch = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.tbMemberKeyWord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx_top = new DevComponents.DotNetBar.PanelEx();
            this.zenrarenButtonExModify = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.zenrarenButtonExOK = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.zenrarenButtonExDelete = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.zenrarenButtonExCancel = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.zenrarenButtonExAdd = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelExBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXSMSCommonlyUsedPhraseList)).BeginInit();
            this.panelEx_body_top.SuspendLayout();
            this.panelEx_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBody.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExBody.Controls.Add(this.dataGridViewXSMSCommonlyUsedPhraseList);
            this.panelExBody.Controls.Add(this.panelEx_body_top);
            this.panelExBody.Controls.Add(this.panelEx_top);
            this.panelExBody.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelExBody.Location = new System.Drawing.Point(0, 0);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(784, 561);
            this.panelExBody.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBody.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelExBody.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelExBody.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExBody.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExBody.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBody.Style.GradientAngle = 90;
            this.panelExBody.TabIndex = 0;
            // 
            // dataGridViewXSMSCommonlyUsedPhraseList
            // 
            this.dataGridViewXSMSCommonlyUsedPhraseList.AllowUserToAddRows = false;
            this.dataGridViewXSMSCommonlyUsedPhraseList.AllowUserToDeleteRows = false;
            this.dataGridViewXSMSCommonlyUsedPhraseList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewXSMSCommonlyUsedPhraseList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewXSMSCommonlyUsedPhraseList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewXSMSCommonlyUsedPhraseList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRowIndex,
            this.ColumnMsgTitle,
            this.ColumnMsgContent});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewXSMSCommonlyUsedPhraseList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewXSMSCommonlyUsedPhraseList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewXSMSCommonlyUsedPhraseList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewXSMSCommonlyUsedPhraseList.Location = new System.Drawing.Point(0, 140);
            this.dataGridViewXSMSCommonlyUsedPhraseList.MultiSelect = false;
            this.dataGridViewXSMSCommonlyUsedPhraseList.Name = "dataGridViewXSMSCommonlyUsedPhraseList";
            this.dataGridViewXSMSCommonlyUsedPhraseList.ReadOnly = true;
            this.dataGridViewXSMSCommonlyUsedPhraseList.RowHeadersVisible = false;
            this.dataGridViewXSMSCommonlyUsedPhraseList.RowTemplate.Height = 23;
            this.dataGridViewXSMSCommonlyUsedPhraseList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewXSMSCommonlyUsedPhraseList.Size = new System.Drawing.Size(784, 421);
            this.dataGridViewXSMSCommonlyUsedPhraseList.TabIndex = 12;
            this.dataGridViewXSMSCommonlyUsedPhraseList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewXSMSCommonlyUsedPhraseList_CellDoubleClick);
            // 
            // ColumnRowIndex
            // 
            this.ColumnRowIndex.HeaderText = "行号";
            this.ColumnRowIndex.Name = "ColumnRowIndex";
            this.ColumnRowIndex.ReadOnly = true;
            this.ColumnRowIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnRowIndex.Width = 60;
            // 
            // ColumnMsgTitle
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnMsgTitle.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnMsgTitle.HeaderText = "消息主题";
            this.ColumnMsgTitle.Name = "ColumnMsgTitle";
            this.ColumnMsgTitle.ReadOnly = true;
            this.ColumnMsgTitle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnMsgTitle.Width = 150;
            // 
            // ColumnMsgContent
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnMsgContent.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnMsgContent.HeaderText = "消息内容";
            this.ColumnMsgContent.Name = "ColumnMsgContent";
            this.ColumnMsgContent.ReadOnly = true;
            this.ColumnMsgContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnMsgContent.Width = 570;
            // 
            // panelEx_body_top
            // 
            this.panelEx_body_top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_body_top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_body_top.Controls.Add(this.radioButtonOtherType);
            this.panelEx_body_top.Controls.Add(this.radioButtonCustomerType);
            this.panelEx_body_top.Controls.Add(this.radioButtonBestWishesType);
            this.panelEx_body_top.Controls.Add(this.radioButtonMarketingType);
            this.panelEx_body_top.Controls.Add(this.radioButtonAllType);
            this.panelEx_body_top.Controls.Add(this.labelX2);
            this.panelEx_body_top.Controls.Add(this.btnMemberSearch);
            this.panelEx_body_top.Controls.Add(this.tbMemberKeyWord);
            this.panelEx_body_top.Controls.Add(this.labelX1);
            this.panelEx_body_top.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_body_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx_body_top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx_body_top.Location = new System.Drawing.Point(0, 70);
            this.panelEx_body_top.Name = "panelEx_body_top";
            this.panelEx_body_top.Size = new System.Drawing.Size(784, 70);
            this.panelEx_body_top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_body_top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_body_top.Style.BorderColor.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_body_top.Style.GradientAngle = 90;
            this.panelEx_body_top.TabIndex = 10;
            // 
            // radioButtonOtherType
            // 
            this.radioButtonOtherType.AutoSize = true;
            this.radioButtonOtherType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonOtherType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.radioButtonOtherType.Location = new System.Drawing.Point(387, 22);
            this.radioButtonOtherType.Name = "radioButtonOtherType";
            this.radioButtonOtherType.Size = new System.Drawing.Size(60, 25);
            this.radioButtonOtherType.TabIndex = 113;
            this.radioButtonOtherType.Text = "其他";
            this.radioButtonOtherType.UseVisualStyleBackColor = true;
            this.radioButtonOtherType.CheckedChanged += new System.EventHandler(this.radioButtonOtherType_CheckedChanged);
            // 
            // radioButtonCustomerType
            // 
            this.radioButtonCustomerType.AutoSize = true;
            this.radioButtonCustomerType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonCustomerType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.radioButtonCustomerType.Location = new System.Drawing.Point(305, 22);
            this.radioButtonCustomerType.Name = "radioButtonCustomerType";
            this.radioButtonCustomerType.Size = new System.Drawing.Size(76, 25);
            this.radioButtonCustomerType.TabIndex = 112;
            this.radioButtonCustomerType.Text = "客服类";
            this.radioButtonCustomerType.UseVisualStyleBackColor = true;
            this.radioButtonCustomerType.CheckedChanged += new System.EventHandler(this.radioButtonCustomerType_CheckedChanged);
            // 
            // radioButtonBestWishesType
            // 
            this.radioButtonBestWishesType.AutoSize = true;
            this.radioButtonBestWishesType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonBestWishesType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.radioButtonBestWishesType.Location = new System.Drawing.Point(223, 22);
            this.radioButtonBestWishesType.Name = "radioButtonBestWishesType";
            this.radioButtonBestWishesType.Size = new System.Drawing.Size(76, 25);
            this.radioButtonBestWishesType.TabIndex = 111;
            this.radioButtonBestWishesType.Text = "祝福类";
            this.radioButtonBestWishesType.UseVisualStyleBackColor = true;
            this.radioButtonBestWishesType.CheckedChanged += new System.EventHandler(this.radioButtonBestWishesType_CheckedChanged);
            // 
            // radioButtonMarketingType
            // 
            this.radioButtonMarketingType.AutoSize = true;
            this.radioButtonMarketingType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonMarketingType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.radioButtonMarketingType.Location = new System.Drawing.Point(141, 22);
            this.radioButtonMarketingType.Name = "radioButtonMarketingType";
            this.radioButtonMarketingType.Size = new System.Drawing.Size(76, 25);
            this.radioButtonMarketingType.TabIndex = 110;
            this.radioButtonMarketingType.Text = "营销类";
            this.radioButtonMarketingType.UseVisualStyleBackColor = true;
            this.radioButtonMarketingType.CheckedChanged += new System.EventHandler(this.radioButtonMarketingType_CheckedChanged);
            // 
            // radioButtonAllType
            // 
            this.radioButtonAllType.AutoSize = true;
            this.radioButtonAllType.Checked = true;
            this.radioButtonAllType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonAllType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.radioButtonAllType.Location = new System.Drawing.Point(75, 22);
            this.radioButtonAllType.Name = "radioButtonAllType";
            this.radioButtonAllType.Size = new System.Drawing.Size(60, 25);
            this.radioButtonAllType.TabIndex = 109;
            this.radioButtonAllType.TabStop = true;
            this.radioButtonAllType.Text = "全部";
            this.radioButtonAllType.UseVisualStyleBackColor = true;
            this.radioButtonAllType.CheckedChanged += new System.EventHandler(this.radioButtonAllType_CheckedChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX2.Location = new System.Drawing.Point(12, 21);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(57, 26);
            this.labelX2.TabIndex = 108;
            this.labelX2.Text = "类别：";
            // 
            // btnMemberSearch
            // 
            this.btnMemberSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMemberSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberSearch.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(98)))), ((int)(((byte)(31)))));
            this.btnMemberSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(98)))), ((int)(((byte)(31)))));
            this.btnMemberSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(98)))), ((int)(((byte)(31)))));
            this.btnMemberSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMemberSearch.ForeColor = System.Drawing.Color.White;
            this.btnMemberSearch.ImageTextSpace = 5;
            this.btnMemberSearch.Location = new System.Drawing.Point(680, 15);
            this.btnMemberSearch.Name = "btnMemberSearch";
            this.btnMemberSearch.Size = new System.Drawing.Size(75, 40);
            this.btnMemberSearch.TabIndex = 107;
            this.btnMemberSearch.Text = "检索(&Q)";
            this.btnMemberSearch.UseVisualStyleBackColor = false;
            this.btnMemberSearch.Click += new System.EventHandler(this.btnMemberSearch_Click);
            // 
            // tbMemberKeyWord
            // 
            this.tbMemberKeyWord.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.tbMemberKeyWord.Border.Class = "TextBoxBorder";
            this.tbMemberKeyWord.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbMemberKeyWord.DisabledBackColor = System.Drawing.Color.White;
            this.tbMemberKeyWord.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbMemberKeyWord.ForeColor = System.Drawing.Color.Black;
            this.tbMemberKeyWord.Location = new System.Drawing.Point(535, 21);
            this.tbMemberKeyWord.Name = "tbMemberKeyWord";
            this.tbMemberKeyWord.PreventEnterBeep = true;
            this.tbMemberKeyWord.Size = new System.Drawing.Size(139, 29);
            this.tbMemberKeyWord.TabIndex = 106;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX1.Location = new System.Drawing.Point(455, 22);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(74, 26);
            this.labelX1.TabIndex = 99;
            this.labelX1.Text = "关键字：";
            // 
            // panelEx_top
            // 
            this.panelEx_top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_top.Controls.Add(this.zenrarenButtonExModify);
            this.panelEx_top.Controls.Add(this.zenrarenButtonExOK);
            this.panelEx_top.Controls.Add(this.zenrarenButtonExDelete);
            this.panelEx_top.Controls.Add(this.zenrarenButtonExCancel);
            this.panelEx_top.Controls.Add(this.zenrarenButtonExAdd);
            this.panelEx_top.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx_top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx_top.Location = new System.Drawing.Point(0, 0);
            this.panelEx_top.Name = "panelEx_top";
            this.panelEx_top.Size = new System.Drawing.Size(784, 70);
            this.panelEx_top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_top.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx_top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_top.Style.GradientAngle = 90;
            this.panelEx_top.TabIndex = 11;
            // 
            // zenrarenButtonExModify
            // 
            this.zenrarenButtonExModify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExModify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExModify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExModify.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExModify.Image = global::JaldaLio.Properties.Resources.修改;
            this.zenrarenButtonExModify.ImageTextSpace = 5;
            this.zenrarenButtonExModify.Location = new System.Drawing.Point(116, 10);
            this.zenrarenButtonExModify.Name = "zenrarenButtonExModify";
            this.zenrarenButtonExModify.Size = new System.Drawing.Size(104, 50);
            this.zenrarenButtonExModify.TabIndex = 11;
            this.zenrarenButtonExModify.Text = "修改";
            this.zenrarenButtonExModify.Click += new System.EventHandler(this.zenrarenButtonExModify_Click);
            // 
            // zenrarenButtonExOK
            // 
            this.zenrarenButtonExOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExOK.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExOK.Image = global::JaldaLio.Properties.Resources.确定;
            this.zenrarenButtonExOK.ImageTextSpace = 5;
            this.zenrarenButtonExOK.Location = new System.Drawing.Point(336, 10);
            this.zenrarenButtonExOK.Name = "zenrarenButtonExOK";
            this.zenrarenButtonExOK.Size = new System.Drawing.Size(104, 50);
            this.zenrarenButtonExOK.TabIndex = 10;
            this.zenrarenButtonExOK.Text = "确定";
            this.zenrarenButtonExOK.Click += new System.EventHandler(this.zenrarenButtonExOK_Click);
            // 
            // zenrarenButtonExDelete
            // 
            this.zenrarenButtonExDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExDelete.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExDelete.Image = global::JaldaLio.Properties.Resources.删除;
            this.zenrarenButtonExDelete.ImageTextSpace = 5;
            this.zenrarenButtonExDelete.Location = new System.Drawing.Point(226, 10);
            this.zenrarenButtonExDelete.Name = "zenrarenButtonExDelete";
            this.zenrarenButtonExDelete.Size = new System.Drawing.Size(104, 50);
            this.zenrarenButtonExDelete.TabIndex = 9;
            this.zenrarenButtonExDelete.Text = "删除";
            this.zenrarenButtonExDelete.Click += new System.EventHandler(this.zenrarenButtonExDelete_Click);
            // 
            // zenrarenButtonExCancel
            // 
            this.zenrarenButtonExCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.zenrarenButtonExCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExCancel.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExCancel.Image = global::JaldaLio.Properties.Resources.退出;
            this.zenrarenButtonExCancel.ImageTextSpace = 5;
            this.zenrarenButtonExCancel.Location = new System.Drawing.Point(446, 10);
            this.zenrarenButtonExCancel.Name = "zenrarenButtonExCancel";
            this.zenrarenButtonExCancel.Size = new System.Drawing.Size(104, 50);
            this.zenrarenButtonExCancel.TabIndex = 8;
            this.zenrarenButtonExCancel.Text = "退出";
            // 
            // zenrarenButtonExAdd
            // 
            this.zenrarenButtonExAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExAdd.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExAdd.Image = global::JaldaLio.Properties.Resources.新增;
            this.zenrarenButtonExAdd.ImageTextSpace = 5;
            this.zenrarenButtonExAdd.Location = new System.Drawing.Point(6, 10);
            this.zenrarenButtonExAdd.Name = "zenrarenButtonExAdd";
            this.zenrarenButtonExAdd.Size = new System.Drawing.Size(104, 50);
            this.zenrarenButtonExAdd.TabIndex = 0;
            this.zenrarenButtonExAdd.Text = "新增";
            this.zenrarenButtonExAdd.Click += new System.EventHandler(this.zenrarenButtonExAdd_Click);
            // 
            // SMSCommonlyUsedPhraseListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.zenrarenButtonExCancel;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.panelExBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SMSCommonlyUsedPhraseListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "短信常用语";
            this.Load += new System.EventHandler(this.SMSCommonlyUsedPhraseForm_Load);
            this.panelExBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXSMSCommonlyUsedPhraseList)).EndInit();
            this.panelEx_body_top.ResumeLayout(false);
            this.panelEx_body_top.PerformLayout();
            this.panelEx_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelExBody;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewXSMSCommonlyUsedPhraseList;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnRowIndex;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMsgTitle;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMsgContent;
        private DevComponents.DotNetBar.PanelEx panelEx_body_top;
        private DevComponents.DotNetBar.LabelX labelX2;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnMemberSearch;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMemberKeyWord;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx panelEx_top;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExModify;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExOK;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExDelete;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExCancel;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExAdd;
        private System.Windows.Forms.RadioButton radioButtonMarketingType;
        private System.Windows.Forms.RadioButton radioButtonAllType;
        private System.Windows.Forms.RadioButton radioButtonCustomerType;
        private System.Windows.Forms.RadioButton radioButtonBestWishesType;
        private System.Windows.Forms.RadioButton radioButtonOtherType;
    }
}
