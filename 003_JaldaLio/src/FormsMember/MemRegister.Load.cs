/*
 * Fills the member register/edit form's dropdowns when it loads, sets up its fields, and resets
 * the form for the next entry after a save. MemRegister_Load runs the bind methods in order, then
 * calls cmbLevel_SelectedIndexChanged itself so the expiry-day box matches the selected level. It
 * then branches on edit mode (currentMemberInfo or a nonzero m_currentMemberID) versus new
 * registration. ZENRARENConfig flags decide which fields can be edited or are shown.
 * BindMemberCard loads count cards and remind rules for m_strMemID, then passes them to
 * ShowCountCardList through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using DevComponents.DotNetBar;
using ZENRARENCommonFunction;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using JaldaLio;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 功能说明：会员注册/更新
    /// </summary>
    public partial class MemRegister : KeyShortcutForm
    {
        #region 初始化

        /// <summary>
        /// 注册时，继续下一个会员注册
        /// </summary>
        private void IsSaveContinueAddNewMember()
        {
            // When "save and continue" is checked, the fields for one member are cleared and the
            // form stays open. Otherwise the form closes.
            if (checkBoxSaveContinueAdd.Checked == true)
            {//保存继续注册时
                this.textBoxCardNo.Text = "";
                this.txtPwd.Text = "";//密码
                this.txtRePwd.Text = "";// 密码
                this.txtName.Text = "";

                // Setting SelectedIndex to 0 on an empty ComboBox throws, so each reset is guarded
                // by an item count.
                if (cmbLevel.Items.Count > 0)
                {//绑定卡类型
                    this.cmbLevel.SelectedIndex = 0;
                }
                if (cboState.Items.Count > 0)
                {
                    this.cboState.SelectedIndex = 0;
                }

                // Image.FromFile throws if the placeholder image is not found under the startup
                // folder.
                this.pictureBoxMemberPhoto.Image = Image.FromFile(Application.StartupPath + "/skin/nophoto.gif");
                this.txtBalance.Text = "0.00";
                this.txtCardPay.Text = "0.00";
                this.txtPoint.Text = "0";
                this.txtPhoneNumber.Text = "";
                this.dataGridView_List.Rows.Clear();// 会员卡类型
                this.dgvOverList.Rows.Clear();
                // A new list means count info from the member just saved is not carried into the
                // next one.
                m_countInfoList = new List<TempCountInfo>();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 绑定会员卡等级
        /// </summary>
        private void BindCardLevelInfo()
        {
            // Clearing first keeps a repeated bind from listing each level twice.
            cmbLevel.Items.Clear();
            cmbLevel.DisplayMember = "displayMember";
            cmbLevel.ValueMember = "valueMember";
            List<ModelCardLevel> list = new CardLevel().GetCardLevelList();
            if (list != null)
            {
                foreach (ModelCardLevel info in list)//绑定等级下拉框
                {
                    // The level ID is stored as ValueMember. cmbLevel_SelectedIndexChanged casts
                    // it back to int to reload the level.
                    ComplexItemModel item = new ComplexItemModel(info.LevelName, info.ID);
                    // Tag keeps the whole ModelCardLevel with the item.
                    item.Tag = info;
                    this.cmbLevel.Items.Add(item);
                }

                // If the list is null or empty, nothing is selected, and
                // cmbLevel_SelectedIndexChanged returns early.
                if (this.cmbLevel.Items.Count > 0)
                {
                    this.cmbLevel.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 绑定性别
        /// </summary>
        private void BindGender()
        {
            // Each entry shows its key text and carries 0 or 1 as its value.
            this.cmbGender.Items.Add(new DictionaryEntry("男", 0));//WI00177821-添加性别
            this.cmbGender.Items.Add(new DictionaryEntry("女", 1));//WI00177821-添加性别
            this.cmbGender.DisplayMember = "key";
            this.cmbGender.ValueMember = "value";
            this.cmbGender.SelectedIndex = 0;
        }

        /// <summary>
        /// 绑定状态
        /// </summary>
        private void BindState()
        {
            this.cboState.DisplayMember = "key";
            this.cboState.ValueMember = "value";
            // The values 0, 1 and 2 are the state codes behind the three shown texts. The reset in
            // IsSaveContinueAddNewMember returns to index 0.
            this.cboState.Items.Add(new DictionaryEntry("正常", 0));//WI00177821-添加状态
            this.cboState.Items.Add(new DictionaryEntry("锁定", 1));//WI00177821-添加状态
            this.cboState.Items.Add(new DictionaryEntry("挂失", 2));//WI00177821-添加状态

            this.cboState.SelectedIndex = 0;
        }

        private void InitExtraControls()
        {
        }

        private void InitExtraOptions()
        {
        }

        #endregion

        #region 优惠卡

        /// <summary>
        /// 绑定发卡员工列表
        /// </summary>
        private void Bind_ReStaffList()
        {
            cbx_ReStaffList.Items.Clear();
            // The placeholder at index 0 has the value "0", meaning no staff chosen. Staff numbers
            // are kept as strings.
            cbx_ReStaffList.Items.Add(new DictionaryEntry("===请选择===", "0"));

            DataTable dtResult = Program.getDataTableOfAllStaff();

            foreach (DataRow item in dtResult.Rows)
            {
                // Each staff row gives v_name for display and v_no as the value.
                this.cbx_ReStaffList.Items.Add(new DictionaryEntry(item["v_name"].ToString(), item["v_no"].ToString()));
            }
            cbx_ReStaffList.DisplayMember = "Key";
            cbx_ReStaffList.ValueMember = "Value";
            cbx_ReStaffList.SelectedIndex = 0;
        }


        #endregion

        #region 消费活动

        /// <summary>
        /// 绑定当日优惠活动
        /// </summary>
        public void BindActivity()
        {
            DataTable dtResult = new JaldaLio.CysaLix.BLL.ActivityRule().GetList(0, ActDate).Tables[0];

            // The first entry always has the value 0. Only its text changes, depending on whether
            // any activity rows came back.
            if (dtResult.Rows.Count == 0)
            {
                ComboBox_RActivity.Items.Add(new DictionaryEntry("--无优惠--", 0));
            }
            else
            {
                ComboBox_RActivity.Items.Add(new DictionaryEntry("--请选择--", 0));
            }

            // When Activity_BirthdayAndCustom is 1, no activity rows are listed, so only the
            // placeholder can be picked.
            if (JaldaLio.Modules.ZENRARENConfig.Activity_BirthdayAndCustom != 1)
            {
                foreach (DataRow item in dtResult.Rows)
                {
                    // The ID column is read as a string and turned into an int with Toint, so the
                    // values match the int 0 of the placeholder.
                    this.ComboBox_RActivity.Items.Add(new DictionaryEntry(item["Title"].ToString(), item["ID"].ToString().Toint()));
                }
            }

            ComboBox_RActivity.DisplayMember = "key";
            ComboBox_RActivity.ValueMember = "value";
            this.ComboBox_RActivity.SelectedIndex = 0;
        }

        #endregion

        #region load
        /// <summary>
        /// load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemRegister_Load(object sender, EventArgs e)
        {
            BindCardLevelInfo();//绑定等级下拉框
            BindState();//绑定状态
            InitExtraControls();
            BindGender();//绑定性别
            InitExtraOptions();
            Bind_ReStaffList();//绑定发卡员工列表
            BindActivity();

            lbl_msg.Text = "";
            lblFingerinfo.Text = "";
            this.label_RefererName.Text = "";
            // The handler is called directly with nulls, which it does not use, so
            // textBoxExPastDay shows the days of the level selected by BindCardLevelInfo.
            cmbLevel_SelectedIndexChanged(null, null);
            dateTimePickerMemberBirthday.Enabled = false;
            this.radioButton_Cash.Checked = true;

            // Edit mode. The card number, the initial payment and both password boxes are locked,
            // and the issuing-staff controls are hidden.
            if (currentMemberInfo != null || m_currentMemberID != 0)
            {
                initControlOfMemberInfo();
                InitUpdateMemberInfo();
                textBoxCardNo.Enabled = false;
                txtCardPay.Enabled = false;
                txtPwd.Enabled = false;
                txtRePwd.Enabled = false;
                // Balance and points stay editable only when Member_AllowEditMoneyInfo is set.
                if (!JaldaLio.Modules.ZENRARENConfig.Member_AllowEditMoneyInfo)
                {
                    txtBalance.Enabled = false;
                    this.txtPoint.Enabled = false;
                }
                this.cbx_ReStaffList.Visible = false;
                this.txt_ReStaffMoney.Visible = false;
                this.lbl_ReStaffMoney.Visible = false;
                this.lbl_ReStaff.Visible = false;
            }
            else
            {
                // New registration. The staff commission controls show only when
                // Order_AllowStaffMoney is set.
                if (!JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
                {
                    this.cbx_ReStaffList.Visible = false;
                    this.txt_ReStaffMoney.Visible = false;
                    this.lbl_ReStaffMoney.Visible = false;
                    this.lbl_ReStaff.Visible = false;
                }

                //根据系统参数判断是否发短信
                if (JaldaLio.Modules.ZENRARENConfig.isSendSMS && this.Text != "修改会员信息")
                {
                    // The SMS box is shown and checked only when isSendSMS is on and the form
                    // title is not the edit title.
                    this.checkSendSMS.Visible = true;
                    this.checkSendSMS.Checked = true;
                }
                else
                {
                    this.checkSendSMS.Visible = false;
                }

                // Member_NotAllowInitMoney and Member_NotAllowInitPoint decide whether an opening
                // payment and opening points can be entered.
                txtCardPay.Enabled = !ZENRARENConfig.Member_NotAllowInitMoney;

                // Any nonzero Sys_UseICCard value shows a red prompt to issue the card with F2.
                if ((int)JaldaLio.Modules.ZENRARENConfig.Sys_UseICCard != 0)  //使用IC卡
                {
                    label_CardIDMsg.Text = "IC卡发卡,请按(F2)";
                    label_CardIDMsg.ForeColor = Color.Red;
                }
                // The cursor is put in the card number box so it can be typed or read first.
                textBoxCardNo.Select();
                textBoxCardNo.Focus();

                txtPoint.Enabled = !ZENRARENConfig.Member_NotAllowInitPoint;
            }

            // This applies in both modes. The surface number box is enabled only when
            // Member_IsCardmianID is false. Otherwise it keeps its designer state.
            if (ZENRARENConfig.Member_IsCardmianID == false)
            {
                this.textBoxCardSurfaceNo.Enabled = true;
            }
        }
        #endregion

        #region 会员卡类型绑定
        /// <summary>
        /// 会员卡类型绑定
        /// </summary>
        private void BindMemberCard()
        {
            Thread.Sleep(200);
            List<ModelCardByCount> MBCountList = new CardByCount().GetModelList(m_strMemID);
            // A null ID becomes an empty string, and each quote is doubled so the filter stays one
            // string literal. For example, ab'c becomes MemID='ab''c'.
            List<ModelRemindRule> RRuleList = new RemindRule().GetModelList("MemID='" + (m_strMemID ?? string.Empty).Replace("'", "''") + "'");
            MemRegisterCountListHandler handler = new MemRegisterCountListHandler(ShowCountCardList);

            // Invoke runs ShowCountCardList on the form's UI thread. Without a window handle the
            // loaded lists are dropped rather than shown.
            if (this.IsHandleCreated)
            {
                this.Invoke(handler, new object[] { MBCountList, RRuleList });
            }
        }
        #endregion      

        private void cmbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty level list has no item to cast, so the handler returns.
            if (cmbLevel.Items.Count == 0)
            {
                return;
            }
            // This unboxes the int ID stored when the item was built in BindCardLevelInfo, then
            // loads that level again to read its LevelPastDay.
            int id = (int)((ComplexItemModel)cmbLevel.SelectedItem).ValueMember;
            ModelCardLevel info = new CardLevel().GetModel(id);
            textBoxExPastDay.Text = info.LevelPastDay.ToString();
        }
    }
}
