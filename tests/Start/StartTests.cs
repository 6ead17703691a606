/*
 * Runs the program's start path in-process. It covers the login window's load with its settings
 * and trial checks, the operator check behind login, and the refused registration and cloud
 * checks. It also covers the station console's tabs and menu actions, and key delivery to an
 * active window. Private members are reached by reflection, and message boxes are answered by
 * Answer, which returns their texts. Start saves the process-wide state a login window's load
 * changes and hands back an Undo that puts it back, so later tests in the db collection begin from
 * the same settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.frmPattern;
using JaldaLio.Modules;
using JaldaLio.SystemManager;
using JaldaLio.ZENRARENControls;
using TZXCommonFunction.Common;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Start
{
    /// <summary>
    /// The start path: the login window's own operator check and trial check, and the station
    /// console loading the stations of the database.
    /// </summary>
    [Collection("db")]
    public class StartTests
    {
        /// <summary>
        /// Instance private members, used to reach the login window's fields and methods.
        /// </summary>
        const System.Reflection.BindingFlags NonPublic = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        static bool Login(LoginForm form, string account, string password)
        {
            // What loginBtn_Click hands to the login thread.
            typeof(LoginForm).GetField("m_strUserAccount", NonPublic).SetValue(form, account);
            typeof(LoginForm).GetField("m_strUserPassword", NonPublic).SetValue(form, password);
            // LoginAuthService runs directly on the test thread, so its result comes back as a
            // bool with no thread involved.
            return (bool)Call(form, "LoginAuthService");
        }

        /// <summary>
        /// The start as Program.Main makes it: the login window opens, its load reads the settings
        /// and this machine's member settings and checks the trial (its notice is answered).
        /// Disposing puts back what a start changes for the whole test process: the settings fields,
        /// the stored settings and the date format.
        /// </summary>
        internal static IDisposable Start()
        {
            // Snapshot of every writable public static field of ZENRARENConfig; const and readonly
            // fields are skipped since SetValue can't write them back.
            var fields = typeof(ZENRARENConfig).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
            // The stored settings string, written back on dispose whatever the start stored.
            string stored = new INIFile().IniReadValue("config", "arguments");
            // Both the thread's culture and the default for new threads are saved, so a start that
            // sets the date format either way is undone.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture, shared = CultureInfo.DefaultThreadCurrentCulture;
            using (LoginForm form = new LoginForm())
            {
                // Showing the form runs its load, and the trial notice it raises is answered with
                // OK; the form is disposed right away while what its load set stays.
                Answer(DialogResult.OK, () => form.Show());
            }
            return new Undo(() =>
            {
                foreach (var field in fields) field.Key.SetValue(null, field.Value);
                new INIFile().IniWriteValue("config", "arguments", stored);
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = shared;
            });
        }

        /// <summary>
        /// Runs the action it was given on each Dispose, so a using block around Start restores the
        /// state.
        /// </summary>
        sealed class Undo : IDisposable
        {
            readonly Action undo;
            public Undo(Action undo) { this.undo = undo; }
            public void Dispose() => undo();
        }

        [Fact]
        public void AFirstStartStoresAndLoadsTheSettingsAndAChangeInSystemSettingTakesEffectAndHoldsOverARestart()
        {
            TestDatabase.Fresh();
            // Emptied stored settings make this a first start, which must write them.
            new INIFile().IniWriteValue("config", "arguments", "");
            using (Start())
            {
                Assert.NotEqual("", new INIFile().IniReadValue("config", "arguments"));
                // The seeded operator logs in, with the password encrypted, before the settings
                // window is opened.
                Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
                using (var form = new SystemSetting())
                {
                    form.Show();
                    // Defaults written by the first start: print width 10 and the login reminder
                    // on.
                    Assert.Equal("10", Get<Control>(form, "CB_Print_Width").Text);
                    Assert.True(Get<CheckBox>(form, "CB_Remind_LoginShow").Checked);
                    Get<CheckBox>(form, "CB_Remind_LoginShow").Checked = false;
                    Get<CheckBox>(form, "CB_Member_AllowEmptyPwd").Checked = true;
                    Text(form, "TB_Point_Number", "8");
                    // The save shows exactly one message box with the expected text.
                    Assert.Equal(new[] { "数据保存成功" }, Answer(DialogResult.OK, () => Click(form, "btnSaveConfig_Click")));
                }
                // The save takes effect at once and shows on reopening.
                Assert.Equal(8, ZENRARENConfig.Point_Number);
                using (var form = new SystemSetting())
                {
                    form.Show();
                    Assert.Equal("8", Get<Control>(form, "TB_Point_Number").Text);
                    Assert.False(Get<CheckBox>(form, "CB_Remind_LoginShow").Checked);
                }
                // A restart: the fields hold their declared values until the start loads the store.
                ZENRARENConfig.EnableSystemRemind = true;
                ZENRARENConfig.Member_AllowEmptyPwd = false;
                ZENRARENConfig.Point_Number = 10;
                // The inner Start's Undo restores the fields as the outer start loaded them, and
                // the outer Undo then restores the state from before the test.
                using (Start())
                {
                    Assert.False(ZENRARENConfig.EnableSystemRemind);
                    Assert.True(ZENRARENConfig.Member_AllowEmptyPwd);
                    Assert.Equal(8, ZENRARENConfig.Point_Number);
                }
            }
        }

        [Fact]
        public void SeededOperatorLogsInAndAWrongPasswordIsRefused()
        {
            TestDatabase.Fresh();
            // The database step of Program.Main.
            ZENRARENCommonFunction.ZenrarenCommonResource.mainCommonInterface = new JaldaLio.Modules.OperatorLoginCheck();
            using (LoginForm form = new LoginForm())
            {
                bool wrongPassword = true, unknownAccount = true;
                // Both failed attempts run inside one Answer, so their message boxes are collected
                // together and two of them must contain the expected text.
                List<string> boxes = Answer(DialogResult.OK, () =>
                {
                    wrongPassword = Login(form, "000", "123");
                    unknownAccount = Login(form, "999", "000");
                });
                Assert.False(wrongPassword);
                Assert.False(unknownAccount);
                Assert.Equal(2, boxes.Count(b => b.Contains("密码")));
                // Logging in with the right password still works after the two failures and
                // records the operator code.
                Assert.True(Login(form, "000", "000"));
                Assert.Equal("000", LoginManager.Instance.getLoginerEmployeeCode());
            }
            // The station console names the operator who logged in.
            using (PatternMain console = new PatternMain())
            {
                console.Show();
                // Runs after the successful login, so the console's name label shows that
                // operator's name.
                Assert.Equal("管理员", Get<Control>(console, "tslblName").Text);
            }
        }

        [Fact]
        public void FreshDatabaseStartsTheTrialAndAnExpiredTrialIsRefused()
        {
            TestDatabase.Fresh();
            using (LoginForm form = new LoginForm())
            {
                // IsRegisterSoft takes two by-reference arguments; reflection writes their new
                // values back into this array, and the second carries a code.
                object[] args = { null, null };
                Assert.False((bool)typeof(LoginForm).GetMethod("IsRegisterSoft", NonPublic).Invoke(form, args));
                // On a fresh database the check reports code 9 and leaves exactly one registration
                // row behind.
                Assert.Equal("9", args[1]);
                fw_register row = new FwRegisterManager().get_fw_register_List().Single();
                Assert.Equal("试用期", row.v_dog_status.DecryStr());
                // The trial ends 15 days from today, stored encrypted as yyyy-MM-dd text.
                Assert.Equal(DateTime.Now.AddDays(15).ToString("yyyy-MM-dd"), row.v_out_date.DecryStr());

                // Moving the end to yesterday makes the check report code 7 without adding a
                // second row.
                row.v_out_date = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd").EncryStr();
                new FwRegisterManager().fw_register_Update(row);
                args = new object[] { null, null };
                Assert.False((bool)typeof(LoginForm).GetMethod("IsRegisterSoft", NonPublic).Invoke(form, args));
                Assert.Equal("7", args[1]);
                Assert.Single(new FwRegisterManager().get_fw_register_List());
            }
        }

        [Fact]
        public void RegistrationIsRefusedAndTheTrialStaysAsItWas()
        {
            TestDatabase.Fresh();
            using (LoginForm form = new LoginForm())
            {
                // One run of the check creates the trial row whose fields are compared at the end.
                typeof(LoginForm).GetMethod("IsRegisterSoft", NonPublic).Invoke(form, new object[] { null, null });
            }
            fw_register trial = new FwRegisterManager().get_fw_register_List().Single();
            var program = typeof(LoginForm).Assembly;
            // The manager type is found by name in the program assembly and created with its
            // parameterless constructor.
            object manager = Activator.CreateInstance(program.GetType("JaldaLio.SoftRegisterManager.RegisterSoftManager"));
            bool licensed = true;
            // The licence check refuses with a single message box and returns false.
            Assert.Equal(new[] { "许可无效。" }, Answer(DialogResult.OK, () => licensed = (bool)Call(manager, "CheckLic")));
            Assert.False(licensed);
            // The cloud online call runs inside the SMS tests' Gateway scope and must report
            // false.
            using (new JaldaLio.Tests.SMS.Gateway(0m))
            {
                Assert.False((bool)program.GetType("JaldaLio.Modules.ZenrarenHttpAPI").GetMethod("zenrarenCloudShopOnline").Invoke(null, new object[] { true }));
            }
            // After both refusals the static registered flag is still false, and the trial row
            // keeps its end date and status.
            Assert.False(JaldaLio.SoftRegisterManager.GRegisterHelper.m_bIsRegister);
            fw_register after = new FwRegisterManager().get_fw_register_List().Single();
            Assert.Equal(trial.v_out_date, after.v_out_date);
            Assert.Equal("试用期", after.v_dog_status.DecryStr());
        }

        [Fact]
        public void StationConsoleShowsTheStationsOfTheDatabaseInTheirClassTabs()
        {
            TestDatabase.Fresh();
            // Add returns the new class ID here, used as the class of both stations.
            int hall = new AreaClass().Add(new ModelAreaClass { AreaName = "大厅", CreateTime = DateTime.Now });
            new AreaClass().Add(new ModelAreaClass { AreaName = "包间", CreateTime = DateTime.Now });
            new Area().Add(new ModelArea { AreaCode = "A1", AreaName = "一号", AreaClassID = hall, IsExistRent = 2, CreateTime = DateTime.Now });
            new Area().Add(new ModelArea { AreaCode = "A2", AreaName = "二号", AreaClassID = hall, IsExistRent = 2, CreateTime = DateTime.Now });
            using (PatternMain console = new PatternMain())
            {
                // The progress handler is called directly with the class list as user state,
                // instead of running the background worker.
                Call(console, "backgroundWorker_0_ProgressChanged", null, new ProgressChangedEventArgs(10, new AreaClass().GetAreaClassList()));
                TabControl tabs = Get<TabControl>(console, "tcAreaClass");
                Assert.Equal(new[] { "大厅", "包间" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                List<ZENRARENPatternItem> tiles = Descendants(tabs.SelectedTab).OfType<ZENRARENPatternItem>().ToList();
                // Tiles are sorted because their order isn't checked; each label reads name
                // followed by code in brackets.
                Assert.Equal(new[] { "一号(A1)", "二号(A2)" }, tiles.Select(t => t.GetlblName.Text).OrderBy(t => t).ToArray());
                // A station taken out of service is set idle again from its menu.
                Call(console, "tcAreaClass_MouseDoubleClick", tiles.Single(t => t.GetlblName.Text == "一号(A1)"), new MouseEventArgs(MouseButtons.Right, 2, 0, 0, 0));
                Call(console, "tsmiAccount_Click", Get<ToolStripMenuItem>(console, "tsmiStop"), EventArgs.Empty);
                // Reads A1's status straight from hy_fj_zl_t, so each check sees what the menu
                // action wrote.
                Func<object> status = () => JaldaLio.CysaLix.DBUtility.DbHelperOleDb.GetSingle("select AreaStatus from hy_fj_zl_t where AreaCode='A1'").ToString();
                Assert.Equal("3", status());
                // The second menu item asks first; answering Yes sets the status from 3 back to 0.
                Answer(DialogResult.Yes, () => Call(console, "tsmiAccount_Click", Get<ToolStripMenuItem>(console, "tsmiSetleisure"), EventArgs.Empty));
                Assert.Equal("0", status());
            }
        }

        /// <summary>Posts a key press to the control, as a key from the X server arrives.</summary>
        static void PressKey(Control target, Keys key)
        {
            // XplatUI and Msg are internal types of the Windows Forms assembly, reached by name.
            Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            // PostMessage only queues the message for the control's handle, so the form handles it
            // later in its message loop rather than during this call.
            xplat.GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { target.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)key, IntPtr.Zero });
        }

        [Fact]
        public void KeysRegisteredByTheActiveWindowReachItsHotkeyHandling()
        {
            TestDatabase.Fresh();
            // The step of the start's idle handler that activates the window holding the focus.
            var activate = typeof(LoginForm).Assembly.GetType("JaldaLio.Program").GetMethod("ActivateFocusedForm", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            EventHandler idle = delegate { activate.Invoke(null, null); };
            Application.Idle += idle;
            bool entered = false, escaped = false;
            int ticks = 0;
            using (var form = new JaldaLio.FormsConsume.ConsumePayPerViewQuick())
            using (var timer = new Timer { Interval = 100 })
            {
                TextBox card = Get<TextBox>(form, "txtCardId");
                // Each 100 ms tick drives the test one step. Enter is sent once the form holds
                // focus. Esc follows after more than ten ticks with no message box open, and the
                // form is closed outright after 100 ticks so a lost key can't leave ShowDialog
                // waiting.
                timer.Tick += delegate
                {
                    // MessageBoxForm is the type name of an open message box window; Esc waits
                    // until the box from the card lookup is gone.
                    bool box = Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm");
                    ticks++;
                    if (!entered && form.ContainsFocus)
                    {
                        // Enter, registered by the window when it is activated, looks the card up.
                        card.Text = "9001";
                        PressKey(card, Keys.Enter);
                        entered = true;
                    }
                    else if (entered && !escaped && ticks > 10 && !box && form.ContainsFocus)
                    {
                        // Esc, registered for every window, closes it.
                        PressKey(card, Keys.Escape);
                        escaped = true;
                    }
                    else if (ticks > 100)
                    {
                        // Reached only when the keys didn't close the form; the assertion below
                        // fails in that case.
                        form.Close();
                    }
                };
                form.Shown += delegate { timer.Start(); };
                try
                {
                    // ShowDialog blocks until the form closes, and the only message box seen must
                    // carry the expected text.
                    List<string> seen = Answer(DialogResult.OK, () => form.ShowDialog());
                    Assert.Equal(new[] { "请先选择项目!" }, seen);
                    // Ticks of at most 100 show the form closed from Esc and not from the fallback
                    // close.
                    Assert.True(escaped && ticks <= 100);
                }
                finally
                {
                    // Removed in finally so later tests don't keep activating windows on idle.
                    Application.Idle -= idle;
                }
            }
        }

        /// <summary>
        /// Depth first, a parent before its children, so tiles nested inside panels of the tab page
        /// are found.
        /// </summary>
        static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
