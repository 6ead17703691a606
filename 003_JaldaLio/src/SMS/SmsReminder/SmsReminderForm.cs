/*
 * Edits the member SMS notification settings for three events (card issue, recharge and
 * consumption), each with a 0/1 enable flag and a template text. On Load, the six values are read
 * through MemberManagerParameterSetting into both the controls and the m_ cache fields, and
 * InitUIControl then sets the read-only state and character counters. Check box handlers keep each
 * template's read-only state tied to its flag, and text handlers recount through InitUIControl.
 * Save checks that every enabled template is non-empty, writes only the values that differ from
 * the cache, warns if the SMS account or password is unset, and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.SMS.SmsReminder
{
    /// <summary>
    /// 会员短信通知通知-窗体
    /// </summary>
    public class SmsReminderForm : Form
    {
        /// <summary>
        /// The m_ fields cache the values last read from or written to the settings store, so
        /// SaveSmsReminderSettingToDB can skip keys that did not change. The int flags stay 0 when
        /// their key is missing.
        /// </summary>
        private int m_i_enable_send_card_notify;
        /// <summary>
        /// Starts as "" from the constructor, while the text box starts with the designer's default
        /// template. So when no template is stored, the two differ and the first save writes the
        /// default text.
        /// </summary>
        private string m_v_send_card_sms_content;
        private int m_i_enable_chong_zhi_notify;
        private string m_v_chong_zhi_sms_content;
        private int m_i_enable_xiao_fei_notify;
        private string m_v_xiao_fei_sms_content;

        /// <summary>
        /// Designer component container, released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox zenrarenCheckBoxEnableSendCardNotify;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExSendCardSMSContent;
        private System.Windows.Forms.Label label7;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonXSave;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExXiaoFeiSMSContent;
        private System.Windows.Forms.Label label2;
        private ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox zenrarenCheckBoxEnableXiaoFeiNotify;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx zenrarenTextBoxExChongZhiSMSContent;
        private System.Windows.Forms.Label label1;
        private ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox zenrarenCheckBoxEnableChongZhiNotify;
        private System.Windows.Forms.Label labelSendCardWordNumber;
        private System.Windows.Forms.Label labelXiaoFeiWordNumber;
        private System.Windows.Forms.Label labelChongZhiWordNumber;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.PanelEx panelEx_top;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExExit;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx zenrarenButtonExSMSSetting;

        public SmsReminderForm()
        {
            // Must run first so every control field exists before any other code touches it.
            InitializeComponent();

            // Empty strings rather than null give the save comparison a definite baseline. A
            // template still missing from the store after Load compares unequal to the box text
            // and gets written.
            m_v_send_card_sms_content = "";
            m_v_chong_zhi_sms_content = "";
            m_v_xiao_fei_sms_content = "";
        }

        /// <summary>
        /// 加载会员短信通知通知设置
        /// </summary>
        private void SmsReminderForm_Load(object sender, EventArgs e)
        {
            // Loading comes first so the read-only states and the "n/300" counters reflect the
            // stored values, not the designer defaults.
            LoadSmsReminderSettingFromDB();
            InitUIControl();
        }

        /// <summary>
        /// 将会员短信通知通知设置从数据库取出
        /// </summary>
        private void LoadSmsReminderSettingFromDB()
        {
            //获取启用发卡通知
            string v_enable_send_card_notify = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_send_card_notify);
            // A null result means the key is absent, so the field stays 0 and the check box keeps
            // its designer state (unchecked).
            if (v_enable_send_card_notify != null)
            {
                // Int32.Parse throws on non-numeric text. Values other than 0 and 1 are cached but
                // leave the box untouched. For example, "2" gives m=2 with the box unchecked, and
                // a later save compares 0 != 2 and writes "0".
                m_i_enable_send_card_notify = Int32.Parse(v_enable_send_card_notify);
                if (m_i_enable_send_card_notify == 0)
                {
                    zenrarenCheckBoxEnableSendCardNotify.Checked = false;
                }
                else if (m_i_enable_send_card_notify == 1)
                {
                    zenrarenCheckBoxEnableSendCardNotify.Checked = true;
                }

            }
            //获取发卡通知短信模版
            string v_send_card_sms_content = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_send_card_sms_content);
            // When the template key is absent, the box keeps the designer default and the cache
            // keeps "".
            if (v_send_card_sms_content != null)
            {
                m_v_send_card_sms_content = v_send_card_sms_content;
                zenrarenTextBoxExSendCardSMSContent.Text = m_v_send_card_sms_content;
            }

            //获取启用充值通知
            string v_enable_chong_zhi_notify = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_chong_zhi_notify);
            if (v_enable_chong_zhi_notify != null)
            {
                m_i_enable_chong_zhi_notify = Int32.Parse(v_enable_chong_zhi_notify);
                if (m_i_enable_chong_zhi_notify == 0)
                {
                    zenrarenCheckBoxEnableChongZhiNotify.Checked = false;
                }
                else if (m_i_enable_chong_zhi_notify == 1)
                {
                    zenrarenCheckBoxEnableChongZhiNotify.Checked = true;
                }

            }
            //获取充值通知短信模版
            string v_chong_zhi_sms_content = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_chong_zhi_sms_content);
            if (v_chong_zhi_sms_content != null)
            {
                m_v_chong_zhi_sms_content = v_chong_zhi_sms_content;
                zenrarenTextBoxExChongZhiSMSContent.Text = m_v_chong_zhi_sms_content;
            }

            //获取启用消费通知
            string v_enable_xiao_fei_notify = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_xiao_fei_notify);
            if (v_enable_xiao_fei_notify != null)
            {
                m_i_enable_xiao_fei_notify = Int32.Parse(v_enable_xiao_fei_notify);
                if (m_i_enable_xiao_fei_notify == 0)
                {
                    zenrarenCheckBoxEnableXiaoFeiNotify.Checked = false;
                }
                else if (m_i_enable_xiao_fei_notify == 1)
                {
                    zenrarenCheckBoxEnableXiaoFeiNotify.Checked = true;
                }

            }
            //获取消费通知短信模版
            string v_xiao_fei_sms_content = (string)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_xiao_fei_sms_content);
            if (v_xiao_fei_sms_content != null)
            {
                m_v_xiao_fei_sms_content = v_xiao_fei_sms_content;
                zenrarenTextBoxExXiaoFeiSMSContent.Text = m_v_xiao_fei_sms_content;
            }

        }

        /// <summary>
        /// 将会员短信通知通知设置保存到数据库
        /// </summary>
        private void SaveSmsReminderSettingToDB()
        {
            // Flags are turned back into 1/0, the same form Load parses, and are stored as their
            // ToString text.
            int v_enable_send_card_notify = zenrarenCheckBoxEnableSendCardNotify.Checked ? 1 : 0;
            string v_send_card_sms_content = zenrarenTextBoxExSendCardSMSContent.Text;
            int v_enable_chong_zhi_notify = zenrarenCheckBoxEnableChongZhiNotify.Checked ? 1 : 0;
            string v_chong_zhi_sms_content = zenrarenTextBoxExChongZhiSMSContent.Text;
            int v_enable_xiao_fei_notify = zenrarenCheckBoxEnableXiaoFeiNotify.Checked ? 1 : 0;
            string v_xiao_fei_sms_content = zenrarenTextBoxExXiaoFeiSMSContent.Text;
            // Each of the six values is written only when it differs from the cache, and the cache
            // is updated right after. A second save without edits writes nothing.
            if (v_enable_send_card_notify != m_i_enable_send_card_notify)
            {
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_send_card_notify, v_enable_send_card_notify.ToString());
                m_i_enable_send_card_notify = v_enable_send_card_notify;
            }
            if (v_enable_chong_zhi_notify != m_i_enable_chong_zhi_notify)
            {
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_chong_zhi_notify, v_enable_chong_zhi_notify.ToString());
                m_i_enable_chong_zhi_notify = v_enable_chong_zhi_notify;
            }
            if (v_enable_xiao_fei_notify != m_i_enable_xiao_fei_notify)
            {
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_xiao_fei_notify, v_enable_xiao_fei_notify.ToString());
                m_i_enable_xiao_fei_notify = v_enable_xiao_fei_notify;
            }
            // String != compares content, so retyping identical text does not trigger a write.
            if (v_send_card_sms_content != m_v_send_card_sms_content)
            {
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_send_card_sms_content, v_send_card_sms_content);
                m_v_send_card_sms_content = v_send_card_sms_content;
            }
            if (v_chong_zhi_sms_content != m_v_chong_zhi_sms_content)
            {
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_chong_zhi_sms_content, v_chong_zhi_sms_content);
                m_v_chong_zhi_sms_content = v_chong_zhi_sms_content;
            }
            if (v_xiao_fei_sms_content != m_v_xiao_fei_sms_content)
            {
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_xiao_fei_sms_content, v_xiao_fei_sms_content);
                m_v_xiao_fei_sms_content = v_xiao_fei_sms_content;
            }
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitUIControl()
        {
            // A template is editable only while its notification is enabled. A disabled template
            // is still compared and saved as it stands.
            if (zenrarenCheckBoxEnableSendCardNotify.Checked)
            {
                zenrarenTextBoxExSendCardSMSContent.ReadOnly = false;
            }
            else
            {
                zenrarenTextBoxExSendCardSMSContent.ReadOnly = true;
            }

            if (zenrarenCheckBoxEnableChongZhiNotify.Checked)
            {
                zenrarenTextBoxExChongZhiSMSContent.ReadOnly = false;
            }
            else
            {
                zenrarenTextBoxExChongZhiSMSContent.ReadOnly = true;
            }

            if (zenrarenCheckBoxEnableXiaoFeiNotify.Checked)
            {
                zenrarenTextBoxExXiaoFeiSMSContent.ReadOnly = false;
            }
            else
            {
                zenrarenTextBoxExXiaoFeiSMSContent.ReadOnly = true;
            }



            // Every call recomputes all three counters, not only the one whose text changed. The
            // 300 matches the MaxLength set on each box in InitializeComponent. For example, a
            // 45-character template shows "45/300".
            if (zenrarenTextBoxExSendCardSMSContent.Text != null)
            {
                labelSendCardWordNumber.Text = String.Format("{0}/300", zenrarenTextBoxExSendCardSMSContent.Text.Length);
            }
            if (zenrarenTextBoxExChongZhiSMSContent.Text != null)
            {
                labelChongZhiWordNumber.Text = String.Format("{0}/300", zenrarenTextBoxExChongZhiSMSContent.Text.Length);
            }
            if (zenrarenTextBoxExXiaoFeiSMSContent.Text != null)
            {
                labelXiaoFeiWordNumber.Text = String.Format("{0}/300", zenrarenTextBoxExXiaoFeiSMSContent.Text.Length);
            }


        }

        /// <summary>
        /// 发卡通知短信 启用/关闭 提醒
        /// </summary>
        private void zenrarenCheckBoxEnableSendCardNotify_CheckedChanged(object sender, EventArgs e)
        {
            // Repeats InitUIControl's read-only rule for this box alone, so toggling the check box
            // locks or unlocks the template at once.
            if (zenrarenCheckBoxEnableSendCardNotify.Checked)
            {
                zenrarenTextBoxExSendCardSMSContent.ReadOnly = false;
            }
            else
            {
                zenrarenTextBoxExSendCardSMSContent.ReadOnly = true;
            }
        }

        /// <summary>
        /// 充值通知短信 启用/关闭 提醒
        /// </summary>
        private void zenrarenCheckBoxEnableChongZhiNotify_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the recharge template.
            if (zenrarenCheckBoxEnableChongZhiNotify.Checked)
            {
                zenrarenTextBoxExChongZhiSMSContent.ReadOnly = false;
            }
            else
            {
                zenrarenTextBoxExChongZhiSMSContent.ReadOnly = true;
            }
        }

        /// <summary>
        /// 消费通知短信 启用/关闭 提醒
        /// </summary>
        private void zenrarenCheckBoxEnableXiaoFeiNotify_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the consumption template.
            if (zenrarenCheckBoxEnableXiaoFeiNotify.Checked)
            {
                zenrarenTextBoxExXiaoFeiSMSContent.ReadOnly = false;
            }
            else
            {
                zenrarenTextBoxExXiaoFeiSMSContent.ReadOnly = true;
            }
        }

        /// <summary>
        /// 发卡短信 内容 修改
        /// </summary>
        private void zenrarenTextBoxExSendCardSMSContent_TextChanged(object sender, EventArgs e)
        {
            // Runs the full InitUIControl, which also reapplies the read-only state of all three
            // boxes from their check boxes.
            InitUIControl();
        }

        /// <summary>
        /// 充值通知短信 内容 修改
        /// </summary>
        private void zenrarenTextBoxExChongZhiSMSContent_TextChanged(object sender, EventArgs e)
        {
            InitUIControl();
        }

        /// <summary>
        /// 消费通知短信 内容 修改
        /// </summary>
        private void zenrarenTextBoxExXiaoFeiSMSContent_TextChanged(object sender, EventArgs e)
        {
            InitUIControl();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void buttonXSave_Click(object sender, EventArgs e)
        {
            // Validation applies only to enabled notifications. An empty template with its box
            // checked shows a warning and returns before anything is saved, while disabled
            // templates may stay empty.
            if (zenrarenCheckBoxEnableSendCardNotify.Checked)
            {
                if (zenrarenTextBoxExSendCardSMSContent.Text.Length == 0)
                {
                    JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请输入发卡通知短信模板内容！");
                    return;
                }
            }
            // Checked in order: card issue, then recharge, then consumption. Only the first empty
            // enabled template is reported per click.
            if (zenrarenCheckBoxEnableChongZhiNotify.Checked)
            {
                if (zenrarenTextBoxExChongZhiSMSContent.Text.Length == 0)
                {
                    JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请输入充值通知短信模板内容！");
                    return;
                }
            }
            if (zenrarenCheckBoxEnableXiaoFeiNotify.Checked)
            {
                if (zenrarenTextBoxExXiaoFeiSMSContent.Text.Length == 0)
                {
                    JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请输入消费通知短信模板内容！");
                    return;
                }
            }

            // Runs only after all three checks pass, and before the credential check, so settings
            // are stored even when no account is set.
            SaveSmsReminderSettingToDB();

            // The account and password are read after saving. If either is null, only a warning is
            // shown and the form still closes.
            String v_jxt_sms_account = (String)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_member_jxt_sms_account);
            String v_jxt_sms_password = (String)JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.v_member_jxt_sms_password);
            if (v_jxt_sms_account == null || v_jxt_sms_password == null)
            {
                JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("短信提醒已经保存，如若要起作用：请在短信设置中设置并保存发送短信的帐号和密码！");
            }

            // Closing happens after every successful save, whether or not the credential warning
            // appeared.
            this.Close();
        }

        /// <summary>
        /// 短信设置
        /// </summary>
        private void zenrarenButtonExSMSSetting_Click(object sender, EventArgs e)
        {
            //会员短信设置窗口
            JaldaLio.SMS.ParameterSetting.MemberSMSSettingForm v_memberSMSSetting_Form = new JaldaLio.SMS.ParameterSetting.MemberSMSSettingForm();
            // Opened modally, so this call returns only when that form closes. This form does not
            // reload anything afterward.
            v_memberSMSSetting_Form.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base Form release
        /// its own resources.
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
        /// Builds the layout, sets each template box's MaxLength to 300 and its default placeholder
        /// template, and wires the Load, Click, CheckedChanged and TextChanged handlers. The exit
        /// button carries DialogResult.Cancel and is also the form's CancelButton, so clicking it
        /// or pressing Esc closes without saving. The bottom note explains how message length
        /// affects billing, which is why counters are shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsReminderForm));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx_top = new DevComponents.DotNetBar.PanelEx();
            this.zenrarenButtonExExit = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.zenrarenButtonExSMSSetting = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonXSave = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelXiaoFeiWordNumber = new System.Windows.Forms.Label();
            this.labelChongZhiWordNumber = new System.Windows.Forms.Label();
            this.labelSendCardWordNumber = new System.Windows.Forms.Label();
            this.zenrarenTextBoxExXiaoFeiSMSContent = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.zenrarenCheckBoxEnableXiaoFeiNotify = new ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox();
            this.zenrarenTextBoxExChongZhiSMSContent = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.zenrarenCheckBoxEnableChongZhiNotify = new ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox();
            this.zenrarenTextBoxExSendCardSMSContent = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.zenrarenCheckBoxEnableSendCardNotify = new ZENRARENControlLibrary.CheckBoxEx.ZenrarenCheckBox();
            this.panelEx1.SuspendLayout();
            this.panelEx_top.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panelEx_top);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.groupBox1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(819, 549);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // panelEx_top
            // 
            this.panelEx_top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_top.Controls.Add(this.zenrarenButtonExExit);
            this.panelEx_top.Controls.Add(this.zenrarenButtonExSMSSetting);
            this.panelEx_top.Controls.Add(this.buttonXSave);
            this.panelEx_top.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx_top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx_top.Location = new System.Drawing.Point(0, 0);
            this.panelEx_top.Name = "panelEx_top";
            this.panelEx_top.Size = new System.Drawing.Size(819, 70);
            this.panelEx_top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_top.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx_top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_top.Style.GradientAngle = 90;
            this.panelEx_top.TabIndex = 46;
            // 
            // zenrarenButtonExExit
            // 
            this.zenrarenButtonExExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.zenrarenButtonExExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExExit.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExExit.Image = JaldaLio.Properties.Resources.退出;
            this.zenrarenButtonExExit.ImageTextSpace = 5;
            this.zenrarenButtonExExit.Location = new System.Drawing.Point(228, 10);
            this.zenrarenButtonExExit.Name = "zenrarenButtonExExit";
            this.zenrarenButtonExExit.Size = new System.Drawing.Size(104, 50);
            this.zenrarenButtonExExit.TabIndex = 8;
            this.zenrarenButtonExExit.Text = "退出";
            // 
            // zenrarenButtonExSMSSetting
            // 
            this.zenrarenButtonExSMSSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zenrarenButtonExSMSSetting.AutoSize = true;
            this.zenrarenButtonExSMSSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExSMSSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.zenrarenButtonExSMSSetting.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zenrarenButtonExSMSSetting.ForeColor = System.Drawing.Color.White;
            this.zenrarenButtonExSMSSetting.Image = JaldaLio.Properties.Resources.桌类设置;
            this.zenrarenButtonExSMSSetting.ImageTextSpace = 5;
            this.zenrarenButtonExSMSSetting.Location = new System.Drawing.Point(8, 10);
            this.zenrarenButtonExSMSSetting.Name = "zenrarenButtonExSMSSetting";
            this.zenrarenButtonExSMSSetting.Size = new System.Drawing.Size(104, 50);
            this.zenrarenButtonExSMSSetting.TabIndex = 43;
            this.zenrarenButtonExSMSSetting.Text = "短信设置";
            this.zenrarenButtonExSMSSetting.Click += new System.EventHandler(this.zenrarenButtonExSMSSetting_Click);
            // 
            // buttonXSave
            // 
            this.buttonXSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonXSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonXSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXSave.ForeColor = System.Drawing.Color.White;
            this.buttonXSave.Image = JaldaLio.Properties.Resources.保存;
            this.buttonXSave.ImageTextSpace = 5;
            this.buttonXSave.Location = new System.Drawing.Point(118, 10);
            this.buttonXSave.Name = "buttonXSave";
            this.buttonXSave.Size = new System.Drawing.Size(104, 50);
            this.buttonXSave.TabIndex = 21;
            this.buttonXSave.Text = "保存";
            this.buttonXSave.Click += new System.EventHandler(this.buttonXSave_Click);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.ForeColor = System.Drawing.Color.DarkRed;
            this.labelX3.Location = new System.Drawing.Point(12, 488);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(795, 50);
            this.labelX3.TabIndex = 42;
            this.labelX3.Text = "通知类短信：70个字符为一条收费，超过70个字字符为长短信，就是以67个字一条收费，如：超过70个字符扣两条，超过134个字扣三条，以此类推，最多可以输入300个字符，300个字符扣5条的费用。 ";
            this.labelX3.WordWrap = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelXiaoFeiWordNumber);
            this.groupBox1.Controls.Add(this.labelChongZhiWordNumber);
            this.groupBox1.Controls.Add(this.labelSendCardWordNumber);
            this.groupBox1.Controls.Add(this.zenrarenTextBoxExXiaoFeiSMSContent);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.zenrarenCheckBoxEnableXiaoFeiNotify);
            this.groupBox1.Controls.Add(this.zenrarenTextBoxExChongZhiSMSContent);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.zenrarenCheckBoxEnableChongZhiNotify);
            this.groupBox1.Controls.Add(this.zenrarenTextBoxExSendCardSMSContent);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.zenrarenCheckBoxEnableSendCardNotify);
            this.groupBox1.Location = new System.Drawing.Point(13, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(794, 406);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "短信提醒设置";
            // 
            // labelXiaoFeiWordNumber
            // 
            this.labelXiaoFeiWordNumber.AutoSize = true;
            this.labelXiaoFeiWordNumber.Location = new System.Drawing.Point(727, 374);
            this.labelXiaoFeiWordNumber.Name = "labelXiaoFeiWordNumber";
            this.labelXiaoFeiWordNumber.Size = new System.Drawing.Size(47, 20);
            this.labelXiaoFeiWordNumber.TabIndex = 29;
            this.labelXiaoFeiWordNumber.Text = "0/300";
            // 
            // labelChongZhiWordNumber
            // 
            this.labelChongZhiWordNumber.AutoSize = true;
            this.labelChongZhiWordNumber.Location = new System.Drawing.Point(727, 249);
            this.labelChongZhiWordNumber.Name = "labelChongZhiWordNumber";
            this.labelChongZhiWordNumber.Size = new System.Drawing.Size(47, 20);
            this.labelChongZhiWordNumber.TabIndex = 28;
            this.labelChongZhiWordNumber.Text = "0/300";
            // 
            // labelSendCardWordNumber
            // 
            this.labelSendCardWordNumber.AutoSize = true;
            this.labelSendCardWordNumber.Location = new System.Drawing.Point(727, 124);
            this.labelSendCardWordNumber.Name = "labelSendCardWordNumber";
            this.labelSendCardWordNumber.Size = new System.Drawing.Size(47, 20);
            this.labelSendCardWordNumber.TabIndex = 27;
            this.labelSendCardWordNumber.Text = "0/300";
            // 
            // zenrarenTextBoxExXiaoFeiSMSContent
            // 
            this.zenrarenTextBoxExXiaoFeiSMSContent.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxExXiaoFeiSMSContent.HasBorder = true;
            this.zenrarenTextBoxExXiaoFeiSMSContent.ItemHeight = 0;
            this.zenrarenTextBoxExXiaoFeiSMSContent.Location = new System.Drawing.Point(178, 309);
            this.zenrarenTextBoxExXiaoFeiSMSContent.MaxLength = 300;
            this.zenrarenTextBoxExXiaoFeiSMSContent.Multiline = true;
            this.zenrarenTextBoxExXiaoFeiSMSContent.Name = "zenrarenTextBoxExXiaoFeiSMSContent";
            this.zenrarenTextBoxExXiaoFeiSMSContent.NullText = "";
            this.zenrarenTextBoxExXiaoFeiSMSContent.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExXiaoFeiSMSContent.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.zenrarenTextBoxExXiaoFeiSMSContent.Size = new System.Drawing.Size(543, 85);
            this.zenrarenTextBoxExXiaoFeiSMSContent.TabIndex = 26;
            this.zenrarenTextBoxExXiaoFeiSMSContent.Text = "尊敬的<姓名>先生/女士您好，您的会员卡：<卡号>，此次消费金额：<消费金额>元，当前剩余金额：<剩余金额>元；本次消费积分：<本次积分>，累计总积分：<累计积分>。【<短信签名>】";
            this.zenrarenTextBoxExXiaoFeiSMSContent.TextChanged += new System.EventHandler(this.zenrarenTextBoxExXiaoFeiSMSContent_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 312);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 20);
            this.label2.TabIndex = 25;
            this.label2.Text = "消费通知短信模板：";
            // 
            // zenrarenCheckBoxEnableXiaoFeiNotify
            // 
            this.zenrarenCheckBoxEnableXiaoFeiNotify.Checked = false;
            this.zenrarenCheckBoxEnableXiaoFeiNotify.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.zenrarenCheckBoxEnableXiaoFeiNotify.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.zenrarenCheckBoxEnableXiaoFeiNotify.LableText = "启用消费时发送短信通知";
            this.zenrarenCheckBoxEnableXiaoFeiNotify.LableTextFont = new System.Drawing.Font("微软雅黑", 10F);
            this.zenrarenCheckBoxEnableXiaoFeiNotify.Location = new System.Drawing.Point(6, 276);
            this.zenrarenCheckBoxEnableXiaoFeiNotify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zenrarenCheckBoxEnableXiaoFeiNotify.Name = "zenrarenCheckBoxEnableXiaoFeiNotify";
            this.zenrarenCheckBoxEnableXiaoFeiNotify.Size = new System.Drawing.Size(192, 26);
            this.zenrarenCheckBoxEnableXiaoFeiNotify.TabIndex = 24;
            this.zenrarenCheckBoxEnableXiaoFeiNotify.CheckedChanged += new System.EventHandler(this.zenrarenCheckBoxEnableXiaoFeiNotify_CheckedChanged);
            // 
            // zenrarenTextBoxExChongZhiSMSContent
            // 
            this.zenrarenTextBoxExChongZhiSMSContent.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxExChongZhiSMSContent.HasBorder = true;
            this.zenrarenTextBoxExChongZhiSMSContent.ItemHeight = 0;
            this.zenrarenTextBoxExChongZhiSMSContent.Location = new System.Drawing.Point(178, 184);
            this.zenrarenTextBoxExChongZhiSMSContent.MaxLength = 300;
            this.zenrarenTextBoxExChongZhiSMSContent.Multiline = true;
            this.zenrarenTextBoxExChongZhiSMSContent.Name = "zenrarenTextBoxExChongZhiSMSContent";
            this.zenrarenTextBoxExChongZhiSMSContent.NullText = "";
            this.zenrarenTextBoxExChongZhiSMSContent.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExChongZhiSMSContent.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.zenrarenTextBoxExChongZhiSMSContent.Size = new System.Drawing.Size(543, 85);
            this.zenrarenTextBoxExChongZhiSMSContent.TabIndex = 23;
            this.zenrarenTextBoxExChongZhiSMSContent.Text = "尊敬的<姓名>先生/女士您好，您的会员卡：<卡号>，此次充值金额：<充值金额>元，当前剩余金额：<剩余金额>元。【<短信签名>】";
            this.zenrarenTextBoxExChongZhiSMSContent.TextChanged += new System.EventHandler(this.zenrarenTextBoxExChongZhiSMSContent_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 20);
            this.label1.TabIndex = 22;
            this.label1.Text = "充值通知短信模板：";
            // 
            // zenrarenCheckBoxEnableChongZhiNotify
            // 
            this.zenrarenCheckBoxEnableChongZhiNotify.Checked = false;
            this.zenrarenCheckBoxEnableChongZhiNotify.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.zenrarenCheckBoxEnableChongZhiNotify.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.zenrarenCheckBoxEnableChongZhiNotify.LableText = "启用充值时发送短信通知";
            this.zenrarenCheckBoxEnableChongZhiNotify.LableTextFont = new System.Drawing.Font("微软雅黑", 10F);
            this.zenrarenCheckBoxEnableChongZhiNotify.Location = new System.Drawing.Point(6, 151);
            this.zenrarenCheckBoxEnableChongZhiNotify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zenrarenCheckBoxEnableChongZhiNotify.Name = "zenrarenCheckBoxEnableChongZhiNotify";
            this.zenrarenCheckBoxEnableChongZhiNotify.Size = new System.Drawing.Size(192, 26);
            this.zenrarenCheckBoxEnableChongZhiNotify.TabIndex = 21;
            this.zenrarenCheckBoxEnableChongZhiNotify.CheckedChanged += new System.EventHandler(this.zenrarenCheckBoxEnableChongZhiNotify_CheckedChanged);
            // 
            // zenrarenTextBoxExSendCardSMSContent
            // 
            this.zenrarenTextBoxExSendCardSMSContent.BorderColor = System.Drawing.Color.DimGray;
            this.zenrarenTextBoxExSendCardSMSContent.HasBorder = true;
            this.zenrarenTextBoxExSendCardSMSContent.ItemHeight = 0;
            this.zenrarenTextBoxExSendCardSMSContent.Location = new System.Drawing.Point(178, 59);
            this.zenrarenTextBoxExSendCardSMSContent.MaxLength = 300;
            this.zenrarenTextBoxExSendCardSMSContent.Multiline = true;
            this.zenrarenTextBoxExSendCardSMSContent.Name = "zenrarenTextBoxExSendCardSMSContent";
            this.zenrarenTextBoxExSendCardSMSContent.NullText = "";
            this.zenrarenTextBoxExSendCardSMSContent.NullTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zenrarenTextBoxExSendCardSMSContent.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.zenrarenTextBoxExSendCardSMSContent.Size = new System.Drawing.Size(543, 85);
            this.zenrarenTextBoxExSendCardSMSContent.TabIndex = 20;
            this.zenrarenTextBoxExSendCardSMSContent.Text = "尊敬的<姓名>先生/女士您好，您的会员卡已经发卡，卡号：<卡号>。【<短信签名>】";
            this.zenrarenTextBoxExSendCardSMSContent.TextChanged += new System.EventHandler(this.zenrarenTextBoxExSendCardSMSContent_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 20);
            this.label7.TabIndex = 19;
            this.label7.Text = "发卡通知短信模板：";
            // 
            // zenrarenCheckBoxEnableSendCardNotify
            // 
            this.zenrarenCheckBoxEnableSendCardNotify.Checked = false;
            this.zenrarenCheckBoxEnableSendCardNotify.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.zenrarenCheckBoxEnableSendCardNotify.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.zenrarenCheckBoxEnableSendCardNotify.LableText = "启用发卡时发送短信通知";
            this.zenrarenCheckBoxEnableSendCardNotify.LableTextFont = new System.Drawing.Font("微软雅黑", 10F);
            this.zenrarenCheckBoxEnableSendCardNotify.Location = new System.Drawing.Point(6, 26);
            this.zenrarenCheckBoxEnableSendCardNotify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zenrarenCheckBoxEnableSendCardNotify.Name = "zenrarenCheckBoxEnableSendCardNotify";
            this.zenrarenCheckBoxEnableSendCardNotify.Size = new System.Drawing.Size(192, 26);
            this.zenrarenCheckBoxEnableSendCardNotify.TabIndex = 16;
            this.zenrarenCheckBoxEnableSendCardNotify.CheckedChanged += new System.EventHandler(this.zenrarenCheckBoxEnableSendCardNotify_CheckedChanged);
            // 
            // SmsReminderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.zenrarenButtonExExit;
            this.ClientSize = new System.Drawing.Size(819, 549);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmsReminderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员短信提醒";
            this.Load += new System.EventHandler(this.SmsReminderForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx_top.ResumeLayout(false);
            this.panelEx_top.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
