/*
 * Lets the user choose which goods fields appear in a grid and in a printed goods report, then
 * prints that report. IsMemFieldsList selects between the member and product field-configuration
 * strings, and it must be set before the form loads. On load, the chosen string is split into a
 * selected list and an available list, and the grid is rebuilt from the same string. Moving items
 * between the two checked lists writes the string back to the INI file and the shared config, then
 * rebuilds the grid. Printing writes the grid's columns and widths into report template XML and
 * shows a FastReport with totals.
 */
using DevComponents.DotNetBar;
using FastReport;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.Properties;
using JaldaLio.CysaLix.BLL;
using ZENRARENControlLibrary;

namespace JaldaLio.FormsProduct
{
    public class GoodsPrint : KeyShortcutForm
    {
        /// <summary>
        /// Chooses Face_MListField and the "MemberVisibleField" INI key over Face_GListField and
        /// "ProductVisibleField" when loading, building the grid and saving. It is read in the Load
        /// handler, so it must be set before the form is shown.
        /// </summary>
        public  bool IsMemFieldsList;
        /// <summary>
        /// The configuration string captured at Load, shaped like "|Price^1|Unit^1|";
        /// LoadFieldLists splits it into the two lists.
        /// </summary>
        private string fieldConfig;
        private string[] conditions;
        /// <summary>
        /// The constructor points this at the same list object as goodsFields, and FindField
        /// searches it.
        /// </summary>
        public List<GridField> fieldsList;
        private int pageSize;
        private int pageIndex;
        /// <summary>
        /// Passed by ref to Goods.GetList on every fetch.
        /// </summary>
        private int recordCount;
        private List<GridField> goodsFields;
        private IContainer components;
        private PanelEx panelEx11;
        private GroupBox groupBox_OK;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnExit;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnPrint;
        private GroupBox groupBox_Can;
        private CheckedListBox ListBox_Yes;
        private CheckedListBox ListBox_Fields;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnOK;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnOut;
        private GroupBox groupBox1;
        private DataGridView dataGridView_List;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn GoodsCode;
        private DataGridViewTextBoxColumn GName;

        public GoodsPrint()
        {
            this.InitializeComponent();
            // The grid shows its designer columns and the chosen fields only (BuildGridColumns).
            this.dataGridView_List.AutoGenerateColumns = false;
            // The goods fields AddGoodsFields fills are the list FindField and LoadFieldLists read.
            this.goodsFields = new List<GridField>();
            this.fieldsList = this.goodsFields;
        }

        /// <summary>
        /// Linear search by field key that returns the first match. It returns null for an unknown
        /// or empty name, and callers use that to skip such config entries.
        /// </summary>
        private GridField FindField(string fieldName)
        {
            foreach (GridField field in this.fieldsList)
            {
                if (field.Field == fieldName)
                {
                    return field;
                }
            }
            return null;
        }

        private void LoadFieldLists()
        {
            string[] strArray = this.fieldConfig.Split("|".ToCharArray());
            bool flag = false;
            for (int i = 0; i < strArray.Length; i++)
            {
                string str = strArray[i];
                // An entry without "^" counts as selected, while an entry with "^" is selected
                // only when its suffix is exactly "1". For example, "|Price^1|Unit^0|Point" splits
                // into "", "Price^1", "Unit^0" and "Point". The empty entry matches no field,
                // Price and Point go to ListBox_Yes, and Unit goes to ListBox_Fields.
                int index = str.IndexOf("^");
                string str2 = (index != -1) ? str.Substring(0, index) : str;
                if (index == -1)
                {
                    flag = true;
                }
                else
                {
                    flag = str.Substring(index + 1) == "1";
                }
                GridField field = this.FindField(str2);
                if (field != null)
                {
                    if (!flag)
                    {
                        this.ListBox_Fields.Items.Add(new DictionaryEntry(field.Field, field.FieldName), false);
                    }
                    else
                    {
                        this.ListBox_Yes.Items.Add(new DictionaryEntry(field.Field, field.FieldName), false);
                    }
                }
            }
            // Fields the string never names after a "|" go to the available list. Such a field is
            // pre-checked only when its name still occurs somewhere in the string, for instance
            // inside a longer field name.
            foreach (GridField field2 in this.fieldsList)
            {
                if (this.fieldConfig.IndexOf("|" + field2.Field) == -1)
                {
                    this.ListBox_Fields.Items.Add(new DictionaryEntry(field2.Field, field2.FieldName), this.fieldConfig.IndexOf(field2.Field) != -1);
                }
            }
            // Items are DictionaryEntry values, so Key holds the field key and Value the caption
            // shown.
            this.ListBox_Yes.ValueMember = "Key";
            this.ListBox_Yes.DisplayMember = "Value";
            this.ListBox_Fields.ValueMember = "Key";
            this.ListBox_Fields.DisplayMember = "Value";
        }

