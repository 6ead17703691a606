/*
 * Reads the first sheet of a chosen .xls file with NPOI and adds one member per data row through
 * MemCard.Add. Columns are found by their header text, so their order in the sheet does not
 * matter. Every row is counted as added or skipped by the Add result, then the run is logged, the
 * counts are shown and RefreshEvent lets the caller reload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.SystemManager;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 数据导入: members read from the first sheet of an Excel (.xls) file whose first row names
    /// the columns 卡号 (required), 姓名, 手机, 余额, 积分. A card that already exists is skipped.
    /// </summary>
    public class DataInput : KeyShortcutForm
    {
        public bool IsInputMember;
        private TextBox textBox_File;
        private Button button_File;
        private Button button_Input;

        public event RefreshHandler RefreshEvent;

        public DataInput()
        {
            InitializeComponent();
        }

        private void button_File_Click(object sender, EventArgs e)
        {
            // HSSFWorkbook reads only the binary .xls format, so the filter offers nothing else.
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Microsoft Excel|*.xls" };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBox_File.Text = dialog.FileName;
            }
        }

        private void button_Input_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textBox_File.Text))
            {
                MessageBox.Show("请选择要导入的Excel文件.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ISheet sheet;
            // The workbook is built from the stream in its constructor, so the stream is closed
            // before any row is read.
            using (FileStream file = new FileStream(textBox_File.Text, FileMode.Open, FileAccess.Read))
            {
                sheet = new HSSFWorkbook(file).GetSheetAt(0);
            }
            IRow header = sheet.GetRow(0);
            int added = 0, skipped = 0;
            // Imported members get the first level, as a new registration does.
            List<ModelCardLevel> levels = new CardLevel().GetCardLevelList();
            // Row 0 is the header. LastRowNum is the zero-based index of the last row, so "<="
            // includes that row.
            for (int i = 1; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                string cardID = Cell(header, row, "卡号");
                // A missing row or an empty card cell gives "", and that row is counted in neither
                // total.
                if (cardID == "")
                {
                    continue;
                }
                decimal money;
                int point;
                // A cell that does not parse leaves 0, so a balance of "abc" imports as 0.
                decimal.TryParse(Cell(header, row, "余额"), out money);
                int.TryParse(Cell(header, row, "积分"), out point);
                // Password and Remark start empty, and the creation, expiry and birthday dates are
                // set to now. LevelID is 0 when the level list is null.
                ModelMemCard model = new ModelMemCard { CardID = cardID, Password = "", Name = Cell(header, row, "姓名"), Mobile = Cell(header, row, "手机"),
                    LevelID = levels == null ? 0 : levels[0].ID, Money = money, Point = point, CreateTime = DateTime.Now, PastTime = DateTime.Now, Birthday = DateTime.Now, EnableBirthday = 1, Remark = "" };
                // Any result other than 1 counts as skipped. The message reads this as the card
                // already existing.
                if (new MemCard().Add(model) == 1) added++; else skipped++;
            }
            SystemLogManager.writeOperationLog("会员导入", ManagerType.ManagerInsert, string.Format("导入：{0}，跳过：{1}", added, skipped));
            MessageBox.Show(string.Format("导入完成: 成功{0}个, 跳过{1}个(卡号已存在).", added, skipped), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (RefreshEvent != null)
            {
                RefreshEvent();
            }
        }

        /// <summary>
        /// Scans the header row for a cell whose trimmed text equals name, then returns the trimmed
        /// text of the same column in row. For example, if 卡号 heads column 2, that returns
        /// row.GetCell(2). It gives "" for a null row, a missing column or an empty cell.
        /// </summary>
        private static string Cell(IRow header, IRow row, string name)
        {
            for (int i = 0; row != null && i < header.LastCellNum; i++)
            {
                if (header.GetCell(i) != null && header.GetCell(i).ToString().Trim() == name)
                {
                    return row.GetCell(i) == null ? "" : row.GetCell(i).ToString().Trim();
                }
            }
            return "";
        }

        private void InitializeComponent()
        {
            textBox_File = new TextBox { Location = new System.Drawing.Point(12, 15), Size = new System.Drawing.Size(280, 25) };
            button_File = new Button { Location = new System.Drawing.Point(300, 13), Size = new System.Drawing.Size(80, 28), Text = "选择文件" };
            button_Input = new Button { Location = new System.Drawing.Point(300, 50), Size = new System.Drawing.Size(80, 28), Text = "导入" };
            button_File.Click += button_File_Click;
            button_Input.Click += button_Input_Click;
            Controls.AddRange(new Control[] { textBox_File, button_File, button_Input });
            ClientSize = new System.Drawing.Size(395, 90);
            StartPosition = FormStartPosition.CenterParent;
            Text = "会员数据导入";
        }
    }
}
