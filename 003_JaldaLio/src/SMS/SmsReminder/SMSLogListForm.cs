/*
 * Shows SMS log records in a grid, filtered by a date range, a member keyword and a send status,
 * and lets the user tick rows and delete the ticked records. Load, the search button and a change
 * of the status combo all run LoadSMSLogListData, which re-queries the business layer and rebuilds
 * every row. Each row keeps its model in Tag. The click handler copies ticked models into
 * m_selectedSMSLogRecordsList, and the delete handler walks that list. Each reload clears the
 * list, so ticks never outlive the rows they came from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.SMS.SmsReminder
{
    public class SMSLogListForm : Form
    {
        /// <summary>
        /// Models of the currently ticked rows. Only the cell click handler adds or removes
        /// entries, and only a reload clears it.
        /// </summary>
        private List<CysaLix.Model.sms_rzjl> m_selectedSMSLogRecordsList = null;
        public SMSLogListForm()
        {
            InitializeComponent();
            m_selectedSMSLogRecordsList = new List<CysaLix.Model.sms_rzjl>(); 
        }

        /// <summary>
        /// Defaults: start at today's midnight, end at the current moment, status index 0 meaning
        /// all. Moving the combo index from -1 to 0 raises SelectedIndexChanged, so the grid is
        /// loaded there and then once more on the next call.
        /// </summary>
        private void SMSLogListForm_Load(object sender, EventArgs e)
        {
            this.dateTimePickerStart.Value = DateTime.Today;
            this.dateTimePickerEnd.Value = DateTime.Now;
            this.cbxSendSMSStatus.SelectedIndex = 0;

            LoadSMSLogListData();
        }

        /// <summary>
        /// Clears the ticked list before clearing the rows, because ticks must match the rows on
        /// screen. It then maps the combo index to a status filter: 0 gives -1 (all), 1 gives 0 and
        /// 2 gives 1. Any other index, including -1 when nothing is selected, keeps -1.
        /// </summary>
        private void LoadSMSLogListData()
        {
            if (null != m_selectedSMSLogRecordsList) {
                m_selectedSMSLogRecordsList.Clear();
            }
            dataGridViewXSMSLogList.Rows.Clear();
            int sendSMSStatus = -1;
            int selectedItemIndex = -1;

            selectedItemIndex = this.cbxSendSMSStatus.SelectedIndex;
            if(0 == selectedItemIndex) {
                sendSMSStatus = -1;
            }
            else if( 1 == selectedItemIndex) {
                sendSMSStatus = 0;
            }
            else if(2 == selectedItemIndex) {
                sendSMSStatus = 1;
            }
            // Example: choosing the third combo item passes status 1, together with both picker
            // values and the keyword text as typed.
            List<CysaLix.Model.sms_rzjl> smsRzjlModelList = CysaLix.BLL.SmsGroupSendManager.Instance.getAllSmsRzjlModelListByCondition(
                this.dateTimePickerStart.Value, this.dateTimePickerEnd.Value, this.tbMemberKeyWord.Text, sendSMSStatus);
            foreach (CysaLix.Model.sms_rzjl smsRzjlModel in smsRzjlModelList) {
                // Rows.Add returns the zero-based index of the new row, and the shown number is
                // one more, so the third row reads "3".
                int rowIndex = this.dataGridViewXSMSLogList.Rows.Add();
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnRowIndex"].Value = (rowIndex + 1).ToString();
                // A new checkbox cell starts with a null value. Setting it to false matters
                // because the click handler ignores rows whose tick cell is null.
                if (null == dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnMultiSelect"].Value) {
                    dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnMultiSelect"].Value = false;
                }
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnMemberId"].Value = smsRzjlModel.v_hy_no;
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnName"].Value = smsRzjlModel.v_hy_name;
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnMobilePhone"].Value = smsRzjlModel.v_hy_phone;
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnSMSTitle"].Value = smsRzjlModel.v_sms_msg_title;

                // A status other than 0 or 1 leaves the cell blank.
                if (smsRzjlModel.i_sms_send_status == 1) {
                    dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnSendStatus"].Value = "已发送";
                }
                else if(smsRzjlModel.i_sms_send_status == 0) {
                    dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnSendStatus"].Value = "未发送";
                }

                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnSendDateTime"].Value = smsRzjlModel.t_sms_send_time;
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnSMSContent"].Value = smsRzjlModel.v_sms_msg_content;
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnOperator"].Value = smsRzjlModel.v_operator_name;
                dataGridViewXSMSLogList.Rows[rowIndex].Cells["ColumnOperateDateTime"].Value = smsRzjlModel.t_create_time;
                // Keeping the model in Tag lets the click handler map a row back to its record
                // without another query.
                dataGridViewXSMSLogList.Rows[rowIndex].Tag = smsRzjlModel;
            }
        }

        private void btnSMSLogRecordSearch_Click(object sender, EventArgs e)
        {
            LoadSMSLogListData();
        }

        /// <summary>
        /// The grid and the tick column are read-only, so the grid never flips the checkbox itself.
        /// This handler toggles the tick value, the row highlight and list membership together.
        /// e.RowIndex &gt;= 0 skips header clicks. The column is not checked, so a content click in
        /// any cell of a row toggles that row.
        /// </summary>
        private void dataGridViewXSMSLogList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (null != dataGridViewXSMSLogList.CurrentCell && e.RowIndex >= 0) {
                if (null != dataGridViewXSMSLogList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value) {
                    if (Convert.ToBoolean(dataGridViewXSMSLogList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value)) {
                        dataGridViewXSMSLogList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value = false;
                        dataGridViewXSMSLogList.Rows[e.RowIndex].Selected = false;
                        CysaLix.Model.sms_rzjl unselectedModel = dataGridViewXSMSLogList.Rows[e.RowIndex].Tag as CysaLix.Model.sms_rzjl;
                        if (null != unselectedModel) {
                            this.m_selectedSMSLogRecordsList.Remove(unselectedModel);
                        }
                    }
                    else {
                        dataGridViewXSMSLogList.Rows[e.RowIndex].Cells["ColumnMultiSelect"].Value = true;
                        dataGridViewXSMSLogList.Rows[e.RowIndex].Selected = true;
                        CysaLix.Model.sms_rzjl smsRzjlModel = dataGridViewXSMSLogList.Rows[e.RowIndex].Tag as CysaLix.Model.sms_rzjl;
                        if (null != smsRzjlModel) {
                            this.m_selectedSMSLogRecordsList.Add(smsRzjlModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns early when nothing is ticked or the user declines the confirmation. Each record
        /// is deleted by pk. The result is only written to the debug log, so a failed delete
        /// neither stops the loop nor alerts the user.
        /// </summary>
        private void btnDeleteLogRecords_Click(object sender, EventArgs e)
        {
            // 删除已经选中的选择记录
            if (null == m_selectedSMSLogRecordsList || m_selectedSMSLogRecordsList.Count == 0) {
                return;
            }
            // 显示确认对话框
            if (!JaldaLio.Modules.MessageBoxFunction.showVerifyInfoMessageBox("是否确认删除选中的日志记录？")) {
                return;
            }
            for (int i = 0; i < m_selectedSMSLogRecordsList.Count; i++) {
                CysaLix.Model.sms_rzjl smsRzjlModel = m_selectedSMSLogRecordsList[i];
                if (smsRzjlModel != null) {
                    bool bDelete = CysaLix.BLL.SmsGroupSendManager.Instance.smsRzjlDelete(smsRzjlModel.pk);
                    LogHelper.WriteDebugLog(typeof(SMSLogListForm), String.Format("btnDeleteLogRecords_Click(...), pk = {0}, title = {1}, content = {2}, bDelete = {3}", 
                        smsRzjlModel.pk, smsRzjlModel.v_sms_msg_title, smsRzjlModel.v_sms_msg_content, bDelete));
                }
            }

            // The reload re-queries the records and also empties the ticked list, so deleted
            // models are not kept.
            LoadSMSLogListData();
        }

        /// <summary>
        /// A change of status applies the filter at once, with no need to press the search button.
        /// </summary>
        private void cbxSendSMSStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSMSLogListData();
        }

        /// <summary>
        /// components stays null unless it is assigned, so only a non-null container is disposed
        /// before the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks three panels: the top bar with Delete and Exit, the filter bar docked below it,
        /// and the grid filling the rest. btnCancel carries DialogResult.Cancel and is the form's
        /// CancelButton, so Esc or a click on it closes the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelExBody = new DevComponents.DotNetBar.PanelEx();
            this.dataGridViewXSMSLogList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColumnRowIndex = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnMultiSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnMemberId = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnName = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnMobilePhone = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnSMSTitle = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnSendStatus = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnSendDateTime = new DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn();
            this.ColumnSMSContent = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnOperator = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnOperateDateTime = new DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn();
            this.panelEx_body_top = new DevComponents.DotNetBar.PanelEx();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnSMSLogRecordSearch = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.tbMemberKeyWord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.cbxSendSMSStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.panelEx_top = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btnDeleteLogRecords = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelExBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXSMSLogList)).BeginInit();
            this.panelEx_body_top.SuspendLayout();
            this.panelEx_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBody.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExBody.Controls.Add(this.dataGridViewXSMSLogList);
            this.panelExBody.Controls.Add(this.panelEx_body_top);
            this.panelExBody.Controls.Add(this.panelEx_top);
            this.panelExBody.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelExBody.Location = new System.Drawing.Point(0, 0);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(984, 661);
            this.panelExBody.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBody.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelExBody.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelExBody.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExBody.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExBody.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBody.Style.GradientAngle = 90;
            this.panelExBody.TabIndex = 1;
            // 
            // dataGridViewXSMSLogList
            // 
            this.dataGridViewXSMSLogList.AllowUserToAddRows = false;
            this.dataGridViewXSMSLogList.AllowUserToDeleteRows = false;
            this.dataGridViewXSMSLogList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewXSMSLogList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewXSMSLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewXSMSLogList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRowIndex,
            this.ColumnMultiSelect,
            this.ColumnMemberId,
            this.ColumnName,
            this.ColumnMobilePhone,
            this.ColumnSMSTitle,
            this.ColumnSendStatus,
            this.ColumnSendDateTime,
            this.ColumnSMSContent,
            this.ColumnOperator,
            this.ColumnOperateDateTime});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewXSMSLogList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewXSMSLogList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewXSMSLogList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewXSMSLogList.Location = new System.Drawing.Point(0, 170);
            this.dataGridViewXSMSLogList.Name = "dataGridViewXSMSLogList";
            this.dataGridViewXSMSLogList.ReadOnly = true;
            this.dataGridViewXSMSLogList.RowHeadersVisible = false;
            this.dataGridViewXSMSLogList.RowTemplate.Height = 23;
            this.dataGridViewXSMSLogList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewXSMSLogList.Size = new System.Drawing.Size(984, 491);
            this.dataGridViewXSMSLogList.TabIndex = 9;
            this.dataGridViewXSMSLogList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewXSMSLogList_CellContentClick);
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
            // ColumnMemberId
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnMemberId.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnMemberId.HeaderText = "会员编号";
            this.ColumnMemberId.Name = "ColumnMemberId";
            this.ColumnMemberId.ReadOnly = true;
            this.ColumnMemberId.Width = 80;
            // 
            // ColumnName
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnName.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnName.HeaderText = "会员名称";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 90;
            // 
            // ColumnMobilePhone
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnMobilePhone.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnMobilePhone.HeaderText = "手机号码";
            this.ColumnMobilePhone.Name = "ColumnMobilePhone";
            this.ColumnMobilePhone.ReadOnly = true;
            // 
            // ColumnSMSTitle
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnSMSTitle.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnSMSTitle.HeaderText = "主题";
            this.ColumnSMSTitle.Name = "ColumnSMSTitle";
            this.ColumnSMSTitle.ReadOnly = true;
            // 
            // ColumnSendStatus
            // 
            this.ColumnSendStatus.HeaderText = "是否发送";
            this.ColumnSendStatus.Name = "ColumnSendStatus";
            this.ColumnSendStatus.ReadOnly = true;
            this.ColumnSendStatus.Width = 80;
            // 
            // ColumnSendDateTime
            // 
            this.ColumnSendDateTime.BackgroundStyle.Class = "DataGridViewDateTimeBorder";
            this.ColumnSendDateTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnSendDateTime.CustomFormat = "yyyy-MM-dd hh:mm:ss";
            this.ColumnSendDateTime.Format = default(DevComponents.Editors.eDateTimePickerFormat);
            this.ColumnSendDateTime.HeaderText = "发送日期";
            this.ColumnSendDateTime.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.ColumnSendDateTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.ColumnSendDateTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnSendDateTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.ColumnSendDateTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnSendDateTime.MonthCalendar.DisplayMonth = new System.DateTime(2017, 12, 1, 0, 0, 0, 0);
            this.ColumnSendDateTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.ColumnSendDateTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.ColumnSendDateTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.ColumnSendDateTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnSendDateTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.ColumnSendDateTime.Name = "ColumnSendDateTime";
            this.ColumnSendDateTime.ReadOnly = true;
            this.ColumnSendDateTime.Width = 120;
            // 
            // ColumnSMSContent
            // 
            this.ColumnSMSContent.HeaderText = "短信内容";
            this.ColumnSMSContent.Name = "ColumnSMSContent";
            this.ColumnSMSContent.ReadOnly = true;
            this.ColumnSMSContent.Width = 150;
            // 
            // ColumnOperator
            // 
            this.ColumnOperator.HeaderText = "操作员";
            this.ColumnOperator.Name = "ColumnOperator";
            this.ColumnOperator.ReadOnly = true;
            // 
            // ColumnOperateDateTime
            // 
            this.ColumnOperateDateTime.BackgroundStyle.Class = "DataGridViewDateTimeBorder";
            this.ColumnOperateDateTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnOperateDateTime.CustomFormat = "yyyy-MM-dd hh:mm:ss";
            this.ColumnOperateDateTime.Format = default(DevComponents.Editors.eDateTimePickerFormat);
            this.ColumnOperateDateTime.HeaderText = "操作日期";
            this.ColumnOperateDateTime.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.ColumnOperateDateTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.ColumnOperateDateTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnOperateDateTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.ColumnOperateDateTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnOperateDateTime.MonthCalendar.DisplayMonth = new System.DateTime(2017, 12, 1, 0, 0, 0, 0);
            this.ColumnOperateDateTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.ColumnOperateDateTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.ColumnOperateDateTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.ColumnOperateDateTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ColumnOperateDateTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.ColumnOperateDateTime.Name = "ColumnOperateDateTime";
            this.ColumnOperateDateTime.ReadOnly = true;
            this.ColumnOperateDateTime.Width = 120;
            // 
            // panelEx_body_top
            // 
            this.panelEx_body_top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_body_top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_body_top.Controls.Add(this.dateTimePickerEnd);
            this.panelEx_body_top.Controls.Add(this.dateTimePickerStart);
            this.panelEx_body_top.Controls.Add(this.labelX3);
            this.panelEx_body_top.Controls.Add(this.labelX2);
            this.panelEx_body_top.Controls.Add(this.btnSMSLogRecordSearch);
            this.panelEx_body_top.Controls.Add(this.tbMemberKeyWord);
            this.panelEx_body_top.Controls.Add(this.labelX1);
            this.panelEx_body_top.Controls.Add(this.labelX7);
            this.panelEx_body_top.Controls.Add(this.cbxSendSMSStatus);
            this.panelEx_body_top.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_body_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx_body_top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx_body_top.Location = new System.Drawing.Point(0, 70);
            this.panelEx_body_top.Name = "panelEx_body_top";
            this.panelEx_body_top.Size = new System.Drawing.Size(984, 100);
            this.panelEx_body_top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_body_top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_body_top.Style.BorderColor.Color = System.Drawing.Color.White;
            this.panelEx_body_top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_body_top.Style.GradientAngle = 90;
            this.panelEx_body_top.TabIndex = 7;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(108, 59);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(162, 29);
            this.dateTimePickerEnd.TabIndex = 111;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new System.Drawing.Point(108, 16);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(162, 29);
            this.dateTimePickerStart.TabIndex = 110;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX3.Location = new System.Drawing.Point(12, 61);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(90, 26);
            this.labelX3.TabIndex = 109;
            this.labelX3.Text = "结束日期：";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX2.Location = new System.Drawing.Point(12, 18);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 26);
            this.labelX2.TabIndex = 108;
            this.labelX2.Text = "开始日期：";
            // 
            // btnSMSLogRecordSearch
            // 
            this.btnSMSLogRecordSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSMSLogRecordSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSMSLogRecordSearch.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(98)))), ((int)(((byte)(31)))));
            this.btnSMSLogRecordSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(98)))), ((int)(((byte)(31)))));
            this.btnSMSLogRecordSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(98)))), ((int)(((byte)(31)))));
            this.btnSMSLogRecordSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSMSLogRecordSearch.ForeColor = System.Drawing.Color.White;
            this.btnSMSLogRecordSearch.ImageTextSpace = 5;
            this.btnSMSLogRecordSearch.Location = new System.Drawing.Point(770, 11);
            this.btnSMSLogRecordSearch.Name = "btnSMSLogRecordSearch";
            this.btnSMSLogRecordSearch.Size = new System.Drawing.Size(75, 40);
            this.btnSMSLogRecordSearch.TabIndex = 107;
            this.btnSMSLogRecordSearch.Text = "检索(&Q)";
            this.btnSMSLogRecordSearch.UseVisualStyleBackColor = false;
            this.btnSMSLogRecordSearch.Click += new System.EventHandler(this.btnSMSLogRecordSearch_Click);
            // 
            // tbMemberKeyWord
            // 
            this.tbMemberKeyWord.BackColor = System.Drawing.Color.White;
            this.tbMemberKeyWord.Border.Class = "TextBoxBorder";
            this.tbMemberKeyWord.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbMemberKeyWord.DisabledBackColor = System.Drawing.Color.White;
            this.tbMemberKeyWord.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbMemberKeyWord.ForeColor = System.Drawing.Color.Black;
            this.tbMemberKeyWord.Location = new System.Drawing.Point(579, 17);
            this.tbMemberKeyWord.Name = "tbMemberKeyWord";
            this.tbMemberKeyWord.PreventEnterBeep = true;
            this.tbMemberKeyWord.Size = new System.Drawing.Size(185, 29);
            this.tbMemberKeyWord.TabIndex = 106;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX1.Location = new System.Drawing.Point(304, 18);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(269, 26);
            this.labelX1.TabIndex = 99;
            this.labelX1.Text = "会员编号/名称/手机号码模糊查询：";
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.labelX7.Location = new System.Drawing.Point(483, 61);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(90, 26);
            this.labelX7.TabIndex = 97;
            this.labelX7.Text = "发送状态：";
            // 
            // cbxSendSMSStatus
            // 
            this.cbxSendSMSStatus.AllowDrop = true;
            this.cbxSendSMSStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxSendSMSStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSendSMSStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxSendSMSStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.cbxSendSMSStatus.FormattingEnabled = true;
            this.cbxSendSMSStatus.ItemHeight = 23;
            this.cbxSendSMSStatus.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.cbxSendSMSStatus.Location = new System.Drawing.Point(579, 59);
            this.cbxSendSMSStatus.Name = "cbxSendSMSStatus";
            this.cbxSendSMSStatus.Size = new System.Drawing.Size(185, 29);
            this.cbxSendSMSStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbxSendSMSStatus.TabIndex = 98;
            this.cbxSendSMSStatus.SelectedIndexChanged += new System.EventHandler(this.cbxSendSMSStatus_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "全部";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "未发送";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "已发送";
            // 
            // panelEx_top
            // 
            this.panelEx_top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_top.Controls.Add(this.btnCancel);
            this.panelEx_top.Controls.Add(this.btnDeleteLogRecords);
            this.panelEx_top.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx_top.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx_top.Location = new System.Drawing.Point(0, 0);
            this.panelEx_top.Name = "panelEx_top";
            this.panelEx_top.Size = new System.Drawing.Size(984, 70);
            this.panelEx_top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_top.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx_top.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx_top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_top.Style.GradientAngle = 90;
            this.panelEx_top.TabIndex = 8;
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
            this.btnCancel.Location = new System.Drawing.Point(116, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 50);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "退出";
            // 
            // btnDeleteLogRecords
            // 
            this.btnDeleteLogRecords.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteLogRecords.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnDeleteLogRecords.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btnDeleteLogRecords.ForeColor = System.Drawing.Color.White;
            this.btnDeleteLogRecords.Image = global::JaldaLio.Properties.Resources.删除;
            this.btnDeleteLogRecords.ImageTextSpace = 5;
            this.btnDeleteLogRecords.Location = new System.Drawing.Point(6, 10);
            this.btnDeleteLogRecords.Name = "btnDeleteLogRecords";
            this.btnDeleteLogRecords.Size = new System.Drawing.Size(104, 50);
            this.btnDeleteLogRecords.TabIndex = 0;
            this.btnDeleteLogRecords.Text = "删除";
            this.btnDeleteLogRecords.Click += new System.EventHandler(this.btnDeleteLogRecords_Click);
            // 
            // SMSLogListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.panelExBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SMSLogListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "短信日志记录";
            this.Load += new System.EventHandler(this.SMSLogListForm_Load);
            this.panelExBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewXSMSLogList)).EndInit();
            this.panelEx_body_top.ResumeLayout(false);
            this.panelEx_body_top.PerformLayout();
            this.panelEx_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checked for null in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelExBody;
        private DevComponents.DotNetBar.PanelEx panelEx_body_top;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSMSLogRecordSearch;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMemberKeyWord;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.PanelEx panelEx_top;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnCancel;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnDeleteLogRecords;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewXSMSLogList;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxSendSMSStatus;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnRowIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnMultiSelect;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMemberId;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnName;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnMobilePhone;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnSMSTitle;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnSendStatus;
        private DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn ColumnSendDateTime;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnSMSContent;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnOperator;
        private DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn ColumnOperateDateTime;
    }
}
