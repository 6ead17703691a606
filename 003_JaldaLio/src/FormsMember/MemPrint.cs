/*
 * Lets the user choose which member fields show in a grid and in a printed list, and previews the
 * members that match a filter passed in by the caller. On load, the form reads a '|'-separated
 * field configuration and LoadData queries MemCard. LoadData then rebuilds the grid's extra
 * columns from Face_MListField and binds a copy of the rows in which codes are turned into text.
 * BindFieldLists splits the configured fields between the chosen box and the available box. The
 * arrow buttons move checked items between the two boxes, and SaveFieldSettings writes the chosen
 * list to the ini file and the live config, then reloads the grid. Printing builds a FastReport
 * layout from an embedded XML template, with one column per grid column after the first two, and
 * fills it from a separate report query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using System.Xml;
using JaldaLio.ZENRARENControls;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Common;
using JaldaLio.FormsProduct;

using FastReport;
using System.Security.Cryptography;

namespace JaldaLio.FormsMember
{
    public partial class MemPrint : KeyShortcutForm
    {
        /// <summary>
        /// Candidate extra fields built by BuildFieldList. It is used as fieldsList when no caller
        /// supplied one.
        /// </summary>
        List<GridField> gridFieldList = new List<GridField>();


        #region 查询的参数

        /// <summary>
        /// Paging values passed as they are to MemCard.GetList. rowCount goes by ref so that the
        /// call can write a total back.
        /// </summary>
        private int pageSize;
        private int pageIndex;
        private int rowCount;

        /// <summary>
        /// Filter text from the caller. It is the only filter given to both GetList and
        /// GetReportList. The parameterless constructor leaves it null.
        /// </summary>
        private string orderStr;

        #endregion

        /// <summary>
        /// 列名称集合
        /// </summary>
        public List<GridField> fieldsList;
        /// <summary>
        /// true: the chosen fields are the member list's (MemberVisibleField), false: the goods list's
        /// </summary>
        public bool IsMemFieldsList = true;

        /// <summary>
        /// 配置参数
        /// </summary>
        private string fields;

        /// <summary>
        /// 选择字段的列表
        /// </summary>
        private ArrayList alist; 

        public MemPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打印查询条件 where 下的会员 (MemberList passes its current filter).
        /// </summary>
        public MemPrint(string where) : this()
        {
            // The filter is stored only here. It takes effect in LoadData and btnPrint_Click, not
            // at construction.
            orderStr = where;
        }

        #region 按钮事件

        /// <summary>
        /// 退出
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 根据字段名查找列
        /// </summary>
        /// <param name="fieldName">列名</param>
        private GridField FindField(string fieldName)
        {
            // Linear search that returns the first field whose Field matches exactly, or null.
            // fieldsList must already be assigned, which LoadData does before any caller reaches
            // this.
            foreach (GridField gridField in this.fieldsList)
            {
                if (gridField.Field == fieldName)
                {
                    return gridField;
                }
            }
            return null;
        }

        /// <summary>
        /// 转换会员数据并绑定到列表
        /// </summary>
        private void BindMemberTable(DataTable sourceTable)
        {
            // Clone copies the schema without rows. The four column types can be switched to
            // string only because the copy is still empty, since a DataColumn's type cannot change
            // once it holds data. This lets level, sex, state and birthday hold display text.
            DataTable dataTable = sourceTable.Clone();
            dataTable.Columns["Sex"].DataType = System.Type.GetType("System.String");
            dataTable.Columns["LevelID"].DataType = System.Type.GetType("System.String");
            dataTable.Columns["State"].DataType = System.Type.GetType("System.String");
            dataTable.Columns["Birthday"].DataType = System.Type.GetType("System.String");
            foreach (DataRow dataRow in sourceTable.Rows)
            {
                DataRow dataRow2 = dataTable.NewRow();
                foreach (DataColumn dataColumn in sourceTable.Columns)
                {
                    // Each value is copied first. The branches below then overwrite the converted
                    // columns, so all other columns keep their original values and types.
                    dataRow2[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName];
                    if (string.Equals(dataColumn.ColumnName, "LevelID"))
                    {
                        // int.Parse throws if LevelID is empty or DBNull, so every source row
                        // needs a numeric level.
                        dataRow2[dataColumn.ColumnName] = Program.LevelIDToName(int.Parse(dataRow[dataColumn.ColumnName].ToString()));
                    }
                    else if (string.Equals(dataColumn.ColumnName, "Sex"))
                    {
                        // 0 becomes male and 1 becomes female, as 会员登记 stores them. Any other
                        // value, including empty, becomes unknown.
                        dataRow2[dataColumn.ColumnName] = ((dataRow[dataColumn.ColumnName].ToString() == "0") ? "男" : ((dataRow[dataColumn.ColumnName].ToString() == "1") ? "女" : "未知"));
                    }
                    else if (string.Equals(dataColumn.ColumnName, "State"))
                    {
                        // 0 becomes normal and 1 becomes locked. Any other value, including empty,
                        // becomes reported lost.
                        dataRow2[dataColumn.ColumnName] = ((dataRow[dataColumn.ColumnName].ToString() == "0") ? "正常" : ((dataRow[dataColumn.ColumnName].ToString() == "1") ? "锁定" : "挂失"));
                    }
                    else if (string.Equals(dataColumn.ColumnName, "Birthday"))
                    {
                        // Reads the EnableBirthday column of the source row, so the query must
                        // return it. When it is "1", the birthday is shown as not set instead of
                        // the stored date.
                        if (dataRow["EnableBirthday"].ToString() == "1")
                        {
                            dataRow2[dataColumn.ColumnName] = "未设置";
                        }
                        else
                        {
                            dataRow2[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName];
                        }
                    }
                }
                dataTable.Rows.Add(dataRow2);
            }
            // Bind first so the grid creates its rows, then clear column 0 (the designer's
            // CheckBox column) in each row. Only the designer's and the chosen fields' columns
            // show: the grid makes none of its own for the table's other columns.
            dataGridView_List.AutoGenerateColumns = false;
            dataGridView_List.DataSource = dataTable;
            foreach (DataGridViewRow dataGridViewRow in dataGridView_List.Rows)
            {
                dataGridViewRow.Cells[0].Value = false;
            }
            dataGridView_List.DataSource = dataTable;

        }

        #endregion


        #region 绑定数据



        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // The query, the field list, the columns and the binding must run in this order.
            // InitGridColumns needs fieldsList, and the binding needs the columns that
            // InitGridColumns adds.
            MemCard _mem = new MemCard();

            string[] fi = new string[] { orderStr };
            DataSet ds1 = _mem.GetList(pageIndex, pageSize, ref rowCount, fi);

            // Appends to gridFieldList on every call, including the reload from SaveFieldSettings.
            // FindField returns the first match, so the extra entries do not change lookups.
            BuildFieldList();
            // Opened without a caller's column list, it offers its own fields.
            if (fieldsList == null) fieldsList = gridFieldList;

            InitGridColumns();

            // Only the first table of the result is shown.
            BindMemberTable(ds1.Tables[0]);
        }

        #endregion


        #region 字段控制

        private string GetLevelName(int levelID)
        {
            return Program.LevelIDToName(levelID);
        }

        private bool IsFieldVisible(string fieldName)
        {
            // A field counts as visible only when Face_MListField contains it wrapped as "|name|"
            // or "|name_1|". Saved entries take the form "|name^1|", so for example "|State^1|"
            // gives false for State.
            if (ZENRARENConfig.Face_MListField.IndexOf("|" + fieldName + "|") == -1 && ZENRARENConfig.Face_MListField.IndexOf("|" + fieldName + "_1|") == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 导入要选择的数据
        /// </summary>
        private void BindFieldLists()
        {
            // Config format is "|Name^1|Name2^0|Name3|". The leading '|' yields an empty first
            // entry that FindField does not match. An entry without '^', or with "^1", is shown.
            // Any other suffix means available but not shown.
            string[] array = fields.Split('|');
            ////====绑定已配置的字段：显示的放入已选项目，其余放入可选项目
            GridField myField;
            for (int i = 0; i < array.Length; i++)
            {
                string text = array[i];
                int num = text.IndexOf("^");
                string name = num == -1 ? text : text.Substring(0, num);
                bool flag = num == -1 || text.Substring(num + 1) == "1";
                //在所有列里面查找配置中的字段
                myField = FindField(name);
                if (myField != null)
                {
                    if (flag)
                    {
                        // Items are DictionaryEntry values: Key is the field code that gets saved,
                        // and Value is the caption displayed once DisplayMember is set below.
                        ListBox_Yes.Items.Add(new DictionaryEntry(myField.Field, myField.FieldName), false);
                    }
                    else
                    {
                        ListBox_Fields.Items.Add(new DictionaryEntry(myField.Field, myField.FieldName), false);
                    }
                }
            }
            ///=================未配置的字段放入可选项目
            foreach (GridField lzf in fieldsList)
            {
                // Fields whose code never appears after a '|' in the config are offered as
                // available. With "|State^1|", for example, Point is added here unchecked. The
                // checked flag is true only if the code still occurs somewhere else in the string
                // as a substring.
                if (fields.IndexOf("|" + lzf.Field) == -1)
                {
                    ListBox_Fields.Items.Add(new DictionaryEntry(lzf.Field, lzf.FieldName), fields.IndexOf(lzf.Field) != -1);
                }
            }
            // DisplayMember and ValueMember are set after the items are added. They point the
            // boxes at the DictionaryEntry Key and Value properties.
            ListBox_Yes.ValueMember = "Key";
            ListBox_Yes.DisplayMember = "Value";
            ListBox_Fields.ValueMember = "Key";
            ListBox_Fields.DisplayMember = "Value";
        }

        #endregion

        #region 其他根据条件修改样式

        /// <summary>
        /// 添加可显示的字段
        /// </summary>
        private void BuildFieldList()
        {
            // Builds the candidate extra columns in a fixed order with their captions. The fixed
            // columns from the designer are not in this list, so they cannot be chosen or removed.
            gridFieldList.Add(new GridField("State", "会员卡状态", IsFieldVisible("State")));
            gridFieldList.Add(new GridField("CreateTime", "登记时间", IsFieldVisible("CreateTime")));
            gridFieldList.Add(new GridField("Point", "当前积分", IsFieldVisible("Point")));
            gridFieldList.Add(new GridField("TotalMoney", "累计消费", IsFieldVisible("TotalMoney")));
            gridFieldList.Add(new GridField("Money", "当前余额", IsFieldVisible("Money")));
            gridFieldList.Add(new GridField("LevelID", "当前等级", IsFieldVisible("LevelID")));
            gridFieldList.Add(new GridField("OverCount", "剩余次数", IsFieldVisible("OverCount")));
        }

        /// <summary>
        /// 根据配置生成列表的显示列
        /// </summary>
        private void InitGridColumns()
        {
            //移除固定列以外的列
            ArrayList removeList = new ArrayList();
            // Names are collected first and removed afterwards, because removing columns while
            // enumerating the same collection would invalidate the enumerator.
            foreach (DataGridViewColumn column in dataGridView_List.Columns)
            {
                // The six designer columns are kept. Every other column is removed, so calling
                // this again does not duplicate the extra columns.
                if (column.Name != "CheckBox" && column.Name != "ID" && column.Name != "CardID" && column.Name != "MemName" && column.Name != "Mobile" && column.Name != "CardmianID")
                {
                    removeList.Add(column.Name);
                }
            }
            for (int i = 0; i < removeList.Count; i++)
            {
                dataGridView_List.Columns.Remove((string)removeList[i]);
            }

            //标题样式
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.WrapMode = DataGridViewTriState.True;
            headerStyle.BackColor = SystemColors.Control;
            dataGridView_List.ColumnHeadersDefaultCellStyle = headerStyle;

            //添加配置中显示的列
            string[] array = ZENRARENConfig.Face_MListField.Split('|');
            // Reads Face_MListField, the member setting, regardless of IsMemFieldsList. Columns
            // appear in config order, and entries whose suffix is not "1", or that name no known
            // field, are skipped.
            for (int j = 0; j < array.Length; j++)
            {
                string text = array[j];
                int num = text.IndexOf("^");
                string name = num == -1 ? text : text.Substring(0, num);
                if (num != -1 && text.Substring(num + 1) != "1")
                {
                    continue;
                }
                GridField myField = FindField(name);
                if (myField == null)
                {
                    continue;
                }
                DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
                newColumn.HeaderText = myField.FieldName;
                // Name and DataPropertyName are both the field code. The grid binds by it, and
                // btnPrint_Click reads Name back as the report field.
                newColumn.Name = myField.Field;
                newColumn.DataPropertyName = myField.Field;
                newColumn.Visible = true;
                newColumn.ReadOnly = true;
                if (myField.Field == "Money" || myField.Field == "TotalMoney")
                {
                    // For numeric values this gives two decimals, for example 12.5 becomes 12.50.
                    // It is right-aligned together with the counts below.
                    newColumn.DefaultCellStyle.Format = "0.00";
                    newColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (myField.Field == "OverCount" || myField.Field == "Point")
                {
                    newColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                dataGridView_List.Columns.Add(newColumn);
            }
        }

        #endregion

        #region 窗体加载

        private void MemPrint_Load(object sender, EventArgs e)
        {
            // Must be set before LoadData and BindFieldLists, which both read it through this
            // field or the config.
            fields =IsMemFieldsList?ZENRARENConfig.Face_MListField : ZENRARENConfig.Face_GListField;

            //=======1 查询memCard表中的数据 ，其中包括绑定dataGridView_List控件中的数据
            LoadData();
            //=======2 绑定已选项目和可选项目
            BindFieldLists();
        }

        #endregion

        #region 保存修改的值到ini文档

        /// <summary>
        /// 保存修改的值到ini文档
        /// </summary>
        private void SaveFieldSettings()
        {
            // Only the chosen items are written, each as "key^1|". Items left available are
            // omitted, and BindFieldLists later offers them through its unconfigured-fields loop.
            // For example, chosen State then Point gives "|State^1|Point^1|".
            string text = "|";
            for (int i = 0; i < ListBox_Yes.Items.Count; i++)
            {
                string key = ((DictionaryEntry)ListBox_Yes.Items[i]).Key.ToString();
                text = text + key + "^1|";
            }

            INIFile iNIFile = new INIFile();
            if (IsMemFieldsList)
            {
                iNIFile.IniWriteValue("config", "MemberVisibleField", text.ToString());
                // The in-memory config is updated as well as the file, so the LoadData call below
                // already builds the grid columns from the new list.
                ZENRARENConfig.Face_MListField = text;
            }
            else
            {
                iNIFile.IniWriteValue("config", "ProductVisibleField", text.ToString());
                ZENRARENConfig.Face_GListField = text;
            }

            //根据修改后的配置重新加载
            LoadData();
        }

        #endregion


        #region 获取选中的项

        /// <summary>
        /// 获取列表中选中的项
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetCheckedItems(CheckedListBox checkedListBox)
        {
            // Keys are field codes. Dictionary.Add throws if two checked items share the same
            // code.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (object obj in checkedListBox.CheckedIndices)
            {
                int key = (int)obj;
                string key2 = ((DictionaryEntry)checkedListBox.Items[key]).Key.ToString();
                string value = ((DictionaryEntry)checkedListBox.Items[key]).Value.ToString();
                dictionary.Add(key2, value);
            }
            return dictionary;
        }

        #endregion

        #region 选择按钮去操作当前数据集查询并修改对应的配置文档

        /// <summary>
        /// 选择
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, string> keyValuePair in
                GetCheckedItems(ListBox_Fields))
            {
                // Moved items arrive unchecked at the end of the chosen list. That order becomes
                // the saved order and so the order of the grid columns.
                ListBox_Yes.Items.Add(new DictionaryEntry(keyValuePair.Key, keyValuePair.Value));
            }
            // Removal runs from the highest checked index down. Removing a later item does not
            // shift the earlier indices still to be read.
            for (int i = ListBox_Fields.CheckedIndices.Count - 1; i >= 0; i--)
            {
                ListBox_Fields.Items.RemoveAt(ListBox_Fields.CheckedIndices[i]);
            }
            // Every move is saved and applied at once. There is no separate confirm step.
            SaveFieldSettings();
        }
        #endregion


        #region 删除按钮去操作当前数据集查询并修改对应的配置文档
        private void btnOut_Click(object sender, EventArgs e)
        {
            //移除左边选择的项目
            foreach (KeyValuePair<string, string> keyValuePair in
               GetCheckedItems(ListBox_Yes))
            {
                ListBox_Fields.Items.Add(new DictionaryEntry(keyValuePair.Key, keyValuePair.Value));
            }
            // Removes checked items from the highest index down, for the same reason as in
            // btnOK_Click.
            for (int i = ListBox_Yes.CheckedIndices.Count - 1; i >= 0; i--)
            {
                ListBox_Yes.Items.RemoveAt(ListBox_Yes.CheckedIndices[i]);
            }
            SaveFieldSettings();
        }

        #endregion

         #region 打印机打印

        private void btnPrint_Click(object sender, EventArgs e)
        {
            decimal balanceMoneys = 0;
            decimal sumMoneys = 0;
            double sumPoints = 0;

            //====报表设置数据
            XmlDocument xd = new XmlDocument();
            // The template's first child holds the data-source column list, and its second child
            // holds the header and data bands at positions 1 and 2. These are emptied so that only
            // the columns added below remain.
            xd.LoadXml(JaldaLio.Properties.Resources.hy_dy_zs);
            XmlElement rootElem = xd.DocumentElement;
            XmlNodeList nodeList = rootElem.ChildNodes;
            XmlNode node1;
            XmlNode node2;
            XmlNode node3;

            node1 = nodeList[0].ChildNodes[0];   //数据列
            if (node1.HasChildNodes)
            {
                node1.InnerXml = "";
            }
            node2 = nodeList[1].ChildNodes[1];   //标题
            if (node2.HasChildNodes)
            {
                node2.InnerXml = "";
            }
            node3 = nodeList[1].ChildNodes[2];   //数据
            if (node3.HasChildNodes)
            {
                node3.InnerXml = "";
            }

            int top = 0;
            Report report = new Report();
            DataSet dsTemp = new DataSet();
            DataTable dt1 = new DataTable();

            //设置打印列表字段，前两列不打印
            for (int j = 0; j < dataGridView_List.Columns.Count; j++)
            {
                int width = dataGridView_List.Columns[j].Width;
                string headerText = dataGridView_List.Columns[j].HeaderText;
                string boundfield = dataGridView_List.Columns[j].Name;
                // Columns 0 and 1 are the designer's hidden CheckBox and ID columns. Index order
                // is the designer order followed by the added columns, and this order is not
                // changed by the user dragging columns.
                if (j < 2)
                {
                    continue;
                }
                XmlElement elem1 = xd.CreateElement("Column");
                // Grid column names are mapped to the report query's column names. TypeName, Sex1
                // and Birthday1 are the text columns filled below. Other names, such as Money,
                // bind directly.
                if (boundfield == "MemName")
                {
                    boundfield = "Name";
                }
                if (boundfield == "State")
                {
                    boundfield = "TypeName";
                }
                if (boundfield == "LevelID")
                {
                    boundfield = "LevelName";
                }
                if (boundfield == "Birthday")
                {
                    boundfield = "Birthday1";
                }
                if (boundfield == "Sex")
                {
                    boundfield = "Sex1";
                }
                elem1.SetAttribute("Name", boundfield);
                elem1.SetAttribute("DataType", "System.String");
                node1.AppendChild(elem1);

                XmlElement elem3 = xd.CreateElement("TextObject");
                // Header objects use "Text"+j and data objects use "Text"+(Count+j), so the names
                // never collide. With 8 columns, for example, j=3 gives Text3 and Text11.
                elem3.SetAttribute("Name", "Text" + j);
                elem3.SetAttribute("Width", width.ToString());
                // Despite its name, top is the running horizontal offset. With grid widths 100 and
                // 80, the second printed column starts at Left 100, so the printed widths follow
                // what the user set in the grid.
                elem3.SetAttribute("Left", top.ToString());
                elem3.SetAttribute("Height", "18.9");
                elem3.SetAttribute("Text", headerText);
                elem3.SetAttribute("Border.Lines", "All");
                elem3.SetAttribute("VertAlign", "Center");
                elem3.SetAttribute("Font", "Arial, 8pt");
                node2.AppendChild(elem3);

                XmlElement elem2 = xd.CreateElement("TextObject");
                elem2.SetAttribute("Name", "Text" + (dataGridView_List.Columns.Count + j));
                elem2.SetAttribute("Width", width.ToString());
                elem2.SetAttribute("Left", top.ToString());
                elem2.SetAttribute("Height", "18.9");
                elem2.SetAttribute("Text", "[Table." + boundfield + "]");
                elem2.SetAttribute("Border.Lines", "All");
                elem2.SetAttribute("VertAlign", "Center");
                elem2.SetAttribute("Font", "Arial, 8pt");
                node3.AppendChild(elem2);

                // The edited layout is written next to the executable. report.Load below reads it
                // back from that path.
                xd.Save(System.Windows.Forms.Application.StartupPath + "/hy_dy_zs.dll");
                top += width;
                dt1.Columns.Add(boundfield, typeof(string));
            }

            //=========会员查询
            JaldaLio.CysaLix.BLL.MemCard memCard = new MemCard();
            // The report uses its own query with the same filter, not the grid's table, so it
            // prints every matching row.
            dsTemp = memCard.GetReportList(orderStr);
            dsTemp.Tables[0].Columns.Add("TypeName", typeof(string));
            dsTemp.Tables[0].Columns.Add("Sex1", typeof(string));
            dsTemp.Tables[0].Columns.Add("Birthday1", typeof(string));

            foreach (DataRow row in dsTemp.Tables[0].Rows)
            {
                // decimal.Parse throws on empty Money or Point values. An empty TotalMoney is
                // treated as 0.
                balanceMoneys += decimal.Parse(row["Money"].ToString());
                sumMoneys += decimal.Parse(row["TotalMoney"].ToString() == "" ? "0" : row["TotalMoney"].ToString());
                sumPoints += double.Parse(row["Point"].ToString());

                // Same sex, state and birthday rules as BindMemberTable, but written into new text
                // columns so that the original columns keep their values.
                row["Sex1"] = (row["Sex"].ToString() == "0" ? "男" : (row["Sex"].ToString() == "1" ? "女" : "未知"));
                row["TypeName"] = (row["State"].ToString() == "0" ? "正常" : (row["State"].ToString() == "1" ? "锁定" : "挂失"));
                row["Birthday1"] = (row["EnableBirthday"].ToString() == "1" ? "未设置" : row["Birthday"].ToString());
               
            }
            // Renamed so that the "[Table.field]" expressions written into the data band resolve
            // against this table.
            dsTemp.Tables[0].TableName = "Table";

            //报表的进入
            report.Load(System.Windows.Forms.Application.StartupPath + "/hy_dy_zs.dll");
            report.RegisterData(dsTemp);
            // sumNumber counts the members printed, the rows in dsTemp; the grid shows only one page.
            report.SetParameterValue("sumNumber", dsTemp.Tables[0].Rows.Count);
            report.SetParameterValue("balanceMoneys", balanceMoneys);
            report.SetParameterValue("sumMoneys", sumMoneys);
            report.SetParameterValue("sumPoint", sumPoints);
            // The report is disposed right after Show returns, so it must not be used after this
            // point.
            report.Show();
            report.Dispose();
        }



        #endregion

        #region 释放资源

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when present, then lets the base form
            // release the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
