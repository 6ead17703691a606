/*
 * A Windows Forms dialog collects a list of count-recharge items and applies every item to every
 * member card in a comma-separated card list. Items are added or edited through a RechargeCount
 * dialog, whose callback merges them into tempCountList, and the grid is rebuilt from that list
 * after each change. Saving starts a BackgroundWorker that loads each card and passes each item to
 * Recharge.Add for cards found in normal state, reporting percentage progress to a modal status
 * form shown meanwhile. On completion the status form closes, an operation log line is written,
 * MemListRefresh subscribers run, and the dialog closes.
 */
namespace JaldaLio.FormsMember
{
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using JaldaLio.Common;
    using JaldaLio.CysaLix.BLL;
    using JaldaLio.CysaLix.Model;
    using JaldaLio.Modules;
    using JaldaLio.SystemManager;
    using ZENRARENControlLibrary.ButtonEx;

    public class MemBatchPayPerRecharge : KeyShortcutForm
    {
        /// <summary>
        /// Runs the batch off the UI thread; progress reporting is switched on in
        /// InitializeComponent.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        private ZenrarenButtonEx btnExit;
        private ZenrarenButtonEx button_Save;
        private IContainer components;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        /// <summary>
        /// Modal status window shown while the worker runs; ProgressChanged updates its label and
        /// RunWorkerCompleted closes it.
        /// </summary>
        private FormStateDiagram formStateDiagram;
        private LinkLabel linkLabel_Count_Add;
        private LinkLabel linkLabel_Count_Del;
        private LinkLabel linkLabel_Count_Edit;
        /// <summary>
        /// The items to apply, and the only source BindCountGrid builds rows from; each row's
        /// hidden first cell holds the item's Guid for finding it again.
        /// </summary>
        private List<TempCountInfo> tempCountList;
        private PanelEx panelEx11;
        private DataGridView dataGridView_Count;
        /// <summary>
        /// Split with empty entries removed, so a trailing comma is harmless.
        /// </summary>
        private string memIdList;

        public event RefreshHandler MemListRefresh;

        /// <summary>
        /// memIdList: the card numbers of the members checked in the member list, each followed
        /// by a comma.
        /// </summary>
        public MemBatchPayPerRecharge(string memIdList)
        {
            this.InitializeComponent();
            this.memIdList = memIdList;
            this.tempCountList = new List<TempCountInfo>();
            this.formStateDiagram = new FormStateDiagram();
        }

        /// <summary>
        /// The member list hands in its reload here; it runs once the batch is saved.
        /// </summary>
        public void AddMemListRefresh(RefreshHandler handler)
        {
            this.MemListRefresh += handler;
        }

