/*
 * Lets the user add or edit one commonly used SMS phrase. The caller either sets
 * m_currentSMSCommonlyUsedPhrase or leaves it null before showing the dialog. Load copies that
 * phrase into the category list and the title and content boxes. Save checks both boxes, writes
 * the values back and calls SmsGroupSendManager's add or update, and the dialog closes with OK
 * only when that call returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.SMS.SmsReminder
{
    /// <summary>
    /// Adds a commonly used SMS phrase (m_currentSMSCommonlyUsedPhrase null) or edits the given one;
    /// closes with OK once saved.
    /// </summary>
    public class SMSCommonlyUsedPhraseEditForm : Form
    {
        /// <summary>
        /// Read only by the Load handler and by Save, so it must be set before the form is first
        /// shown.
        /// </summary>
        public JaldaLio.CysaLix.Model.sms_cydy m_currentSMSCommonlyUsedPhrase = null;
        // Category codes 1-4 as in the list form's radio buttons.
        private readonly ComboBox cbxType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 12), Width = 200 };
        private readonly TextBox tbTitle = new TextBox { Location = new Point(80, 44), Width = 300, MaxLength = 50 };
        private readonly TextBox tbContent = new TextBox { Location = new Point(80, 76), Size = new Size(300, 120), Multiline = true };
        private readonly Button btnSave = new Button { Text = "保存", Location = new Point(224, 208) };
        private readonly Button btnCancel = new Button { Text = "取消", Location = new Point(305, 208), DialogResult = DialogResult.Cancel };

        public SMSCommonlyUsedPhraseEditForm()
        {
            Text = "常用短语";
            ClientSize = new Size(400, 245);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            cbxType.Items.AddRange(new object[] { "营销类", "祝福类", "客服类", "其他" });
            Controls.AddRange(new Control[] { new Label { Text = "类别：", Location = new Point(12, 15), AutoSize = true }, cbxType,
                new Label { Text = "标题：", Location = new Point(12, 47), AutoSize = true }, tbTitle,
                new Label { Text = "内容：", Location = new Point(12, 79), AutoSize = true }, tbContent, btnSave, btnCancel });
            CancelButton = btnCancel;
            btnSave.Click += btnSave_Click;
            Load += delegate
            {
                var m = m_currentSMSCommonlyUsedPhrase;
                // A stored type of 1 to 4 maps to list index 0 to 3, so i_type 3 selects index 2
                // (客服类). A null phrase or a type outside that range selects index 0.
                cbxType.SelectedIndex = m != null && m.i_type >= 1 && m.i_type <= 4 ? m.i_type - 1 : 0;
                if (m != null) { tbTitle.Text = m.v_title; tbContent.Text = m.v_content; }
            };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tbTitle.Text.Trim().Length == 0 || tbContent.Text.Trim().Length == 0)
            {
                JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请输入标题和内容！");
                return;
            }
            // A new phrase gets its creation time here, while an edited one keeps its own. For an
            // edit, the fields are written onto the caller's own object before the update result
            // is known.
            var m = m_currentSMSCommonlyUsedPhrase ?? new JaldaLio.CysaLix.Model.sms_cydy { t_create_time = DateTime.Now };
            m.i_type = cbxType.SelectedIndex + 1;
            // The title is stored trimmed, but the content is kept as typed, leading and trailing
            // whitespace included. The check above only rejects content that is entirely
            // whitespace.
            m.v_title = tbTitle.Text.Trim();
            m.v_content = tbContent.Text;
            m.v_operator_name = JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName();
            bool saved = m_currentSMSCommonlyUsedPhrase == null
                ? JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.smsCydyAdd(m)
                : JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.smsCydyUpdate(m);
            if (!saved)
            {
                JaldaLio.Modules.MessageBoxFunction.showErrorMessageBox("常用短语保存失败！");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
