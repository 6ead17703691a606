/*
 * Lets the user pick which grid fields are shown, and in what order, for either the member list or
 * the product list, as chosen by IsMemFieldsList. On load, the saved setting string ("key^flag"
 * pieces joined by "|") is read from ZENRARENConfig and parsed into a CheckedListBox, matching
 * each key against fieldsList, and fields the setting lacks are appended. Up and down buttons
 * reorder entries. Save turns the list back into the same format, writes it to the INI file and to
 * the config, raises GridOrderSeted and closes. IsMemFieldsList and fieldsList must be set before
 * the form is shown.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using JaldaLio.Modules;
using JaldaLio.Common;
using JaldaLio.FormsProduct;
using ZENRARENControlLibrary.ButtonEx;
using System.Collections.Generic;

namespace JaldaLio.SystemManager
{
    /// <summary>
    /// 设置显示字段
    /// </summary>
    public class FieldOrder : KeyShortcutForm
    {
        public FieldOrder()
        {
            // InitializeComponent hooks FieldOrder_Load to Load, so parsing runs only when the
            // form is shown, not here.
            InitializeComponent();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void FieldOrder_Load(object sender, EventArgs e)
        {
            this.Text = "设置显示字段";
            // This flag also decides, in btnSave_Click, which INI key and config property the
            // result goes back to, so both ends use the same list.
            this.fieldSetting = (this.IsMemFieldsList ? ZENRARENConfig.Face_MListField : ZENRARENConfig.Face_GListField);
            this.LoadFields();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void LoadFields()
        {
            string str;
            int index;
            string text1;
            int length;
            string text2;
            bool flag;
            GridField field;

            // A saved string such as "|a^1|b^0|" splits into "", "a^1", "b^0", "". The empty
            // pieces find no field, unless a field's key is empty, and are dropped like any
            // unknown key.
            string[] strArray = this.fieldSetting.Split('|');

            for (index = 0; index < strArray.Length; ++index)
            {
                str = strArray[index];
                length = str.IndexOf("^");

                if (length != -1)
                {
                    text1 = str.Substring(0, length);
                    // Only exactly "1" after the caret ticks the field. "a^0", "a^" or "a^x" all
                    // give an unticked entry.
                    flag = str.Substring(length + 1) == "1" ? true : false;
                }
                else
                {
                    text1 = str;
                    // A piece with no caret, such as plain "a", counts as ticked.
                    flag = true;
                }

                text2 = text1;
                field = this.FindField(text2);
                if (field != null)
                {
                    this.ListBox_Fields.Items.Add(new DictionaryEntry(field.Field, field.FieldName), flag);
                }
            }
            foreach (GridField gridField in this.fieldsList)
            {
                // Appends fields from fieldsList that the setting does not list, found by whether
                // the loop above already added them, so new fields go to the end of the list.
                if (!this.ListBox_Fields.Items.Contains(new DictionaryEntry(gridField.Field, gridField.FieldName)))
                {
                    // The tick here is a plain substring test on the whole setting, so a new field
                    // "Name" is ticked when "NickName" is saved. A field absent from the text
                    // starts unticked.
                    this.ListBox_Fields.Items.Add(new DictionaryEntry(gridField.Field, gridField.FieldName), this.fieldSetting.IndexOf(gridField.Field) != -1);
                }
            }
            // Items are DictionaryEntry values, so the list shows Value (the FieldName) while Key
            // (the Field) is what gets saved.
            this.ListBox_Fields.ValueMember = "Key";
            this.ListBox_Fields.DisplayMember = "Value";
        }

        /// <summary>
        /// 根据字段名查找字段信息
        /// </summary>
        private GridField FindField(string fieldName)
        {
            // Stays null; a match returns from inside the loop, so the first field whose Field
            // equals the name exactly wins.
            GridField fieldInfo = null;
            foreach (GridField fieldInfo2 in this.fieldsList)
            {
                if (fieldInfo2.Field == fieldName)
                {
                    return fieldInfo2;
                }
            }

            return fieldInfo;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            StringBuilder builder;
            int i;
            DictionaryEntry listField;
            string key;
            if (this.IsMemFieldsList)
            {
                // The leading "|" puts a "|" before every key, so every key is enclosed by "|".
                builder = new StringBuilder("|");
                for (i = 0; i < this.ListBox_Fields.Items.Count; i++)
                {
                    if (this.ListBox_Fields.CheckedItems.Contains(this.ListBox_Fields.Items[i]))
                    {
                        listField = (DictionaryEntry)this.ListBox_Fields.Items[i];
                        key = listField.Key.ToString();
                        builder.Append(key + "^1|");
                    }
                    else
                    {
                        listField = (DictionaryEntry)this.ListBox_Fields.Items[i];
                        key = listField.Key.ToString();
                        builder.Append(key + "^0|");
                    }
                }
                // The INI file keeps the setting across runs. The next line updates the in-memory
                // copy that the next FieldOrder_Load reads.
                new INIFile().IniWriteValue("config", "MemberVisibleField", builder.ToString());

                ZENRARENConfig.Face_MListField = builder.ToString();

                // Raised only after the config holds the new string, so handlers that rebuild the
                // grid see the new order.
                if (this.GridOrderSeted != null)
                {
                    this.GridOrderSeted();
                }
                this.Close();
                return;
            }
            // Product-list branch: the same encoding as above, stored under ProductVisibleField
            // and Face_GListField instead.
            builder = new StringBuilder("|");
            for (i = 0; i < this.ListBox_Fields.Items.Count; i++)
            {
                if (this.ListBox_Fields.CheckedItems.Contains(this.ListBox_Fields.Items[i]))
                {
                    listField = (DictionaryEntry)this.ListBox_Fields.Items[i];
                    key = listField.Key.ToString();
                    builder.Append(key + "^1|");
                }
                else
                {
                    listField = (DictionaryEntry)this.ListBox_Fields.Items[i];
                    key = listField.Key.ToString();
                    builder.Append(key + "^0|");
                }
            }
            new INIFile().IniWriteValue("config", "ProductVisibleField", builder.ToString());

            ZENRARENConfig.Face_GListField = builder.ToString();

            if (this.GridOrderSeted != null)
            {
                this.GridOrderSeted.Invoke();
            }
            this.Close();
        }

        /// <summary>
        /// 上移
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Kept in a field because the list's own SelectedIndex shifts once items are inserted
            // or removed.
            this.selectedIndex = this.ListBox_Fields.SelectedIndex;
            if (this.selectedIndex == -1)
            {
                MessageBox.Show("请选择要移动的项");
            }
            else if (this.selectedIndex != 0)
            {
                DictionaryEntry selectedItem = (DictionaryEntry)this.ListBox_Fields.SelectedItem;
                string key = selectedItem.Key.ToString();
                string str2 = selectedItem.Value.ToString();
                // A copy goes in above the item and the original, now one further down, is then
                // removed, so the item moves up by one. The copy does not keep the old tick, so the
                // next lines tick it and select it again.
                this.ListBox_Fields.Items.Insert(this.selectedIndex - 1, new DictionaryEntry(key, str2));
                // Example: selecting index 2 inserts the copy at 1, pushing the original to 3,
                // which is removed here.
                this.ListBox_Fields.Items.RemoveAt(this.selectedIndex + 1);

                this.ListBox_Fields.SetItemCheckState(this.selectedIndex - 1, CheckState.Checked);
                this.ListBox_Fields.SelectedIndex = this.selectedIndex - 1;
            }
        }

        /// <summary>
        /// 下移
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Unlike moving up, no selection here is ignored silently, and the last item cannot
            // move further down.
            this.selectedIndex = this.ListBox_Fields.SelectedIndex;
            if (this.selectedIndex != -1)
            {
                if (this.selectedIndex != (this.ListBox_Fields.Items.Count - 1))
                {
                    DictionaryEntry selectedItem = (DictionaryEntry)this.ListBox_Fields.SelectedItem;

                    string key = selectedItem.Key.ToString();
                    string str2 = selectedItem.Value.ToString();

                    // The index is read into selectedIndex first because removing the item changes
                    // the list's SelectedIndex.
                    this.ListBox_Fields.Items.RemoveAt(this.ListBox_Fields.SelectedIndex);
                    // Example: with [a, b, c] and b selected, removing gives [a, c] and inserting
                    // at 2 gives [a, c, b].
                    this.ListBox_Fields.Items.Insert(this.selectedIndex + 1, new DictionaryEntry(key, str2));

                    // The moved entry always ends up ticked, whatever its tick was before the
                    // move.
                    this.ListBox_Fields.SetItemCheckState(this.selectedIndex + 1, CheckState.Checked);
                    this.ListBox_Fields.SelectedIndex = this.selectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// 卸载
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化部件
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.ListBox_Fields = new System.Windows.Forms.CheckedListBox();
            this.btnExit = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnDown = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnUp = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnSave = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx11.SuspendLayout();
            this.SuspendLayout();
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.ListBox_Fields);
            this.panelEx11.Controls.Add(this.btnExit);
            this.panelEx11.Controls.Add(this.btnDown);
            this.panelEx11.Controls.Add(this.btnUp);
            this.panelEx11.Controls.Add(this.btnSave);
            this.panelEx11.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(339, 345);
            this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 19;
            this.ListBox_Fields.FormattingEnabled = true;
            this.ListBox_Fields.Location = new System.Drawing.Point(12, 12);
            this.ListBox_Fields.Name = "ListBox_Fields";
            this.ListBox_Fields.ScrollAlwaysVisible = true;
            this.ListBox_Fields.Size = new System.Drawing.Size(253, 256);
            this.ListBox_Fields.TabIndex = 91;
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new System.Drawing.Point(197, 284);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 38);
            this.btnExit.TabIndex = 90;
            this.btnExit.Text = "退出";
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnDown.ForeColor = System.Drawing.Color.White;
            this.btnDown.ImageTextSpace = 5;
            this.btnDown.Location = new System.Drawing.Point(271, 150);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(54, 37);
            this.btnDown.TabIndex = 89;
            this.btnDown.Text = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnUp.ForeColor = System.Drawing.Color.White;
            this.btnUp.ImageTextSpace = 5;
            this.btnUp.Location = new System.Drawing.Point(271, 62);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(54, 37);
            this.btnUp.TabIndex = 89;
            this.btnUp.Text = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImageTextSpace = 5;
            this.btnSave.Location = new System.Drawing.Point(57, 284);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 37);
            this.btnSave.TabIndex = 89;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 345);
            this.Controls.Add(this.panelEx11);
            this.Name = "FieldOrder";
            this.Text = "显示字段";
            this.Load += new System.EventHandler(this.FieldOrder_Load);
            this.panelEx11.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx11;
        private CheckedListBox ListBox_Fields;

        private ZenrarenButtonEx btnExit;
        private ZenrarenButtonEx btnSave;
        private ZenrarenButtonEx btnDown;
        private ZenrarenButtonEx btnUp;

        /// <summary>
        /// The setting string copied from ZENRARENConfig at load; it is parsed by LoadFields and is
        /// also used for the substring tick test on appended fields.
        /// </summary>
        private string fieldSetting;

        /// <summary>
        /// True selects the member-list setting and the MemberVisibleField key; false selects the
        /// product ones.
        /// </summary>
        public bool IsMemFieldsList;

        private int selectedIndex;

        /// <summary>
        /// 数据集合对象
        /// </summary>
        public List<GridField> fieldsList;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 数据网格重新排列完成事件
        /// </summary>
        public event GridOrderSetedHandler GridOrderSeted;
    }
}