        public string MemIdList
        {
            get
            {
                return this.memIdList;
            }
            set
            {
                this.memIdList = value;
            }
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // Only null is rejected here; an empty string passes, the worker then loops over no
            // cards and reports 0 members.
            if (this.MemIdList == null)
            {
                MessageBox.Show("请先选择会员,再保存计次数据.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (!this.dataGridView_Count.Rows.Count.Equals(0))
                {
                    this.formStateDiagram.LabText = "批量会员充次中...";
                    // The worker must start before ShowDialog, because ShowDialog blocks until
                    // RunWorkerCompleted calls CloseMySelf.
                    this.backgroundWorker.RunWorkerAsync();
                    this.formStateDiagram.ShowDialog();
                    return;
                }
                MessageBox.Show("请先选择充次项目", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One handler serves all three link labels, told apart by their Tag values "add", "update"
        /// and "delete"; the hidden Guid column is added first, so it is cell 0 of every row.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridView_Count = new DataGridView();
            this.panelEx11 = new PanelEx();
            this.linkLabel_Count_Add = new LinkLabel();
            this.linkLabel_Count_Del = new LinkLabel();
            this.linkLabel_Count_Edit = new LinkLabel();
            this.backgroundWorker = new BackgroundWorker();
            this.btnExit = new ZenrarenButtonEx();
            this.button_Save = new ZenrarenButtonEx();
            this.panelEx11.SuspendLayout();
            ((ISupportInitialize) this.dataGridView_Count).BeginInit();
            base.SuspendLayout();
            this.dataGridViewTextBoxColumn2.HeaderText = "产品/类别";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            this.dataGridViewTextBoxColumn5.HeaderText = "类型";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 80;
            this.dataGridViewTextBoxColumn15.HeaderText = "总次数";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = style;
            this.dataGridViewTextBoxColumn16.HeaderText = "剩余次数";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "0.00";
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = style;
            this.dataGridViewTextBoxColumn17.HeaderText = "支付金额";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn18.HeaderText = "添加时间";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Guid";
            this.dataGridViewTextBoxColumn1.HeaderText = "Guid";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridView_Count.AllowUserToAddRows = false;
            this.dataGridView_Count.AllowUserToDeleteRows = false;
            this.dataGridView_Count.AllowUserToResizeRows = false;
            this.dataGridView_Count.BackgroundColor = Color.White;
            this.dataGridView_Count.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView_Count.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Count.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn15, this.dataGridViewTextBoxColumn16, this.dataGridViewTextBoxColumn17, this.dataGridViewTextBoxColumn18 });
            this.dataGridView_Count.Location = new Point(12, 12);
            this.dataGridView_Count.MultiSelect = false;
            this.dataGridView_Count.Name = "dataGridView_Count";
            this.dataGridView_Count.RowHeadersVisible = false;
            this.dataGridView_Count.RowHeadersWidth = 20;
            this.dataGridView_Count.RowTemplate.Height = 23;
            this.dataGridView_Count.ScrollBars = ScrollBars.Vertical;
            this.dataGridView_Count.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Count.Size = new Size(653, 256);
            this.dataGridView_Count.TabIndex = 31;
            this.panelEx11.CanvasColor = SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.btnExit);
            this.panelEx11.Controls.Add(this.button_Save);
            this.panelEx11.Controls.Add(this.dataGridView_Count);
            this.panelEx11.Controls.Add(this.linkLabel_Count_Edit);
            this.panelEx11.Controls.Add(this.linkLabel_Count_Del);
            this.panelEx11.Controls.Add(this.linkLabel_Count_Add);
            this.panelEx11.DisabledBackColor = Color.Empty;
            this.panelEx11.Dock = DockStyle.Fill;
            this.panelEx11.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panelEx11.Location = new Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new Size(679, 323);
            this.panelEx11.Style.Alignment = StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = Color.FromArgb(0xec, 0xf1, 0xf5);
            this.panelEx11.Style.BackColor2.Color = Color.FromArgb(0xec, 0xf1, 0xf5);
            this.panelEx11.Style.Border = eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 18;
            this.linkLabel_Count_Add.AutoSize = true;
            this.linkLabel_Count_Add.BackColor = Color.Transparent;
            this.linkLabel_Count_Add.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.linkLabel_Count_Add.LinkColor = Color.Blue;
            this.linkLabel_Count_Add.Location = new Point(12, 280);
            this.linkLabel_Count_Add.Name = "linkLabel_Count_Add";
            this.linkLabel_Count_Add.Size = new Size(74, 21);
            this.linkLabel_Count_Add.TabIndex = 32;
            this.linkLabel_Count_Add.TabStop = true;
            this.linkLabel_Count_Add.Tag = "add";
            this.linkLabel_Count_Add.Text = "添加计次";
            this.linkLabel_Count_Add.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Count_Add_LinkClicked);
            this.linkLabel_Count_Del.AutoSize = true;
            this.linkLabel_Count_Del.BackColor = Color.Transparent;
            this.linkLabel_Count_Del.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.linkLabel_Count_Del.Location = new Point(206, 280);
            this.linkLabel_Count_Del.Name = "linkLabel_Count_Del";
            this.linkLabel_Count_Del.Size = new Size(0x6a, 0x15);
            this.linkLabel_Count_Del.TabIndex = 33;
            this.linkLabel_Count_Del.TabStop = true;
            this.linkLabel_Count_Del.Tag = "delete";
            this.linkLabel_Count_Del.Text = "删除计次项目";
            this.linkLabel_Count_Del.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Count_Add_LinkClicked);
            this.linkLabel_Count_Edit.AutoSize = true;
            this.linkLabel_Count_Edit.BackColor = Color.Transparent;
            this.linkLabel_Count_Edit.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.linkLabel_Count_Edit.Location = new Point(0x5d, 280);
            this.linkLabel_Count_Edit.Name = "linkLabel_Count_Edit";
            this.linkLabel_Count_Edit.Size = new Size(0x6a, 0x15);
            this.linkLabel_Count_Edit.TabIndex = 34;
            this.linkLabel_Count_Edit.TabStop = true;
            this.linkLabel_Count_Edit.Tag = "update";
            this.linkLabel_Count_Edit.Text = "修改计次项目";
            this.linkLabel_Count_Edit.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Count_Add_LinkClicked);
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.btnExit.AccessibleRole = AccessibleRole.PushButton;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExit.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExit.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new Point(0x233, 0x112);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x66, 40);
            this.btnExit.TabIndex = 86;
            this.btnExit.Text = "退出";
            this.button_Save.AccessibleRole = AccessibleRole.PushButton;
            this.button_Save.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.button_Save.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.button_Save.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.button_Save.ForeColor = Color.White;
            this.button_Save.ImageTextSpace = 5;
            this.button_Save.Location = new Point(0x1c7, 0x112);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(0x66, 40);
            this.button_Save.TabIndex = 85;
            this.button_Save.Text = "确定";
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(679, 323);
            base.Controls.Add(this.panelEx11);
            base.Name = "MemBatchPayPerRecharge";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员批量充次";
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            ((ISupportInitialize) this.dataGridView_Count).EndInit();
            base.ResumeLayout(false);
        }

        private void linkLabel_Count_Add_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel label = (LinkLabel) sender;
            if ((label == null) || (label.Tag == null))
            {
                return;
            }
            // Unknown tags fall through the switch and do nothing.
            switch (label.Tag.ToString())
            {
                case "add":
                {
                    RechargeCount rechargeCount = new RechargeCount();
                    // The callback merges the chosen item into tempCountList and rebinds the grid.
                    rechargeCount.RechargeCountSelected += new RechargeCountHandler(this.OnRechargeCountSelected);
                    rechargeCount.ShowDialog(this);
                    return;
                }
                case "update":
                {
                    if (this.dataGridView_Count.SelectedRows.Count != 1)
                    {
                        MessageBox.Show("请选择要编辑的行.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Cell 0 is the hidden Guid column.
                    string str = this.dataGridView_Count.SelectedRows[0].Cells[0].Value.ToString();
                    RechargeCount rechargeCount = new RechargeCount();
                    rechargeCount.RechargeCountSelected += new RechargeCountHandler(this.OnRechargeCountSelected);
                    // If the dialog hands back an item with this Guid, OnRechargeCountSelected
                    // replaces it in place instead of appending.
                    rechargeCount.CurrentItem = this.GetTempCountInfo(str);
                    rechargeCount.ShowDialog(this);
                    return;
                }
                case "delete":
                {
                    if (this.dataGridView_Count.SelectedRows.Count != 1)
                    {
                        MessageBox.Show("请选择要编辑的行.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    string str2 = this.dataGridView_Count.SelectedRows[0].Cells[0].Value.ToString();
                    int num = 0;
                    // Linear search for the index of the selected row's Guid before removing it
                    // and rebuilding the grid.
                    while (num < this.tempCountList.Count)
                    {
                        if (this.tempCountList[num].Guid == str2)
                        {
                            break;
                        }
                        num++;
                    }
                    this.tempCountList.RemoveAt(num);
                    this.BindCountGrid();
                    return;
                }
            }
        }

        /// <summary>
        /// Saves every count item for every card on the worker thread, as RechargeMoney saves
        /// them for one member; a card that is missing or not in normal state is skipped. The
        /// result is the number of members recharged.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // For example "A01,B02," becomes ["A01","B02"].
            string[] cards = this.MemIdList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Recharge recharge = new Recharge();
            int done = 0;
            for (int i = 0; i < cards.Length; i++)
            {
                ModelMemCard member = new MemCard().GetModel(cards[i].Trim());
                if (member != null && member.State == CardState.Normal)
                {
                    foreach (TempCountInfo temp in this.tempCountList)
                    {
                        // The member's and the item's place keep IDs made within one hundredth apart.
                        string paymentID = "CC" + DateTime.Now.ToString("yyMMddHHmmssff") + i + "-" + this.tempCountList.IndexOf(temp);
                        // The same TempCountInfo objects are overwritten for every member, so
                        // after the loop they hold the values of the last member processed.
                        temp.RecInfo.MemID = member.ID;
                        temp.RecInfo.CardID = member.CardID;
                        temp.RecInfo.MemName = member.Name;
                        temp.RecInfo.ReCode = paymentID;
                        temp.CountInfo.CardID = member.CardID;
                        temp.CountInfo.ReCountCode = paymentID;
                        if (temp.StaffMoneyInfo != null)
                        {
                            temp.StaffMoneyInfo.GoodsID = temp.CountInfo.GoodsID;
                            temp.StaffMoneyInfo.GoodsName = temp.CountInfo.Msg;
                            temp.StaffMoneyInfo.OrderCode = paymentID;
                            temp.StaffMoneyInfo.Remark = "会员[" + member.Name + "],充次[" + temp.RecInfo.Money.ToString("0.00") + "获得提成";
                        }
                        recharge.Add(temp.RecInfo, temp.CountInfo, temp.StaffMoneyInfo);
                    }
                    done++;
                }
                // Reported for skipped cards too; with 3 cards the values are 33, 66 and 100 by
                // integer division.
                this.backgroundWorker.ReportProgress((i + 1) * 100 / cards.Length);
            }
            // Counts members recharged, not items saved.
            e.Result = done;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, since the worker was started from it.
            this.formStateDiagram.LabText = "已完成 : % " + e.ProgressPercentage.ToString();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.formStateDiagram.CloseMySelf();
            // Error is set when DoWork threw; the list and grid are kept and the dialog stays
            // open.
            if (e.Error != null)
            {
                MessageBox.Show("批量充次失败:" + e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("批量充次完成,共为 " + e.Result + " 位会员充次.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The trailing comma is trimmed only for the log text.
            SystemLogManager.writeOperationLog("会员批量充次", ManagerType.ManagerMember, "会员卡号:" + this.MemIdList.TrimEnd(','));
            if (this.MemListRefresh != null)
            {
                this.MemListRefresh();
            }
            // Clearing the list and grid before closing leaves no items behind if the form is
            // shown again.
            this.tempCountList.Clear();
            this.BindCountGrid();
            this.Close();
        }

        /// <summary>
        /// Returns the first item with a matching Guid, or null when none matches.
        /// </summary>
        private TempCountInfo GetTempCountInfo(string guid)
        {
            int num = 0;
            while (num < this.tempCountList.Count)
            {
                if (this.tempCountList[num].Guid == guid)
                {
                    return this.tempCountList[num];
                }
                num++;
            }
            return null;
        }

        private void OnRechargeCountSelected(TempCountInfo countInfo)
        {
            // A non-empty list behind an empty grid is cleared first, so the list never holds
            // items the grid no longer shows.
            if (this.dataGridView_Count.Rows.Count.Equals(0) && (this.tempCountList.Count != 0))
            {
                this.tempCountList.Clear();
            }
            bool flag = false;
            for (int i = 0; i < this.tempCountList.Count; i++)
            {
                // Every matching entry is updated, but only CountInfo and RecInfo; the existing
                // StaffMoneyInfo is kept.
                if (this.tempCountList[i].Guid == countInfo.Guid)
                {
                    this.tempCountList[i].CountInfo = countInfo.CountInfo;
                    this.tempCountList[i].RecInfo = countInfo.RecInfo;
                    flag = true;
                }
            }
            if (!flag)
            {
                // An item with a new Guid is appended at the end, so the grid shows items in the
                // order they were added.
                this.tempCountList.Add(countInfo);
            }
            this.BindCountGrid();
        }

        private void BindCountGrid()
        {
            // Rows are rebuilt from scratch in list order; the values follow the column order
            // Guid, name, type, total count, remaining count, amount, time.
            this.dataGridView_Count.Rows.Clear();
            for (int i = 0; i < this.tempCountList.Count; i++)
            {
                TempCountInfo info = this.tempCountList[i];
                // A GoodsID of 0 is shown as a category, any other value as a product.
                this.dataGridView_Count.Rows.Add(new object[] { info.Guid, info.CountInfo.Msg, (info.CountInfo.GoodsID == 0) ? "类别" : "产品", info.CountInfo.TotalCount, info.CountInfo.OverCount, info.CountInfo.Money, info.CountInfo.CreateTime });
            }
        }
    }
}