        private void RefreshGrid()
        {
            // This call's DataSet is not kept; BindGoodsData fetches again with the search
            // conditions.
            new Goods().GetList(this.pageSize, this.pageIndex, ref this.recordCount, null);
            // Must run before BuildGridColumns, which finds each configured field through
            // FindField.
            this.AddGoodsFields();
            this.BuildGridColumns();
            this.BindGoodsData();
        }

        /// <summary>
        /// True when "|" plus the name occurs in Face_MListField, whatever IsMemFieldsList is set
        /// to.
        /// </summary>
        private bool IsMemberFieldVisible(string fieldName)
        {
            return ZENRARENConfig.Face_MListField.IndexOf("|" + fieldName) != -1;
        }

        private void AddGoodsFields()
        {
            // Each entry holds the data column key, the caption, and the flag from
            // IsMemberFieldVisible. BuildGridColumns binds the key through DataPropertyName.
            this.goodsFields.Add(new GridField("NameCode", "简码", this.IsMemberFieldVisible("NameCode")));
            this.goodsFields.Add(new GridField("Unit", "单位", this.IsMemberFieldVisible("Unit")));
            this.goodsFields.Add(new GridField("Number", "库存数量", this.IsMemberFieldVisible("Number")));
            this.goodsFields.Add(new GridField("SaleNumber", "销售数量", this.IsMemberFieldVisible("SaleNumber")));
            this.goodsFields.Add(new GridField("Price", "销售价格", this.IsMemberFieldVisible("Price")));
            this.goodsFields.Add(new GridField("Point", "所得积分", this.IsMemberFieldVisible("Point")));
            this.goodsFields.Add(new GridField("MinPercent", "最低折扣", this.IsMemberFieldVisible("MinPercent")));
            this.goodsFields.Add(new GridField("CreateTime", "入库时间", this.IsMemberFieldVisible("CreateTime")));
        }

