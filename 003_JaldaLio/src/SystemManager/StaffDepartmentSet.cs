/*
 * Runs one dialog that either adds or edits a staff department, or adds or edits an employee. The
 * caller must set CurrentClassID, CurrentStaffID and AddType before the form loads, because Load
 * uses them to choose which of the two panels to show and fill. Each save handler validates the
 * input, writes through StaffClass or EmployeeManager, logs the operation, raises StaffManaged and
 * closes the form. Saving an employee also keeps a login account in step with the operator
 * checkbox. F5 is bound again on each activation and goes to whichever save matches the same three
 * fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using JaldaLio.Common.HotKey;

namespace JaldaLio.SystemManager
{
    /// <summary>
    /// 部门设置
    /// </summary>
    public partial class StaffDepartmentSet : KeyShortcutForm
    {
        public StaffDepartmentSet()
        {
            InitializeComponent();
        }
        #region 员工变更事件
        /// <summary>
        /// Raised after a successful department or employee save, just before the form closes, so
        /// listeners can refresh. It is null-checked because nothing has to subscribe.
        /// </summary>
        public event StaffManagedHandler StaffManaged;
        #endregion

        #region 公共变量
        /// <summary>
        /// 当前操作的部门ID
        /// </summary>
        public int CurrentClassID = 0;
        /// <summary>
        /// 当前操作的员工ID
        /// </summary>
        public int CurrentStaffID = 0;
        /// <summary>
        /// 新增类型，1为新增部门，2为新增员工
        /// </summary>
        public int AddType = 0;
        #endregion

        #region 页面加载
        /// <summary>
        /// 页面加载
        /// </summary>
        private void StaffDepartmentSet_Load(object sender, EventArgs e)
        {
            // Mode selection: a nonzero CurrentClassID edits a department. Otherwise a nonzero
            // CurrentStaffID edits an employee. Otherwise AddType 1 adds a department and AddType
            // 2 adds an employee. Any other AddType with both IDs zero changes nothing here.
            if (CurrentClassID == 0)
            {
                if (CurrentStaffID == 0)
                {
                    if (AddType == 1)
                    {
                        panel_Class.Visible = true;
                        panel_Staff.Visible = false;
                        this.Text = "新增部门";
                        //添加按钮文字
                        myButton_Class_Save.Text = "保存(F5)";
                    }
                    else if (AddType == 2)
                    {
                        zenrarenTextBoxExNo.Enabled = true;
                        zenrarenTextBoxExPwd.Enabled = true;
                        panel_Class.Visible = false;
                        panel_Staff.Visible = true;

                        // The two panels sit at nearly the same spot, so moving the staff panel
                        // onto the class panel's location makes it take the hidden class panel's
                        // place.
                        panel_Staff.Location = panel_Class.Location;
                        this.Text = "新增员工";
                        //添加按钮文字
                        myButton_Staff_Save.Text = "保存(F5)";
                        // Defaults to the first sex entry, so a new employee is never saved with
                        // an empty sex value.
                        comboBox_StaffSex.SelectedIndex = 0;
                        // Departments have to be loaded before the first one can be preselected
                        // for the new employee.
                        this.loadAllStaffClass();
                        zenrarenTextBoxExNo.Select();
                    }
                }
                else
                {
                    // The number cannot change on edit, because the save looks up the login
                    // account by the employee's stored number.
                    zenrarenTextBoxExNo.Enabled = false;
                    // The password box stays editable only when the logged-in employee's code
                    // equals this literal. For everyone else it is shown but disabled.
                    if (JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeCode() == "000")
                    {
                        zenrarenTextBoxExPwd.Enabled = true;
                    }
                    else
                    {
                        zenrarenTextBoxExPwd.Enabled = false;
                    }
                    panel_Class.Visible = false;
                    panel_Staff.Visible = true;

                    panel_Staff.Location = panel_Class.Location;
                    this.Text = "修改员工信息";
                    //添加按钮文字
                    myButton_Staff_Save.Text = "保存(F5)";
                    this.loadAllStaffClass();
                    // Runs after loadAllStaffClass because it chooses the employee's department by
                    // scanning the combo items. In the reverse order, loadAllStaffClass would
                    // clear the items and reset the selection to the first department.
                    this.loadStaffInfo();
                }
            }
            else
            {
                panel_Class.Visible = true;
                panel_Staff.Visible = false;
                //添加按钮文字
                myButton_Class_Save.Text = "保存(F5)";
                this.loadStaffClass();
            }
        }

        /// <summary>
        /// 载入所有员工部门
        /// </summary>
        private void loadAllStaffClass()
        {
            // Clearing first stops repeated loads from duplicating entries.
            this.comboBox_StaffClass.Items.Clear();
            DataTable dataTable_StaffClass = new JaldaLio.CysaLix.BLL.
                StaffClass().GetList("");
            foreach (DataRow dataRow_StaffClass in dataTable_StaffClass.Rows)
            {
                // Each item is a DictionaryEntry with the department name as Key and its ID, as a
                // string, as Value. The employee save and loadStaffInfo cast items back to
                // DictionaryEntry, so the items must stay of this type.
                this.comboBox_StaffClass.Items.Add(new
                    System.Collections.DictionaryEntry(
                    dataRow_StaffClass["ClassName"].ToString(),
                    dataRow_StaffClass["ID"].ToString()));

            }
            comboBox_StaffClass.DisplayMember = "Key";
            //设置列表值是部门实际的id
            comboBox_StaffClass.ValueMember = "Value";
            //默认选中的部门
            if (this.comboBox_StaffClass.Items.Count > 0)
            {
                // With no departments the selection stays at -1. checkStaffParam refuses to save
                // in that case, so the save never casts a null SelectedItem.
                this.comboBox_StaffClass.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 载入部门
        /// </summary>
        private void loadStaffClass()
        {
            // A null model means CurrentClassID matched no department, so the form reports this
            // and closes without filling the fields.
            JaldaLio.CysaLix.Model.ModelStaffClass modelStaffClass = new JaldaLio.
                CysaLix.BLL.StaffClass().GetModel(CurrentClassID);

            if (modelStaffClass == null)
            {
                JaldaLio.Modules.MessageBoxFunction.
                    showInfoMessageBox("部门不存在");
                this.Close();
                return;
            }

            // MoneyType 2 is the percentage mode and any other value is the fixed-amount mode.
            // This mirrors the save, which writes 2 for rbtnScale and 1 otherwise.
            if (modelStaffClass.MoneyType == 2)
            {
                rbtnScale.Checked = true;
            }
            else
            {
                rbtnMoney.Checked = true;
            }
            txtDepartmentName.Text = modelStaffClass.ClassName;
            txtRemark.Text = modelStaffClass.Remark;
            // MoneyLimit passes through its string form into decimal.Parse. For example, a stored
            // 0.2 shows as 0.2 in the box.
            txtMoneyLimit.EditValue = decimal.Parse(modelStaffClass.
                MoneyLimit.ToString());
        }

        /// <summary>
        /// 载入员工信息
        /// </summary>
        private void loadStaffInfo()
        {
            JaldaLio.CysaLix.Model.cyvanor cyvanor =
                (JaldaLio.CysaLix.Model.cyvanor)JaldaLio.
                CysaLix.BLL.EmployeeManager.Instance.getYGModel(CurrentStaffID);
            // getYGModel by ID returning null means the employee was not found, so the dialog
            // reports it and closes.
            if (cyvanor == null)
            {
                JaldaLio.Modules.MessageBoxFunction.
                        showInfoMessageBox("该员工不存在");
                this.Close();
                return;
            }

            textBox_StaffAddress.Text = cyvanor.v_address;
            textBox_StaffName.Text = cyvanor.v_name;
            textBox_StaffRemark.Text = cyvanor.v_remark;
            textBox_StaffTelephone.Text = cyvanor.v_phone;
            comboBox_StaffSex.Text = cyvanor.v_sex;
            // Only a non-empty stored password is decrypted. Otherwise the box keeps its empty
            // text.
            if (!string.IsNullOrEmpty(cyvanor.v_pwd))
            {
                zenrarenTextBoxExPwd.Text = JaldaLio.Common.DEncrypt.
                                DESEncrypt.Decrypt(cyvanor.v_pwd);
            }
            // The fixed sentinel date compared here is what the save writes when no birthday is
            // chosen, so it maps back to an unchecked picker instead of a real date.
            if (cyvanor.t_birthday ==
                DateTime.Parse("9998-01-01"))
            {
                this.dateTimePickerBirthday.Checked = false;
            }
            else
            {
                this.dateTimePickerBirthday.Value = cyvanor.t_birthday;
                this.dateTimePickerBirthday.Checked = true;
            }
            zenrarenTextBoxExNo.Text = cyvanor.v_no;

            // Resetting first means only an i_operator of exactly 1 shows the box as checked.
            zenrarenCheckBoxOperator.Checked = false;
            if (cyvanor.i_operator == 1)
            {
                zenrarenCheckBoxOperator.Checked = true;
            }

            //绑定员工部门
            int i = 0;
            // A linear scan for the entry whose Value string equals the employee's department ID.
            // For example, with items (A,"3") and (B,"7") and an i_class_id of 7, the loop stops
            // at i = 1.
            for (; i < this.comboBox_StaffClass.Items.Count; i++)
            {
                System.Collections.DictionaryEntry entry =
                    (DictionaryEntry)this.comboBox_StaffClass.Items[i];
                if (entry.Value.ToString() == cyvanor.i_class_id.ToString())
                {
                    break;
                }
            }
            // If the loop ran past the end, no department matched, and the selection stays where
            // loadAllStaffClass left it: the first item.
            if (i < this.comboBox_StaffClass.Items.Count)
            {
                this.comboBox_StaffClass.SelectedIndex = i;
            }
        }
        #endregion
        #region 检验部门信息
        /// <summary>
        /// 检验部门信息
        /// </summary>
        /// <returns></returns>
        private bool checkParam()
        {
            if (this.txtDepartmentName.Text == "")
            {
                JaldaLio.Modules.MessageBoxFunction.
                    showInfoMessageBox("部门名称不能为空");
                return false;
            }

            // In percentage mode the limit is a fraction, so any value above 1 is rejected: 0.2
            // (meaning 20%) passes, but 20 fails. Fixed-amount mode has no upper bound here.
            if (this.rbtnScale.Checked == true)
            {
                if (this.txtMoneyLimit.EditValue > 1)
                {
                    JaldaLio.Modules.MessageBoxFunction.
                                    showInfoMessageBox("请按照要求输入提成比例");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 检验员工信息
        /// <summary>
        /// 检验员工信息
        /// </summary>
        /// <returns></returns>
        private bool checkStaffParam()
        {
            // The number and the name are trimmed before the empty check, so input made only of
            // spaces is refused.
            if (this.zenrarenTextBoxExNo.Text.Trim() == "")
            {
                JaldaLio.Modules.MessageBoxFunction.
                    showInfoMessageBox("员工编号不能为空");
                return false;
            }
            if (this.textBox_StaffName.Text.Trim() == "")
            {
                JaldaLio.Modules.MessageBoxFunction.
                    showInfoMessageBox("员工姓名不能为空");
                return false;
            }
            // The save casts SelectedItem to DictionaryEntry, so saving is refused until at least
            // one department exists.
            if (this.comboBox_StaffClass.Items.Count == 0)
            {
                JaldaLio.Modules.MessageBoxFunction.
                    showInfoMessageBox("请先添加员工部门");
                return false;
            }
            return true;
        }
        #endregion
        #region 保存部门
        /// <summary>
        /// 保存部门
        /// </summary>
        private void myButton_Class_Save_Click(object sender, EventArgs e)
        {
            if (checkParam() == true)
            {
                // rbtnScale maps to MoneyType 2 and rbtnMoney maps to 1, the same codes that
                // loadStaffClass reads back.
                JaldaLio.CysaLix.Model.ModelStaffClass model =
                new JaldaLio.CysaLix.Model.ModelStaffClass {
                ClassName = this.txtDepartmentName.Text,
                MoneyType = this.rbtnScale.Checked == true ? 2 : 1,
                MoneyLimit = this.txtMoneyLimit.EditValue,
                Remark = this.txtRemark.Text };

                int courseNumber;
                string operationName;
                // A zero CurrentClassID means a new department. Otherwise the model takes that ID,
                // so Update targets the existing row.
                if (CurrentClassID == 0)
                {
                    courseNumber = new JaldaLio.CysaLix.BLL.StaffClass().Add(model);
                    operationName = "新增员工部门";
                }
                else
                {
                    model.ID = CurrentClassID;
                    courseNumber = new JaldaLio.CysaLix.BLL.StaffClass().Update(model);
                    operationName = "修改员工部门";
                }
                // A result of -1 from Add or Update is treated as a duplicate name. The form stays
                // open so the user can correct it, and nothing is logged.
                if (courseNumber == -1)
                {
                    JaldaLio.Modules.MessageBoxFunction.
                       showInfoMessageBox("部门名称已经存在");
                    return;
                }
                JaldaLio.Modules.SystemLogManager.
                    writeOperationLog("员工管理",
                    JaldaLio.Common.ManagerType.ManagerDelete,
                    operationName + "，部门名称：" + this.txtDepartmentName.Text);
                MessageBox.Show("操作成功");
                // Listeners are notified only after the log entry and the success message, and
                // before Close.
                if (this.StaffManaged != null)
                {
                    this.StaffManaged();
                }
                this.Close();
            }
        }

        #endregion
        #region 保存员工信息
        /// <summary>
        /// 保存员工信息
        /// </summary>
        private void myButton_Staff_Save_Click(object sender, EventArgs e)
        {
            #region 保存
            if (checkStaffParam() == true)
            {
                JaldaLio.CysaLix.Model.cyvanor cyvanor = null;
                bool boolIsNew = false;
                // For a new employee, the trimmed number must not already belong to an existing
                // employee.
                if (CurrentStaffID == 0)
                {
                    if (JaldaLio.CysaLix.BLL.EmployeeManager.Instance.getYGModel(
                        this.zenrarenTextBoxExNo.Text.Trim()) != null)
                    {
                        JaldaLio.Modules.MessageBoxFunction.
                            showInfoMessageBox("该员工已经存在");
                        return;
                    }
                    cyvanor = new JaldaLio.CysaLix.Model.cyvanor();
                    cyvanor.v_no = this.zenrarenTextBoxExNo.Text;
                    boolIsNew = true;
                }
                else
                {
                    // Editing reloads the stored employee and overwrites the form's fields on it,
                    // so fields not on this form keep their stored values.
                    cyvanor = (JaldaLio.CysaLix.Model.cyvanor)JaldaLio.
                    CysaLix.BLL.EmployeeManager.Instance.getYGModel(CurrentStaffID);
                }

                // The department ID is parsed from the selected entry's Value string.
                // checkStaffParam guaranteed at least one item, and loadAllStaffClass selected
                // one.
                cyvanor.i_class_id =
                    int.Parse(((System.Collections.DictionaryEntry)
                    this.comboBox_StaffClass.SelectedItem).Value.ToString());
                cyvanor.v_class_name =
                    this.comboBox_StaffClass.Text;
                cyvanor.v_name = this.textBox_StaffName.Text;
                // Records the logged-in user's name and pk on the employee being written.
                cyvanor.v_operator_name = JaldaLio.
                    CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName();
                cyvanor.i_operator_pk = JaldaLio.CysaLix.BLL.
                                        LoginManager.Instance.getLoginerEmployeePK();
                cyvanor.v_phone = this.textBox_StaffTelephone.Text;
                // The password is written on every save from the box that loadStaffInfo filled by
                // decryption, so leaving the box unchanged stores the same password again.
                cyvanor.v_pwd =
                    JaldaLio.Common.DEncrypt.DESEncrypt.
                    Encrypt(zenrarenTextBoxExPwd.Text); //密码加密
                cyvanor.v_remark = this.textBox_StaffRemark.Text;
                cyvanor.v_sex = this.comboBox_StaffSex.Text;
                cyvanor.v_address = this.textBox_StaffAddress.Text;
                if (this.dateTimePickerBirthday.Checked == true)
                {
                    cyvanor.t_birthday = this.dateTimePickerBirthday.Value;
                }
                else
                {
                    // With the picker unchecked, the sentinel date that loadStaffInfo recognises
                    // is stored instead of a birthday.
                    cyvanor.t_birthday = DateTime.Parse("9998-01-01");
                }
                cyvanor.i_operator = 0;
                if (this.zenrarenCheckBoxOperator.Checked == true)
                {
                    cyvanor.i_operator = 1;
                }

                //更新登录账户
                JaldaLio.CysaLix.Model.zenraren_xtgl_account zenraren_xtgl_account =
                    (JaldaLio.CysaLix.Model.zenraren_xtgl_account)JaldaLio.CysaLix.
                    BLL.LoginManager.Instance.getAccountModel(cyvanor.v_no);
                // The account was looked up by number before the employee is written. An operator
                // who has an account gets it reactivated with the current number and encrypted
                // password. A non-operator with an account gets it flagged deleted. An operator
                // without an account is handled after the write.
                if (cyvanor.i_operator == 1)
                {
                    if (zenraren_xtgl_account != null)
                    {
                        zenraren_xtgl_account.i_delete = 0;
                        zenraren_xtgl_account.v_password = cyvanor.v_pwd;
                        zenraren_xtgl_account.v_user_account = cyvanor.v_no;
                        JaldaLio.CysaLix.BLL.LoginManager.
                            Instance.accountUpdate(zenraren_xtgl_account);
                    }
                }
                else if (zenraren_xtgl_account != null)
                {
                    zenraren_xtgl_account.i_delete = 1;
                    JaldaLio.CysaLix.BLL.LoginManager.
                        Instance.accountUpdate(zenraren_xtgl_account);
                }

                string operationName;
                if (boolIsNew == true)
                {
                    JaldaLio.CysaLix.BLL.EmployeeManager.
                        Instance.ygAdd(cyvanor);
                    operationName = "新增员工信息";
                }
                else
                {
                    operationName = "修改员工信息";
                    JaldaLio.CysaLix.BLL.EmployeeManager.
                        Instance.ygUpdate(cyvanor);
                }

                //新增登录账户
                if (zenraren_xtgl_account == null && cyvanor.i_operator == 1)
                {
                    // A new operator account needs the stored employee's pk, so the employee is
                    // reloaded by number after ygAdd or ygUpdate and its pk goes into
                    // i_account_pk.
                    cyvanor = (JaldaLio.CysaLix.Model.cyvanor)JaldaLio.
                        CysaLix.BLL.EmployeeManager.Instance.getYGModel(cyvanor.v_no);
                    zenraren_xtgl_account = new JaldaLio.CysaLix.Model.zenraren_xtgl_account();
                    zenraren_xtgl_account.v_password = cyvanor.v_pwd;
                    zenraren_xtgl_account.v_user_account = cyvanor.v_no;
                    zenraren_xtgl_account.i_account_pk = cyvanor.pk;
                    zenraren_xtgl_account.v_auth = "";
                    JaldaLio.CysaLix.BLL.LoginManager.
                        Instance.addAccount(zenraren_xtgl_account);
                }

                MessageBox.Show("操作成功");
                JaldaLio.Modules.SystemLogManager.
                    writeOperationLog("员工管理",
                    JaldaLio.Common.ManagerType.ManagerDelete,
                    operationName + "，员工姓名：" + this.textBox_StaffName.Text);
                if (this.StaffManaged != null)
                {
                    this.StaffManaged();
                }
                this.Close();
            }
            #endregion
        }
        #endregion
        #region 快捷键
        /// <summary>
        /// 快捷键处理
        /// </summary>
        public override void ProcessHotkey(string hotKeyID)
        {
            // The base handler runs first. Then ID 20, which the Activated handler binds to F5,
            // saves the department in department add or edit mode, or else saves the employee in
            // employee add or edit mode. The null sender and arguments are never read by either
            // save.
            base.ProcessHotkey(hotKeyID);
            switch (hotKeyID)
            {
                case "20":
                    if ((this.AddType == 1) || (this.CurrentClassID != 0))
                    {
                        this.myButton_Class_Save_Click(null, null);
                        return;
                    }
                    if ((this.AddType == 2) || (this.CurrentStaffID != 0))
                    {
                        this.myButton_Staff_Save_Click(null, null);
                    }
                    break;
            }
        }
        #endregion 
 
        #region 加载响应
        /// <summary>
        /// 加载快捷键
        /// </summary>
        private void StaffDepartmentSet_Activated(object sender, EventArgs e)
        {
            // Registers F5 with ID 20 against this form's handle each time the form is activated;
            // ProcessHotkey switches on that ID.
            this.AddHotKey(this.Handle, 20, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F5);
        }
        #endregion

        #region 界面取消
        /// <summary>
        /// 界面取消
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when managed resources are being released, then lets
            // the base form dispose the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
