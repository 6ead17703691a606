namespace JaldaLio.FormsMember {
	partial class ICCardMgr {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
			this.zenrarenButtonExCancel = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
			this.label_Result = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.timerOperationICCard = new System.Windows.Forms.Timer(this.components);
			this.timerDetect = new System.Windows.Forms.Timer(this.components);
			this.panelEx11.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx11
			// 
			this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx11.Controls.Add(this.zenrarenButtonExCancel);
			this.panelEx11.Controls.Add(this.label_Result);
			this.panelEx11.Controls.Add(this.label1);
			this.panelEx11.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.panelEx11.Location = new System.Drawing.Point(0, 0);
			this.panelEx11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelEx11.Name = "panelEx11";
			this.panelEx11.Size = new System.Drawing.Size(467, 89);
			this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
			this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
			this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx11.Style.GradientAngle = 90;
			this.panelEx11.TabIndex = 18;
			// 
			// zenrarenButtonExCancel
			// 
			this.zenrarenButtonExCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.zenrarenButtonExCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.zenrarenButtonExCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
			this.zenrarenButtonExCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
			this.zenrarenButtonExCancel.ForeColor = System.Drawing.Color.White;
			this.zenrarenButtonExCancel.ImageTextSpace = 5;
			this.zenrarenButtonExCancel.Location = new System.Drawing.Point(369, 24);
			this.zenrarenButtonExCancel.Name = "zenrarenButtonExCancel";
			this.zenrarenButtonExCancel.Size = new System.Drawing.Size(86, 40);
			this.zenrarenButtonExCancel.TabIndex = 39;
			this.zenrarenButtonExCancel.Text = "退出";
			// 
			// label_Result
			// 
			this.label_Result.AutoSize = true;
			this.label_Result.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_Result.ForeColor = System.Drawing.Color.Orange;
			this.label_Result.Location = new System.Drawing.Point(42, 54);
			this.label_Result.Name = "label_Result";
			this.label_Result.Size = new System.Drawing.Size(100, 21);
			this.label_Result.TabIndex = 2;
			this.label_Result.Text = "正在检测……";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Green;
			this.label1.Location = new System.Drawing.Point(41, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(260, 21);
			this.label1.TabIndex = 3;
			this.label1.Text = "请正确连接IC卡设备，然后刷卡……";
			// 
			// timerOperationICCard
			// 
			this.timerOperationICCard.Tick += new System.EventHandler(this.timerOperationICCard_Tick);
			// 
			// timerDetect
			// 
			this.timerDetect.Interval = 500;
			// 
			// ICCardMgr
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.zenrarenButtonExCancel;
			this.ClientSize = new System.Drawing.Size(467, 89);
			this.Controls.Add(this.panelEx11);
			this.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ICCardMgr";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IC卡发卡读卡操作";
			this.Deactivate += new System.EventHandler(this.ICCardMgr_Deactivate);
			this.Load += new System.EventHandler(this.ICCardMgr_Load);
			this.panelEx11.ResumeLayout(false);
			this.panelEx11.PerformLayout();
			this.ResumeLayout(false);
		}

		private DevComponents.DotNetBar.PanelEx panelEx11;
		private System.Windows.Forms.Label label_Result;
		private System.Windows.Forms.Label label1;
		private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExCancel;
		private System.Windows.Forms.Timer timerOperationICCard;
		private System.Windows.Forms.Timer timerDetect;
	}
}