        private void BuildGridColumns()
        {
            // Names are collected first and removed afterwards, because removing from Columns
            // while foreach enumerates it throws InvalidOperationException. Only the three
            // designer columns are kept.
            ArrayList list = new ArrayList();
            foreach (DataGridViewTextBoxColumn column in this.dataGridView_List.Columns)
            {
                if ((column.Name != "ID") && (column.Name != "GoodsCode") && (column.Name != "GName"))
                {
                    list.Add(column.Name);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                this.dataGridView_List.Columns.Remove((string) list[i]);
            }
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.WrapMode = DataGridViewTriState.True;
            style.BackColor = SystemColors.Control;
            this.dataGridView_List.ColumnHeadersDefaultCellStyle = style;
            // Uses the same parsing as LoadFieldLists, but entries whose suffix is not "1" are
            // skipped. Unknown names add nothing, so the added columns follow the order of the
            // config string.
            string[] strArray = (this.IsMemFieldsList ? ZENRARENConfig.Face_MListField : ZENRARENConfig.Face_GListField).Split("|".ToCharArray());
            for (int j = 0; j < strArray.Length; j++)
            {
                string str = strArray[j];
                int index = str.IndexOf("^");
                string str2 = (index != -1) ? str.Substring(0, index) : str;
                if ((index != -1) && (str.Substring(index + 1) != "1"))
                {
                    continue;
                }
                GridField field = this.FindField(str2);
                if (field != null)
                {
                    DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
                    column2.HeaderText = field.FieldName;
                    column2.Name = field.Field;
                    column2.DataPropertyName = field.Field;
                    column2.Visible = true;
                    // Price gets two decimals and right alignment, so 3.5 shows as "3.50". The
                    // other numeric fields are only right-aligned.
                    if (field.Field == "Price")
                    {
                        column2.DefaultCellStyle.Format = "0.00";
                        column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else if ((field.Field == "Number") || (field.Field == "SaleNumber") || (field.Field == "Point") || (field.Field == "MinPercent"))
                    {
                        column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    this.dataGridView_List.Columns.Add(column2);
                }
            }
        }

        private void BindGoodsData()
        {
            DataSet list = new Goods().GetList(this.pageSize, this.pageIndex, ref this.recordCount, this.conditions);
            // Only the first table is shown, and each column takes its values through
            // DataPropertyName.
            this.dataGridView_List.DataSource = list.Tables[0];
        }

        private void GoodsPrint_Load(object sender, EventArgs e)
        {
            // RefreshGrid must come before LoadFieldLists, since it fills the field list FindField
            // reads. Without that step, every config entry would match nothing and both lists
            // would stay empty.
            this.fieldConfig = this.IsMemFieldsList ? ZENRARENConfig.Face_MListField : ZENRARENConfig.Face_GListField;
            this.RefreshGrid();
            this.LoadFieldLists();
        }

        /// <summary>
        /// Maps each checked item's Key to its Value. Dictionary.Add throws ArgumentException if
        /// the same key is checked twice in one list.
        /// </summary>
        private Dictionary<string, string> GetCheckedItems(CheckedListBox listBox)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (int index in listBox.CheckedIndices)
            {
                string key = ((DictionaryEntry) listBox.Items[index]).Key.ToString();
                string str2 = ((DictionaryEntry) listBox.Items[index]).Value.ToString();
                dictionary.Add(key, str2);
            }
            return dictionary;
        }

        private void SaveFieldConfig()
        {
            // Only ListBox_Yes is saved, every entry gets "^1", and the string keeps that list's
            // order. With Price and Unit selected it becomes "|Price^1|Unit^1|"; an empty list
            // gives "|".
            StringBuilder builder = new StringBuilder("|");
            for (int i = 0; i < this.ListBox_Yes.Items.Count; i++)
            {
                DictionaryEntry entry = (DictionaryEntry) this.ListBox_Yes.Items[i];
                string key = entry.Key.ToString();
                builder.Append(key + "^1|");
            }
            if (this.IsMemFieldsList)
            {
                // Both the INI file and the static config are updated, so later grid builds and
                // form loads see the new selection.
                new INIFile().IniWriteValue("config", "MemberVisibleField", builder.ToString());
                ZENRARENConfig.Face_MListField = builder.ToString();
            }
            else
            {
                new INIFile().IniWriteValue("config", "ProductVisibleField", builder.ToString());
                ZENRARENConfig.Face_GListField = builder.ToString();
            }
            this.RefreshGrid();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moves the checked available fields to the end of the selected list, unchecked.
            foreach (KeyValuePair<string, string> pair in this.GetCheckedItems(this.ListBox_Fields))
            {
                this.ListBox_Yes.Items.Add(new DictionaryEntry(pair.Key, pair.Value), false);
            }
            // Removal runs from the highest checked index down, so each removal leaves the
            // remaining lower indices in place.
            for (int i = this.ListBox_Fields.CheckedIndices.Count - 1; i >= 0; i--)
            {
                this.ListBox_Fields.Items.RemoveAt(this.ListBox_Fields.CheckedIndices[i]);
            }
            this.SaveFieldConfig();
            this.RefreshGrid();
        }

        private void btnOut_Click(object sender, EventArgs e)
        {
            // Mirror of btnOK_Click: checked selected fields go back to the available list, and
            // the saved string then omits them.
            foreach (KeyValuePair<string, string> pair in this.GetCheckedItems(this.ListBox_Yes))
            {
                this.ListBox_Fields.Items.Add(new DictionaryEntry(pair.Key, pair.Value), false);
            }
            for (int i = this.ListBox_Yes.CheckedIndices.Count - 1; i >= 0; i--)
            {
                this.ListBox_Yes.Items.RemoveAt(this.ListBox_Yes.CheckedIndices[i]);
            }
            this.SaveFieldConfig();
        }

        /// <summary>
        /// Rewrites three sections of the template XML file from the grid columns, totals the
        /// report rows, then shows a FastReport built from the embedded template resource with the
        /// report data and totals.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            double countNumber = 0.0;
            decimal sumMoneys = 0M;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(Application.StartupPath + "/hy_sp_zs.dll");
            // Child 0 of section 0 holds the data source Column elements; children 1 and 2 of
            // section 1 hold the header and data TextObjects. All three are emptied first so
            // columns from an earlier print don't pile up.
            XmlNode node = document.DocumentElement.ChildNodes[0].ChildNodes[0];
            if (node.HasChildNodes)
            {
                node.InnerXml = "";
            }
            XmlNode node2 = document.DocumentElement.ChildNodes[1].ChildNodes[1];
            if (node2.HasChildNodes)
            {
                node2.InnerXml = "";
            }
            XmlNode node3 = document.DocumentElement.ChildNodes[1].ChildNodes[2];
            if (node3.HasChildNodes)
            {
                node3.InnerXml = "";
            }
            int left = 0;
            for (int i = 0; i < this.dataGridView_List.Columns.Count; i++)
            {
                int width = this.dataGridView_List.Columns[i].Width;
                string headerText = this.dataGridView_List.Columns[i].HeaderText;
                string name = this.dataGridView_List.Columns[i].Name;
                // Columns[0] is the designer's hidden ID column, so it is not printed. Because
                // continue skips the width step, the first printed column starts at Left 0.
                if (i < 1)
                {
                    continue;
                }
                XmlElement element = document.CreateElement("Column");
                // GName is bound to the data field "Name", so the report column and the
                // "[Table.Name]" expression must use that name.
                if (name == "GName")
                {
                    name = "Name";
                }
                element.SetAttribute("Name", name);
                element.SetAttribute("DataType", "System.String");
                node.AppendChild(element);
                XmlElement newChild = document.CreateElement("TextObject");
                // Header objects are named Text1 to Text(n-1), and data objects Text(n+1) onward,
                // where n is the column count; with 5 columns these are Text1–Text4 and
                // Text6–Text9, so no name repeats.
                newChild.SetAttribute("Name", "Text" + i);
                newChild.SetAttribute("Width", width.ToString());
                newChild.SetAttribute("Left", left.ToString());
                newChild.SetAttribute("Height", "18.9");
                newChild.SetAttribute("Text", headerText);
                newChild.SetAttribute("Border.Lines", "All");
                newChild.SetAttribute("VertAlign", "Center");
                newChild.SetAttribute("Font", "Arial, 8pt");
                node2.AppendChild(newChild);
                XmlElement element2 = document.CreateElement("TextObject");
                element2.SetAttribute("Name", "Text" + (this.dataGridView_List.Columns.Count + i));
                element2.SetAttribute("Width", width.ToString());
                element2.SetAttribute("Left", left.ToString());
                element2.SetAttribute("Height", "18.9");
                element2.SetAttribute("Text", "[Table." + name + "]");
                element2.SetAttribute("Border.Lines", "All");
                element2.SetAttribute("VertAlign", "Center");
                element2.SetAttribute("Font", "Arial, 8pt");
                node3.AppendChild(element2);
                document.Save(Application.StartupPath + "/hy_sp_zs.dll");
                // Each column begins where the previous one ended. Widths 100 and 150 give Left
                // values of 0 and 100, and the next column starts at 250.
                left += width;
            }
            DataSet reportList = new Goods().GetReportList(this.conditions);
            foreach (DataRow row in reportList.Tables[0].Rows)
            {
                // Rows (Number 2, Price 3.50) and (4, 1.25) give sumMoneys 12.00 and countNumber
                // 6. A Number or Price that doesn't parse throws FormatException, and then no
                // report is shown.
                sumMoneys += decimal.Parse(row["Number"].ToString()) * decimal.Parse(row["Price"].ToString());
                countNumber += double.Parse(row["Number"].ToString());
            }
            // Renamed so the "[Table.x]" text expressions resolve against this table.
            reportList.Tables[0].TableName = "Table";
            Report report = new Report();
            report.LoadFromString(Resources.hy_sp_zs);
            report.RegisterData(reportList);
            // The number of goods printed, from the report data; the grid shows only one page.
            report.SetParameterValue("sumNumber", reportList.Tables[0].Rows.Count);
            report.SetParameterValue("CountNumber", countNumber);
            report.SetParameterValue("sumMoneys", sumMoneys);
            report.Show();
            // The report is disposed once Show returns.
            report.Dispose();
        }

        /// <summary>
        /// Releases the designer components container along with the form.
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
        /// Designer layout. The grid's column order ID, GoodsCode, GName is the one
        /// BuildGridColumns keeps and btnPrint_Click relies on, and GName binds to "Name". This
        /// method also hooks up the Load handler and the click handlers for the move and print
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx11 = new PanelEx();
            this.groupBox1 = new GroupBox();
            this.dataGridView_List = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.GoodsCode = new DataGridViewTextBoxColumn();
            this.GName = new DataGridViewTextBoxColumn();
            this.groupBox_Can = new GroupBox();
            this.ListBox_Fields = new CheckedListBox();
            this.groupBox_OK = new GroupBox();
            this.ListBox_Yes = new CheckedListBox();
            this.btnExit = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnOK = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnOut = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnPrint = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx11.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.dataGridView_List).BeginInit();
            this.groupBox_Can.SuspendLayout();
            this.groupBox_OK.SuspendLayout();
            base.SuspendLayout();
            this.panelEx11.CanvasColor = SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.groupBox1);
            this.panelEx11.Controls.Add(this.groupBox_Can);
            this.panelEx11.Controls.Add(this.groupBox_OK);
            this.panelEx11.Controls.Add(this.btnExit);
            this.panelEx11.Controls.Add(this.btnOK);
            this.panelEx11.Controls.Add(this.btnOut);
            this.panelEx11.Controls.Add(this.btnPrint);
            this.panelEx11.DisabledBackColor = Color.Empty;
            this.panelEx11.Dock = DockStyle.Fill;
            this.panelEx11.Font = new Font("Microsoft YaHei", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panelEx11.Location = new Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new Size(0x2d5, 0x25b);
            this.panelEx11.Style.Alignment = StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = Color.FromArgb(0xec, 0xf1, 0xf5);
            this.panelEx11.Style.BackColor2.Color = Color.FromArgb(0xec, 0xf1, 0xf5);
            this.panelEx11.Style.Border = eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 20;
            this.groupBox1.Controls.Add(this.dataGridView_List);
            this.groupBox1.Location = new Point(12, 0x180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(701, 179);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可在下面修改打印宽度";
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.AllowUserToOrderColumns = true;
            this.dataGridView_List.AllowUserToResizeRows = false;
            this.dataGridView_List.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_List.BackgroundColor = Color.White;
            this.dataGridView_List.BorderStyle = BorderStyle.None;
            this.dataGridView_List.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new DataGridViewColumn[] { this.ID, this.GoodsCode, this.GName });
            this.dataGridView_List.Dock = DockStyle.Fill;
            this.dataGridView_List.Location = new Point(3, 0x16);
            this.dataGridView_List.MultiSelect = false;
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowHeadersVisible = false;
            this.dataGridView_List.RowTemplate.Height = 0x17;
            this.dataGridView_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_List.Size = new Size(0x2b7, 0x9a);
            this.dataGridView_List.TabIndex = 24;
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "自动编号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.GoodsCode.DataPropertyName = "GoodsCode";
            this.GoodsCode.HeaderText = "产品编号";
            this.GoodsCode.Name = "GoodsCode";
            this.GoodsCode.ReadOnly = true;
            this.GName.DataPropertyName = "Name";
            this.GName.HeaderText = "产品名称";
            this.GName.Name = "GName";
            this.GName.ReadOnly = true;
            this.groupBox_Can.Controls.Add(this.ListBox_Fields);
            this.groupBox_Can.Location = new Point(0x19b, 0x13);
            this.groupBox_Can.Name = "groupBox_Can";
            this.groupBox_Can.Size = new Size(0x12e, 0x167);
            this.groupBox_Can.TabIndex = 82;
            this.groupBox_Can.TabStop = false;
            this.groupBox_Can.Text = "可选项目";
            this.ListBox_Fields.BorderStyle = BorderStyle.None;
            this.ListBox_Fields.Dock = DockStyle.Fill;
            this.ListBox_Fields.FormattingEnabled = true;
            this.ListBox_Fields.Location = new Point(3, 0x16);
            this.ListBox_Fields.Name = "ListBox_Fields";
            this.ListBox_Fields.Size = new Size(0x128, 0x14e);
            this.ListBox_Fields.TabIndex = 1;
            this.groupBox_OK.Controls.Add(this.ListBox_Yes);
            this.groupBox_OK.Location = new Point(12, 0x13);
            this.groupBox_OK.Name = "groupBox_OK";
            this.groupBox_OK.Size = new Size(301, 0x167);
            this.groupBox_OK.TabIndex = 81;
            this.groupBox_OK.TabStop = false;
            this.groupBox_OK.Text = "已选项目";
            this.ListBox_Yes.BorderStyle = BorderStyle.None;
            this.ListBox_Yes.Dock = DockStyle.Fill;
            this.ListBox_Yes.FormattingEnabled = true;
            this.ListBox_Yes.Location = new Point(3, 0x16);
            this.ListBox_Yes.Name = "ListBox_Yes";
            this.ListBox_Yes.Size = new Size(295, 0x14e);
            this.ListBox_Yes.TabIndex = 2;
            this.btnExit.AccessibleRole = AccessibleRole.PushButton;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExit.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new Point(0x13f, 257);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x56, 0x26);
            this.btnExit.TabIndex = 80;
            this.btnExit.Text = "退出";
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.ImageTextSpace = 5;
            this.btnOK.Location = new Point(0x13f, 0x3e);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x56, 37);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "<";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnOut.AccessibleRole = AccessibleRole.PushButton;
            this.btnOut.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnOut.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnOut.ForeColor = Color.White;
            this.btnOut.ImageTextSpace = 5;
            this.btnOut.Location = new Point(0x13f, 0x7f);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new Size(0x56, 37);
            this.btnOut.TabIndex = 79;
            this.btnOut.Text = ">";
            this.btnOut.Click += new EventHandler(this.btnOut_Click);
            this.btnPrint.AccessibleRole = AccessibleRole.PushButton;
            this.btnPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnPrint.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x4f, 0x99, 0xd7);
            this.btnPrint.ForeColor = Color.White;
            this.btnPrint.ImageTextSpace = 5;
            this.btnPrint.Location = new Point(0x13f, 0xc0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(0x56, 37);
            this.btnPrint.TabIndex = 79;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2d5, 0x25b);
            base.Controls.Add(this.panelEx11);
            base.Name = "GoodsPrint";
            this.Text = "打印设置";
            base.Load += new EventHandler(this.GoodsPrint_Load);
            this.panelEx11.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize) this.dataGridView_List).EndInit();
            this.groupBox_Can.ResumeLayout(false);
            this.groupBox_OK.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
