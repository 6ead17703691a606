namespace JaldaLio.FormsConsume
{
    partial class TZXPayForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TZXPayForm));
            this.tzxPanel1 = new TZXControlLibrary.PanelEx.TzxPanel();
            this.labelPayMoney = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelPayResultInfo = new System.Windows.Forms.Label();
            this.circularProgressWaiting = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.tzxNumBoard31 = new TZXControlLibrary.KeyBoard.TzxNumBoard3();
            this.tzxTextBoxSearch = new TZXControlLibrary.TextBoxEx.TzxTextBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tzxPanelBottom = new TZXControlLibrary.PanelEx.TzxPanel();
            this.tzxRoundedButtonCancel = new TZXControlLibrary.ButtonEx.TzxRoundedButton();
            this.tzxRoundedButtonOK = new TZXControlLibrary.ButtonEx.TzxRoundedButton();
            this.tzxKeyBoardExSearchDishes = new TZXControlLibrary.KeyBoard.TzxKeyBoardEx();
            this.tzxTitleBarViewControl1 = new TZXControlLibrary.TitleBar.TzxTitleBarViewControl();
            this.tzxPanel1.SuspendLayout();
            this.tzxPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tzxPanel1
            // 
            this.tzxPanel1.BackColor = System.Drawing.Color.FromArgb(236, 241, 245);
            this.tzxPanel1.BorderColor = System.Drawing.Color.Silver;
            this.tzxPanel1.BorderSize = 1;
            this.tzxPanel1.Controls.Add(this.labelPayMoney);
            this.tzxPanel1.Controls.Add(this.labelX1);
            this.tzxPanel1.Controls.Add(this.labelPayResultInfo);
            this.tzxPanel1.Controls.Add(this.circularProgressWaiting);
            this.tzxPanel1.Controls.Add(this.tzxNumBoard31);
            this.tzxPanel1.Controls.Add(this.labelX4);
            this.tzxPanel1.Controls.Add(this.tzxTextBoxSearch);
            this.tzxPanel1.Controls.Add(this.tzxPanelBottom);
            this.tzxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tzxPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxPanel1.HasBottomBorder = false;
            this.tzxPanel1.HasLeftBorder = true;
            this.tzxPanel1.HasRightBorder = true;
            this.tzxPanel1.HasTopBorder = false;
            this.tzxPanel1.Location = new System.Drawing.Point(0, 45);
            this.tzxPanel1.Name = "tzxPanel1";
            this.tzxPanel1.Size = new System.Drawing.Size(430, 412);
            this.tzxPanel1.TabIndex = 21;
            // 
            // labelPayMoney
            // 
            this.labelPayMoney.AutoSize = true;
            this.labelPayMoney.BackColor = System.Drawing.Color.Transparent;
            this.labelPayMoney.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPayMoney.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelPayMoney.Location = new System.Drawing.Point(117, 18);
            this.labelPayMoney.Name = "labelPayMoney";
            this.labelPayMoney.Size = new System.Drawing.Size(92, 28);
            this.labelPayMoney.TabIndex = 66;
            this.labelPayMoney.Text = "45.56 元";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.labelX1.Location = new System.Drawing.Point(21, 19);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(90, 26);
            this.labelX1.TabIndex = 65;
            this.labelX1.Text = "支付金额：";
            // 
            // labelPayResultInfo
            // 
            this.labelPayResultInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelPayResultInfo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPayResultInfo.ForeColor = System.Drawing.Color.FromArgb(45, 153, 231);
            this.labelPayResultInfo.Location = new System.Drawing.Point(38, 217);
            this.labelPayResultInfo.Name = "labelPayResultInfo";
            this.labelPayResultInfo.Size = new System.Drawing.Size(348, 27);
            this.labelPayResultInfo.TabIndex = 64;
            this.labelPayResultInfo.Text = "支付中...";
            this.labelPayResultInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPayResultInfo.Visible = false;
            // 
            // circularProgressWaiting
            // 
            this.circularProgressWaiting.BackColor = System.Drawing.Color.WhiteSmoke;
            this.circularProgressWaiting.BackgroundStyle.BackgroundImageAlpha = ((byte)(64));
            this.circularProgressWaiting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressWaiting.FocusCuesEnabled = false;
            this.circularProgressWaiting.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.circularProgressWaiting.Location = new System.Drawing.Point(172, 124);
            this.circularProgressWaiting.Name = "circularProgressWaiting";
            this.circularProgressWaiting.ProgressColor = System.Drawing.Color.FromArgb(83, 171, 234);
            this.circularProgressWaiting.ProgressTextColor = System.Drawing.Color.SeaShell;
            this.circularProgressWaiting.Size = new System.Drawing.Size(90, 90);
            this.circularProgressWaiting.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressWaiting.TabIndex = 63;
            this.circularProgressWaiting.Value = 100;
            this.circularProgressWaiting.Visible = false;
            // 
            // tzxNumBoard31
            // 
            this.tzxNumBoard31.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tzxNumBoard31.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxNumBoard31.InputControl = this.tzxTextBoxSearch;
            this.tzxNumBoard31.Location = new System.Drawing.Point(37, 116);
            this.tzxNumBoard31.Name = "tzxNumBoard31";
            this.tzxNumBoard31.Size = new System.Drawing.Size(350, 223);
            this.tzxNumBoard31.SpecialKeyFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxNumBoard31.TabIndex = 50;
            // 
            // tzxTextBoxSearch
            // 
            this.tzxTextBoxSearch.AllInputType = TZXControlLibrary.TextBoxEx.InputType.Number;
            this.tzxTextBoxSearch.BackColor = System.Drawing.Color.White;
            this.tzxTextBoxSearch.BorderColor = System.Drawing.Color.FromArgb(1, 166, 98);
            this.tzxTextBoxSearch.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxTextBoxSearch.ForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.tzxTextBoxSearch.IconPadding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tzxTextBoxSearch.LeftIcon = null;
            this.tzxTextBoxSearch.Lines = new string[0];
            this.tzxTextBoxSearch.Location = new System.Drawing.Point(117, 64);
            this.tzxTextBoxSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tzxTextBoxSearch.MaxLength = 30;
            this.tzxTextBoxSearch.Multiline = false;
            this.tzxTextBoxSearch.Name = "tzxTextBoxSearch";
            this.tzxTextBoxSearch.NullText = "付款码";
            this.tzxTextBoxSearch.NullTextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxTextBoxSearch.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tzxTextBoxSearch.PasswordChar = '\0';
            this.tzxTextBoxSearch.ReadOnly = false;
            this.tzxTextBoxSearch.RightIcon = null;
            this.tzxTextBoxSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tzxTextBoxSearch.SelectedText = "";
            this.tzxTextBoxSearch.SelectionLength = 0;
            this.tzxTextBoxSearch.SelectionStart = 0;
            this.tzxTextBoxSearch.Size = new System.Drawing.Size(270, 36);
            this.tzxTextBoxSearch.TabIndex = 48;
            this.tzxTextBoxSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tzxTextBoxSearch.TextValue = "";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.labelX4.Location = new System.Drawing.Point(37, 68);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(74, 26);
            this.labelX4.TabIndex = 49;
            this.labelX4.Text = "付款码：";
            // 
            // tzxPanelBottom
            // 
            this.tzxPanelBottom.BackColor = System.Drawing.Color.White;
            this.tzxPanelBottom.BorderColor = System.Drawing.Color.Silver;
            this.tzxPanelBottom.BorderSize = 1;
            this.tzxPanelBottom.Controls.Add(this.tzxRoundedButtonCancel);
            this.tzxPanelBottom.Controls.Add(this.tzxRoundedButtonOK);
            this.tzxPanelBottom.Controls.Add(this.tzxKeyBoardExSearchDishes);
            this.tzxPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tzxPanelBottom.HasBottomBorder = true;
            this.tzxPanelBottom.HasLeftBorder = true;
            this.tzxPanelBottom.HasRightBorder = true;
            this.tzxPanelBottom.HasTopBorder = true;
            this.tzxPanelBottom.Location = new System.Drawing.Point(0, 345);
            this.tzxPanelBottom.Name = "tzxPanelBottom";
            this.tzxPanelBottom.Size = new System.Drawing.Size(430, 67);
            this.tzxPanelBottom.TabIndex = 40;
            // 
            // tzxRoundedButtonCancel
            // 
            this.tzxRoundedButtonCancel.AutoSize = true;
            this.tzxRoundedButtonCancel.BaseColor = System.Drawing.Color.FromArgb(45, 153, 231);
            this.tzxRoundedButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tzxRoundedButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(45, 153, 231);
            this.tzxRoundedButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(83, 171, 234);
            this.tzxRoundedButtonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(83, 171, 234);
            this.tzxRoundedButtonCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tzxRoundedButtonCancel.ForeColor = System.Drawing.Color.White;
            this.tzxRoundedButtonCancel.HasArrow = false;
            this.tzxRoundedButtonCancel.ImageTextSpace = 5;
            this.tzxRoundedButtonCancel.Location = new System.Drawing.Point(208, 15);
            this.tzxRoundedButtonCancel.Name = "tzxRoundedButtonCancel";
            this.tzxRoundedButtonCancel.Radius = 4;
            this.tzxRoundedButtonCancel.Size = new System.Drawing.Size(102, 40);
            this.tzxRoundedButtonCancel.TabIndex = 24;
            this.tzxRoundedButtonCancel.Tag = "";
            this.tzxRoundedButtonCancel.Text = "取消(ESC)";
            this.tzxRoundedButtonCancel.Tip = "";
            this.tzxRoundedButtonCancel.TipColor = System.Drawing.Color.Red;
            this.tzxRoundedButtonCancel.UseVisualStyleBackColor = true;
            // 
            // tzxRoundedButtonOK
            // 
            this.tzxRoundedButtonOK.AutoSize = true;
            this.tzxRoundedButtonOK.BaseColor = System.Drawing.Color.FromArgb(45, 153, 231);
            this.tzxRoundedButtonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(45, 153, 231);
            this.tzxRoundedButtonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(83, 171, 234);
            this.tzxRoundedButtonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(83, 171, 234);
            this.tzxRoundedButtonOK.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tzxRoundedButtonOK.ForeColor = System.Drawing.Color.White;
            this.tzxRoundedButtonOK.HasArrow = false;
            this.tzxRoundedButtonOK.ImageTextSpace = 5;
            this.tzxRoundedButtonOK.Location = new System.Drawing.Point(316, 15);
            this.tzxRoundedButtonOK.Name = "tzxRoundedButtonOK";
            this.tzxRoundedButtonOK.Radius = 4;
            this.tzxRoundedButtonOK.Size = new System.Drawing.Size(102, 40);
            this.tzxRoundedButtonOK.TabIndex = 23;
            this.tzxRoundedButtonOK.Text = "确定(Enter)";
            this.tzxRoundedButtonOK.Tip = "";
            this.tzxRoundedButtonOK.TipColor = System.Drawing.Color.Red;
            this.tzxRoundedButtonOK.UseVisualStyleBackColor = true;
            this.tzxRoundedButtonOK.Click += new System.EventHandler(this.tzxRoundedButtonOK_Click);
            // 
            // tzxKeyBoardExSearchDishes
            // 
            this.tzxKeyBoardExSearchDishes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tzxKeyBoardExSearchDishes.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxKeyBoardExSearchDishes.InputControl = null;
            this.tzxKeyBoardExSearchDishes.Location = new System.Drawing.Point(-143, 403);
            this.tzxKeyBoardExSearchDishes.Name = "tzxKeyBoardExSearchDishes";
            this.tzxKeyBoardExSearchDishes.Size = new System.Drawing.Size(550, 245);
            this.tzxKeyBoardExSearchDishes.SpecialKeyFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxKeyBoardExSearchDishes.TabIndex = 22;
            // 
            // tzxTitleBarViewControl1
            // 
            this.tzxTitleBarViewControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tzxTitleBarViewControl1.Location = new System.Drawing.Point(0, 0);
            this.tzxTitleBarViewControl1.MoveTitleBar = true;
            this.tzxTitleBarViewControl1.Name = "tzxTitleBarViewControl1";
            this.tzxTitleBarViewControl1.Size = new System.Drawing.Size(430, 45);
            this.tzxTitleBarViewControl1.TabIndex = 20;
            this.tzxTitleBarViewControl1.TitleBarBackColor = System.Drawing.Color.FromArgb(45, 153, 231);
            this.tzxTitleBarViewControl1.TitleColor = System.Drawing.Color.White;
            this.tzxTitleBarViewControl1.TitleLogo = ((System.Drawing.Image)(resources.GetObject("tzxTitleBarViewControl1.TitleLogo")));
            this.tzxTitleBarViewControl1.TitleName = "示例支付";
            this.tzxTitleBarViewControl1.TitleNameFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tzxTitleBarViewControl1.VisibleCloseButton = true;
            // 
            // TZXPayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.tzxRoundedButtonCancel;
            this.ClientSize = new System.Drawing.Size(430, 457);
            this.Controls.Add(this.tzxPanel1);
            this.Controls.Add(this.tzxTitleBarViewControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "TZXPayForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MagcardForm";
            this.Load += new System.EventHandler(this.MagcardForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MagcardForm_KeyDown);
            this.tzxPanel1.ResumeLayout(false);
            this.tzxPanel1.PerformLayout();
            this.tzxPanelBottom.ResumeLayout(false);
            this.tzxPanelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private TZXControlLibrary.PanelEx.TzxPanel tzxPanel1;
        private TZXControlLibrary.TextBoxEx.TzxTextBox tzxTextBoxSearch;
        private TZXControlLibrary.PanelEx.TzxPanel tzxPanelBottom;
        private TZXControlLibrary.ButtonEx.TzxRoundedButton tzxRoundedButtonOK;
        private TZXControlLibrary.KeyBoard.TzxKeyBoardEx tzxKeyBoardExSearchDishes;
        private TZXControlLibrary.TitleBar.TzxTitleBarViewControl tzxTitleBarViewControl1;
        private TZXControlLibrary.KeyBoard.TzxNumBoard3 tzxNumBoard31;
        private DevComponents.DotNetBar.LabelX labelX4;
        private TZXControlLibrary.ButtonEx.TzxRoundedButton tzxRoundedButtonCancel;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgressWaiting;
        private System.Windows.Forms.Label labelPayResultInfo;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Label labelPayMoney;
    }
}
