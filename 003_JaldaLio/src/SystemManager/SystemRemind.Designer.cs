namespace JaldaLio.SystemManager
{
    partial class SystemRemind
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The overdue-member list: one link a period above the grid, the member's details from
        /// the grid's right-click menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkLabel_Week = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Month = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Three = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Hand = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Year = new System.Windows.Forms.LinkLabel();
            this.dgvOverdue = new System.Windows.Forms.DataGridView();
            this.Column_Mem_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_Member = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ShowMSG = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverdue)).BeginInit();
            this.contextMenuStrip_Member.SuspendLayout();
            this.SuspendLayout();
            System.Windows.Forms.LinkLabel[] links = { this.linkLabel_Week, this.linkLabel_Month, this.linkLabel_Three, this.linkLabel_Hand, this.linkLabel_Year };
            string[] names = { "linkLabel_Week", "linkLabel_Month", "linkLabel_Three", "linkLabel_Hand", "linkLabel_Year" };
            string[] texts = { "过期一周以上", "过期一个月以上", "过期三个月以上", "过期半年以上", "过期一年以上" };
            for (int i = 0; i < links.Length; i++)
            {
                links[i].AutoSize = true;
                links[i].Location = new System.Drawing.Point(12 + i * 110, 12);
                links[i].Name = names[i];
                links[i].Text = texts[i];
                links[i].LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Week_LinkClicked);
            }
            this.Column_Mem_ID.HeaderText = "编号";
            this.Column_Mem_ID.Name = "Column_Mem_ID";
            this.Column_Mem_ID.Visible = false;
            this.Column_CardID.HeaderText = "会员卡号";
            this.Column_CardID.Name = "Column_CardID";
            this.Column_Name.HeaderText = "姓名";
            this.Column_Name.Name = "Column_Name";
            this.Column_Mobile.HeaderText = "手机";
            this.Column_Mobile.Name = "Column_Mobile";
            this.Column_Point.HeaderText = "积分";
            this.Column_Point.Name = "Column_Point";
            this.dgvOverdue.AllowUserToAddRows = false;
            this.dgvOverdue.AllowUserToDeleteRows = false;
            this.dgvOverdue.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOverdue.BackgroundColor = System.Drawing.Color.White;
            this.dgvOverdue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_Mem_ID, this.Column_CardID, this.Column_Name, this.Column_Mobile, this.Column_Point });
            this.dgvOverdue.Location = new System.Drawing.Point(12, 40);
            this.dgvOverdue.MultiSelect = false;
            this.dgvOverdue.Name = "dgvOverdue";
            this.dgvOverdue.ReadOnly = true;
            this.dgvOverdue.RowHeadersVisible = false;
            this.dgvOverdue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOverdue.Size = new System.Drawing.Size(560, 360);
            this.dgvOverdue.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_List_Mem_CellMouseClick);
            this.contextMenuStrip_Member.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_ShowMSG });
            this.contextMenuStrip_Member.Name = "contextMenuStrip_Member";
            this.ToolStripMenuItem_ShowMSG.Name = "ToolStripMenuItem_ShowMSG";
            this.ToolStripMenuItem_ShowMSG.Text = "查看会员资料";
            this.ToolStripMenuItem_ShowMSG.Click += new System.EventHandler(this.ToolStripMenuItem_ShowMSG_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 412);
            this.Controls.AddRange(links);
            this.Controls.Add(this.dgvOverdue);
            this.Name = "SystemRemind";
            this.Text = "会员到期提醒";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverdue)).EndInit();
            this.contextMenuStrip_Member.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel linkLabel_Week;
        private System.Windows.Forms.LinkLabel linkLabel_Month;
        private System.Windows.Forms.LinkLabel linkLabel_Three;
        private System.Windows.Forms.LinkLabel linkLabel_Hand;
        private System.Windows.Forms.LinkLabel linkLabel_Year;
        private System.Windows.Forms.DataGridView dgvOverdue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Mem_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Point;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Member;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ShowMSG;
    }
}
