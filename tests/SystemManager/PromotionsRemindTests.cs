/*
 * Tests the promotion editor, the overdue-member and reminder screens, and the column-order
 * dialog. It drives each through its handlers and checks the database, the configuration values
 * and the INI file. Settings a test changes, EnableSystemRemind and Face_MListField, are put back
 * in finally blocks. RemindersShownBy uses a timer to find the reminder window an action opens,
 * pages through its entries and closes it, so the action can return. Member inserts rows straight
 * into the member table so that overdue and birthday cases can be set by date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsProduct;
using JaldaLio.Modules;
using JaldaLio.SystemManager;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.SystemManager
{
    /// <summary>Promotions (PromotionsAppend), reminders (SystemRemind, RemindWindow) and grid column order (FieldOrder).</summary>
    [Collection("db")]
    public class PromotionsRemindTests
    {
        /// <summary>
        /// Seven days in a row hold each weekday once, so First always finds one. For example, on a
        /// Wednesday Next(Saturday) is three days ahead, and on a Saturday it is today.
        /// </summary>
        static DateTime Next(DayOfWeek day) => Enumerable.Range(0, 7).Select(i => DateTime.Today.AddDays(i)).First(d => d.DayOfWeek == day);

        [Fact]
        public void PromotionIsSavedThroughTheFormAndReadBack()
        {
            TestDatabase.Fresh();
            using (var form = new PromotionsAppend())
            {
                form.Show();
                // With no title, Save shows the title message and stops.
                Assert.Equal(new[] { "请输入标题." }, Answer(DialogResult.OK, () => Click(form, "button_Save_Click")));
                Get<Control>(form, "textBox_Title").Text = "Weekend";
                // The shared radio handler is called with the week button as sender, as a real
                // click would do. The next save is then refused because no weekdays are given.
                Call(form, "radioButton_Time_Only_CheckedChanged", Get<RadioButton>(form, "radioButton_Time_Week"), EventArgs.Empty);
                Get<RadioButton>(form, "radioButton_Type_Order").Checked = true;
                Assert.Single(Answer(DialogResult.OK, () => Click(form, "button_Save_Click")), m => m.StartsWith("当优惠期限为按周或按月时"));
                // In DayOfWeek numbering, 0 and 6 are Sunday and Saturday. The checks below find
                // the rule on the next Saturday but not on the next Monday.
                Get<Control>(form, "txtDateEnun").Text = "0,6";
                // Index 2 is saved as RuleType 2, and it reads back in the combo box as 满就减.
                Get<ComboBox>(form, "comboBox_Order_Type").SelectedIndex = 2;
                Get<Control>(form, "textBox_Order_Reach").Text = "100";
                Get<Control>(form, "textBox_Order_Gave").Text = "20";
                Click(form, "button_Save_Click");
            }
            DataRow row = new ActivityRule().GetList().Tables[0].Rows.Cast<DataRow>().Single();
            // The chosen days are stored wrapped in commas.
            Assert.Equal(",0,6,", row["Deadline"]);
            Assert.Equal("<rule RuleType=\"2\" Reach=\"100\" Gave=\"20\" IsDouble=\"0\"/>", row["Rule"]);
            Assert.Single(new ActivityRule().GetActivityRuleList(1, Next(DayOfWeek.Saturday)));
            Assert.Empty(new ActivityRule().GetActivityRuleList(1, Next(DayOfWeek.Monday)));

            // CurrentActivityID loads the saved rule, so every field typed above should show
            // again.
            using (var form = new PromotionsAppend { CurrentActivityID = Convert.ToInt32(row["ID"]) })
            {
                form.Show();
                Assert.Equal("Weekend", Get<Control>(form, "textBox_Title").Text);
                Assert.True(Get<RadioButton>(form, "radioButton_Time_Week").Checked);
                Assert.Equal("0,6", Get<Control>(form, "txtDateEnun").Text);
                Assert.Equal("满就减", Get<ComboBox>(form, "comboBox_Order_Type").Text);
                Assert.Equal("100", Get<Control>(form, "textBox_Order_Reach").Text);
            }
        }

        /// <summary>
        /// Inserts a member with Access date literals in #yyyy-MM-dd# form. isPast and pastTime set
        /// its overdue state, and EnableBirthday is 0.
        /// </summary>
        static void Member(string card, int isPast, DateTime pastTime, DateTime birthday)
        {
            DbHelperOleDb.ExecuteSql("insert into hy_gl_zl (CardID, [Name], Mobile, Point, IsPast, PastTime, Birthday, EnableBirthday) values ('" + card + "', 'M" + card + "', '139', 5, "
                + isPast + ", #" + pastTime.ToString("yyyy-MM-dd") + "#, #" + birthday.ToString("yyyy-MM-dd") + "#, 0)");
        }

        /// <summary>
        /// Runs the action and returns the titles of the reminder window it opens, read entry by
        /// entry with 下一条 (the first entry's grid rows after them), and closes the window.
        /// </summary>
        static List<string> RemindersShownBy(Action action)
        {
            // Titles are gathered in order: the shown entry first, then one after each 下一条 click
            // while the button is enabled. The first entry's grid rows are added last.
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible RemindWindow counts, so an instance that is not shown is skipped.
                RemindWindow window = Application.OpenForms.OfType<RemindWindow>().FirstOrDefault(f => f.Visible);
                if (window == null) return;
                timer.Stop();
                // The first cell of each grid row is read now, while the first entry is still
                // showing.
                var rows = Get<Panel>(window, "panel_Content").Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
                seen.Add(Get<Label>(window, "labTitle").Text);
                while (Get<Control>(window, "btnNext").Enabled)
                {
                    Click(window, "btnNext_Click");
                    seen.Add(Get<Label>(window, "labTitle").Text);
                }
                seen.AddRange(rows);
                // Closing the window lets the action that opened it return.
                window.Close();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        static void ShowMainWindow()
        {
            // DoEvents processes pending messages while the main window is up, which lets the
            // reminder timer tick. The window is then disposed.
            using (var main = new MainForm())
            {
                main.Show();
                Application.DoEvents();
            }
        }

        [Fact]
        public void OverdueMembersAreListedByPeriodAndTodaysRemindersShown()
        {
            TestDatabase.Fresh();
            bool kept = ZENRARENConfig.EnableSystemRemind;
            try
            {
                // With nothing due the main window opens no reminders, and the menu says so.
                ZENRARENConfig.EnableSystemRemind = true;
                // With an empty database, the main window opens no reminder window.
                Assert.Empty(RemindersShownBy(ShowMainWindow));
                using (var main = new MainForm())
                {
                    main.Show();
                    // The menu item is found by its text under any top-level menu.
                    ToolStripMenuItem today = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == "今日提醒");
                    Assert.Equal(new[] { "今日没有提醒事项。" }, Answer(DialogResult.OK, today.PerformClick));
                }

                // 8001 was due 10 days ago and was born today. 8002 was due 2 days ago. 8003
                // expired long ago but is not flagged as past.
                Member("8001", 1, DateTime.Today.AddDays(-10), DateTime.Today.AddYears(-30));
                Member("8002", 1, DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-40));
                Member("8003", 0, DateTime.Today.AddDays(-400), DateTime.Today.AddDays(-40));
                using (var form = new SystemRemind())
                {
                    form.Show();
                    var grid = Get<DataGridView>(form, "dgvOverdue");
                    // The week link lists 8001 only.
                    Call(form, "linkLabel_Week_LinkClicked", Get<LinkLabel>(form, "linkLabel_Week"), null);
                    Assert.Equal(new[] { "8001" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column_CardID"].Value).ToArray());
                    // Both links use the same handler. With the month link as sender, the grid
                    // comes up empty.
                    Call(form, "linkLabel_Week_LinkClicked", Get<LinkLabel>(form, "linkLabel_Month"), null);
                    Assert.Equal(0, grid.Rows.Count);
                }

                // The main window opens today's reminders after login when the setting says so:
                // birthdays, overdue members and today's entries of the reminder rules.
                ZENRARENConfig.EnableSystemRemind = false;
                // With the setting off, no reminder window opens even though reminders are now
                // due.
                Assert.Empty(RemindersShownBy(ShowMainWindow));
                ZENRARENConfig.EnableSystemRemind = true;
                // A reminder rule with an empty RuleSql, which gives one entry of its own.
                DbHelperOleDb.ExecuteSql("insert into hy_txgz_t (Title, Content, [Type], RuleSql) values ('Call back', 'Ring the supplier', 1, '')");
                // The birthday, overdue and rule entries come in that order. The first entry's
                // grid row, 8001, comes last because 8001 was born today.
                Assert.Equal(new[] { "今日生日自动提醒", "过期会员自动提醒", "Call back", "8001" }, RemindersShownBy(ShowMainWindow));
                // Shown again the same day, the rule's entry of today is written anew; its earlier days' entries stay.
                DbHelperOleDb.ExecuteSql("insert into hy_txjl_t (RuleID, Title, Content, CreateTime) select ID, Title, Content, #" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "# from hy_txgz_t");
                Assert.Equal(new[] { "今日生日自动提醒", "过期会员自动提醒", "Call back", "8001" }, RemindersShownBy(ShowMainWindow));
                // Yesterday's entry plus a single entry for today: showing the window twice today
                // did not add a second.
                Assert.Equal(2, DbHelperOleDb.Query("select * from hy_txjl_t").Tables[0].Rows.Count);
            }
            finally
            {
                ZENRARENConfig.EnableSystemRemind = kept;
            }
        }

        [Fact]
        public void ColumnOrderIsSavedAndReadBack()
        {
            // The member field setting is kept here and restored in finally, since Save writes it
            // to memory and to the INI file.
            string kept = ZENRARENConfig.Face_MListField;
            var fields = new List<GridField> { new GridField("CardID", "卡号", true), new GridField("Name", "姓名", true), new GridField("Mobile", "手机", true) };
            // The stored order puts Name first and visible, with CardID hidden. Mobile is not in
            // the string.
            ZENRARENConfig.Face_MListField = "|Name^1|CardID^0|";
            try
            {
                using (var form = new FieldOrder { IsMemFieldsList = true, fieldsList = fields })
                {
                    form.Show();
                    var list = Get<CheckedListBox>(form, "ListBox_Fields");
                    // Up with nothing selected shows a message.
                    Assert.Equal(new[] { "请选择要移动的项" }, Answer(DialogResult.OK, () => Click(form, "btnUp_Click")));
                    // Index 1 is CardID, following the stored order, and moving it up puts it
                    // first.
                    list.SelectedIndex = 1;
                    Click(form, "btnUp_Click");
                    Click(form, "btnSave_Click");
                }
                // The saved string lists all three fields in the new order, with Mobile, which was
                // missing from the stored string, added at the end as hidden. The INI file gets
                // the same string.
                Assert.Equal("|CardID^1|Name^1|Mobile^0|", ZENRARENConfig.Face_MListField);
                Assert.Equal("|CardID^1|Name^1|Mobile^0|", new INIFile().IniReadValue("config", "MemberVisibleField"));
                using (var form = new FieldOrder { IsMemFieldsList = true, fieldsList = fields })
                {
                    form.Show();
                    var list = Get<CheckedListBox>(form, "ListBox_Fields");
                    // A reopened form shows the saved order, with two fields checked.
                    Assert.Equal(new[] { "CardID", "Name", "Mobile" }, list.Items.Cast<DictionaryEntry>().Select(i => i.Key).ToArray());
                    Assert.Equal(2, list.CheckedItems.Count);
                }
            }
            finally
            {
                ZENRARENConfig.Face_MListField = kept;
                new INIFile().IniWriteValue("config", "MemberVisibleField", kept);
            }
        }
    }
}
