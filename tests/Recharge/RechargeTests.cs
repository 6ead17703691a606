/*
 * Tests money recharges, count recharges, history reprint and void, and batch count recharges
 * through the recharge forms' own handlers on a freshly built database. After each action they
 * check balances, recharge-log rows, count cards and commissions. A modal dialog blocks the
 * handler that opens it, so before the click a test creates a Dialog. The Dialog's timer polls the
 * open forms and acts on the first visible one of the wanted type while the click waits inside the
 * modal loop. Failures inside that action are kept and rethrown when the Dialog is disposed.
 * Static settings a test changes are restored in finally blocks.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsConsume;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.Tests.Stations;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace JaldaLio.Tests
{
    /// <summary>
    /// Recharge money and counts through the forms' own handlers; the modal dialogs they open are
    /// driven by a timer, their message boxes answered by FormDriver.
    /// </summary>
    [Collection("db")]
    public class RechargeTests
    {
        /// <summary>
        /// Runs act once on the first visible form of type T (a modal dialog) within 30 s; a failure
        /// inside closes that form and is thrown again when the driver is disposed.
        /// </summary>
        sealed class Dialog<T> : IDisposable where T : Form
        {
            /// <summary>
            /// A Windows Forms timer ticks only while messages are pumped on the UI thread, which
            /// the modal dialog's own loop does.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            /// <summary>
            /// Set from inside a tick and read in Dispose. Both run on the UI thread.
            /// </summary>
            Exception failure;

            public Dialog(Action<T> act)
            {
                // The deadline is fixed at construction. Ticks before it keep polling, and the
                // first tick after it stops the timer without acting.
                DateTime until = DateTime.Now.AddSeconds(30);
                timer.Tick += delegate
                {
                    // Forms that are open but hidden are skipped.
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null && DateTime.Now < until) return;
                    // Stopped before act runs, so act runs at most once even if it pumps messages
                    // while later ticks come due.
                    timer.Stop();
                    // If no form appeared within 30 s, nothing is recorded. The missing dialog
                    // then shows up in the test's later asserts.
                    if (form == null) return;
                    // Closing the form on failure ends its modal loop, so the blocked handler
                    // returns instead of hanging the test.
                    try { act(form); }
                    catch (Exception e) { failure = e; form.Close(); }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // Disposing the timer first rules out a late tick.
                timer.Dispose();
                // Puts the dialog type in front of the message and keeps the original exception as
                // the inner one.
                if (failure != null) throw new Exception(typeof(T).Name + ": " + failure.Message, failure);
            }
        }

        /// <summary>
        /// Used in a using block around the click that opens the dialog, so any failure surfaces
        /// when the block ends.
        /// </summary>
        static Dialog<T> OnOpen<T>(Action<T> act) where T : Form => new Dialog<T>(act);

        /// <summary>
        /// Unlike the registration tests, this does not clear the level cache here. Member clears
        /// it before looking up levels.
        /// </summary>
        static void Fresh()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
        }

        /// <summary>A member of the level "Silver" (the recharge window shows the member's level).</summary>
        static ModelMemCard Member(string cardId, decimal money)
        {
            new CardLevel().ClearCache();      // the level list is cached across databases
            // Adds Silver only when the database has no level yet, so two members in one test
            // share the same level.
            if (new CardLevel().GetCardLevelList() == null)
                new CardLevel().Add(new ModelCardLevel { LevelName = "Silver", NeedPoint = "0", Point = 1m, Percent = 1m, LevelPastDay = 0 });
            // The member gets the first level in the list.
            return MemberDataTests.AddMember(cardId, money, new CardLevel().GetCardLevelList()[0].ID);
        }

        /// <summary>
        /// types is an OR list of Type conditions. It is wrapped in parentheses so that the card
        /// filter applies to every one of them.
        /// </summary>
        static DataRowCollection Logs(string cardId, string types) => new JaldaLio.CysaLix.BLL.Recharge().GetList("(" + types + ") and CardID='" + cardId + "'").Tables[0].Rows;

        /// <summary>Picks the second goods class (the seeded combo class 3) in an open RechargeCount and saves counts paid in cash.</summary>
        static void FillCount(RechargeCount count, string counts, string cash)
        {
            FormDriver.Get<RadioButton>(count, "radioButton_class").Checked = true;
            // Index 1 is the second goods class. FillCount relies on it being the seeded combo
            // class 3.
            FormDriver.Get<ComboBox>(count, "comboBox_Class").SelectedIndex = 1;
            FormDriver.Get<TextBox>(count, "textBox_Count").Text = counts;
            FormDriver.Get<TextBox>(count, "textBox_cash").Text = cash;
            FormDriver.Click(count, "button_Save_Click");
        }

        [Fact]
        public void MoneyRechargeAppliesTheGiftRuleThePaymentTypeAndTheCommission()
        {
            Fresh();
            ModelMemCard mem = Member("R100", 10m);
            // IsDouble 1 gives the gift of 20 for each whole 100 reached.
            var rule = new ModelActivityRule { Title = "Give20", Target = 0, DeadlineType = 1, Deadline = ",0,1,2,3,4,5,6,", Type = 0, Remark = "", CreateTime = DateTime.Now, RuleType = 1, Reach = 100m, Gave = 20m, IsDouble = 1 };
            rule.RulesCastRuleXML();
            new ActivityRule().Add(rule);
            new StaffClass().Add(new ModelStaffClass { ClassName = "Desk", MoneyType = 1, MoneyLimit = 0.1m, Remark = "" });
            int classId = (int)new StaffClass().GetList("").Rows[0]["ID"];
            Assert.True(new JaldaLio.CysaLix.DAL.cyvanor().Add(new cyvanor { i_class_id = classId, v_name = "Ann", v_no = "S01", v_class_name = "Desk", t_birthday = DateTime.Today }));

            // Staff commission is switched on here and reset in finally.
            ZENRARENConfig.Order_AllowStaffMoney = true;
            // RecInfo holds the day's encrypted totals. It is emptied so this top-up is the first
            // of the day.
            new INIFile().IniWriteValue("config", "RecInfo", "");
            // Created outside the try block so that finally can both reset the setting and dispose
            // the form.
            var form = new RechargeMoney(mem.ID);
            try
            {
                form.Show();
                Assert.Equal("5月6日", FormDriver.Get<Label>(form, "label_Birthday").Text);  // a stored birthday
                FormDriver.Get<ComboBox>(form, "ComboBox_Activity").SelectedIndex = 1;       // the rule fills 100 + 20
                // The currency sign is stripped before comparing.
                Assert.Equal("20.00", FormDriver.Get<TextBox>(form, "textBox_GiveMoney").Text.Replace("￥", ""));
                FormDriver.Get<TextBox>(form, "textBox_Money").Text = "250";                  // two whole steps of 100
                // Worked: 250 reaches two whole steps of 100, so the gift is 2 × 20 = 40 and the
                // total is 250 + 40 = 290.
                Assert.Equal("290.00", FormDriver.Get<Label>(form, "label_AllMoney").Text);
                FormDriver.Get<ComboBox>(form, "cbx_StaffList").SelectedIndex = 1;
                FormDriver.Get<TextBox>(form, "txtRateMoney").Text = "5";

                // The pay-type dialog opens from the save click and must show only the 250 paid,
                // without the gift.
                using (OnOpen<RechargePayType>(pay =>
                {
                    Assert.Equal("250.00", FormDriver.Get<Label>(pay, "lbl_RechargeMoney").Text);
                    FormDriver.Get<RadioButton>(pay, "radioButton_WeChat").Checked = true;
                    FormDriver.Click(pay, "button_Save_Click");
                }))
                {
                    // Message boxes are answered Yes so that any confirmation goes through.
                    var seen = FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "button_Save_Click"));
                    Assert.Contains("会员充值成功", seen);
                }
            }
            finally
            {
                ZENRARENConfig.Order_AllowStaffMoney = false;
                form.Dispose();
            }

            // Worked: the 10 already on the card, plus 250 paid, plus the 40 gift, gives 300.
            Assert.Equal(300m, new MemCard().GetModel(mem.ID).Money);
            Assert.EndsWith("|290.00|1", DESEncrypt.Decrypt(new INIFile().IniReadValue("config", "RecInfo")));   // the day's totals
            // A single log row keeps the money paid and the gift apart.
            DataRow log = Assert.Single(Logs("R100", "Type=8").Cast<DataRow>());
            Assert.Equal(250m, Convert.ToDecimal(log["Money"]));
            Assert.Equal(40m, Convert.ToDecimal(log["GiveMoney"]));
            DataRow staff = Assert.Single(new StaffMoney().GetList("StaffName='Ann'").Tables[0].Rows.Cast<DataRow>());
            // The commission entered is stored as typed, not computed from the class limit.
            Assert.Equal(5m, Convert.ToDecimal(staff["Money"]));
        }

        [Fact]
        public void MoneyRechargeRefusesNoMemberZeroAmountNegativeGiftAndAnUnpaidOnlinePayment()
        {
            Fresh();
            ModelMemCard mem = Member("R200", 10m);
            // Created without a member ID, so the form has no member to recharge.
            using (var none = new RechargeMoney())
            {
                none.Show();
                var seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(none, "button_Save_Click"));
                Assert.Equal(new[] { "请先选择会员." }, seen);
            }

            using (var form = new RechargeMoney(mem.ID))
            {
                form.Show();
                FormDriver.Get<TextBox>(form, "textBox_Money").Text = "0";
                Assert.Equal(new[] { "请输入充值金额." }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "button_Save_Click")));
                // A negative gift is cleared from the box as soon as it is typed.
                FormDriver.Get<TextBox>(form, "textBox_GiveMoney").Text = "-5";
                Assert.Equal("", FormDriver.Get<TextBox>(form, "textBox_GiveMoney").Text);

                // Online payment: the terminal is set up, the gateway is out of reach, the payment
                // window ends unpaid and is closed by the cashier.
                ZENRARENPaymentManager.Instance.jcsjAdd(new zenraren_zf_jcsj { v_merchant_no = "m", v_terminal_id = "t", v_lp_no = "a", v_mac = ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress(), t_create_time = DateTime.Now, v_operator_name = "admin" });
                FormDriver.Get<TextBox>(form, "textBox_Money").Text = "80";
                // Emptied so the later assert can show that the unpaid top-up recorded nothing.
                new INIFile().IniWriteValue("config", "RecInfo", "");
                bool unpaid = false;
                RechargePayType payType = null;
                // Both dialogs are watched at once. The pay-type dialog opens first, and choosing
                // online payment there opens the payment window.
                using (OnOpen<TZXPayForm>(tzx =>
                {
                    FormDriver.Get<TextBox>(tzx, "tzxTextBoxSearch").Text = "134567890123456789";
                    FormDriver.Click(tzx, "tzxRoundedButtonOK_Click");
                    // Pumps for up to 20 s until the result label leaves its waiting text. unpaid
                    // is true only if the label changed and the payment did not succeed.
                    unpaid = OnlinePaymentTests.PumpUntil(() => FormDriver.Get<Label>(tzx, "labelPayResultInfo").Text != "支付中...", 20000) && !tzx.isPaySuccess;
                    // Closing the payment window hands control back to the pay-type dialog's
                    // handler.
                    tzx.Close();
                }))
                using (OnOpen<RechargePayType>(pay =>
                {
                    payType = pay;
                    FormDriver.Get<RadioButton>(pay, "radioButtonTzxPay").Checked = true;
                    FormDriver.Click(pay, "button_Save_Click");
                    // Ends the pay-type dialog even if the failed online payment left it open.
                    pay.Close();
                }))
                {
                    var seen = FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "button_Save_Click"));
                    Assert.DoesNotContain("会员充值成功", seen);
                }
                Assert.True(unpaid);
                // payType is set only if the pay-type dialog appeared, which shows the save got
                // that far.
                Assert.NotNull(payType);
                Assert.Equal("", new INIFile().IniReadValue("config", "RecInfo"));   // an unpaid top-up counts for no limit

                // The daily limit holds for the day's first top-up, with nothing recorded yet.
                using (Start.StartTests.Start())
                using (OnOpen<RechargePayType>(pay => pay.Close()))
                {
                    // Nothing is recorded for today, so the refusal comes from the 250 alone
                    // exceeding the limit of 100.
                    new INIFile().IniWriteValue("config", "RecInfo", "");
                    ZENRARENConfig.Member_RechargeLimit = 100;
                    FormDriver.Get<TextBox>(form, "textBox_Money").Text = "250";
                    // The pay-type watcher closes that dialog at once if it appears, so a wrongly
                    // accepted save cannot hang the test.
                    Assert.Equal(new[] { "对不起,今日充值金额已达最大限额." }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(form, "button_Save_Click")));
                }
            }
            // The card still holds 10, and none of the listed money-recharge types left a log row.
            Assert.Equal(10m, new MemCard().GetModel(mem.ID).Money);
            Assert.Empty(Logs("R200", "Type=1 or Type=6 or Type=8 or Type=10 or Type=12 or Type=15"));
        }

        [Fact]
        public void CountRechargeAddsTheCountsToTheMembersCard()
        {
            Fresh();
            ModelMemCard mem = Member("R300", 0m);
            // Seeds an existing count card of 4 on class 3, the class FillCount picks, with its
            // own log row CC0.
            Assert.True(new JaldaLio.CysaLix.BLL.Recharge().Add(
                new ModelRechargeLog { MemID = mem.ID, CardID = "R300", MemName = mem.Name, Type = RechargeType.CountCash, Money = 40m, MoneyInfo = "", CountInfo = "", MasterName = "admin", Remark = "", CreateTime = DateTime.Now, ReCode = "CC0" },
                new ModelCardByCount { CardID = "R300", ClassID = 3, Msg = "Care", Money = 40m, StartTime = DateTime.Now, EndTime = DateTime.Now, TotalCount = 4, OverCount = 4 }, null));

            // CurrentRecType 2 opens the window on count recharges.
            using (var form = new RechargeMoney(mem.ID) { CurrentRecType = 2 })
            {
                form.Show();
                // Adds two items, 10 counts for 100 and then 5 for 50, each through its own
                // RechargeCount dialog. The handler is called with the add link as sender.
                foreach (string[] item in new[] { new[] { "10", "100" }, new[] { "5", "50" } })
                    using (OnOpen<RechargeCount>(count => FillCount(count, item[0], item[1])))
                        FormDriver.Call(form, "linkLabel_Count_Edit_LinkClicked", FormDriver.Get<LinkLabel>(form, "linkLabel_Count_Add"), null);
                // Both items wait in the temporary grid until the recharge button books them.
                Assert.Equal(2, FormDriver.Get<DataGridView>(form, "dataGridViewCountListTemp").Rows.Count);
                var seen = FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "btnCHONG_Click"));
                Assert.Contains("会员充次成功！", seen);
            }

            DataRow card = Assert.Single(new CardByCount().GetList("R300").Tables[0].Rows.Cast<DataRow>());
            // Worked: the seeded 4, plus 10, plus 5, gives 19 on the one card row, so counts for
            // the same class are merged.
            Assert.Equal(19, Convert.ToInt32(card["TotalCount"]));
            Assert.Equal(19, Convert.ToInt32(card["OverCount"]));
            // Each item saved has its own payment ID, even within one hundredth of a second.
            Assert.Equal(3, JaldaLio.CysaLix.DBUtility.DbHelperOleDb.Query("select distinct ReCode from hy_czjl_t where Type=2 and CardID='R300'").Tables[0].Rows.Count);
        }

        /// <summary>Opens the history tab of a recharge window on the member and right-clicks a record that is not selected; returns the grid.</summary>
        static DataGridView RightClickHistory(RechargeMoney form, out DataGridViewRow clicked)
        {
            form.Show();
            // Tab 1 is the history. The right click must move the selection to the clicked row so
            // the context-menu actions work on it.
            FormDriver.Get<TabControl>(form, "xtraTabControl1").SelectedIndex = 1;
            DataGridView his = FormDriver.Get<DataGridView>(form, "dataGridView_His");
            // A row that is not already selected is clicked, so the assert shows that the click
            // made the selection.
            clicked = his.Rows.Cast<DataGridViewRow>().First(r => !r.Selected);
            FormDriver.Call(form, "dataGridView_His_CellMouseClick", his, new DataGridViewCellMouseEventArgs(1, clicked.Index, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Assert.Equal(new[] { clicked.Index }, his.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            return his;
        }

        [Fact]
        public void AHistoryRecordIsReprintedAndVoidedByItsKind()
        {
            Fresh();
            ModelMemCard mem = Member("R400", 0m);
            var recharge = new JaldaLio.CysaLix.BLL.Recharge();
            // Two cash recharges of 30 and 60, each with its amount in the second MoneyInfo slot,
            // followed by one count recharge.
            foreach (decimal money in new[] { 30m, 60m })
                Assert.True(recharge.Add(new ModelRechargeLog { MemID = mem.ID, CardID = "R400", MemName = mem.Name, Type = RechargeType.RechargeCash, Money = money, MoneyInfo = "0|" + money + "|0|0|0|0|0", CountInfo = "", MasterName = "admin", Remark = "", CreateTime = DateTime.Now, ReCode = "CZ" + money }));
            Assert.True(recharge.Add(
                new ModelRechargeLog { MemID = mem.ID, CardID = "R400", MemName = mem.Name, Type = RechargeType.CountCash, Money = 40m, MoneyInfo = "", CountInfo = "1|3|4|Care", MasterName = "admin", Remark = "", CreateTime = DateTime.Now, ReCode = "CC1" },
                new ModelCardByCount { CardID = "R400", ClassID = 3, Msg = "Care", Money = 40m, StartTime = DateTime.Now, EndTime = DateTime.Now, TotalCount = 4, OverCount = 4 }, null));

            // Saved here and put back in finally, because Print_Type is static.
            int printType = ZENRARENConfig.Print_Type;
            ZENRARENConfig.Print_Type = 3;                          // the three-part receipt, written under print/
            // Receipts of this print type are written as files into the print folder under the
            // base directory.
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            try
            {
                using (var form = new RechargeMoney(mem.ID))
                {
                    DataGridView his = RightClickHistory(form, out DataGridViewRow clicked);
                    // Which record was clicked depends on the grid's order, so the other amount is
                    // worked out from the clicked one.
                    string money = (string)clicked.Cells[1].Value, other = money == "30.00" ? "60.00" : "30.00";
                    FormDriver.Click(form, "ToolStripMenuItem_RePrint_Click");
                    // The newest file in the folder is taken as the receipt just printed.
                    string printed = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(folder).OrderBy(System.IO.File.GetLastWriteTimeUtc).Last());
                    // Worked: a clicked "30.00" parses to 30, and the receipt must name the code
                    // CZ30.
                    Assert.Contains("RCode = CZ" + decimal.Parse(money).ToString("0"), printed);
                    // Voiding the clicked record leaves the other amount as both the balance label
                    // and the only history row.
                    Assert.Contains("撤销成功.", FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "ToolStripMenuItem_CancelOrder_Click")));
                    Assert.Equal(other, FormDriver.Get<Label>(form, "label_Money").Text);
                    Assert.Equal(other, Assert.Single(his.Rows.Cast<DataGridViewRow>()).Cells[1].Value);
                }
            }
            finally
            {
                ZENRARENConfig.Print_Type = printType;
            }
            // One cash log row remains after the void.
            Assert.Single(Logs("R400", "Type=1").Cast<DataRow>());

            using (var form = new RechargeMoney(mem.ID) { CurrentRecType = 2 })
            {
                // The counts' history holds the one count record.
                form.Show();
                FormDriver.Get<TabControl>(form, "xtraTabControl1").SelectedIndex = 1;
                DataGridView his = FormDriver.Get<DataGridView>(form, "dataGridView_His");
                // There is only one count record, so row 0 is selected directly, with no right
                // click.
                his.Rows[0].Selected = true;
                Assert.Contains("撤销成功.", FormDriver.Answer(DialogResult.Yes, () => FormDriver.Click(form, "ToolStripMenuItem_CancelOrder_Click")));
                Assert.Empty(his.Rows.Cast<DataGridViewRow>());
            }
            DataRow card = Assert.Single(new CardByCount().GetList("R400").Tables[0].Rows.Cast<DataRow>());
            // Worked: the card's 4 counts are voided back to 0. The card row stays while its count
            // log row is removed.
            Assert.Equal(0, Convert.ToInt32(card["OverCount"]));
            Assert.Empty(Logs("R400", "Type=2").Cast<DataRow>());
        }

        [Fact]
        public void CountDialogRefusesNoCountAndNoChosenGoods()
        {
            Fresh();
            using (var count = new RechargeCount())
            {
                count.Show();
                FormDriver.Get<TextBox>(count, "textBox_Count").Text = "0";
                // Zero counts are refused first, before the goods choice is checked.
                Assert.Equal(new[] { "请填写一个正确的次数." }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(count, "button_Save_Click")));
                FormDriver.Get<TextBox>(count, "textBox_Count").Text = "3";
                Assert.Equal(new[] { "请先选择对应的产品." }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(count, "button_Save_Click")));
                // Refusals leave the dialog open and not disposed.
                Assert.False(count.IsDisposed);
            }
        }

        [Fact]
        public void BatchRechargeGivesEveryCheckedMemberTheCounts()
        {
            Fresh();
            Member("R401", 0m);
            Member("R402", 0m);
            SynchronizationContext previous = SynchronizationContext.Current;
            // Installs a Windows Forms synchronization context for the batch run, replacing
            // whatever context the test thread had. The previous one is put back in finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            bool refreshed = false;
            try
            {
                // The card numbers are passed as one comma-separated string with a trailing comma.
                var batch = new MemBatchPayPerRecharge("R401,R402,");
                // Records that the member-list refresh callback runs after the batch.
                batch.AddMemListRefresh(() => refreshed = true);
                batch.Show();
                // Saving before any count item is chosen is refused.
                Assert.Equal(new[] { "请先选择充次项目" }, FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(batch, "button_Save_Click")));

                using (OnOpen<RechargeCount>(count => FillCount(count, "6", "60")))
                    FormDriver.Call(batch, "linkLabel_Count_Add_LinkClicked", FormDriver.Get<LinkLabel>(batch, "linkLabel_Count_Add"), null);
                Assert.Equal(1, FormDriver.Get<DataGridView>(batch, "dataGridView_Count").Rows.Count);

                var seen = FormDriver.Answer(DialogResult.OK, () => FormDriver.Click(batch, "button_Save_Click"));
                // The batch reports two members and disposes itself after a successful run.
                Assert.Contains("批量充次完成,共为 2 位会员充次.", seen);
                Assert.True(batch.IsDisposed);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            Assert.True(refreshed);
            foreach (string card in new[] { "R401", "R402" })
            {
                DataRow row = Assert.Single(new CardByCount().GetList(card).Tables[0].Rows.Cast<DataRow>());
                // Each checked member gets its own card with 6 counts and exactly one count log
                // row.
                Assert.Equal(6, Convert.ToInt32(row["OverCount"]));
                Assert.Single(Logs(card, "Type=2"));
            }
        }
    }
}
