/*
 * A WinForms dialog that pages through reminder records one at a time. On load, if no list was
 * supplied, it builds one from config-gated birthday and low-stock queries, then expiring-member
 * and remaining-count queries, and appends RemindToday. Each record's Content is XML: the
 * /root/content text fills a label, and any /root/R nodes become a read-only grid. The next and
 * previous buttons shift CurrentIndex, re-render through UpdateRemindList, and pass the new index
 * to RemindNextEvent subscribers. On closing, the checkbox state is written back to the remind
 * setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;

using System.Runtime.CompilerServices;

namespace JaldaLio.SystemManager
{
    /// <summary>
    /// 提醒窗口
    /// </summary>
    public class RemindWindow : KeyShortcutForm
    {
        #region 属性
        /// <summary>
        /// Backing delegate for RemindNextEvent; it is null when nothing is subscribed, and the
        /// button handlers check that before invoking it.
        /// </summary>
        private RemindListMovedHander remindListMovedHandler;
        public event RemindListMovedHander RemindNextEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free add: take the current delegate, build a combined one, and swap it in
                // only if the field still holds what was read; if another thread changed it in
                // between, retry with the newer value.
                RemindListMovedHander handler2;
                RemindListMovedHander currentHandler = this.remindListMovedHandler;
                do
                {
                    handler2 = currentHandler;
                    currentHandler = Interlocked.CompareExchange<RemindListMovedHander>(ref this.remindListMovedHandler, (RemindListMovedHander)Delegate.Combine(handler2, value), handler2);
                }
                while (currentHandler != handler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same compare-exchange retry loop as add, using Delegate.Remove to build the
                // replacement.
                RemindListMovedHander handler2;
                RemindListMovedHander currentHandler = this.remindListMovedHandler;
                do
                {
                    handler2 = currentHandler;
                    currentHandler = Interlocked.CompareExchange<RemindListMovedHander>(ref this.remindListMovedHandler, (RemindListMovedHander)Delegate.Remove(handler2, value), handler2);
                }
                while (currentHandler != handler2);
            }
        }

        //XML文档
        private XmlDocument xmlDocument = null;
        //今日提醒事项的数据列表
        private List<ModelRemindLog> remindToday = new List<ModelRemindLog>();
        /// <summary>
        /// 今日提醒事项的数据列表
        /// </summary>
        public List<ModelRemindLog> RemindToday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read only by RemindWindow_Load, and only when RemindList is still null at that
                // point, so it must be set before the form loads.
                return this.remindToday;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.remindToday = value;
            }
        }

        //当前提醒条目数据列表
        private List<ModelRemindLog> remindList = null;
        /// <summary>
        /// 当前提醒条目数据列表
        /// </summary>
        public List<ModelRemindLog> RemindList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // If this is set before the form loads, Load runs none of the queries and shows
                // the list as given.
                return this.remindList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.remindList = value;
            }
        }

        //当前索引号
        private int currentIndex = 0;
        public int CurrentIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Index into RemindList with no range check here; the enabling of the next and
                // previous buttons is what keeps it in range.
                return this.currentIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.currentIndex = value;
            }
        }
        //显示类型
        public int ShowRemindType = 0;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labContent;
        private System.Windows.Forms.Label labCurrentNO;
        private System.Windows.Forms.Panel panel_Content;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.CheckBox cbIsLoginShow;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnNext;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnPrevious;

        /// <summary>
        /// 更新当前提醒列表
        /// </summary>
        private void UpdateRemindList()
        {
            #region CODE
            //清空列表
            panel_Content.Controls.Clear();

            //获取当前条目
            ModelRemindLog model = RemindList[CurrentIndex];

            //设置标题
            labTitle.Text = model.Title;

            //重置标题的位置
            labTitle.Location = new Point((panel_Content.Width - TextRenderer.MeasureText(model.Title, labTitle.Font).Width) / 2, labTitle.Location.Y);

            // A new document is parsed for every record shown; Content must be well-formed XML or
            // LoadXml throws.
            xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(model.Content);

            //得到值
            XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/root/content");
            // Throws NullReferenceException if the record has no /root/content node.
            string str = xmlNodeList.Item(0).InnerText;

            //显示明细
            labContent.Text = str;

            //明细行
            XmlNodeList col = xmlDocument.SelectNodes("/root/R");
            // The grid is built only when at least one R row exists; otherwise the panel stays
            // empty after the earlier Clear.
            if (col.Count > 0)
            {
                DataGridView grid = new DataGridView();

                //选择类型
                grid.ScrollBars = ScrollBars.Vertical;
                //设置要创建的用来填充数据的列集合 
                foreach (XmlNode node in col.Item(0).ChildNodes)
                {
                    // Columns come from the first R node's children, and each child needs a Text
                    // attribute. Width splits the panel evenly: 492 px with 3 children gives 164
                    // each, and with 7 children gives floor(70.28) = 70.
                    DataGridViewColumn column = new DataGridViewColumn();
                    column.HeaderText = node.Attributes["Text"].InnerText;
                    column.CellTemplate = new DataGridViewTextBoxCell();
                    column.Width = (int)Math.Floor(panel_Content.Width /
                    (double)col.Item(0).ChildNodes.Count);  //grid.Width这时值为0 
                    grid.Columns.Add(column);
                }
                //设置要填充的数据 
                foreach (XmlNode node in col)
                {
                    // Each row's Value attributes are joined with "#@#" and then split again to
                    // give one cell per child; for example, values A, B and C become "A#@#B#@#C"
                    // and then three cells.
                    string strV = "";
                    int t = 0;
                    foreach (XmlNode att in node.ChildNodes)
                    {
                        if (t == node.ChildNodes.Count - 1)
                        {
                            strV = strV + att.Attributes["Value"].Value;
                        }
                        else
                        {
                            strV = strV + att.Attributes["Value"].Value + "#@#";
                        }
                        t++;
                    }
                    string[] tt = new string[] { "#@#" };
                    grid.Rows.Add(strV.Split(tt, StringSplitOptions.None));
                }
                // The grid fills the whole content panel from its top-left corner.
                grid.Location = new Point(0, 0);
                grid.Width = panel_Content.Width;
                grid.Height = panel_Content.Height;
                grid.BorderStyle = BorderStyle.None;
                grid.RowHeadersVisible = false;
                //设置不能新增行 
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AllowUserToResizeRows = false;
                grid.MultiSelect = false;
                grid.BackgroundColor = Color.White;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                //设置不能编辑 
                grid.ReadOnly = true;
                grid.Focus();
                panel_Content.Controls.Add(grid);
            }

            //设置按钮是否可用
            if (this.CurrentIndex == 0 || RemindList.Count == 1)
            {
                // Previous is off on the first record. A list of one disables both buttons.
                btnPrevious.Enabled = false;
            }
            else
            {
                btnPrevious.Enabled = true;
            }

            // Next is off on the last record; for example, with Count 3 and index 2, Next is
            // disabled and Previous stays enabled.
            if (this.CurrentIndex == RemindList.Count - 1 || RemindList.Count == 1)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }

            //更改数字显示
            labCurrentNO.Text = string.Format("(第{0}/{1}条)", CurrentIndex + 1, RemindList.Count);
            #endregion
        }

        /// <summary>
        /// Only builds the controls; the data is gathered and shown in RemindWindow_Load.
        /// </summary>
        public RemindWindow()
        {
            InitializeComponent();
        }

        //窗口加载
        private void RemindWindow_Load(object sender, EventArgs e)
        {
            #region CODE
            // Records are added in a fixed order: birthdays, stock warnings, expiring members,
            // remaining counts, then RemindToday. Any query that returns null adds nothing.
            if (RemindList == null)
            {
                this.RemindList = new List<ModelRemindLog>();

                //查询生日会员
                if (ZENRARENConfig.EnableRemindBirthday)
                {
                    ModelRemindLog model1 = new JaldaLio.CysaLix.BLL.MemCard().GetBirthdayMember(DateTime.Now);
                    if (model1 != null)
                        this.RemindList.Add(model1);
                }

                //查询产品提醒
                if (ZENRARENConfig.EnableRemindProduct)
                {
                    ModelRemindLog model4 = new JaldaLio.CysaLix.BLL.Goods().GetWarningGoods(ZENRARENConfig.Remind_GoodsWarningNumber);
                    if (model4 != null)
                        this.RemindList.Add(model4);
                }

                //获取到期会员
                ModelRemindLog model2 = new CysaLix.BLL.MemCard().GetDeadlineMember();
                // The expiring-member and remaining-count queries are not gated by any config
                // flag; GetMemTime is called with 3.
                if (model2 != null)
                    this.RemindList.Add(model2);

                //获取会员余次
                ModelRemindLog model3 = new JaldaLio.CysaLix.BLL.MemCard().GetMemTime(3);
                if (model3 != null)
                    this.RemindList.Add(model3);

                // RemindToday entries always come after the generated ones.
                this.RemindList.AddRange(this.RemindToday);
            }

            // With an empty list nothing is rendered, so the labels keep their designer text.
            if (this.RemindList.Count > 0)
            {
                UpdateRemindList();
            }

            // Type 1 is a view-only mode: the checkbox is hidden and the caption changes.
            if (this.ShowRemindType == 1)
            {
                cbIsLoginShow.Visible = false;
                this.Text = "查看提醒";
            }

            // Loads the current setting into the checkbox; FormClosing compares against it to
            // decide whether to save.
            cbIsLoginShow.Checked = ZENRARENConfig.EnableSystemRemind;
            #endregion
        }

        /// <summary>
        /// 点击"下一条"按钮
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            #region CODE
            // The index moves and the view re-renders before the handler runs, so subscribers
            // receive the new index. The index is not bounds-checked here, because the button is
            // disabled on the last record.
            if (this.remindListMovedHandler != null)
            {
                //准备当前的索引
                int _curnetIndex = this.CurrentIndex;
                CurrentIndex = _curnetIndex + 1;
                this.UpdateRemindList();
                this.remindListMovedHandler(this.CurrentIndex);
            }
            else
            {
                //准备当前的索引
                int _curnetIndex = this.CurrentIndex;
                CurrentIndex = _curnetIndex + 1;
                this.UpdateRemindList();
            }
            #endregion
        }

        /// <summary>
        /// 点击“上一条”按钮
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            #region CODE
            // Mirror of btnNext_Click, moving back one record; it relies on the button being
            // disabled at index 0.
            if (this.remindListMovedHandler != null)
            {
                //准备当前的索引
                int _curnetIndex = this.CurrentIndex;
                CurrentIndex = _curnetIndex - 1;
                this.UpdateRemindList();
                this.remindListMovedHandler(this.CurrentIndex);
            }
            else
            {
                //准备当前的索引
                int _curnetIndex = this.CurrentIndex;
                CurrentIndex = _curnetIndex - 1;
                this.UpdateRemindList();
            }
            #endregion
        }

        private void RemindWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region CODE

            // The setting is persisted only when the checkbox differs from it, while the in-memory
            // flag is always synced. In type 1 the hidden checkbox still holds the loaded value,
            // so nothing is saved.
            if (this.cbIsLoginShow.Checked != ZENRARENConfig.EnableSystemRemind)
            {
                ZENRARENConfig.UpdateAutoRemindField(this.cbIsLoginShow.Checked);
            }

            ZENRARENConfig.EnableSystemRemind = this.cbIsLoginShow.Checked;
            #endregion
        }

        /// <summary>
        /// Releases the designer component container, if any, before the base form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. buttonX1 has DialogResult Cancel, which closes a modally shown form and
        /// so runs FormClosing; btnNext sits at x=233, left of btnPrevious at x=325.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labContent = new System.Windows.Forms.Label();
            this.labCurrentNO = new System.Windows.Forms.Label();
            this.panel_Content = new System.Windows.Forms.Panel();
            this.labTitle = new System.Windows.Forms.Label();
            this.cbIsLoginShow = new System.Windows.Forms.CheckBox();
            this.btnNext = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnPrevious = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.flowLayoutPanel1);
            this.panelEx1.Controls.Add(this.labCurrentNO);
            this.panelEx1.Controls.Add(this.panel_Content);
            this.panelEx1.Controls.Add(this.labTitle);
            this.panelEx1.Controls.Add(this.cbIsLoginShow);
            this.panelEx1.Controls.Add(this.btnNext);
            this.panelEx1.Controls.Add(this.btnPrevious);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(511, 486);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.labContent);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 50);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(492, 45);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // labContent
            // 
            this.labContent.AutoSize = true;
            this.labContent.Location = new System.Drawing.Point(6, 3);
            this.labContent.Name = "labContent";
            this.labContent.Size = new System.Drawing.Size(63, 20);
            this.labContent.TabIndex = 0;
            this.labContent.Text = "Content";
            // 
            // labCurrentNO
            // 
            this.labCurrentNO.AutoSize = true;
            this.labCurrentNO.BackColor = System.Drawing.Color.Transparent;
            this.labCurrentNO.Location = new System.Drawing.Point(229, 397);
            this.labCurrentNO.Name = "labCurrentNO";
            this.labCurrentNO.Size = new System.Drawing.Size(69, 20);
            this.labCurrentNO.TabIndex = 20;
            this.labCurrentNO.Text = "(第1/2条)";
            // 
            // panel_Content
            // 
            this.panel_Content.BackColor = System.Drawing.Color.Transparent;
            this.panel_Content.Location = new System.Drawing.Point(10, 95);
            this.panel_Content.Name = "panel_Content";
            this.panel_Content.Size = new System.Drawing.Size(492, 299);
            this.panel_Content.TabIndex = 15;
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.Location = new System.Drawing.Point(12, 19);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(42, 21);
            this.labTitle.TabIndex = 14;
            this.labTitle.Text = "Title";
            // 
            // cbIsLoginShow
            // 
            this.cbIsLoginShow.AutoSize = true;
            this.cbIsLoginShow.BackColor = System.Drawing.Color.Transparent;
            this.cbIsLoginShow.Checked = true;
            this.cbIsLoginShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsLoginShow.Location = new System.Drawing.Point(15, 442);
            this.cbIsLoginShow.Name = "cbIsLoginShow";
            this.cbIsLoginShow.Size = new System.Drawing.Size(154, 24);
            this.cbIsLoginShow.TabIndex = 13;
            this.cbIsLoginShow.Text = "登录时显示今日提醒";
            this.cbIsLoginShow.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.ImageTextSpace = 5;
            this.btnNext.Location = new System.Drawing.Point(233, 430);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 44);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "下一条";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrevious.ForeColor = System.Drawing.Color.White;
            this.btnPrevious.ImageTextSpace = 5;
            this.btnPrevious.Location = new System.Drawing.Point(325, 430);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 44);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "上一条";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(417, 430);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(86, 44);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // RemindWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 486);
            this.Controls.Add(this.panelEx1);
            this.Name = "RemindWindow";
            this.Text = "今日提醒";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemindWindow_FormClosing);
            this.Load += new System.EventHandler(this.RemindWindow_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
