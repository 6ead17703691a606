/*
 * Shows the chosen member card's details on a recharge form and works out which recharge
 * activities apply to it. ShowCurrentMemberCardInfo fills the card labels and then calls
 * LoadBirthdayActivity, which picks a birthday rule when the card's birthday falls on ActDate and
 * passes control to ShowActivityMsg. That method joins the custom and birthday rules into one
 * prompt and finishes by calling CalcRechargeSend. The rules are kept in the shared fields
 * customActivityRule and birthdayActivityRule, and ActDate must be set before a card is shown for
 * the birthday match to work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.XtraTab;
using JaldaLio.Common;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.SystemManager;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 充值支付消费
    /// </summary>
    public partial class RechargeMoney : KeyShortcutForm
    {
        /// <summary>
        /// Card being recharged; the birthday display and the birthday rule lookup read this field
        /// rather than the method parameter, so it has to point at the same card that is passed to
        /// ShowCurrentMemberCardInfo.
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;//顾客信息实体

        private IsSure isSure_0;

        //充值成功事件
        public event EventHandler RechargeSuccessEvent;

        /// <summary>
        /// Custom activity rule; when it is not null, ShowActivityMsg fills the recharge and bonus
        /// amounts from it.
        /// </summary>
        private ModelActivityRule customActivityRule;
        /// <summary>
        /// Birthday gift rule, or null; it is cleared and looked up again each time
        /// LoadBirthdayActivity runs.
        /// </summary>
        private ModelActivityRule birthdayActivityRule;

        /// <summary>
        /// 充值类型：普通充值或者生日特别充值
        /// </summary>
        public int CurrentRecType = 1;

        /// <summary>
        /// Date the card's birthday is matched against, by day and month only.
        /// </summary>
        public DateTime ActDate;
        private ModelRechargeLog m_modelRechargeLog; //充值实体

        private RechargeType m_eRechargeType = RechargeType.RechargeCash; //默认为会员普通充值

        //计次表记录信息集合
        private List<TempCountInfo> m_countInfoList;

        private IContainer components;
        private PanelEx panelEx11;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage tabPage_Pay;
        private XtraTabPage tabPage_His;
        private ContextMenuStrip contextMenuStrip_Right;
        private ToolStripMenuItem ToolStripMenuItem_RePrint;
        private ToolStripMenuItem ToolStripMenuItem_CancelOrder;
        private ContextMenuStrip contextMenuStrip_Count;
        private ToolStripMenuItem ToolStripMenuItem_DeleteCount;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private GroupBox groupBox1;
        private Label label_ID;
        private Label label_Time;
        private Label label10;
        private Label label_Point;
        private Label label12;
        private Label label_Birthday;
        private Label label14;
        private Label label_Name;
        private Label label16;
        private Label label_TotalMoney;
        private Label label8;
        private Label label_Money;
        private Label label6;
        private Label label_Level;
        private Label label4;
        private Label label_CardID;
        private Label label1;
        private GroupBox groupBox_Recharge;
        private CheckBox cbx_SmsRechargeMoney;
        private ZenrarenTextBoxEx txtRateMoney;
        private Label lblratemoney;
        private ComboBox cbx_StaffList;
        private Label lblAllowRate;
        private ComboBox ComboBox_Activity;
        private Label labelPromptMsg;
        private Label label20;
        private Label label_AllMoney;
        private Label label_ActivityMsg;
        private Label label18;
        private ZenrarenTextBoxEx textBox_GiveMoney;
        private ZenrarenTextBoxEx textBox_Money;
        private Label label17;
        private Label label_Activity;
        private Label label3;
        private CheckBox CB_PrintMoney;
        private ZenrarenTextBoxEx textBox_Remark1;
        private Label label19;
        private ZenrarenButtonEx btnExit;
        private ZenrarenButtonEx button_Save;
        private Label label_Err;
        private DataGridView dataGridView_His;
        private Panel panel_Query;
        private Label lblFingerinfo;
        private ZenrarenSearchMember searchMemberControl;
        private TabControl tabControl_Count;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView dataGridViewCountListTemp;
        private DataGridView dataGridViewCountHistory;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private CheckBox cbx_SmsRechargeCount;
        private CheckBox CB_PrintCount;
        private LinkLabel linkLabel_Count_Edit;
        private LinkLabel linkLabel_Count_Del;
        private MemberPhoto memberPhoto1;
        private ZenrarenButtonEx zenrarenButtonExCountExit;
        private ZenrarenButtonEx btnCHONG;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private LinkLabel linkLabel_Count_Add;
        private ZenrarenButtonEx btnVerifyFingerCode;

        //会员列表页面刷新事件
        public event RefreshHandler MemListRefresh;

        /// <summary>
        /// 设置当前选中的会员信息
        /// </summary>
        /// <param name="model"></param>
        private void ShowCurrentMemberCardInfo(ModelMemCard model)
        {
            label_CardID.Text = model.CardID; //卡号

            label_ID.Text = model.ID.ToString(); //自增Id

            // Looks up the level name with a new CardLevel query each time a card is shown.
            label_Level.Text = new CardLevel().GetModel(model.LevelID).LevelName; //会员卡类型

            // Two fixed decimals, so a balance of 12.5 shows as "12.50".
            label_Money.Text = model.Money.ToString("0.00"); //卡余额

            label_Point.Text = model.Point.ToString(); //卡积分

            // A nonzero EnableBirthday means no birthday is stored, and Birthday_Day and Birthday_Month
            // are then left as they were.
            if (m_modelMemberCardInfo.EnableBirthday != 0)//是否设置生日
                label_Birthday.Text = @"未设置";
            else//已设置生日
            {
                // Birthday_Day and Birthday_Month are refreshed from Birthday each time a card is shown,
                // so they always match the stored date.
                m_modelMemberCardInfo.Birthday_Day = m_modelMemberCardInfo.Birthday.Date.Day;
                m_modelMemberCardInfo.Birthday_Month = m_modelMemberCardInfo.Birthday.Date.Month;
                label_Birthday.Text = m_modelMemberCardInfo.Birthday_Month + @"月" + m_modelMemberCardInfo.Birthday_Day + @"日";//设置生日
                // Compares the full stored date, year included, with today, so for a stored
                // 1990-05-03 the label turns red only if today is 1990-05-03.
                if (m_modelMemberCardInfo.Birthday.Date == DateTime.Now.Date)
                    label_Birthday.ForeColor = Color.Red;
            }

            // IsPast of 0 means the card has no expiry date; any other value shows PastTime.
            if (model.IsPast == 0)
                label_Time.Text = @"不限";//有效日期
            else
                label_Time.Text = model.PastTime.ToShortDateString();//有效期

            label_Name.Text = model.Name; //姓名

            label_TotalMoney.Text = model.TotalMoney.ToString("0.00"); //累计充值金额

            memberPhoto1.ShowImage(model.Photo);//显示头像

            // Keeps the search box in step with the card now on screen.
            searchMemberControl.CardID = model.CardID;

            LoadBirthdayActivity();

            // Puts the cursor in the recharge amount box, ready for input.
            textBox_Money.Select();
        }

        /// <summary>
        /// 查询当前会员的生日赠送规则并显示活动提示
        /// </summary>
        private void LoadBirthdayActivity()
        {
            // Cleared first so that a rule found for an earlier card cannot carry over to this
            // one.
            birthdayActivityRule = null;

            // With this setting the method returns before ShowActivityMsg, so the prompt label and
            // the amount boxes keep their previous contents.
            if (ZENRARENConfig.Activity_BirthdayAndCustom == 2)
                return;

            if (m_modelMemberCardInfo != null)
            {
                // Only day and month are compared, so a birthday of 1990-05-03 matches an ActDate
                // of 2024-05-03.
                if (m_modelMemberCardInfo.Birthday.Day == ActDate.Day && m_modelMemberCardInfo.Birthday.Month == ActDate.Month)
                {
                    // Find returns the first rule whose Type is 3, or null when the list has none.
                    birthdayActivityRule = new ActivityRule().GetActivityRuleList(0, DateTime.Now).Find(
                        delegate(ModelActivityRule modelActivityRule)
                        {
                            return modelActivityRule.Type == 3;
                        });//生日赠送规则

                    // RuleXMLCastRules is called on the found rule before ShowActivityMsg reads
                    // its Title, Reach and Gave.
                    if (birthdayActivityRule != null)
                        birthdayActivityRule.RuleXMLCastRules();
                }
            }

            ShowActivityMsg();
        }

        /// <summary>
        /// 根据生日或自定义活动规则信息设置充值活动信息提示
        /// </summary>
        private void ShowActivityMsg()
        {
            // The prompt can hold the custom rule, the birthday rule, both of them in that order,
            // or neither.
            StringBuilder msg = new StringBuilder();

            if (customActivityRule != null)
            {
                msg.Append("【" + customActivityRule.Title + "】");
                msg.Append("充值 " + customActivityRule.Reach + " ");
                msg.Append("赠送 " + customActivityRule.Gave + " ");

                // Only the custom rule fills the amount boxes; for example, a Reach of 100 and a
                // Gave of 20 become "100.00" and "20.00", while the birthday rule adds text to the
                // prompt only.
                textBox_Money.Text = customActivityRule.Reach.ToString("0.00");
                textBox_GiveMoney.Text = customActivityRule.Gave.ToString("0.00");
            }

            if (birthdayActivityRule != null)
            {
                msg.Append("【" + birthdayActivityRule.Title + "】");
                msg.Append("充值 " + birthdayActivityRule.Reach + " ");
                msg.Append("赠送 " + birthdayActivityRule.Gave + " ");
            }

            // Becomes an empty string when neither rule is set.
            labelPromptMsg.Text = msg.ToString();

            // Runs after the amount boxes may have been refilled, so the recharge calculation uses
            // the current values.
            CalcRechargeSend(13);
        }
    }
}
