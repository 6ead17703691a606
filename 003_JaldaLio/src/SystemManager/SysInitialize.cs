/*
 * A Windows Forms dialog that, after an operation password check, runs one of five data operations
 * chosen by radio button: import demo data, clear all data, delete business data with or without
 * the member list, or reset system parameters. The confirm click checks the password, asks for a
 * Yes/No confirmation, and passes a resource string chosen by the selected option to
 * ContextAndReport.InitializeClearData. On success it clears the ContextAndReport cache, reloads
 * ZENRARENConfig, writes an operation log and closes the form. On failure it writes both ErrorLog
 * and the operation log and leaves the form open. The reset option skips the database call and
 * only reloads default settings.
 */
using System;
using System.Windows.Forms;

using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

using JaldaLio.Common;
using JaldaLio.Modules;


//清除所有会员资料，清除所有业务数据
namespace JaldaLio.SystemManager
{
    public class SysInitialize : KeyShortcutForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private System.Windows.Forms.GroupBox groupBox_Step1;
        private System.Windows.Forms.RadioButton radioButtonClear;
        private System.Windows.Forms.RadioButton radioButtonDRYSData;
        private System.Windows.Forms.Label label1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnExit;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonSave;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBox zenrarenTextBoxOperatorPWD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonDeleteTestDataAndMemberList;
        private System.Windows.Forms.RadioButton radioButtonDeleteTestDataNoMemberList;
        private System.Windows.Forms.RadioButton radioButtonResetSystemConfig;

        public SysInitialize()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Puts focus in the password box so the operator can type as soon as the form opens.
        /// </summary>
        private void SysInitialize_Load(object sender, EventArgs e)
        {
            this.zenrarenTextBoxOperatorPWD.Select();
        }

        /// <summary>
        /// Wired to buttonSave's Click in InitializeComponent. The radio buttons share one group
        /// box and the demo-data option starts checked, so exactly one branch below normally runs.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Trimming first makes a whitespace-only entry count as empty.
            if (this.zenrarenTextBoxOperatorPWD.Text.Trim().Length==0)
            {
               MessageBoxFunction.showInfoMessageBox("请输入操作密码");
               return;
            }
            // The accepted password is the current local date as an eight-digit year-month-day
            // string, compared after trimming. A value from any other day is rejected, so the
            // accepted value changes at midnight.
            if (this.zenrarenTextBoxOperatorPWD.Text.Trim()!=DateTime.Today.ToString("yyyyMMdd"))
            {
                MessageBoxFunction.showInfoMessageBox("输入操作密码不正确");
                return;
            }

            // One instance serves whichever branch runs; ClearCache is called statically on the
            // class, not on this instance.
            ContextAndReport contextAndReport1 = new ContextAndReport();

