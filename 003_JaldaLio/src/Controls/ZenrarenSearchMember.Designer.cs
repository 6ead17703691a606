namespace JaldaLio.Controls
{
    partial class ZenrarenSearchMember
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerReadCard = new System.Windows.Forms.Timer(this.components);
            this.txtCardNumber = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.btnSearch = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.labTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timerReadCard
            // 
            this.timerReadCard.Tick += new System.EventHandler(this.timerReadCard_Tick);
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.BorderColor = System.Drawing.Color.DimGray;
            this.txtCardNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtCardNumber.HasBorder = true;
            this.txtCardNumber.ItemHeight = 0;
            this.txtCardNumber.Location = new System.Drawing.Point(130, 4);
            this.txtCardNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.NullText = "";
            this.txtCardNumber.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardNumber.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtCardNumber.Size = new System.Drawing.Size(117, 26);
            this.txtCardNumber.TabIndex = 9;
            this.txtCardNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardNumber_KeyDown);
            this.txtCardNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardNumber_KeyPress);
            this.txtCardNumber.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCardNumber_PreviewKeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.ImageTextSpace = 5;
            this.btnSearch.Location = new System.Drawing.Point(250, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(61, 31);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "(F3)";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labTip
            // 
            this.labTip.AutoSize = true;
            this.labTip.Dock = System.Windows.Forms.DockStyle.Left;
            this.labTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTip.Location = new System.Drawing.Point(1, 1);
            this.labTip.Name = "labTip";
            this.labTip.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.labTip.Size = new System.Drawing.Size(124, 26);
            this.labTip.TabIndex = 12;
            this.labTip.Text = "卡号/手机号(F2)：";
            // 
            // ZenrarenSearchMember
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labTip);
            this.Controls.Add(this.txtCardNumber);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZenrarenSearchMember";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(312, 33);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timerReadCard;
        public ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txtCardNumber;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSearch;
        private System.Windows.Forms.Label labTip;
    }
}
