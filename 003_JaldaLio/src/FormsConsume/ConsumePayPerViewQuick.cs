/*
 * A two-step quick consumption screen for count-based packages, where an item is chosen first and
 * then a member card is checked against it. SearchGoodsInfo loads the item into
 * m_modelGoodsObject, fills its labels and then locks the item code box and search button.
 * SearchMemberCardInfo refuses to run until an item is loaded; it then loads the card and hands it
 * to verifyMemberInfo. That method fills m_modelCardByCount with the card's package for the item.
 * ResetMemberDisplay clears only the member side and keeps the item, while ClearMemberCardInfo
 * also drops the item and unlocks item entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZENRARENCommonFunction;
using JaldaLio.Controls;
using JaldaLio.FormsConsume;
using JaldaLio.Modules;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewQuick : KeyShortcutForm
    {
        #region
        /// <summary>
        /// Cleared together with the order grid in every reset path, so it must already be
        /// constructed before the form loads.
        /// </summary>
        private List<ConsumePayPerViewQuickModel> m_consumePayPerViewQuickList;
        /// <summary>
        /// The selected item. Null means none is chosen, and SearchMemberCardInfo checks this
        /// before any card lookup.
        /// </summary>
        private ModelGoods m_modelGoodsObject;
        /// <summary>
        /// The looked-up card. It stays non-null after a lookup even when verifyMemberInfo rejects
        /// the card on state, expiry or a missing package.
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;
        /// <summary>
        /// The count package matching both the card and the selected item, set only when
        /// verifyMemberInfo succeeds.
        /// </summary>
        private ModelCardByCount m_modelCardByCount;
        private ModelOrderLog m_modelOrderLog;
        #endregion
        private IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZenrarenButtonEx buttonX1;
        private Panel panel_SwCard;
        private Label lblFingerinfo;
        private ZenrarenTextBoxEx txtCardId;
        private Label label1;
        private Label label_CardIdTitle;
        private ZENRARENTabControl myTabControl;
        private TabPage tabPage_History;
        private DataGridView dgvOrderList;
        private DataGridViewTextBoxColumn CardID;
        private DataGridViewTextBoxColumn _Name;
        private DataGridViewTextBoxColumn OverCount;
        private DataGridViewTextBoxColumn Time;
        private Label label3;
        private Label label_Number;
        private TabPage tabPage_Detail;
        private DataGridView dataGridView_List;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_Goods;
        private CheckBox checkBox_Print;
        private Label label18;
        private CheckBox cbx_SmsQuickCountConsume;
        private ZENRARENGroupBox groupBox_Query;
        private Label lblPoint;
        private Label label13;
        private Label lblMoney;
        private Label label12;
        private Label lblGoodClass;
        private Label label15;
        private Label lblGoodName;
        private Label label2;
        private Label lblMsg;
        private ZenrarenTextBoxEx txtGoodsCode;
        private ZENRARENGroupBox myGroupBox1;
        private Panel panel_Msg;
        private Label label_Count;
        private Label label17;
        private Label label_CreateTime;
        private Label label16;
        private Label label_Mobil;
        private Label label5;
        private Label label_Time;
        private Label label_Money;
        private Label label11;
        private Label label14;
        private Label label_Point;
        private Label label_state;
        private Label label7;
        private Label label9;
        private Label label_CardmianID;
        private Label label8;
        private Label label_Sex;
        private Label label_Name;
        private Label label_CardID;
        private Label label4;
        private Label label6;
        private Label label10;
        private Timer timerMain;
        private MemberPhoto myMemberPhoto;
        private ZenrarenButtonEx btnSearch;
        private ZenrarenButtonEx btnVerifyFingerCode;


        /// <summary>
        /// 清除功能
        /// </summary>
        private void ClearMemberCardInfo()
        {
            // Resets the whole screen, unlike ResetMemberDisplay, which keeps the selected item.
            this.txtCardId.Clear();
            this.txtCardId.Focus();
            this.lblGoodName.Text = "";
            this.lblGoodClass.Text = "";
            this.lblMoney.Text = "";
            this.lblPoint.Text = "";
            this.label_CardmianID.Text = "";
            this.label_CardID.Text = "";
            this.label_Mobil.Text = "";
            this.label_Name.Text = "";
            this.label_Sex.Text = "";
            this.label_state.Text = "";
            this.label_Point.Text = "";
            this.label_Money.Text = "";
            this.label_Time.Text = "";
            this.label_CreateTime.Text = "";
            this.label_Count.Text = "";
            this.label_Number.Text = "";

            // Recomputed here as well as in the load handler, so a later reset keeps the
            // fingerprint prompt in line with the setting.
            this.lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";
            this.dataGridView_List.Rows.Clear();
            this.dgvOrderList.Rows.Clear();
            // This throws if the list has not been created before the load handler calls this
            // method.
            m_consumePayPerViewQuickList.Clear();
            this.myTabControl.SelectedIndex = 0;
            // ResetMemberDisplay locks these two controls, so only a full clear reopens item
            // entry.
            this.txtGoodsCode.ReadOnly = false;
            this.btnSearch.Enabled = true;
            m_modelCardByCount = null;
            m_modelMemberCardInfo = null;
            // With the item nulled, the next card search is refused until an item is chosen again.
            m_modelGoodsObject = null;
        }

        private void ConsumePayPerViewQuick_Load(object sender, EventArgs e)
        {
            // Runs first so every label starts empty before the configuration-dependent controls
            // are set.
            this.ClearMemberCardInfo();

            btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;

            this.lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";
            // Any nonzero value counts as IC-card mode, not just 1.
            if (ZENRARENConfig.Sys_UseICCard != 0)
            {
                this.label_CardIdTitle.Text = "IC卡号(F2读取)";
            }

            checkBox_Print.Visible = ZENRARENConfig.Print_AutoPrint;
            // The SMS option is both ticked and shown only when SMS sending is on, so the user can
            // untick it but never see it otherwise.
            cbx_SmsQuickCountConsume.Checked = ZENRARENConfig.isSendSMS;
            cbx_SmsQuickCountConsume.Visible = ZENRARENConfig.isSendSMS;
        }

        #region
        /// <summary>
        /// Called with a card number from the card reader. It places the number in the card box and
        /// passes it down the same path as hotkey "1001".
        /// </summary>
        public void ic_ICCardReaded(string cardID)
        {
            this.txtCardId.Text = cardID;
            ProcessHotkey("1001");
        } 
        #endregion

        #region
        private bool SearchMemberCardInfo(string strMemberCardNo)
        {
            // Item first: with no item, the card box is emptied as well, so the user must start
            // over from the item code.
            if (m_modelGoodsObject == null)
            {
                MessageBox.Show("请先选择项目!", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                this.txtGoodsCode.Clear();
                txtGoodsCode.Focus();
                this.txtCardId.Text = "";
                return false;
            }
            strMemberCardNo = strMemberCardNo.Trim();
            // Removes every inner space after trimming, so " 12 34 " becomes "1234" before the
            // lookup.
            strMemberCardNo = strMemberCardNo.Replace(" ", "");
            m_modelMemberCardInfo = new MemCard().GetModel(strMemberCardNo);

            return verifyMemberInfo();
        }
        #endregion

        #region
        /// <summary>
        /// Checks run in a fixed order: card found, then state, then expiry, then a package for the
        /// selected item. Each failure shows a message, empties and focuses the card box, and
        /// returns false.
        /// </summary>
        private bool verifyMemberInfo()
        {
            if (m_modelMemberCardInfo == null)
            {
                MessageBox.Show("没有找到此会员", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtCardId.Text = "";
                this.txtCardId.Clear();
                this.txtCardId.Focus();
                return false;
            }

            // Only a state of exactly 0 passes. Any other value, including 1, which the expiry
            // branch writes, is rejected here.
            var intCardState = Convert.ToInt32(m_modelMemberCardInfo.State);

            if (intCardState != 0)
            {
                MessageBox.Show("对不起，此会员卡处于非正常状态！",
                                "系统提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                this.txtCardId.Text = "";
                this.txtCardId.Clear();
                this.txtCardId.Focus();
                return false;
            }
            // The expiry date applies only when IsPast is 1. An expired card gets its
            // stored state set to 1, so the next lookup fails at the state check.
            if (m_modelMemberCardInfo.IsPast == 1 && m_modelMemberCardInfo.PastTime < DateTime.Now)
            {
                if (intCardState == 0)
                {
                    new MemCard().UpdateState(m_modelMemberCardInfo.ID, 1);
                }
                MessageBox.Show("对不起，此会员卡有效期限已过,无法进行消费！",
                   "系统提示", MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
                this.txtCardId.Text = "";
                this.txtCardId.Clear();
                this.txtCardId.Focus();
                return false;
            }
            // GoodsID and the goods' ID are compared as strings, and the first matching row wins, so if
            // a card has several packages for the same product only the first one returned is
            // used.
            foreach (DataRow row in new CardByCount().GetList((string)m_modelMemberCardInfo.CardID).Tables[0].Rows)
            {
                if (!row["GoodsID"].ToString().Equals(m_modelGoodsObject.ID.ToString()))
                {
                    continue;
                }

                // The list row supplies only the ID. The full package model is then loaded again
                // by that ID.
                m_modelCardByCount = new CardByCount().GetModel(Convert.ToInt32(row["ID"].ToString()));
                return true;
            }
            MessageBox.Show("此会员没有找到此产品的计次信息！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.txtCardId.Text = "";
            this.txtCardId.Clear();
            this.txtCardId.Focus();
            return false;
        }
        #endregion
        #region
        /// <summary>
        /// Spaces are stripped from the code before the lookup, e.g. "A 01" becomes "A01".
        /// </summary>
        private void SearchGoodsInfo(string goodsCode)
        {
            m_modelGoodsObject = new Goods().GetModel(goodsCode.Replace(" ", ""));
            if (m_modelGoodsObject == null)
            {
                MessageBox.Show("没有找到此项目！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // ResetMemberDisplay locks item entry, so the next two lines unlock it again to
                // let the user retry a code.
                this.ResetMemberDisplay();
                this.txtGoodsCode.ReadOnly = false;
                this.btnSearch.Enabled = true;
                return;
            }
            // A new item invalidates the history for the previous one.
            this.dgvOrderList.Rows.Clear();
            m_consumePayPerViewQuickList.Clear();
            this.lblGoodName.Text = m_modelGoodsObject.Name;
            this.lblGoodClass.Text = new GoodsClass().GetModel(m_modelGoodsObject.ClassID).ClassName;
            this.lblMoney.Text = m_modelGoodsObject.BuyPrice.ToString();
            this.lblPoint.Text = m_modelGoodsObject.Point.ToString();
            // The code box is emptied but stays editable until ResetMemberDisplay runs below.
            this.txtGoodsCode.Text = "";
            this.txtCardId.Clear();
            this.txtCardId.Focus();
            // Runs last, so any earlier card and package, which belonged to the previous item, are
            // dropped and item entry is locked. The card box is now the only way forward.
            this.ResetMemberDisplay();
        }
        #endregion
        #region
        /// <summary>
        /// Clears the member, the package, both grids and the member labels, but keeps
        /// m_modelGoodsObject and the item labels.
        /// </summary>
        private void ResetMemberDisplay()
        {
            m_modelMemberCardInfo = null;
            m_modelCardByCount = null;
            this.dataGridView_List.Rows.Clear();
            this.dgvOrderList.Rows.Clear();
            m_consumePayPerViewQuickList.Clear();
            this.myTabControl.SelectedIndex = 0;
            this.label_CardmianID.Text = "";
            this.label_CardID.Text = "";
            this.label_Mobil.Text = "";
            this.label_Name.Text = "";
            this.label_Sex.Text = "";
            this.label_state.Text = "";
            this.label_Point.Text = "";
            this.label_Money.Text = "";
            this.label_Time.Text = "";
            this.label_CreateTime.Text = "";
            this.label_Count.Text = "";
            this.label_Number.Text = "";
            // Locks item entry after every member reset. Callers that want it open again must
            // unlock it themselves, as SearchGoodsInfo does on a failed lookup.
            this.txtGoodsCode.ReadOnly = true;
            this.btnSearch.Enabled = false;
        }
        #endregion
    }
}