            // Each branch asks for confirmation with Yes as the default button. Answering No
            // returns without any change and keeps the form open.
            if (this.radioButtonDRYSData.Checked == true)
            {
                //导入演示数据
                if (System.Windows.Forms.MessageBox.Show("确定要导入演示数据，原来的数据将被清除？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    String testPath1 = Properties.Resources.access_init_example;
                    // On success the cache is cleared before the config is reloaded, so the
                    // reloaded global settings reflect the reinitialized data rather than cached
                    // values.
                    if (contextAndReport1.InitializeClearData(testPath1) == true)
                    {
                        ContextAndReport.ClearCache();
                        ZENRARENConfig.LoadZENRARENConfig();  //更新全局变量
                        SystemLogManager.writeOperationLog("导入演示数据", ManagerType.ManagerOther, "导入演示数据成功");

                        System.Windows.Forms.MessageBox.Show("导入演示数据成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                    else
                    {
                        // The failure path records the error in ErrorLog and in the operation log,
                        // then keeps the form open so the operator can retry.
                        ErrorLog.Add("导入演示数据失败", "", "导入演示数据");
                        SystemLogManager.writeOperationLog("导入演示数据", ManagerType.ManagerOther, "导入演示数据失败");

                        MessageBoxFunction.showInfoMessageBox("导入演示数据失败");
                    }
                }
            }
            else if (this.radioButtonClear.Checked == true)
            {
                //初始化数据库，正式使用该系统（删除所有数据）
                if (System.Windows.Forms.MessageBox.Show("确定要正式使用该系统？所有数据记录全部会被清除！请慎重操作！！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (contextAndReport1.InitializeClearData(Properties.Resources.access_clear) == true)
                    {
                        ContextAndReport.ClearCache();
                        ZENRARENConfig.LoadZENRARENConfig();//更新全局变量
                        // addNoMember runs only in this branch and the branch that also deletes
                        // the member list. The demo import and the keep-members delete do not call
                        // it.
                        ZENRARENConfig.addNoMember();

                        SystemLogManager.writeOperationLog("数据库初始化", ManagerType.ManagerOther, "数据库初始化成功");

                        MessageBoxFunction.showInfoMessageBox("数据库初始化成功");
                        this.Close();
                    }
                    else
                    {
                        SystemLogManager.writeOperationLog("数据库初始化", ManagerType.ManagerOther, "数据库初始化失败");
                        ErrorLog.Add("初始化数据", "", "数据库初始化失败");

                        MessageBoxFunction.showInfoMessageBox("数据库初始化失败");
                    }
                }
            }
            else if (this.radioButtonDeleteTestDataAndMemberList.Checked == true)
            {
                if (System.Windows.Forms.MessageBox.Show("确定要删除所有业务数据？其中包含会员列表数据，如果需要请先导出！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Same success and failure sequence as the clear branch, using a different
                    // resource string passed to InitializeClearData.
                    if (contextAndReport1.InitializeClearData(Properties.Resources.access_delete_data_and_member_list) == true)
                    {
                        ContextAndReport.ClearCache();
                        ZENRARENConfig.LoadZENRARENConfig();  //更新全局变量
                        ZENRARENConfig.addNoMember();

                        SystemLogManager.writeOperationLog("删除所有业务数据", ManagerType.ManagerOther, "删除所有业务数据成功");

                        MessageBoxFunction.showInfoMessageBox("删除所有业务数据成功！");
                        this.Close();
                    }
                    else
                    {
                        SystemLogManager.writeOperationLog("删除所有业务数据", ManagerType.ManagerOther, "删除所有业务数据失败");
                        ErrorLog.Add("删除所有业务数据", "", "删除所有业务数据失败");

                        MessageBoxFunction.showInfoMessageBox("删除所有业务数据失败！");
                    }
                }
            }
            else if (this.radioButtonDeleteTestDataNoMemberList.Checked == true)
            {
                if (System.Windows.Forms.MessageBox.Show("确定要删除所有业务数据？其中不包含会员列表数据，会员列表记录会保留！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The member list is kept here, so unlike the branch above there is no
                    // addNoMember call after the reload.
                    if (contextAndReport1.InitializeClearData(Properties.Resources.access_delete_data_no_member_list) == true)
                    {
                        ContextAndReport.ClearCache();
                        ZENRARENConfig.LoadZENRARENConfig();  //更新全局变量

                        SystemLogManager.writeOperationLog("删除所有业务数据", ManagerType.ManagerOther, "删除所有业务数据成功");

                        MessageBoxFunction.showInfoMessageBox("删除所有业务数据成功！");
                        this.Close();
                    }
                    else
                    {
                        SystemLogManager.writeOperationLog("删除所有业务数据", ManagerType.ManagerOther, "删除所有业务数据失败");
                        ErrorLog.Add("删除所有业务数据", "", "删除所有业务数据失败");

                        MessageBoxFunction.showInfoMessageBox("删除所有业务数据失败！");
                    }
                }
            }
            else if (this.radioButtonResetSystemConfig.Checked == true)
            {
                if (System.Windows.Forms.MessageBox.Show("确定要重置系统参数设置（恢复默认的系统参数设置，部分重要参数不进行重置）？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // No database call and no failure branch: once this returns, success is always
                    // logged and shown.
                    ZENRARENConfig.LoadDefaultZENRARENConfig(); //恢复默认的系统参数设置
                    SystemLogManager.writeOperationLog("重置系统参数设置", ManagerType.ManagerOther, "重置系统参数设置成功");

                    MessageBoxFunction.showInfoMessageBox("重置系统参数设置成功！");
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not during finalization,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// btnExit has DialogResult Cancel and no Click handler, so when the form is shown modally
        /// clicking it closes the form. buttonSave is the only control wired to btnNext_Click.
        /// radioButtonDRYSData starts checked, so the demo import is the default choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.zenrarenTextBoxOperatorPWD = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBox();
            this.btnExit = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonSave = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Step1 = new System.Windows.Forms.GroupBox();
            this.radioButtonDeleteTestDataNoMemberList = new System.Windows.Forms.RadioButton();
            this.radioButtonDeleteTestDataAndMemberList = new System.Windows.Forms.RadioButton();
            this.radioButtonClear = new System.Windows.Forms.RadioButton();
            this.radioButtonDRYSData = new System.Windows.Forms.RadioButton();
            this.radioButtonResetSystemConfig = new System.Windows.Forms.RadioButton();
            this.panelEx11.SuspendLayout();
            this.groupBox_Step1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx11
            // 
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx11.Controls.Add(this.label2);
            this.panelEx11.Controls.Add(this.zenrarenTextBoxOperatorPWD);
            this.panelEx11.Controls.Add(this.btnExit);
            this.panelEx11.Controls.Add(this.buttonSave);
            this.panelEx11.Controls.Add(this.label1);
            this.panelEx11.Controls.Add(this.groupBox_Step1);
            this.panelEx11.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(418, 298);
            this.panelEx11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx11.Style.GradientAngle = 90;
            this.panelEx11.TabIndex = 18;
            // 
            // groupBox_Step1
            // 
            this.groupBox_Step1.Controls.Add(this.radioButtonResetSystemConfig);
            this.groupBox_Step1.Controls.Add(this.radioButtonDeleteTestDataNoMemberList);
            this.groupBox_Step1.Controls.Add(this.radioButtonDeleteTestDataAndMemberList);
            this.groupBox_Step1.Controls.Add(this.radioButtonClear);
            this.groupBox_Step1.Controls.Add(this.radioButtonDRYSData);
            this.groupBox_Step1.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Step1.Name = "groupBox_Step1";
            this.groupBox_Step1.Size = new System.Drawing.Size(394, 175);
            this.groupBox_Step1.TabIndex = 0;
            this.groupBox_Step1.TabStop = false;
            this.groupBox_Step1.Text = "选择数据操作类型";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 19);
            this.label1.TabIndex = 8;
            this.label1.Text = "注意：该操作不能撤销，请备份数据库";
            // 
            // radioButtonClear
            // 
            this.radioButtonClear.AutoSize = true;
            this.radioButtonClear.Location = new System.Drawing.Point(11, 58);
            this.radioButtonClear.Name = "radioButtonClear";
            this.radioButtonClear.Size = new System.Drawing.Size(335, 24);
            this.radioButtonClear.TabIndex = 5;
            this.radioButtonClear.Text = "初始化数据库，正式使用该系统（删除所有数据）";
            this.radioButtonClear.UseVisualStyleBackColor = true;
            // 
            // radioButtonDRYSData
            // 
            this.radioButtonDRYSData.AutoSize = true;
            this.radioButtonDRYSData.Checked = true;
            this.radioButtonDRYSData.Location = new System.Drawing.Point(11, 29);
            this.radioButtonDRYSData.Name = "radioButtonDRYSData";
            this.radioButtonDRYSData.Size = new System.Drawing.Size(111, 24);
            this.radioButtonDRYSData.TabIndex = 4;
            this.radioButtonDRYSData.TabStop = true;
            this.radioButtonDRYSData.Text = "导入演示数据";
            this.radioButtonDRYSData.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(179, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 92;
            this.label2.Text = "操作密码：";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.ImageTextSpace = 5;
            this.btnExit.Location = new System.Drawing.Point(322, 249);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 38);
            this.btnExit.TabIndex = 90;
            this.btnExit.Text = "退出";
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.ImageTextSpace = 5;
            this.buttonSave.Location = new System.Drawing.Point(230, 249);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(86, 37);
            this.buttonSave.TabIndex = 89;
            this.buttonSave.Text = "确定";
            this.buttonSave.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // zenrarenTextBoxOperatorPWD
            // 
            this.zenrarenTextBoxOperatorPWD.AllInputType = ZENRARENControlLibrary.TextBoxEx.InputType.PassWord;
            this.zenrarenTextBoxOperatorPWD.BackColor = System.Drawing.Color.White;
            this.zenrarenTextBoxOperatorPWD.BorderColor = System.Drawing.Color.Transparent;
            this.zenrarenTextBoxOperatorPWD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zenrarenTextBoxOperatorPWD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxOperatorPWD.IconPadding = new System.Windows.Forms.Padding(0);
            this.zenrarenTextBoxOperatorPWD.LeftIcon = null;
            this.zenrarenTextBoxOperatorPWD.Lines = new string[0];
            this.zenrarenTextBoxOperatorPWD.Location = new System.Drawing.Point(264, 213);
            this.zenrarenTextBoxOperatorPWD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zenrarenTextBoxOperatorPWD.MaxLength = 32767;
            this.zenrarenTextBoxOperatorPWD.Multiline = false;
            this.zenrarenTextBoxOperatorPWD.Name = "zenrarenTextBoxOperatorPWD";
            this.zenrarenTextBoxOperatorPWD.NullText = "";
            this.zenrarenTextBoxOperatorPWD.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxOperatorPWD.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.zenrarenTextBoxOperatorPWD.PasswordChar = '\0';
            this.zenrarenTextBoxOperatorPWD.ReadOnly = false;
            this.zenrarenTextBoxOperatorPWD.RightIcon = null;
            this.zenrarenTextBoxOperatorPWD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.zenrarenTextBoxOperatorPWD.SelectedText = "";
            this.zenrarenTextBoxOperatorPWD.SelectionLength = 0;
            this.zenrarenTextBoxOperatorPWD.SelectionStart = 0;
            this.zenrarenTextBoxOperatorPWD.Size = new System.Drawing.Size(142, 29);
            this.zenrarenTextBoxOperatorPWD.TabIndex = 91;
            this.zenrarenTextBoxOperatorPWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.zenrarenTextBoxOperatorPWD.TextValue = "";
            // 
            // radioButtonDeleteTestDataAndMemberList
            // 
            this.radioButtonDeleteTestDataAndMemberList.AutoSize = true;
            this.radioButtonDeleteTestDataAndMemberList.Location = new System.Drawing.Point(11, 87);
            this.radioButtonDeleteTestDataAndMemberList.Name = "radioButtonDeleteTestDataAndMemberList";
            this.radioButtonDeleteTestDataAndMemberList.Size = new System.Drawing.Size(293, 24);
            this.radioButtonDeleteTestDataAndMemberList.TabIndex = 6;
            this.radioButtonDeleteTestDataAndMemberList.Text = "清除所有业务操作数据，包含会员列表资料";
            this.radioButtonDeleteTestDataAndMemberList.UseVisualStyleBackColor = true;
            // 
            // radioButtonDeleteTestDataNoMemberList
            // 
            this.radioButtonDeleteTestDataNoMemberList.AutoSize = true;
            this.radioButtonDeleteTestDataNoMemberList.Location = new System.Drawing.Point(11, 116);
            this.radioButtonDeleteTestDataNoMemberList.Name = "radioButtonDeleteTestDataNoMemberList";
            this.radioButtonDeleteTestDataNoMemberList.Size = new System.Drawing.Size(307, 24);
            this.radioButtonDeleteTestDataNoMemberList.TabIndex = 7;
            this.radioButtonDeleteTestDataNoMemberList.Text = "清除所有业务操作数据，不包含会员列表资料";
            this.radioButtonDeleteTestDataNoMemberList.UseVisualStyleBackColor = true;
            // 
            // radioButtonResetSystemConfig
            // 
            this.radioButtonResetSystemConfig.AutoSize = true;
            this.radioButtonResetSystemConfig.Location = new System.Drawing.Point(11, 145);
            this.radioButtonResetSystemConfig.Name = "radioButtonResetSystemConfig";
            this.radioButtonResetSystemConfig.Size = new System.Drawing.Size(321, 24);
            this.radioButtonResetSystemConfig.TabIndex = 8;
            this.radioButtonResetSystemConfig.Text = "重置系统参数设置（恢复默认的系统参数设置）";
            this.radioButtonResetSystemConfig.UseVisualStyleBackColor = true;
            // 
            // SysInitialize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 298);
            this.Controls.Add(this.panelEx11);
            this.Name = "SysInitialize";
            this.Text = "系统数据设置";
            this.Load += new System.EventHandler(this.SysInitialize_Load);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.groupBox_Step1.ResumeLayout(false);
            this.groupBox_Step1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
