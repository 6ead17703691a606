/*
 * Adds or edits an expiry reminder tied to one card. On load it fills the reminder-type list from
 * the RemindType cache, with a placeholder row first, then copies any existing CurrentItem into
 * the date, note and type controls. Saving checks the type, builds a ModelRemindRule and passes
 * the resulting TempRemind to the over event's subscribers. With no subscriber, nothing is built.
 * The settings link opens the type editor and rebinds the list whenever that dialog raises its
 * remind event.
 */
namespace JaldaLio.FormsMember
{
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Data;

    using System.Windows.Forms;
    using JaldaLio.CysaLix.BLL;

    using JaldaLio.CysaLix.Model;
    using ZENRARENControlLibrary.ButtonEx;

    using ZENRARENControlLibrary.TextBoxEx;

    public class OverRemindAdd : KeyShortcutForm
    {
        /// <summary>
        /// Set by the caller before saving; it becomes the note prefix and is passed into every
        /// rule built here.
        /// </summary>
        public string CurrentCardID;
        private OverHandler overHandler;
        /// <summary>
        /// When set before Load, the form edits this item; after a save it holds the item handed to
        /// the over subscribers.
        /// </summary>
        public TempRemind CurrentItem;
        private IContainer components;
        private PanelEx panelEx1;
        private ZenrarenButtonEx buttonX1;
        private ZenrarenTextBoxEx txtRemindContent;
        private Label label3;
        private DateTimePicker TextBox_PastTime;
        private Label label2;
        private LinkLabel linkLabel1;
        private ComboBox cbxRemind;
        private Label label1;
        private ZenrarenButtonEx btnSave;

        public OverRemindAdd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Explicit accessors keep subscribers in overHandler, which btnSave_Click checks for null
        /// and then invokes directly.
        /// </summary>
        public event OverHandler over
        {
            add
            {
                this.overHandler = (OverHandler)Delegate.Combine(this.overHandler, value);
            }
            remove
            {
                this.overHandler = (OverHandler)Delegate.Remove(this.overHandler, value);
            }
        }

        private void BindRemindTypes()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("TypeName", typeof(string));
            // Placeholder row at index 0 with ID 0; the string "0" is converted to fit the int
            // column.
            table.Rows.Add(new object[] { "0", "==请选择==" });
            foreach (DataRow row in new RemindType().GetModelByCache().Tables[0].Rows)
            {
                table.Rows.Add(new object[] { row["ID"], row["TypeName"] });
            }
            // Setting DataSource replaces the designer's single empty item and its "Value" member
            // names.
            cbxRemind.DataSource = table;
            cbxRemind.DisplayMember = "TypeName";
            cbxRemind.ValueMember = "ID";
            cbxRemind.SelectedIndex = 0;
        }

