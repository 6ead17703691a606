/*
 * Shows the saved common SMS phrases in a read-only grid, filtered by the checked category radio
 * button and the keyword box, and lets the user add, edit, delete or pick one.
 * LoadSMSCommonlyUsedPhraseListData is the single refresh path: the load event, the search button,
 * every category radio button and the add, modify and delete handlers all end by calling it. Each
 * grid row keeps its sms_cydy model in its Tag, and the modify, delete and OK handlers read that
 * Tag from the first selected row. OK hands the chosen phrase back through a public field and
 * closes with DialogResult.OK; the designer wires the exit button as CancelButton.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JaldaLio.SMS.SmsReminder
{
    public partial class SMSCommonlyUsedPhraseListForm : Form
    {
        /// <summary>
        /// Stays null until OK is clicked with a row selected, so a caller should read it only
        /// after ShowDialog returns DialogResult.OK.
        /// </summary>
        public JaldaLio.CysaLix.Model.sms_cydy m_selectedSMSCommonlyUsedPhrase = null;
        public SMSCommonlyUsedPhraseListForm()
        {
            InitializeComponent();
        }

        private void SMSCommonlyUsedPhraseForm_Load(object sender, EventArgs e)
        {
            LoadSMSCommonlyUsedPhraseListData();
        }

        private void LoadSMSCommonlyUsedPhraseListData()
        {
            // Category code sent to the query: 0 for radioButtonAllType, then 1 to 4 for the
            // marketing, best-wishes, customer and other buttons in that order. If no button is
            // checked, it stays 0.
            int iType = 0;
            string sMessage = "";
            if(this.radioButtonAllType.Checked == true)
                iType = 0;
            else if(this.radioButtonMarketingType.Checked == true)
                iType = 1;
            else if (this.radioButtonBestWishesType.Checked == true)
                iType = 2;
            else if(this.radioButtonCustomerType.Checked == true)
                iType = 3;
            else if(this.radioButtonOtherType.Checked == true)
                iType = 4;
            sMessage = (string)this.tbMemberKeyWord.Text;

            // The grid is rebuilt from scratch on every call, so rows never carry over between
            // filters and numbering restarts at 1.
            if(this.dataGridViewXSMSCommonlyUsedPhraseList.Rows.Count>0)
                this.dataGridViewXSMSCommonlyUsedPhraseList.Rows.Clear();
            foreach(var smscydy in JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.getAllSmsCydyModelListByType(iType,sMessage))
            {
                int rowid = this.dataGridViewXSMSCommonlyUsedPhraseList.Rows.Add();
                this.dataGridViewXSMSCommonlyUsedPhraseList.Rows[rowid].Tag = smscydy;
                // Rows.Add returns a zero-based index, so the displayed number is one higher; the
                // third row added shows "3".
                this.dataGridViewXSMSCommonlyUsedPhraseList.Rows[rowid].Cells["ColumnRowIndex"].Value = (rowid + 1).ToString();
                this.dataGridViewXSMSCommonlyUsedPhraseList.Rows[rowid].Cells["ColumnMsgTitle"].Value = smscydy.v_title;
                this.dataGridViewXSMSCommonlyUsedPhraseList.Rows[rowid].Cells["ColumnMsgContent"].Value = smscydy.v_content;
            }
        }

        private void zenrarenButtonExAdd_Click(object sender, EventArgs e)
        {
            //增加时选择常用短信增加功能
            SMSCommonlyUsedPhraseEditForm frm = new SMSCommonlyUsedPhraseEditForm();
            // A null phrase tells the edit form to create a new entry rather than edit one.
            frm.m_currentSMSCommonlyUsedPhrase = null;
            frm.ShowDialog();
            // Reloads after the modal dialog closes, whatever its result, so a newly saved phrase
            // appears under the current filter.
            LoadSMSCommonlyUsedPhraseListData();
        }

        private void zenrarenButtonExDelete_Click(object sender, EventArgs e)
        {
            JaldaLio.CysaLix.Model.sms_cydy currentSMSCommonlyUsedPhrase = null;
            if (this.dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows != null && this.dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows.Count > 0)
            {
                if (JaldaLio.Modules.MessageBoxFunction.showDeleteMessageBox("是否要删除此条常用短语？") == true)
                {
                    // The Tag set during loading is cast back to the model to get its pk for the
                    // delete call.
                    currentSMSCommonlyUsedPhrase = (JaldaLio.CysaLix.Model.sms_cydy)this.dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows[0].Tag;

                    //删除短信常用短语
                    if (JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.smsCydyDelete(currentSMSCommonlyUsedPhrase.pk) == true)
                    {
                        this.dataGridViewXSMSCommonlyUsedPhraseList.Rows.Remove(this.dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows[0]);
                    }

                    // Runs whether or not the delete succeeded, so the grid and its row numbers
                    // are rebuilt from the query result either way.
                    LoadSMSCommonlyUsedPhraseListData();
                }
            }
            else
                JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请选择一条常用语！");
        }

        private void zenrarenButtonExOK_Click(object sender, EventArgs e)
        {
            if (dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows == null)
            {
                JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请选择一条常用语！");
                return;
            }
            if (dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows.Count == 0)
            {
                JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请选择一条常用语！");
                return;
            }
            // Only the first selected row matters; MultiSelect is off in the designer, so there is
            // at most one.
            m_selectedSMSCommonlyUsedPhrase = dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows[0].Tag as JaldaLio.CysaLix.Model.sms_cydy;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void zenrarenButtonExModify_Click(object sender, EventArgs e)
        {
            JaldaLio.CysaLix.Model.sms_cydy currentSMSCommonlyUsedPhrase = null;
            if (this.dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows != null && this.dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows.Count > 0)
            {
                // The same model object stored in the row Tag is passed to the edit form, which
                // receives it by reference.
                currentSMSCommonlyUsedPhrase = (JaldaLio.CysaLix.Model.sms_cydy)this.dataGridViewXSMSCommonlyUsedPhraseList.SelectedRows[0].Tag;
                SMSCommonlyUsedPhraseEditForm frm = new SMSCommonlyUsedPhraseEditForm();
                frm.m_currentSMSCommonlyUsedPhrase = currentSMSCommonlyUsedPhrase;
                frm.ShowDialog();
                LoadSMSCommonlyUsedPhraseListData();
            }
            else
                JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox("请选择一条常用语！");
        }

        private void dataGridViewXSMSCommonlyUsedPhraseList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reuses the modify path, so a double-click edits the currently selected row rather
            // than looking at the clicked cell's position.
            zenrarenButtonExModify.PerformClick();
        }

        private void btnMemberSearch_Click(object sender, EventArgs e)
        {
            LoadSMSCommonlyUsedPhraseListData();
        }

        /// <summary>
        /// Changing the category makes both the old and the new radio button raise CheckedChanged,
        /// and each of these handlers reloads using whichever button is checked when it runs.
        /// </summary>
        private void radioButtonAllType_CheckedChanged(object sender, EventArgs e)
        {
            LoadSMSCommonlyUsedPhraseListData();
        }
        private void radioButtonMarketingType_CheckedChanged(object sender, EventArgs e)
        {
            LoadSMSCommonlyUsedPhraseListData();
        }
        private void radioButtonBestWishesType_CheckedChanged(object sender, EventArgs e)
        {
            LoadSMSCommonlyUsedPhraseListData();
        }
        private void radioButtonCustomerType_CheckedChanged(object sender, EventArgs e)
        {
            LoadSMSCommonlyUsedPhraseListData();
        }
        private void radioButtonOtherType_CheckedChanged(object sender, EventArgs e)
        {
            LoadSMSCommonlyUsedPhraseListData();
        }

    }
}
