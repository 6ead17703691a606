/*
 * Shows a dialog listing members whose birthdays fall between now and a configured number of days
 * ahead, lets the user tick some or all of them, and passes the ticked members with a non-empty
 * mobile number to the group SMS form. The static entry point reloads the settings, returns false
 * when reminders are disabled, and opens the dialog modally only when the birthday query finds at
 * least one member. The two static setting fields are shared by that check and the form's Load
 * handler, and both reread them before querying. The ticked members are held in one list, which
 * the row-click and select-all handlers keep in step with the check box column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
using ZENRARENCommonFunction;
using JaldaLio.Modules;
using JaldaLio.Properties;
using ZENRARENControlLibrary.Common;

namespace JaldaLio.SMS.SmsReminder
{
    /// <summary>
    /// 会员生日提醒界面
    /// </summary>
    public class MemberBirthdayReminderListForm : Form
    {
        /// <summary>
        /// 用于保存选中的会员记录列表
        /// </summary>
        private List<ModelMemCard> m_selectedMemberInfoRecordsList;

        /// <summary>
        /// 是否启用会员生日提醒事件 0 :不启用 1:启用
        /// </summary>
        private static int m_i_enable_member_birthday_reminder = 0;

        /// <summary>
        /// 会员生日提前提醒天数
        /// </summary>
        private static int m_i_member_birthday_advance_reminder_days = 3;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelExBody;
        private DevComponents.DotNetBar.PanelEx panelEx_top;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnCancel;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnAllSelectedRecords;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewXMemberBirthdayReminderList;
        private DevComponents.DotNetBar.PanelEx panelEx_body_top;
        private DevComponents.DotNetBar.LabelX labelXMemberBirthdayPrompt;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnGroupSendMessage;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnRowIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnMultiSelect;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMemberCardId;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnName;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMobilePhone;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnTelephone;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnLunarBirthday;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnGregorianBirthday;

        /// <summary>
        /// Builds the controls first and then creates the empty selection list, so the list exists
        /// before any click handler can add to it.
        /// </summary>
        public MemberBirthdayReminderListForm()
        {
            InitializeComponent();
            m_selectedMemberInfoRecordsList = new List<ModelMemCard>();
        }

        #region 窗体的相关事件

        /// <summary>
        /// Fills the form in this order: settings, then prompt text, then rows, because both the
        /// label and the query depend on the lead time.
        /// </summary>
        private void MemberBirthdayReminderListForm_Load(object sender, EventArgs e)
        {            
            // The settings are read here as well, so the form opened from the menu uses the
            // stored lead time (3 days when none is stored).
            GetMemberManagerParameterSetting();
            // With a lead time of 3, the prompt reads "以下列表会员为3天后生日：", replacing the designer text
            // "XX".
            labelXMemberBirthdayPrompt.Text = String.Format("以下列表会员为{0}天后生日：", m_i_member_birthday_advance_reminder_days);
            LoadMemberBirthdayReminderListData();
        }

        #region 生日提醒相关方法
        /// <summary>
        /// 判断是否显示会员生日提醒的界面
        /// </summary>
        public static bool IsShowMemberBirthdayReminderForm()
        {
            bool b_is_show_member_birthday_reminder_form = false;

            // Reloads the settings on every call. A key missing from storage leaves its static
            // field at its previous value.
            GetMemberManagerParameterSetting();

            // Only the value 0 disables the reminder; any other stored number counts as enabled.
            if (m_i_enable_member_birthday_reminder == 0)
            {
                b_is_show_member_birthday_reminder_form = false;
                return b_is_show_member_birthday_reminder_form;
            }

            // This query only decides whether to show the dialog. The dialog runs the same query
            // again in its Load handler.
            List<ModelMemCard> memberInfoRecordsList = GetBirthdayReminderMemberList();

            if (memberInfoRecordsList != null && memberInfoRecordsList.Count > 0)
            {
                b_is_show_member_birthday_reminder_form = true;
                // ShowDialog blocks, so true is returned only after the user closes the dialog.
                new MemberBirthdayReminderListForm().ShowDialog();
            }

            return b_is_show_member_birthday_reminder_form;
        }

        /// <summary>
        /// 根据数据库中会员管理参数设置表的参数设置
        /// 初始化会员生日提醒设置
        /// </summary>
        private static void GetMemberManagerParameterSetting()
        {          
            string enable_member_birthday_reminder;
            string member_birthday_advance_reminder_days;
            // Refreshes the cached settings from the database before the two keys are read.
            MemberManagerParameterSetting.UpdateMemberManagerParameterSettingFromDatabase();

            //生日提醒是否启用标记
            enable_member_birthday_reminder =
                (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(
                MemberManagerParameterSetting.i_enable_member_birthday_reminder);
            
            // A null value means the key is absent, so the enable flag keeps its value (initially
            // 0). A non-numeric value makes int.Parse throw.
            if (enable_member_birthday_reminder != null )
            {
                m_i_enable_member_birthday_reminder = int.Parse(enable_member_birthday_reminder);
            }            

            //会员生日提醒启用的天数
            member_birthday_advance_reminder_days =
                (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(
                MemberManagerParameterSetting.i_member_birthday_advance_reminder_days);

            if (member_birthday_advance_reminder_days != null)
            {
                // When the key is absent the lead time stays at its previous value, which starts
                // at 3.
                m_i_member_birthday_advance_reminder_days = int.Parse(member_birthday_advance_reminder_days);
            }
        }

        /// <summary>
        /// 今天起提前提醒天数内过生日的会员
        /// </summary>
        private static List<ModelMemCard> GetBirthdayReminderMemberList()
        {
            List<ModelMemCard> memberInfoRecordsList = new List<ModelMemCard>();
            MemCard memCard = new MemCard();
            // The window runs from the current moment to the same time N days later. For example,
            // with N = 3 and a current time of 10:00 on the 10th, it ends at 10:00 on the 13th.
            DataTable table = memCard.GetBirthdayMemberList(DateTime.Now, DateTime.Now.AddDays(m_i_member_birthday_advance_reminder_days));
            foreach (DataRow row in table.Rows)
            {
                // Loads one full member model per result row by its CardID. An empty table yields
                // an empty list.
                memberInfoRecordsList.Add(memCard.GetModel(row["CardID"].ToString()));
            }
            return memberInfoRecordsList;
        }
        #endregion

        /// <summary>
        /// 加载会员生日数据
        /// </summary>
        private void LoadMemberBirthdayReminderListData()
        {
            List<ModelMemCard> memberInfoRecordsList = GetBirthdayReminderMemberList();
            // Clears old rows so that reloading does not duplicate members.
            if (dataGridViewXMemberBirthdayReminderList.Rows.Count > 0)
            {
                dataGridViewXMemberBirthdayReminderList.Rows.Clear();
            }
            foreach (ModelMemCard memberCardInfo in memberInfoRecordsList)
            {
                int currentRow = dataGridViewXMemberBirthdayReminderList.Rows.Add();
                // The row Tag keeps the member model, so the click handlers can map a row back to
                // its member.
                dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Tag = memberCardInfo;
                // Row numbers are shown 1-based; grid row 0 displays "1".
                dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnRowIndex"].Value = (currentRow + 1).ToString();
                // New check cells start as null. Setting them to false matters because the click
                // handler ignores null cells and select-all skips them.
                if (null == dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnMultiSelect"].Value)
                {
                    dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnMultiSelect"].Value = false;
                }
                dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnMemberCardId"].Value = memberCardInfo.CardID;
                dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnName"].Value = memberCardInfo.Name;
                dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnMobilePhone"].Value = memberCardInfo.Mobile;
                dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnLunarBirthday"].Value = memberCardInfo.Birthday;
                dataGridViewXMemberBirthdayReminderList.Rows[currentRow].Cells["ColumnGregorianBirthday"].Value = memberCardInfo.Birthday;
            }
        }

        /// <summary>
        /// dataGridViewXMemberBirthdayReminderList行的单元格点击事件
        /// </summary>       
        private void dataGridViewXMemberBirthdayReminderList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The check column and the grid are read-only, so a click does not change the box
            // itself. This handler flips the value, the row highlight and the selection list
            // together. It does not test the column index, so clicking content in any cell of a
            // row toggles that row.
            ModelMemCard memberInfo;
            ModelMemCard tagValue;
            if (null == dataGridViewXMemberBirthdayReminderList)
            {
                return;
            }
            // A RowIndex of -1 is a header click.
            if (null == dataGridViewXMemberBirthdayReminderList.CurrentCell || e.RowIndex == -1)
            {
                return;
            }
            if (null == dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value)
            {
                return;
            }
            // A checked row is unchecked, unhighlighted and removed from the list. An unchecked
            // row takes the else branch.
            if (Convert.ToBoolean(dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value))
            {
                dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value = false;
                dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Selected = false;
                memberInfo = dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Tag as ModelMemCard;
                // The box is already cleared here even when the row has no member model.
                if (null == memberInfo)
                {
                    return;
                }

                // Removes the member only if present. Entries are the same objects stored in the
                // row Tags.
                if (m_selectedMemberInfoRecordsList.Contains(memberInfo))
                {
                    m_selectedMemberInfoRecordsList.Remove(memberInfo);
                }
            }
            else
            {
                dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value = true;
                dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Selected = true;
                tagValue = dataGridViewXMemberBirthdayReminderList.Rows[e.RowIndex].Tag as ModelMemCard;
                if (null != tagValue)
                {
                    // No duplicate check is needed here because this branch runs only for
                    // unchecked rows, and unchecking removes the entry.
                    m_selectedMemberInfoRecordsList.Add(tagValue);
                }
            }
        }

        #region 窗体上按钮的单击事件
        /// <summary>
        /// 单击全选所有会员记录
        /// </summary>
        private void btnAllSelectedRecords_Click(object sender, EventArgs e)
        {
            // Only checks rows; it never unchecks. Rows that are already checked are skipped, so
            // their members are not added to the list a second time.
            ModelMemCard tagValue = null;
            if (dataGridViewXMemberBirthdayReminderList == null)
            {
                return;
            }
            if (dataGridViewXMemberBirthdayReminderList.Rows.Count == 0)
            {
                return;
            }

            foreach (DataGridViewRow dataGridViewRow in dataGridViewXMemberBirthdayReminderList.Rows)
            {
                // Rows whose check cell is still null are left unticked.
                if (dataGridViewRow.Cells["ColumnMultiSelect"].Value == null)
                {
                    continue;
                }

                if (Convert.ToBoolean(dataGridViewRow.Cells["ColumnMultiSelect"].Value))
                {
                    continue;
                }

                dataGridViewRow.Cells["ColumnMultiSelect"].Value = true;
                dataGridViewRow.Selected = true;

                tagValue = dataGridViewRow.Tag as ModelMemCard;
                // A row without a member model stays visibly checked but adds nothing to the list.
                if (null == tagValue)
                {
                    continue;
                }
                m_selectedMemberInfoRecordsList.Add(tagValue);
            }
        }

        /// <summary>
        /// 单击群发短信给选中的生日会员
        /// </summary>
        private void btnGroupSendMessage_Click(object sender, EventArgs e)
        {
            // Warns and stops when nothing is ticked, so the SMS form is never opened empty from
            // here.
            if (m_selectedMemberInfoRecordsList == null || m_selectedMemberInfoRecordsList.Count == 0)
            {
                MessageBoxFunction.showWarningMessageBox("请选择要发送短信的生日会员！");
                return;
            }

            SmsGroupSendsForm smsGroupSendsForm = new SmsGroupSendsForm();
            // If the SMS form's contact list is null, nothing is copied, but the form is still
            // shown.
            if (null != smsGroupSendsForm.m_allGroupSendMemberContacts)
            {
                // Clears whatever contacts the new SMS form already holds, so it receives only the
                // ticked birthday members.
                if (0 < smsGroupSendsForm.m_allGroupSendMemberContacts.Count)
                {
                    smsGroupSendsForm.m_allGroupSendMemberContacts.Clear();
                }

                foreach (ModelMemCard item in m_selectedMemberInfoRecordsList)
                {
                    // Members with a null mobile number are skipped. Those with an empty string
                    // fail the length test below, while a whitespace-only number still passes it.
                    if (null == item.Mobile)
                    {
                        continue;
                    }

                    //检查手机号码是否为空
                    if (item.Mobile.Length > 0)
                    {
                        smsGroupSendsForm.m_allGroupSendMemberContacts.Add(item);
                    }

                }
            }
            // Opens even when no contact passed the filters, for example when every ticked member
            // lacks a mobile number.
            smsGroupSendsForm.ShowDialog();
        }
        #endregion
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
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
        /// Lays out a top panel with the select-all, send and exit buttons, a prompt strip, and a
        /// grid that fills the rest. It wires the Load, CellContentClick and two button Click
        /// handlers. The exit button has DialogResult.Cancel and is the form's CancelButton, so
        /// clicking it or pressing Esc closes the dialog without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelExBody = new DevComponents.DotNetBar.PanelEx();
            this.dataGridViewXMemberBirthdayReminderList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panelEx_body_top = new DevComponents.DotNetBar.PanelEx();
            this.labelXMemberBirthdayPrompt = new DevComponents.DotNetBar.LabelX();
            this.panelEx_top = new DevComponents.DotNetBar.PanelEx();
            this.btnGroupSendMessage = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnCancel = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnAllSelectedRecords = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.ColumnRowIndex = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnMultiSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnMemberCardId = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnName = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnMobilePhone = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnTelephone = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnLunarBirthday = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnGregorianBirthday = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.panelExBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXMemberBirthdayReminderList)).BeginInit();
            this.panelEx_body_top.SuspendLayout();
            this.panelEx_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBody.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExBody.Controls.Add(this.dataGridViewXMemberBirthdayReminderList);
            this.panelExBody.Controls.Add(this.panelEx_body_top);
            this.panelExBody.Controls.Add(this.panelEx_top);
            this.panelExBody.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelExBody.Location = new System.Drawing.Point(0, 0);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(785, 477);
            this.panelExBody.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBody.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelExBody.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelExBody.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExBody.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExBody.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBody.Style.GradientAngle = 90;
            this.panelExBody.TabIndex = 1;
            // 
            // dataGridViewXMemberBirthdayReminderList
            // 
            this.dataGridViewXMemberBirthdayReminderList.AllowUserToAddRows = false;
            this.dataGridViewXMemberBirthdayReminderList.AllowUserToDeleteRows = false;
            this.dataGridViewXMemberBirthdayReminderList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewXMemberBirthdayReminderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewXMemberBirthdayReminderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewXMemberBirthdayReminderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRowIndex,
            this.ColumnMultiSelect,
            this.ColumnMemberCardId,
            this.ColumnName,
            this.ColumnMobilePhone,
            this.ColumnTelephone,
            this.ColumnLunarBirthday,
            this.ColumnGregorianBirthday});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewXMemberBirthdayReminderList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewXMemberBirthdayReminderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewXMemberBirthdayReminderList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewXMemberBirthdayReminderList.Location = new System.Drawing.Point(0, 101);
            this.dataGridViewXMemberBirthdayReminderList.Name = "dataGridViewXMemberBirthdayReminderList";
            this.dataGridViewXMemberBirthdayReminderList.ReadOnly = true;
            this.dataGridViewXMemberBirthdayReminderList.RowHeadersVisible = false;
            this.dataGridViewXMemberBirthdayReminderList.RowTemplate.Height = 23;
            this.dataGridViewXMemberBirthdayReminderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewXMemberBirthdayReminderList.Size = new System.Drawing.Size(785, 376);
            this.dataGridViewXMemberBirthdayReminderList.TabIndex = 9;
            this.dataGridViewXMemberBirthdayReminderList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewXMemberBirthdayReminderList_CellContentClick);
            // 
            // panelEx_body_top
            // 
            this.panelEx_body_top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_body_top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_body_top.Controls.Add(this.labelXMemberBirthdayPrompt);
            this.panelEx_body_top.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_body_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx_body_top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx_body_top.Location = new System.Drawing.Point(0, 70);
            this.panelEx_body_top.Name = "panelEx_body_top";
            this.panelEx_body_top.Size = new System.Drawing.Size(785, 31);
            this.panelEx_body_top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_body_top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_body_top.Style.BorderColor.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_body_top.Style.GradientAngle = 90;
            this.panelEx_body_top.TabIndex = 10;
            // 
            // labelXMemberBirthdayPrompt
            // 
            this.labelXMemberBirthdayPrompt.AutoSize = true;
            this.labelXMemberBirthdayPrompt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMemberBirthdayPrompt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelXMemberBirthdayPrompt.ForeColor = System.Drawing.Color.DarkRed;
            this.labelXMemberBirthdayPrompt.Location = new System.Drawing.Point(6, 3);
            this.labelXMemberBirthdayPrompt.Name = "labelXMemberBirthdayPrompt";
            this.labelXMemberBirthdayPrompt.Size = new System.Drawing.Size(200, 23);
            this.labelXMemberBirthdayPrompt.TabIndex = 15;
            this.labelXMemberBirthdayPrompt.Text = "以下列表会员为XX天后生日：";
            // 
            // panelEx_top
            // 
            this.panelEx_top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_top.Controls.Add(this.btnGroupSendMessage);
            this.panelEx_top.Controls.Add(this.btnCancel);
            this.panelEx_top.Controls.Add(this.btnAllSelectedRecords);
            this.panelEx_top.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx_top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx_top.Location = new System.Drawing.Point(0, 0);
            this.panelEx_top.Name = "panelEx_top";
            this.panelEx_top.Size = new System.Drawing.Size(785, 70);
            this.panelEx_top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_top.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx_top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_top.Style.GradientAngle = 90;
            this.panelEx_top.TabIndex = 8;
            // 
            // btnGroupSendMessage
            // 
            this.btnGroupSendMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGroupSendMessage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnGroupSendMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnGroupSendMessage.ForeColor = System.Drawing.Color.White;
            this.btnGroupSendMessage.Image = global::JaldaLio.Properties.Resources.短信;
            this.btnGroupSendMessage.ImageTextSpace = 5;
            this.btnGroupSendMessage.Location = new System.Drawing.Point(116, 10);
            this.btnGroupSendMessage.Name = "btnGroupSendMessage";
            this.btnGroupSendMessage.Size = new System.Drawing.Size(104, 50);
            this.btnGroupSendMessage.TabIndex = 15;
            this.btnGroupSendMessage.Text = "群发短信";
            this.btnGroupSendMessage.Click += new System.EventHandler(this.btnGroupSendMessage_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Image = global::JaldaLio.Properties.Resources.退出;
            this.btnCancel.ImageTextSpace = 5;
            this.btnCancel.Location = new System.Drawing.Point(226, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 50);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "退出";
            // 
            // btnAllSelectedRecords
            // 
            this.btnAllSelectedRecords.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAllSelectedRecords.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnAllSelectedRecords.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnAllSelectedRecords.ForeColor = System.Drawing.Color.White;
            this.btnAllSelectedRecords.Image = global::JaldaLio.Properties.Resources.确定;
            this.btnAllSelectedRecords.ImageTextSpace = 5;
            this.btnAllSelectedRecords.Location = new System.Drawing.Point(6, 10);
            this.btnAllSelectedRecords.Name = "btnAllSelectedRecords";
            this.btnAllSelectedRecords.Size = new System.Drawing.Size(104, 50);
            this.btnAllSelectedRecords.TabIndex = 0;
            this.btnAllSelectedRecords.Text = "全选";
            this.btnAllSelectedRecords.Click += new System.EventHandler(this.btnAllSelectedRecords_Click);
            // 
            // ColumnRowIndex
            // 
            this.ColumnRowIndex.HeaderText = "行号";
            this.ColumnRowIndex.Name = "ColumnRowIndex";
            this.ColumnRowIndex.ReadOnly = true;
            this.ColumnRowIndex.Width = 50;
            // 
            // ColumnMultiSelect
            // 
            this.ColumnMultiSelect.HeaderText = "选择";
            this.ColumnMultiSelect.Name = "ColumnMultiSelect";
            this.ColumnMultiSelect.ReadOnly = true;
            this.ColumnMultiSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnMultiSelect.Width = 50;
            // 
            // ColumnMemberCardId
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnMemberCardId.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnMemberCardId.HeaderText = "会员卡号";
            this.ColumnMemberCardId.Name = "ColumnMemberCardId";
            this.ColumnMemberCardId.ReadOnly = true;
            // 
            // ColumnName
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnName.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnName.HeaderText = "会员名称";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnMobilePhone
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnMobilePhone.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnMobilePhone.HeaderText = "手机号码";
            this.ColumnMobilePhone.Name = "ColumnMobilePhone";
            this.ColumnMobilePhone.ReadOnly = true;
            this.ColumnMobilePhone.Width = 120;
            // 
            // ColumnTelephone
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnTelephone.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnTelephone.HeaderText = "电话";
            this.ColumnTelephone.Name = "ColumnTelephone";
            this.ColumnTelephone.ReadOnly = true;
            this.ColumnTelephone.Width = 110;
            // 
            // ColumnLunarBirthday
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnLunarBirthday.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnLunarBirthday.HeaderText = "农历生日";
            this.ColumnLunarBirthday.Name = "ColumnLunarBirthday";
            this.ColumnLunarBirthday.ReadOnly = true;
            this.ColumnLunarBirthday.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnLunarBirthday.Width = 110;
            // 
            // ColumnGregorianBirthday
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnGregorianBirthday.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnGregorianBirthday.HeaderText = "公历生日";
            this.ColumnGregorianBirthday.Name = "ColumnGregorianBirthday";
            this.ColumnGregorianBirthday.ReadOnly = true;
            this.ColumnGregorianBirthday.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnGregorianBirthday.Width = 110;
            // 
            // MemberBirthdayReminderListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(785, 477);
            this.Controls.Add(this.panelExBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MemberBirthdayReminderListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员生日提醒";
            this.Load += new System.EventHandler(this.MemberBirthdayReminderListForm_Load);
            this.panelExBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXMemberBirthdayReminderList)).EndInit();
            this.panelEx_body_top.ResumeLayout(false);
            this.panelEx_body_top.PerformLayout();
            this.panelEx_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
