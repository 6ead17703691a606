/*
 * Tests the staff and department editor, the staff list, the operator-rights form and system
 * initialisation through their forms. It checks results in the cyvanor staff table, the accounts
 * LoginManager reads, and row counts. AddDepartmentAndOperator is the shared setup. It logs in as
 * 000 and adds the department Front, checking first that empty and duplicate names are refused. It
 * then adds operator 101, Ann, with password pw. Dialog and Answer deal with modal forms and
 * message boxes while the blocking call runs, and IsOwnerAuth checks a right by reflection after
 * an operator has logged in.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JaldaLio.Common.DEncrypt;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.SystemManager;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.SystemManager
{
    [Collection("db")]
    public class SystemManagerFormTests
    {
        /// <summary>
        /// Returns the single staff row with the given number. Single throws if there is none or
        /// more than one.
        /// </summary>
        static DataRow Staff(string no) => DbHelperOleDb.Query("select * from cyvanor where v_no = '" + no + "'").Tables[0].Rows.Cast<DataRow>().Single();

        /// <summary>Adds a department and then an operator staff member through StaffDepartmentSet.</summary>
        static void AddDepartmentAndOperator()
        {
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
            // In these tests, AddType 1 opens the form for a department and 2 for a staff member.
            using (var form = new StaffDepartmentSet { AddType = 1 })
            {
                form.Show();
                // An empty name is refused before anything is saved.
                Assert.Equal(new[] { "部门名称不能为空" }, Answer(DialogResult.OK, () => Click(form, "myButton_Class_Save_Click")));
                Text(form, "txtDepartmentName", "Front");
                Assert.Equal(new[] { "操作成功" }, Answer(DialogResult.OK, () => Click(form, "myButton_Class_Save_Click")));
            }
            using (var form = new StaffDepartmentSet { AddType = 1 })
            {
                form.Show();
                Text(form, "txtDepartmentName", "Front");
                Assert.Equal(new[] { "部门名称已经存在" }, Answer(DialogResult.OK, () => Click(form, "myButton_Class_Save_Click")));
            }
            using (var form = new StaffDepartmentSet { AddType = 2 })
            {
                form.Show();
                Text(form, "zenrarenTextBoxExNo", "101");
                Text(form, "textBox_StaffName", "Ann");
                Text(form, "zenrarenTextBoxExPwd", "pw");
                // Checking the operator box also creates a login account for 101, as
                // getAccountModel shows below.
                Get<CheckBox>(form, "zenrarenCheckBoxOperator").Checked = true;
                Assert.Equal(new[] { "操作成功" }, Answer(DialogResult.OK, () => Click(form, "myButton_Staff_Save_Click")));
            }
        }

        [Fact]
        public void DepartmentsAndStaffAreAddedAndEdited()
        {
            TestDatabase.Fresh();
            AddDepartmentAndOperator();
            DataRow department = new StaffClass().GetList("").Rows.Cast<DataRow>().Single();
            Assert.Equal("Front", department["ClassName"]);
            DataRow staff = Staff("101");
            Assert.Equal("Ann", staff["v_name"]);
            Assert.Equal("Front", staff["v_class_name"]);
            Assert.NotNull(LoginManager.Instance.getAccountModel("101"));

            // CurrentStaffID loads the staff row by its pk, so the form opens filled in.
            using (var form = new StaffDepartmentSet { CurrentStaffID = Convert.ToInt32(staff["pk"]) })
            {
                form.Show();
                Assert.Equal("Ann", Get<Control>(form, "textBox_StaffName").Text);
                Text(form, "textBox_StaffName", "Anna");
                // Unchecking the operator box leaves the account in place but sets i_delete to 1,
                // as checked below.
                Get<CheckBox>(form, "zenrarenCheckBoxOperator").Checked = false;
                Assert.Equal(new[] { "操作成功" }, Answer(DialogResult.OK, () => Click(form, "myButton_Staff_Save_Click")));
            }
            Assert.Equal("Anna", Staff("101")["v_name"]);
            Assert.Equal(1, LoginManager.Instance.getAccountModel("101").i_delete);

            using (var form = new StaffDepartmentSet { AddType = 2 })
            {
                form.Show();
                Text(form, "zenrarenTextBoxExNo", "101");
                Text(form, "textBox_StaffName", "Bob");
                // A staff number that already exists is refused.
                Assert.Equal(new[] { "该员工已经存在" }, Answer(DialogResult.OK, () => Click(form, "myButton_Staff_Save_Click")));
            }
        }

        /// <summary>Runs open, which shows a T modally, and fills and closes the dialog with fill.</summary>
        static void Dialog<T>(Action open, Action<T> fill) where T : Form
        {
            // The timer finds the visible T that open shows modally and hands it to fill. The
            // dialog is closed afterwards if it is still open, so open returns even when fill
            // throws.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { fill(dialog); } finally { if (dialog.Visible) dialog.Close(); }
            };
            timer.Start();
            try { open(); } finally { timer.Dispose(); }
        }

        [Fact]
        public void StaffManagerAddsEditsAndDeletesStaff()
        {
            TestDatabase.Fresh();
            AddDepartmentAndOperator();
            using (var form = new StaffManager())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridView_List");
                // The names are read again on each call, so the list reflects the grid after each
                // change.
                Func<string[]> names = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Column_Name"].Value).ToArray();
                Assert.Equal(new[] { "Ann" }, names());
                // The add button opens StaffDepartmentSet modally, and the new staff member is
                // typed and saved inside it.
                Dialog<StaffDepartmentSet>(() => Click(form, "myButton_AddStaff_Click"), d =>
                {
                    Text(d, "zenrarenTextBoxExNo", "102");
                    Text(d, "textBox_StaffName", "Bob");
                    Answer(DialogResult.OK, () => Click(d, "myButton_Staff_Save_Click"));
                });
                Assert.Equal(new[] { "Ann", "Bob" }, names());

                // Edit, commission and delete act on the selected row, so row 1, the second staff
                // member, is selected before each.
                grid.Rows[1].Selected = true;
                // The edit, commission and delete items share this handler, and the menu item
                // passed as sender picks the action.
                Dialog<StaffDepartmentSet>(() => Call(form, "ToolStripMenuItem_StaffAdd_Click", Get<ToolStripMenuItem>(form, "ToolStripMenuItem_Edit"), EventArgs.Empty), d =>
                {
                    Text(d, "textBox_StaffName", "Bobby");
                    Answer(DialogResult.OK, () => Click(d, "myButton_Staff_Save_Click"));
                });
                Assert.Equal("Bobby", Staff("102")["v_name"]);
                Assert.Equal(new[] { "Ann", "Bobby" }, names());

                grid.Rows[1].Selected = true;
                string report = null;
                // The commission report's title carries the staff member's current name.
                Dialog<JaldaLio.frmReport.StaffMoneyReport>(() => Call(form, "ToolStripMenuItem_StaffAdd_Click", Get<ToolStripMenuItem>(form, "ToolStripMenuItem_Money"), EventArgs.Empty), d => report = d.Text);
                Assert.Equal("员工提成 - Bobby", report);

                grid.Rows[1].Selected = true;
                // Yes answers the delete confirmation. The row leaves both the grid and the table.
                Answer(DialogResult.Yes, () => Call(form, "ToolStripMenuItem_StaffAdd_Click", Get<ToolStripMenuItem>(form, "ToolStripMenuItem_Delete"), EventArgs.Empty));
                Assert.Equal(new[] { "Ann" }, names());
                Assert.Equal(0, Count("cyvanor where v_no = '102'"));
            }
        }

        static bool IsOwnerAuth(string code)
        {
            // Finds LoginAuthManager.isOwnerAuth by reflection and calls it as a static method
            // with the right's code. Any message box it shows is answered OK.
            MethodInfo check = typeof(StaffDepartmentSet).Assembly.GetType("JaldaLio.Modules.LoginAuthManager").GetMethod("isOwnerAuth");
            bool result = false;
            Answer(DialogResult.OK, () => result = (bool)check.Invoke(null, new object[] { code }));
            return result;
        }

        [Fact]
        public void OperatorRightsAreGrantedAndRevoked()
        {
            TestDatabase.Fresh();
            AddDepartmentAndOperator();
            using (var form = new OperatorAuthForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewOperatorList");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "101");
                row.Selected = true;
                // CellClick is called with the row's index, which loads that operator's rights
                // into the tree.
                Call(form, "dataGridViewOperatorList_CellClick", null, new DataGridViewCellEventArgs(0, row.Index));
                // The rights are the second-level nodes, named by their codes.
                TreeNode[] items = Get<TreeView>(form, "treeViewAuthList").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).ToArray();
                // A new operator starts with no rights.
                Assert.All(items, n => Assert.False(n.Checked));
                items.Single(n => n.Name == "1-001").Checked = true;
                items.Single(n => n.Name == "2-014").Checked = true;
                Assert.Equal(new[] { "保存成功" }, Answer(DialogResult.OK, () => Click(form, "buttonXSave_Click")));

                // The rights are checked after logging in as 101 with its password.
                Assert.True(LoginManager.Instance.loginSystem("101", DESEncrypt.Encrypt("pw")));
                Assert.True(IsOwnerAuth("1-001"));
                Assert.True(IsOwnerAuth("2-014"));
                Assert.False(IsOwnerAuth("2-015"));

                // Unchecking and saving again removes 2-014 and keeps 1-001.
                items.Single(n => n.Name == "2-014").Checked = false;
                Assert.Equal(new[] { "保存成功" }, Answer(DialogResult.OK, () => Click(form, "buttonXSave_Click")));
            }
            // Checked again after the form is closed, with a fresh login.
            Assert.True(LoginManager.Instance.loginSystem("101", DESEncrypt.Encrypt("pw")));
            Assert.True(IsOwnerAuth("1-001"));
            Assert.False(IsOwnerAuth("2-014"));

            // A click on another operator shows that operator's rights, though under Mono the
            // selection is still on the row before when the click event comes.
            using (var form = new StaffDepartmentSet { AddType = 2 })
            {
                form.Show();
                Text(form, "zenrarenTextBoxExNo", "102");
                Text(form, "textBox_StaffName", "Bea");
                Text(form, "zenrarenTextBoxExPwd", "pw");
                Get<CheckBox>(form, "zenrarenCheckBoxOperator").Checked = true;
                Assert.Equal(new[] { "操作成功" }, Answer(DialogResult.OK, () => Click(form, "myButton_Staff_Save_Click")));
            }
            using (var form = new OperatorAuthForm())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "dataGridViewOperatorList");
                DataGridViewRow ann = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "101");
                DataGridViewRow bea = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "102");
                ann.Selected = true;
                Call(form, "dataGridViewOperatorList_CellClick", null, new DataGridViewCellEventArgs(0, ann.Index));
                Assert.True(Get<TreeView>(form, "treeViewAuthList").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Name == "1-001").Checked);
                // Ann's row stays selected, and only the event's row index points at Bea, yet the
                // tree shows Bea's rights, which are none.
                Call(form, "dataGridViewOperatorList_CellClick", null, new DataGridViewCellEventArgs(0, bea.Index));
                Assert.All(Get<TreeView>(form, "treeViewAuthList").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()), n => Assert.False(n.Checked));
            }
        }

        /// <summary>
        /// Appends the argument to select count(*) from, so it can be a table name or a table
        /// followed by a where clause.
        /// </summary>
        static int Count(string table) => Convert.ToInt32(DbHelperOleDb.GetSingle("select count(*) from " + table));

        [Fact]
        public void InitialisationClearsWhatItsOptionSays()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", DESEncrypt.Encrypt("000")));
            // One member, one record for that member and one class added to the two seeded
            // classes, which makes three.
            DbHelperOleDb.ExecuteSql("insert into hy_gl_zl (CardID, [Name]) values ('9001', 'Kept')");
            DbHelperOleDb.ExecuteSql("insert into hy_czjl_t (CardID, MemName) values ('9001', 'Kept')");
            DbHelperOleDb.ExecuteSql("insert into hy_hplb_t (ClassName, ParentID) values ('Drinks', 0)");
            using (var form = new SysInitialize())
            {
                form.Show();
                Get<RadioButton>(form, "radioButtonDeleteTestDataNoMemberList").Checked = true;
                Text(form, "zenrarenTextBoxOperatorPWD", "12345678");
                // A wrong operator password is refused, and the record is still there.
                Assert.Equal(new[] { "输入操作密码不正确" }, Answer(DialogResult.OK, () => Click(form, "btnNext_Click")));
                Assert.Equal(1, Count("hy_czjl_t"));

                // The accepted password is today's date as yyyyMMdd.
                Text(form, "zenrarenTextBoxOperatorPWD", DateTime.Today.ToString("yyyyMMdd"));
                Answer(DialogResult.Yes, () => Click(form, "btnNext_Click"));
            }
            // This option clears the records but keeps the member and all three classes.
            Assert.Equal(0, Count("hy_czjl_t"));
            Assert.Equal(1, Count("hy_gl_zl"));
            Assert.Equal(3, Count("hy_hplb_t"));

            using (var form = new SysInitialize())
            {
                form.Show();
                // The clear option removes the member and the added class, brings back the seeded
                // classes 1 and 3, and keeps account 000.
                Get<RadioButton>(form, "radioButtonClear").Checked = true;
                Text(form, "zenrarenTextBoxOperatorPWD", DateTime.Today.ToString("yyyyMMdd"));
                Answer(DialogResult.Yes, () => Click(form, "btnNext_Click"));
            }
            Assert.Equal(2, Count("hy_hplb_t where ID in (1, 3)"));   // the seeded classes the screens need come back
            Assert.Equal(2, Count("hy_hplb_t"));
            Assert.Equal(0, Count("hy_gl_zl where CardID = '9001'"));
            Assert.Equal(1, Count("zenraren_xtgl_account where v_user_account = '000'"));

            // The demo members carry an expiry date, which the member list's actions read, and no
            // birthday, which the member's edit form reads only when one is set.
            using (var form = new SysInitialize())
            {
                form.Show();
                // The demo-data option adds members 8001 and 8002. The assert counts those with
                // PastTime set and EnableBirthday equal to 1.
                Get<RadioButton>(form, "radioButtonDRYSData").Checked = true;
                Text(form, "zenrarenTextBoxOperatorPWD", DateTime.Today.ToString("yyyyMMdd"));
                Answer(DialogResult.Yes, () => Click(form, "btnNext_Click"));
            }
            Assert.Equal(2, Count("hy_gl_zl where CardID in ('8001', '8002') and PastTime is not null and EnableBirthday = 1"));
        }
    }
}