        private void OverRemindAdd_Load(object sender, EventArgs e)
        {
            base.Text = "到期提醒设置";
            this.BindRemindTypes();
            if (this.CurrentItem != null)
            {
                this.TextBox_PastTime.Text = this.CurrentItem.RemindruleInfo.Date;
                this.txtRemindContent.Text = this.CurrentItem.RemindruleInfo.Content;
                // Selecting by value needs the DataSource from BindRemindTypes to be bound first; a
                // TypeID missing from the list leaves the selection unchanged.
                this.cbxRemind.SelectedValue = this.CurrentItem.RemindruleInfo.TypeID;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The index is checked, not the value, since every real type sits at index 1 or later.
            if (this.cbxRemind.SelectedIndex == 0)
            {
                MessageBox.Show("请选择事件名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The note is stored with the card ID and "会员：" in front, so reopening an item
                // shows that prefix in the note box; it is only added when not already present.
                string notePrefix = this.CurrentCardID + "会员：";
                string noteText = this.txtRemindContent.Text.StartsWith(notePrefix, StringComparison.Ordinal) ? this.txtRemindContent.Text : notePrefix + this.txtRemindContent.Text;
                // int.Parse succeeds because the bound ID column is int; the placeholder can't
                // reach here.
                ModelRemindRule remindRuleInfo = new ModelRemindRule(this.cbxRemind.Text, noteText, this.CurrentCardID, 0, this.TextBox_PastTime.Text, "", "", int.Parse(this.cbxRemind.SelectedValue.ToString()));
                if (this.overHandler != null)
                {
                    if (this.CurrentItem == null)
                    {
                        this.CurrentItem = new TempRemind(remindRuleInfo);
                    }
                    else
                    {
                        // A nonzero ID is copied so the replacement rule keeps the existing item's
                        // ID; otherwise the ID stays as constructed.
                        if (this.CurrentItem.RemindruleInfo.ID != 0)
                        {
                            remindRuleInfo.ID = this.CurrentItem.RemindruleInfo.ID;
                        }
                        this.CurrentItem.RemindruleInfo = remindRuleInfo;
                    }
                    this.overHandler(this.CurrentItem);
                }
            }
        }

        /// <summary>
        /// Rebinding sets the selection back to the placeholder, so a type chosen earlier must be
        /// picked again.
        /// </summary>
        private void ReloadRemindTypes()
        {
            this.BindRemindTypes();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmRemindType type = new frmRemindType();
            type.remind += new RemindHandler(this.ReloadRemindTypes);
            type.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗口自动生成代码

        /// <summary>
        /// buttonX1's Cancel DialogResult closes the form when it is shown with ShowDialog; btnSave
        /// has no DialogResult and does not close it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new PanelEx();
            this.txtRemindContent = new ZenrarenTextBoxEx();
            this.label3 = new Label();
            this.TextBox_PastTime = new DateTimePicker();
            this.label2 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.cbxRemind = new ComboBox();
            this.label1 = new Label();
            this.btnSave = new ZenrarenButtonEx();
            this.buttonX1 = new ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.txtRemindContent);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.TextBox_PastTime);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.linkLabel1);
            this.panelEx1.Controls.Add(this.cbxRemind);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(0x1d1, 0x13e);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0xec, 0xf1, 0xf5);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0xec, 0xf1, 0xf5);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            this.txtRemindContent.BorderColor = System.Drawing.Color.DimGray;
            this.txtRemindContent.HasBorder = true;
            this.txtRemindContent.ItemHeight = 0;
            this.txtRemindContent.Location = new System.Drawing.Point(0x61, 0x5d);
            this.txtRemindContent.Multiline = true;
            this.txtRemindContent.Name = "txtRemindContent";
            this.txtRemindContent.NullText = "";
            this.txtRemindContent.NullTextFont = new System.Drawing.Font("SimSun", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.txtRemindContent.NullTextForeColor = System.Drawing.Color.FromArgb(0x66, 0x66, 0x66);
            this.txtRemindContent.ScrollBars = ScrollBars.Vertical;
            this.txtRemindContent.Size = new System.Drawing.Size(0x144, 0x7f);
            this.txtRemindContent.TabIndex = 0x7b;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(40, 0x5d);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x33, 20);
            this.label3.TabIndex = 0x7a;
            this.label3.Text = "备注：";
            this.TextBox_PastTime.Format = DateTimePickerFormat.Short;
            this.TextBox_PastTime.Location = new System.Drawing.Point(0x61, 0x3d);
            this.TextBox_PastTime.Name = "TextBox_PastTime";
            this.TextBox_PastTime.Size = new System.Drawing.Size(0xbc, 0x1a);
            this.TextBox_PastTime.TabIndex = 0x79;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 0x40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x4f, 20);
            this.label2.TabIndex = 0x78;
            this.label2.Text = "到期时间：";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Location = new System.Drawing.Point(0x123, 30);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(0x25, 20);
            this.linkLabel1.TabIndex = 0x77;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "设置";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.cbxRemind.DisplayMember = "Value";
            this.cbxRemind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxRemind.Items.AddRange(new object[] { "" });
            this.cbxRemind.Location = new System.Drawing.Point(0x61, 0x1b);
            this.cbxRemind.Name = "cbxRemind";
            this.cbxRemind.Size = new System.Drawing.Size(0xbc, 0x1c);
            this.cbxRemind.TabIndex = 0x76;
            this.cbxRemind.ValueMember = "Value";
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x4f, 20);
            this.label1.TabIndex = 0x75;
            this.label1.Text = "事件名称：";
            this.btnSave.AccessibleRole = AccessibleRole.PushButton;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnSave.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImageTextSpace = 5;
            this.btnSave.Location = new System.Drawing.Point(0xf3, 0x106);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(0x66, 40);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "确定";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.DialogResult = DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0x4f, 0x99, 0xd7);
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0x4f, 0x99, 0xd7);
            this.buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(0x15f, 0x106);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(0x66, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1d1, 0x13e);
            base.Controls.Add(this.panelEx1);
            base.Name = "OverRemindAdd";
            this.Text = "到期提醒设置";
            base.Load += new EventHandler(this.OverRemindAdd_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            base.ResumeLayout(false);
        }
        #endregion 窗口自动生成代码
    }
}
