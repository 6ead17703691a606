/*
 * A Windows Forms dialog that sends one SMS to a group of member cards. On load it shows the saved
 * signature, lists the SMS variable parameters and draws the contacts held in
 * m_allGroupSendMemberContacts into the grid. The add and delete buttons change that list and the
 * grid follows it. The send button checks the grid, the content, the signature and the stored
 * account. It then locks the body, shows a spinner and passes the mobiles and the signed content
 * to SMSFunctionManager.SendSMSInfo, whose callback is marshalled back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ZENRARENCommonFunction;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.SMS.ParameterSetting;
using JaldaLio.CysaLix.Model;
using BelleRa;


namespace JaldaLio.SMS.SmsReminder
{
    public partial class SmsGroupSendsForm : Form
    {
        /// <summary>
        /// 所有要群发的会员联系记录集合
        /// </summary>
        public List<ModelMemCard> m_allGroupSendMemberContacts;

        private System.ComponentModel.IContainer components;
        private PanelEx panelExBody;
        private ZenrarenButtonEx zenrarenButtonExSMSSetting;
        private PanelEx panelEx_top;
        private ZenrarenButtonEx zenrarenButtonExExit;
        private ZenrarenButtonEx buttonXSMSLog;
        private ZenrarenButtonEx buttonXCommonlyUsedPhrase;
        private ZenrarenButtonEx buttonXAddContacts;
        private ZenrarenButtonEx buttonXDeleteContacts;
        /// <summary>
        /// Each row's Tag holds its ModelMemCard, and cells 0, 1 and 2 hold the row number, name
        /// and mobile.
        /// </summary>
        private DataGridViewX dataGridViewXSMSContactsList;
        private ZenrarenTextBoxEx zenrarenTextBoxExSendSMSTitle;
        private System.Windows.Forms.Label label7;
        private ZenrarenTextBoxEx zenrarenTextBoxExSendSMSContent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Each item's Tag keeps the sms_cs it was built from, with columns for the number, name,
        /// code and description.
        /// </summary>
        private System.Windows.Forms.ListView listViewSMSParameter;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private ZenrarenTextBox zenrarenTextBoxMessageSignatures;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelSendCardWordNumber;
        private LabelX labelX3;
        private ZenrarenButtonEx zenrarenButtonExSendGroupSMS;
        private DataGridViewLabelXColumn Column1;
        private DataGridViewLabelXColumn Column4;
        private DataGridViewLabelXColumn Column7;
        private ZenrarenButtonEx buttonXSendTest;
        private ZenrarenTextBoxEx zenrarenTextBoxExSendTestMobilePhone;
        private System.Windows.Forms.Label label3;
        private LabelX labelX1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        /// <summary>
        /// The spinner is made visible and running only when a send starts.
        /// </summary>
        private CircularProgress circularProgressLoading;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SmsGroupSendsForm()
        {
            // The list is created before InitializeComponent, so it is never null. A caller can
            // fill or replace it after construction, and Load will draw it.
            m_allGroupSendMemberContacts = new List<ModelMemCard>();

            InitializeComponent();
        }

        #region 窗体加载事件
        private void SmsGroupSendsForm_Load(object sender, EventArgs e)
        {
            zenrarenTextBoxExSendSMSTitle.Focus();
            // The signature and parameter list are loaded before the contacts. The contacts are
            // read at Load time, so whatever a caller set beforehand is what appears.
            InitUIControl();
            LoadSMSParameterListData();
            LoadGroupSendSMSMemberList();
        }
        #endregion

        #region 初始化窗体控件
        private void InitUIControl()
        {
            // The setting is cast straight to string, so a stored non-string value would throw
            // here. When it is null, the signature box keeps its designer text.
            string text = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_message_signatures);

            if (text != null)
            {
                zenrarenTextBoxMessageSignatures.Text = text;
            }
        }
        #endregion

        #region 加载短信变量参数列表
        /// <summary>
        ///加载短信变量参数列表
        /// </summary>
        private void LoadSMSParameterListData()
        {
            // Items are appended without clearing the list view, and Load is the only caller
            // shown.
            List<sms_cs> smsParameterList = SmsGroupSendManager.Instance.getAllSmsCsModelList();

            int index = 1;
            foreach (sms_cs item in smsParameterList)
            {
                // The numbering is 1-based: the first parameter shows "1" and index moves to 2 for
                // the next one.
                int currentIndex = index;
                index = currentIndex + 1;
                ListViewItem lvItem = new ListViewItem(currentIndex.ToString());

                lvItem.SubItems.Add(item.v_name);
                lvItem.SubItems.Add(item.v_code);
                lvItem.SubItems.Add(item.v_description);
                lvItem.Tag = item;
                this.listViewSMSParameter.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// This is passed to SendSMSInfo as the result callback. When it is called off the UI
        /// thread, BeginInvoke queues SendGroupSMSInfoResultDelegate with the three arguments in
        /// parameter order and returns without blocking. The body only acts when InvokeRequired is
        /// true.
        /// </summary>
        private void SafeSendGroupSMSInfoResultToUI(bool bSuccess, bool bBatchGroupSend, SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult)
        {
            if (this.InvokeRequired)
            {
                // 等待异步
                BeginInvoke(new SendSMSGroupSendInfoResultToUIDelegate(SendGroupSMSInfoResultDelegate), new object[] { bSuccess, bBatchGroupSend, sendSMSInfoResult });
            }
        }

        #endregion

        #region 加载要群发的会员联系人列表
        /// <summary>
        /// 加载要群发的会员联系人列表
        /// </summary>
        private void LoadGroupSendSMSMemberList()
        {
            // Clearing first lets this run again after the contacts change without leaving
            // duplicate rows.
            this.dataGridViewXSMSContactsList.Rows.Clear();

            if (m_allGroupSendMemberContacts != null && m_allGroupSendMemberContacts.Count > 0)
            {
                foreach(ModelMemCard modelMemCard in m_allGroupSendMemberContacts)
                {
                    // Rows.Add returns the new row's index, so the first contact is shown as "1".
                    int rowIndex = this.dataGridViewXSMSContactsList.Rows.Add();

                    this.dataGridViewXSMSContactsList.Rows[rowIndex].Tag = modelMemCard;

                    this.dataGridViewXSMSContactsList.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
            
                    this.dataGridViewXSMSContactsList.Rows[rowIndex].Cells[1].Value = modelMemCard.Name;
            
                    this.dataGridViewXSMSContactsList.Rows[rowIndex].Cells[2].Value = modelMemCard.Mobile;
                }    
            }
        }
        #endregion
        
        #region 界面控件指令事件响应
        /// <summary>
        /// 打开会员短信设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zenrarenButtonExSMSSetting_Click(object sender, EventArgs e)
        {
            MemberSMSSettingForm frm = new MemberSMSSettingForm();
            frm.ShowDialog();
            // The signature is read again after the settings dialog closes, so an edited signature
            // appears at once.
            InitUIControl();
        }

        /// <summary>
        /// 添加会员短信群发的联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXAddContacts_Click(object sender, EventArgs e)
        {
            MemberSelectContactsForm frm = new MemberSelectContactsForm();
            //传上已经选择的会员联系人
            frm.m_allSelectedMemberContacts = m_allGroupSendMemberContacts;
            frm.ShowDialog();
            // The list is read back whatever the dialog result was, and the grid is then rebuilt
            // from it.
            m_allGroupSendMemberContacts = frm.m_allSelectedMemberContacts;
            LoadGroupSendSMSMemberList();
        }

        /// <summary>
        /// 从会员联系人列表中删除选中的联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXDeleteContacts_Click(object sender, EventArgs e)
        {
            // Only the first selected row is handled, even when several rows are selected.
            if (dataGridViewXSMSContactsList.SelectedRows != null && dataGridViewXSMSContactsList.SelectedRows.Count > 0 && dataGridViewXSMSContactsList.SelectedRows[0].Tag != null)
            {
                //得到选中行的会员记录数据
                ModelMemCard modelMemCard = (ModelMemCard)dataGridViewXSMSContactsList.SelectedRows[0].Tag;
                
                // Cards are matched by CardID, not by reference. The break after Remove matters,
                // because continuing a foreach over a list that was just changed would throw.
                foreach(ModelMemCard card in m_allGroupSendMemberContacts)
                {
                    if(card.CardID == modelMemCard.CardID)
                    {
                        m_allGroupSendMemberContacts.Remove(card);
                        break;
                    }
                }
                // The grid row is removed directly instead of rebuilding the grid from the list.
                dataGridViewXSMSContactsList.Rows.Remove(this.dataGridViewXSMSContactsList.SelectedRows[0]);

                if (dataGridViewXSMSContactsList.Rows.Count > 0)
                {
                    // Selecting the first remaining row lets repeated clicks delete contact after
                    // contact.
                    dataGridViewXSMSContactsList.Rows[0].Selected = true;
                }
                dataGridViewXSMSContactsList.Refresh();
            }
            else
            {
                MessageBoxFunction.showWarningMessageBox("请选择要删除的会员联系人！");
                return;
            }
        }

        /// <summary>
        /// 增加短信常用短语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXCommonlyUsedPhrase_Click(object sender, EventArgs e)
        {
            SMSCommonlyUsedPhraseListForm frm = new SMSCommonlyUsedPhraseListForm();
            // Title and content are overwritten only when the dialog returns OK and a phrase was
            // picked.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.m_selectedSMSCommonlyUsedPhrase != null)
                {
                    zenrarenTextBoxExSendSMSTitle.Text = frm.m_selectedSMSCommonlyUsedPhrase.v_title;
                    zenrarenTextBoxExSendSMSContent.Text = frm.m_selectedSMSCommonlyUsedPhrase.v_content;
                }
            }
        }

        /// <summary>
        /// 查看短信发送的日志情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXSMSLog_Click(object sender, EventArgs e)
        {
            SMSLogListForm frm = new SMSLogListForm();
            frm.ShowDialog();
        }
        #endregion



        #region 群发消息
        /// <summary>
        /// 群发会员短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zenrarenButtonExSendGroupSMS_Click(object sender, EventArgs e)
        {
            // This check uses the grid's row count, not the contact list.
            if (dataGridViewXSMSContactsList == null || dataGridViewXSMSContactsList.Rows.Count == 0)
            {
                MessageBoxFunction.showWarningMessageBox("请添加要群发短信的会员联系人！");
                return;
            }
            // Only an exactly empty box is rejected. Content made only of spaces passes here and
            // is trimmed later.
            if (zenrarenTextBoxExSendSMSContent.Text == "")
            {
                MessageBoxFunction.showWarningMessageBox("请输入短信发送的内容，最大不要超过300个字符！");
                return;
            }
            if (zenrarenTextBoxMessageSignatures.Text == "")
            {
                MessageBoxFunction.showWarningMessageBox("请在短信设置中设置短信签名，最大不要超过10个字！");
                return;
            }
            // A signature of just the empty brackets "【】" is rejected the same way as an empty
            // one.
            if (this.zenrarenTextBoxMessageSignatures.Text == "【】")
            {
                MessageBoxFunction.showWarningMessageBox("请在短信设置中设置短信签名，最大不要超过10个字！");
                return;
            }

            //获取帐号和密码用作发送短信
            string v_member_jxt_sms_account = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_account);
            string v_member_jxt_sms_password = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.v_member_jxt_sms_password);
            // Only null settings are rejected; empty strings get through.
            if (v_member_jxt_sms_account == null || v_member_jxt_sms_password == null)
            {
                MessageBoxFunction.showWarningMessageBox("请在短信设置中设置并保存发送短信的帐号和密码！");
                return;
            }

            // The body stays disabled while the send is in progress, which blocks edits and
            // repeated clicks. This method does not enable it again.
            circularProgressLoading.Visible = true;
            circularProgressLoading.IsRunning = true;
            panelExBody.Enabled = false;

            //创建所有群发短信的人
            SendSMSContactsObject modelSendSMSContact = new SendSMSContactsObject();

            // The full card list is passed along with the mobile list, so the two can be paired up
            // later.
            modelSendSMSContact.m_allMemberContacts = m_allGroupSendMemberContacts;

            //创建群发的人
            modelSendSMSContact.m_listStrMobile = new List<string>();

            //添加群发的人
            foreach (ModelMemCard card in m_allGroupSendMemberContacts)
            {
                string mobile = card.Mobile;
                // Cards with a null mobile are skipped, so m_listStrMobile can be shorter than
                // m_allMemberContacts.
                if (mobile != null)
                {
                    modelSendSMSContact.m_listStrMobile.Add(mobile);
                }
            }
            string strSmsContent = zenrarenTextBoxExSendSMSContent.Text.Trim();

            // The signature goes straight after the trimmed content. For example, "Hello " with
            // the signature "【Store】" becomes "Hello【Store】".
            string sendSMSContent = strSmsContent + zenrarenTextBoxMessageSignatures.Text;

            string strSmsTitle = zenrarenTextBoxExSendSMSTitle.Text.Trim();

            // The result comes back through SafeSendGroupSMSInfoResultToUI, which moves it onto
            // the UI thread.
            SMSFunctionManager.SendSMSInfo(v_member_jxt_sms_account, v_member_jxt_sms_password, modelSendSMSContact, sendSMSContent, strSmsTitle, new SMSFunctionManager.SendSMSInfoResultDelegate(this.SafeSendGroupSMSInfoResultToUI));
        }
        #endregion
    }
}
