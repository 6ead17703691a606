/*
 * Drives the MemberList form and the dialogs it opens against a fresh database, logged in as the
 * seeded operator, through their handlers. The tests cover paging and totals, searches and the
 * level filter, delete, lock, xls export and import, editing, batch recharge, printing, group SMS,
 * password change, recharge and transfer. A dialog an action opens modally is worked by WhenOpen,
 * which must be armed before that action. Message boxes are answered through Answer, whose
 * collected texts the tests compare. Toolbar and menu actions go through Act, which passes the
 * named item as sender to the handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common.DEncrypt;
using JaldaLio.Controls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.MemberList
{
    [Collection("db")]
    public class MemberListFormTests
    {
        /// <summary>
        /// Besides resetting the database and logging in, it clears the level cache. It also sets
        /// the list's fields to LevelID, State and Money, whose cells the tests read by those
        /// names.
        /// </summary>
        static void Fresh()
        {
            TestDatabase.Fresh();
            new CardLevel().ClearCache();
            JaldaLio.Modules.ZENRARENConfig.Face_MListField = "LevelID|State|Money";
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
        }

        static ModelMemCard Member(string cardId, decimal money, int levelId = 0)
        {
            ModelMemCard m = MemberDataTests.AddMember(cardId, money, levelId);
            // AddMember derives the mobile from the card ID. Here the mobile is blanked and the
            // member reread, so the model carries the empty mobile.
            DbHelperOleDb.ExecuteSql("update hy_gl_zl set Mobile='' where ID=" + m.ID);
            return new MemCard().GetModel(cardId);
        }

        /// <summary>Adds the level Gold and gives its ID.</summary>
        static int Gold()
        {
            // The level is added and the cache cleared so forms opened later see it. Single
            // requires Gold to be the only level, so call this once after Fresh.
            new CardLevel().Add(new ModelCardLevel { LevelName = "Gold", NeedPoint = "0", Point = 1, Percent = 1 });
            new CardLevel().ClearCache();
            return new CardLevel().GetModelList("").Single().ID;
        }

        static JaldaLio.FormsMember.MemberList Open()
        {
            var form = new JaldaLio.FormsMember.MemberList();
            form.Show();
            return form;
        }

        static DataGridView Grid(object form) => Get<DataGridView>(form, "dataGridView_List");

        /// <summary>
        /// Card IDs of the shown rows in display order, taken from column 2.
        /// </summary>
        static List<string> Cards(object form) => Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToList();

        static void Select(object form, string cardId)
        {
            // Selection is cleared first so the named row is the only one selected. Single throws
            // if the card is not shown or is shown twice.
            Grid(form).ClearSelection();
            Grid(form).Rows.Cast<DataGridViewRow>().Single(r => r.Cells[2].Value.ToString() == cardId).Selected = true;
        }

        /// <summary>Runs the toolbar or menu action named, as its button or menu item raises it.</summary>
        static List<string> Act(object form, string handler, string item, DialogResult answer = DialogResult.OK)
        {
            // The item is looked up and passed as sender because one handler serves several items.
            // toolStripButton_Add_Click serves delete, tick all, print and import alike, so the
            // sender is what tells them apart.
            return Answer(answer, () => Call(form, handler, Get<ToolStripItem>(form, item), EventArgs.Empty));
        }

        /// <summary>Does the action once the first window of type T the next call opens is up.</summary>
        static void WhenOpen<T>(Action<T> action, Func<T, bool> which = null) where T : Form
        {
            // A WinForms Timer ticks on the UI thread through the message loop, so it keeps
            // ticking while the next call holds a modal window open. Every 50 ms it looks for the
            // first visible T that also passes which.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form == null) return;
                // The timer is stopped before the action runs, because the action may open its own
                // modal windows whose loop would tick this timer again. Afterwards it is disposed,
                // so each WhenOpen acts once.
                timer.Stop();
                action(form);
                timer.Dispose();
            };
            timer.Start();
        }

        [Fact]
        public void TheListPagesThroughTheMembers()
        {
            Fresh();
            // Card IDs 1000 to 1024, one yuan each.
            for (int i = 0; i < 25; i++) Member((1000 + i).ToString(), 1m);
            using (var form = Open())
            {
                // The first page holds 20 rows, newest first, so 1024 leads.
                Assert.Equal(20, Grid(form).RowCount);
                Assert.Equal("1024", Cards(form)[0]);
                // Page index 1 is the second page: the five oldest, 1004 down to 1000, with
                // RecordCount 25.
                Call(form, "pager_List_EventPaging", new EventPagingArg(1));
                Assert.Equal(new[] { "1004", "1003", "1002", "1001", "1000" }, Cards(form));
                Assert.Equal("25", Get<Pager>(form, "pager_List").RecordCount.ToString());
                // A query matching all 25 totals them all, not the first page of 20.
                Click(form, "btnSel_Click");
                MemSearch search = Application.OpenForms.OfType<MemSearch>().Single();
                // Card text 10 matches all 25 cards, so the totals read 25 人 and 25 × 1 = 25.00 元.
                Get<Control>(search, "textBox_CardID").Text = "10";
                Click(search, "button_OK_Click");
                Assert.Equal("25 人", Get<Label>(form, "labelTotalMemberCount").Text);
                Assert.Equal("25.00 元", Get<Label>(form, "lbl_Totalyue").Text);
            }
        }

        [Fact]
        public void SearchFindsTheMemberByCardOrNameAndRefusesAnEmptySearch()
        {
            Fresh();
            Member("2001", 5m);
            Member("2002", 6m);
            using (var form = Open())
            {
                // Choosing 2001 in the member search shows only that card.
                Call(form, "searchMember1_EventMemberSelected", new MemCard().GetModel("2001"));
                Assert.Equal(new[] { "2001" }, Cards(form));
                // A name query finds 2002 alone, and the balance total follows the filter: 6.00.
                Get<Control>(form, "query_Name").Text = "Name2002";
                Click(form, "button_Query_Click");
                Assert.Equal(new[] { "2002" }, Cards(form));
                Assert.Equal("6.00 元", Get<Label>(form, "lbl_Totalyue").Text);
                Click(form, "button_Reset_Click");
                // After a reset, querying with no condition is refused with a message.
                Assert.Equal(new[] { "请输入需要搜索的条件." }, Answer(DialogResult.OK, () => Click(form, "button_Query_Click")));
                Click(form, "btnSel_Click");
                MemSearch search = Application.OpenForms.OfType<MemSearch>().Single();
                // In MemSearch the mobile field is emptied; card text 001 matches 2001 but not
                // 2002.
                Get<Control>(search, "textBox_Mobile").Text = "";
                Get<Control>(search, "textBox_CardID").Text = "001";
                Click(search, "button_OK_Click");
                Assert.Equal(new[] { "2001" }, Cards(form));
            }
        }

        [Fact]
        public void TheLevelFilterListsOnlyThatLevelsMembers()
        {
            Fresh();
            int gold = Gold();
            Member("3001", 1m, gold);
            Member("3002", 1m);
            using (var form = Open())
            {
                // Index 1 of query_level is chosen. The query lists only 3001, and its LevelID
                // cell shows the level name Gold rather than an ID.
                ComboBox level = Get<ComboBox>(form, "query_level");
                level.SelectedIndex = 1;
                Click(form, "button_Query_Click");
                Assert.Equal(new[] { "3001" }, Cards(form));
                Assert.Equal("Gold", Grid(form).Rows[0].Cells["LevelID"].Value);
                // The class tree keys level nodes as level_ plus the level ID. Selecting that node
                // filters the list the same way.
                TreeNode node = Get<TreeView>(form, "treeView_Class").Nodes.Find("level_" + gold, true).Single();
                Call(form, "treeView_Class_AfterSelect", null, new TreeViewEventArgs(node));
                Assert.Equal(new[] { "3001" }, Cards(form));
            }
        }

        [Fact]
        public void DeleteRemovesAMemberWithoutBalanceAndRefusesOneWithBalance()
        {
            Fresh();
            Member("4001", 0m);
            Member("4002", 9m);
            using (var form = Open())
            {
                // With nothing selected, delete shows no message box at all.
                Grid(form).ClearSelection();
                Assert.Empty(Act(form, "toolStripButton_Add_Click", "toolStripButton_Delete", DialogResult.Yes));
                Select(form, "4002");
                // 4002, with a balance of 9, is refused, and the refusal is the last text shown.
                // 4001, with none, is removed from the list and the database.
                Assert.Equal("该会员卡存在剩余金额或者积分，禁止删除。", Act(form, "toolStripButton_Add_Click", "toolStripButton_Delete", DialogResult.Yes).Last());
                Select(form, "4001");
                Act(form, "toolStripButton_Add_Click", "toolStripButton_Delete", DialogResult.Yes);
                Assert.Equal(new[] { "4002" }, Cards(form));
                Assert.Null(new MemCard().GetModel("4001"));
            }
        }

        [Fact]
        public void LossLockFreezesAndUnfreezesTheCard()
        {
            Fresh();
            Member("5001", 1m);
            using (var form = Open())
            {
                // State 1 locks the card and then 0 unlocks it. WhenOpen is armed again each round
                // because it acts only once.
                foreach (int state in new[] { 1, 0 })
                {
                    Select(form, "5001");
                    WhenOpen<MemOther>(dialog =>
                    {
                        // The dialog's state combo index is the State value stored.
                        Get<ComboBox>(dialog, "comboBox_State").SelectedIndex = state;
                        Click(dialog, "button_OK_Click");
                    });
                    Act(form, "ToolStripMenuItem_Edit_Click", "ToolStripMenuItem_LossLock");
                    Assert.Equal(state, (int)new MemCard().GetModel("5001").State);
                    // The State column shows 锁定 for 1 and 正常 for 0.
                    Assert.Equal(state == 1 ? "锁定" : "正常", Grid(form).Rows[0].Cells["State"].Value);
                }
            }
        }

        [Fact]
        public void ExportFromTheFirstPageWritesTheMembersToAnXlsFile()
        {
            Fresh();
            Member("6001", 1m);
            Member("6002", 2m);
            // A new temp file name for each run, so runs cannot collide.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (var form = Open())
            {
                // The save dialog (Mono's FileDialog form) is given the file name and saved.
                WhenOpen<Form>(dialog =>
                {
                    // The dialog form keeps the object holding its controls in the non-public
                    // owner field. Through that object, the file name box is filled and the save
                    // button pressed.
                    object owner = dialog.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                    Get<ComboBox>(owner, "fileNameComboBox").Text = file;
                    Get<Button>(owner, "openSaveButton").PerformClick();
                }, f => f.GetType().Name == "DialogForm");
                // The success message asks whether to open the file, and Cancel leaves it closed.
                Assert.Equal(new[] { "导出Excel到'" + file + "'成功,是否立刻打开这个文件?" }, Answer(DialogResult.Cancel, () => Click(form, "alButton_exle_Click")));
            }
            using (var stream = File.OpenRead(file))
            {
                // The sheet 会员列表 has 卡号 as its first header, followed by the members newest first,
                // with the card in column 0 and the name in column 1.
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("会员列表");
                Assert.Equal("卡号", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(new[] { "6002 Name6002", "6001 Name6001" },
                    new[] { 1, 2 }.Select(r => sheet.GetRow(r).GetCell(0).StringCellValue + " " + sheet.GetRow(r).GetCell(1).StringCellValue));
            }
        }

        [Fact]
        public void EditingFromTheListHandsTheChangeBack()
        {
            Fresh();
            Member("7001", 1m);
            using (var form = Open())
            {
                // The register dialog is armed before ShowMemberInfo opens it. Saving the new name
                // must show no message box.
                WhenOpen<MemRegister>(dialog =>
                {
                    Get<Control>(dialog, "txtName").Text = "Renamed";
                    Assert.Empty(Answer(DialogResult.OK, () => Click(dialog, "btnSave_Click")));
                });
                Call(form, "ShowMemberInfo", "7001");
                // Once the dialog closes, the list shows the new name in column 3.
                Assert.Equal("Renamed", Grid(form).Rows[0].Cells[3].Value);
            }
        }

        [Fact]
        public void BatchRechargeAddsToEveryTickedMemberAndRefusesWhenNoneIsTicked()
        {
            Fresh();
            Member("8001", 1m);
            Member("8002", 2m);
            using (var form = Open())
            {
                LinkLabel link = Get<LinkLabel>(form, "likAllRecharge");
                // With no member ticked, the batch recharge link is refused.
                Assert.Equal(new[] { "请先勾选会员操作!" }, Answer(DialogResult.OK, () => Call(form, "linkLabel_Check1_LinkClicked", link, null)));
                // tsbtnALL ticks every member on the page.
                Act(form, "toolStripButton_Add_Click", "tsbtnALL");
                WhenOpen<MemBatchRecharge>(dialog =>
                {
                    // 50 each makes 1 + 50 = 51 and 2 + 50 = 52, with two recharge records, and
                    // the total reads 51 + 52 = 103.00 元.
                    Get<Control>(dialog, "textBox_Money").Text = "50";
                    Assert.Equal(new[] { "批量充值成功!" }, Answer(DialogResult.OK, () => Click(dialog, "button_OK_Click")));
                });
                Call(form, "linkLabel_Check1_LinkClicked", link, null);
                Assert.Equal(51m, new MemCard().GetModel("8001").Money);
                Assert.Equal(52m, new MemCard().GetModel("8002").Money);
                Assert.Equal(2, DbHelperOleDb.Query("select * from hy_czjl_t").Tables[0].Rows.Count);
                Assert.Equal("103.00 元", Get<Label>(form, "lbl_Totalyue").Text);
            }
        }

        [Fact]
        public void PrintOpensTheMemberPrintWithTheListsFilter()
        {
            Fresh();
            Member("9001", 1m);
            Member("9002", 1m);
            using (var form = Open())
            {
                // The list is filtered to 9002 before printing. rows starts at −1, so a print
                // window that never opens fails the check.
                Call(form, "searchMember1_EventMemberSelected", new MemCard().GetModel("9002"));
                int rows = -1;
                WhenOpen<MemPrint>(dialog => { rows = Get<DataGridView>(dialog, "dataGridView_List").Rows.Count; dialog.Close(); });
                Act(form, "toolStripButton_Add_Click", "toolStripButton_Print");
                Assert.Equal(1, rows);
            }
        }

        [Fact]
        public void MemberPrintSavesTheChosenFieldsAsMemberFieldsAndPrintsThroughItsTemplate()
        {
            Fresh();
            Member("9401", 1m);
            // The goods field setting is kept to prove that saving member fields leaves it alone.
            // The INI value is kept so it can be written back in finally.
            string goodsFields = JaldaLio.Modules.ZENRARENConfig.Face_GListField;
            string template = Path.Combine(Application.StartupPath, "hy_dy_zs.dll");
            string kept = new JaldaLio.Common.INIFile().IniReadValue("config", "MemberVisibleField");
            // Fields are stored as name^1 entries between bars, and LevelID and State start
            // chosen.
            JaldaLio.Modules.ZENRARENConfig.Face_MListField = "|LevelID^1|State^1|";
            try
            {
                // As the main menu opens it.
                using (var form = new MemPrint())
                {
                    form.Show();
                    var available = Get<CheckedListBox>(form, "ListBox_Fields");
                    // Items are DictionaryEntry with the field name as key. Point is ticked, and
                    // OK appends Point^1.
                    available.SetItemChecked(available.Items.Cast<System.Collections.DictionaryEntry>().ToList().FindIndex(i => (string)i.Key == "Point"), true);
                    Click(form, "btnOK_Click");
                    Assert.Equal("|LevelID^1|State^1|Point^1|", JaldaLio.Modules.ZENRARENConfig.Face_MListField);
                    Assert.Equal(goodsFields, JaldaLio.Modules.ZENRARENConfig.Face_GListField);

                    string printed = null;
                    // The Report window is caught, its first control's text taken and the window
                    // closed.
                    WhenOpen<Form>(report => { printed = report.Controls[0].Text; report.Close(); }, f => f.Text == "Report");
                    // Only the designer's four fields and the three chosen ones show and print.
                    Assert.Equal(7, Get<DataGridView>(form, "dataGridView_List").Columns.Cast<DataGridViewColumn>().Count(c => c.Visible));
                    Click(form, "btnPrint_Click");
                    // The printed text starts with the template path, and Password is not among
                    // the printed fields.
                    Assert.StartsWith("Report: " + template, printed);
                    Assert.DoesNotContain("Password", printed);
                }
                var doc = new System.Xml.XmlDocument();
                doc.Load(template);
                // The template file is XML. Its DataBand holds seven text objects, one of them
                // [Table.Point].
                Assert.Equal(7, doc.SelectNodes("//DataBand/TextObject").Count);
                Assert.Contains("[Table.Point]", doc.SelectNodes("//DataBand/TextObject").Cast<System.Xml.XmlElement>().Select(e => e.GetAttribute("Text")));
            }
            finally
            {
                new JaldaLio.Common.INIFile().IniWriteValue("config", "MemberVisibleField", kept);
            }
        }

        [Fact]
        public void MemberPrintShowsAndPrintsTheSexAsRegistrationStoresIt()
        {
            Fresh();
            int gold = Gold();
            // 会员登记 stores its combo's index: 男 0, 女 1.
            for (int sex = 0; sex < 3; sex++)
            {
                // Cards 9500 to 9502 get Sex 0, 1 and 2, and 2 is neither of the stored indexes.
                Member("950" + sex, 1m, gold);
                DbHelperOleDb.ExecuteSql("update hy_gl_zl set Sex=" + sex + " where CardID='950" + sex + "'");
            }
            JaldaLio.Modules.ZENRARENConfig.Face_MListField = "|Sex^1|";
            string[] shown = null;
            string printed = null;
            using (var form = Open())
            {
                // 会员列表's 打印 hands on its fields, 性别 among them.
                WhenOpen<MemPrint>(dialog =>
                {
                    // Cells are read by column name, card and sex, and sorted so row order does
                    // not matter.
                    shown = Get<DataGridView>(dialog, "dataGridView_List").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["CardID"].Value + " " + r.Cells["Sex"].Value).OrderBy(v => v).ToArray();
                    // Armed inside the MemPrint action, before its print click, so the report that
                    // click opens is caught.
                    WhenOpen<Form>(report => { printed = report.Controls[0].Text; report.Close(); }, f => f.Text == "Report");
                    Click(dialog, "btnPrint_Click");
                    dialog.Close();
                });
                Act(form, "toolStripButton_Add_Click", "toolStripButton_Print");
            }
            // Index 2 shows as 未知, both in the grid and in print.
            Assert.Equal(new[] { "9500 男", "9501 女", "9502 未知" }, shown);
            // Splits the printed text into lines, takes the single line holding the card and
            // splits it at tabs, so the sex must be a whole field.
            Func<string, string[]> line = card => printed.Split('\n').Single(l => l.Contains(card)).Trim().Split('\t');
            Assert.Contains("男", line("9500"));
            Assert.Contains("女", line("9501"));
            Assert.Contains("未知", line("9502"));
        }

        [Fact]
        public void SmsToTheTickedMembersOpensTheGroupSendWithThem()
        {
            Fresh();
            Member("9301", 1m);
            Member("9302", 1m);
            using (var form = Open())
            {
                Select(form, "9302");
                // A selected row is not a ticked one, so the SMS action with nothing ticked is
                // refused.
                Assert.Equal(new[] { "批量发送短信请先勾选会员!" }, Act(form, "ToolStripMenuItem_Edit_Click", "ToolStripMenuItem_Sms_Checked"));
                Act(form, "toolStripButton_Add_Click", "tsbtnALL");
                List<string> handed = null;
                // The group send form's member list is read, and the form closed.
                WhenOpen<JaldaLio.SMS.SmsReminder.SmsGroupSendsForm>(dialog => { handed = dialog.m_allGroupSendMemberContacts.Select(m => m.CardID).ToList(); dialog.Close(); });
                Select(form, "9302");
                Act(form, "ToolStripMenuItem_Edit_Click", "ToolStripMenuItem_Sms_Checked");
                // Both ticked members are handed on, not just the selected 9302.
                Assert.Equal(new[] { "9301", "9302" }, handed.OrderBy(c => c));
            }
        }

        [Fact]
        public void MembersAreImportedFromAnXlsFile()
        {
            Fresh();
            Member("9201", 1m);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("members");
            // A header row and two members: 9202 is new and 9201 already exists.
            string[][] rows = { new[] { "卡号", "姓名", "余额" }, new[] { "9202", "Imported", "8" }, new[] { "9201", "Again", "1" } };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < 3; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var stream = File.Create(file)) book.Write(stream);
            using (var form = Open())
            {
                WhenOpen<DataInput>(dialog =>
                {
                    Get<Control>(dialog, "textBox_File").Text = file;
                    Click(dialog, "button_Input_Click");
                    dialog.Close();
                });
                // One member is imported and one skipped for its existing card. The message comes
                // after the import dialog closes.
                Assert.Equal(new[] { "导入完成: 成功1个, 跳过1个(卡号已存在)." }, Act(form, "toolStripButton_Add_Click", "toolStripButton_DataInput"));
                Assert.Equal(new[] { "9202", "9201" }, Cards(form));
                // 9202 carries the balance of 8, and 9201 keeps its stored name rather than Again.
                Assert.Equal(8m, new MemCard().GetModel("9202").Money);
                Assert.Equal("Name9201", new MemCard().GetModel("9201").Name);
            }
        }

        [Fact]
        public void ChangePasswordRefusesTwoDifferentEntries()
        {
            Fresh();
            Member("9301", 1m);
            using (var form = Open())
            {
                Select(form, "9301");
                WhenOpen<ChangeMemberPassword>(dialog =>
                {
                    // A mismatched pair first, then a matching one, in the same dialog.
                    Get<Control>(dialog, "textBox_Pwd").Text = "111";
                    Get<Control>(dialog, "textBox_Pwd2").Text = "112";
                    Click(dialog, "button_OK_Click");
                    Get<Control>(dialog, "textBox_Pwd2").Text = "111";
                    Click(dialog, "button_OK_Click");
                });
                // The two messages appear in that order, and the stored password reads 111.
                Assert.Equal(new[] { "两次输入的密码不一致.", "会员密码修改成功." }, Act(form, "ToolStripMenuItem_Edit_Click", "toolStripMenuItem_ChangePwd"));
                Assert.Equal("111", new MemCard().GetModel("9301").Password);
            }
        }

        [Fact]
        public void RechargeAndTransferAreRefusedForAnExpiredCardOrTooLittleBalance()
        {
            Fresh();
            Member("9101", 5m);
            Member("9102", 0m);
            // 9102 is made expired, with IsPast set and PastTime in the past.
            DbHelperOleDb.ExecuteSql("update hy_gl_zl set IsPast=1, PastTime='2000-01-01 00:00:00' where CardID='9102'");
            using (var form = Open())
            {
                Select(form, "9102");
                Assert.Equal(new[] { "对不起,此会员卡有效期限已过,无法进行充值." }, Act(form, "ToolStripMenuItem_Edit_Click", "ToolStripMenuItem_Recharge"));
                Select(form, "9101");
                // Transfer from 9101 (balance 5) to 9102: 6 exceeds the balance and is refused,
                // while 3 goes through.
                WhenOpen<MemOther>(dialog =>
                {
                    Get<Control>(dialog, "textBox_CardID").Text = "9102";
                    Get<Control>(dialog, "textBox_Money").Text = "6";
                    Click(dialog, "button_OK_Click");
                    Get<Control>(dialog, "textBox_Money").Text = "3";
                    Click(dialog, "button_OK_Click");
                });
                // The refusal of the first amount is answered by the list's own message-box driver.
                Assert.Equal(new[] { "转账金额必须大于0且不能超过会员余额." }, Act(form, "ToolStripMenuItem_Edit_Click", "ToolStripMenuItem_Transfer"));
                // 5 − 3 = 2 remain on 9101 and 0 + 3 = 3 arrive on 9102.
                Assert.Equal(2m, new MemCard().GetModel("9101").Money);
                Assert.Equal(3m, new MemCard().GetModel("9102").Money);
            }
        }
    }
}
