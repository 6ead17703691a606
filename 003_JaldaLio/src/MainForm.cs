/*
 * Builds the main window's menu bar from a list of menu title, entry and factory triples, and
 * holds the daily reminder check and two payment sound prompts. AddScreen finds or creates the top
 * menu for each title. Each entry's click runs its factory and shows the form as a modal dialog
 * owned by this window, then disposes it. The 系统 menu is created first, and new menus are inserted
 * before it, so it stays last and its 退出 entry, added after every screen, ends its list.
 * ShowRemindWindow serves both the Shown handler (type 0) and the 今日提醒 entry (type 1), showing its
 * own window and returning null.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using JaldaLio.SystemManager;

namespace JaldaLio
{
    /// <summary>
    /// 主窗口: the program's main window after login; its menu opens the screens that no other
    /// window opens.
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip menuStripMain;
        private ToolStripMenuItem menuSystem;
        private ToolStripMenuItem menuExit;

        public MainForm()
        {
            InitializeComponent();
            // 登录时显示今日提醒 (Remind_LoginShow), and the birthday list when its reminder is on
            this.Shown += delegate
            {
                JaldaLio.SMS.SmsReminder.MemberBirthdayReminderListForm.IsShowMemberBirthdayReminderForm();
                if (JaldaLio.Modules.ZENRARENConfig.EnableSystemRemind)
                {
                    ShowRemindWindow(0);
                }
            };
        }

        private void InitializeComponent()
        {
            this.menuStripMain = new MenuStrip();
            this.menuSystem = new ToolStripMenuItem("系统");
            this.menuExit = new ToolStripMenuItem("退出");
            this.menuExit.Click += delegate { this.Close(); };
            this.menuStripMain.Items.Add(this.menuSystem);
            // One line a screen: menu, entry, and the window it opens.
            AddScreen("系统", "员工管理", () => new JaldaLio.SystemManager.StaffManager());
            AddScreen("系统", "优惠活动", () => new JaldaLio.SystemManager.PromotionsAppend());
            AddScreen("系统", "会员到期提醒", () => new JaldaLio.SystemManager.SystemRemind());
            AddScreen("系统", "今日提醒", () => ShowRemindWindow(1));
            AddScreen("商品", "盘点记录", () => new JaldaLio.FormsProduct.ProductCheckReport());
            AddScreen("短信", "短信群发", () => new JaldaLio.SMS.SmsReminder.SmsGroupSendsForm());
            AddScreen("站台", "消费历史", () => new JaldaLio.frmPattern.ConsumeHistory());
            AddScreen("商品", "库存盘点", () => new JaldaLio.FormsProduct.ProductCheck());
            AddScreen("报表", "经营总报表", () => new JaldaLio.frmReport.ReportTotal { CurrentMaster = "" });
            AddScreen("报表", "充值统计", () => new JaldaLio.frmReport.RechargeReport());
            AddScreen("报表", "会员推荐", () => new JaldaLio.frmReport.RptMemRecommend());
            AddScreen("报表", "采购记录", () => new JaldaLio.frmReport.ReportStock());
            AddScreen("消费", "快速计次消费", () => new JaldaLio.FormsConsume.ConsumePayPerViewQuick());
            AddScreen("消费", "计时消费", () => new JaldaLio.FormsConsume.ConsumeTime());
            AddScreen("消费", "消费退货", () => new JaldaLio.FormsConsume.ConsumeReturn());
            AddScreen("礼品", "积分兑换礼品", () => new JaldaLio.frmGiftExchange.frmExchange());
            AddScreen("礼品", "兑换历史", () => new JaldaLio.frmGiftExchange.ExchangHistory());
            AddScreen("消费", "快速消费", () => new JaldaLio.FormsConsume.ConsumeQuick());
            AddScreen("礼品", "积分返现", () => new JaldaLio.frmGiftExchange.Point2Cash());
            AddScreen("站台", "站台管理", () => new JaldaLio.frmPattern.PatternMain());
            AddScreen("短信", "短信模板", () => new JaldaLio.SMS.SMSTemplateForm());
            AddScreen("短信", "短信设置", () => new JaldaLio.SMS.ParameterSetting.MemberSMSSettingForm());
            AddScreen("短信", "生日提醒", () => new JaldaLio.SMS.SmsReminder.MemberBirthdayReminderListForm());
            AddScreen("短信", "短信提醒", () => new JaldaLio.SMS.SmsReminder.SmsReminderForm());
            AddScreen("会员", "会员充值", () => new JaldaLio.FormsMember.RechargeMoney());
            AddScreen("商品", "采购进货", () => new JaldaLio.FormsProduct.Stock_AddGoods());
            AddScreen("商品", "采购退货", () => new JaldaLio.FormsProduct.Stock_ReturnGoods());
            AddScreen("商品", "新增套餐", () => new JaldaLio.FormsProduct.ProductComboPrint());
            AddScreen("商品", "商品打印", () => new JaldaLio.FormsProduct.GoodsPrint());
            AddScreen("会员", "积分变动", () => new JaldaLio.FormsMember.PointModify());
            AddScreen("会员", "会员打印", () => new JaldaLio.FormsMember.MemPrint());
            AddScreen("会员", "会员登记", () => new JaldaLio.FormsMember.MemRegister());
            AddScreen("会员", "会员列表", () => new JaldaLio.FormsMember.MemberList());
            AddScreen("会员", "会员签到", () => new JaldaLio.FormsMember.FormQian());
            AddScreen("系统", "操作员权限", () => new JaldaLio.SystemManager.OperatorAuthForm());
            AddScreen("系统", "系统初始化", () => new JaldaLio.SystemManager.SysInitialize());
            this.menuSystem.DropDownItems.Add(this.menuExit);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员管理系统";
            this.Name = "MainForm";
        }

        /// <summary>
        /// Adds an entry to the menu of the given title (made on first use) that opens a window.
        /// </summary>
        private void AddScreen(string menu, string entry, Func<Form> open)
        {
            ToolStripMenuItem top = null;
            foreach (ToolStripMenuItem item in this.menuStripMain.Items)
            {
                if (item.Text == menu)
                {
                    top = item;
                }
            }
            if (top == null)
            {
                top = new ToolStripMenuItem(menu);
                // Count - 1 puts each new title just before 系统: 商品, the first new one, goes to
                // index 0 while Count is 1, and 短信 goes to index 1 while Count is 2, so titles
                // keep the order of first use.
                this.menuStripMain.Items.Insert(this.menuStripMain.Items.Count - 1, top);
            }
            ToolStripMenuItem screen = new ToolStripMenuItem(entry);
            // The screens close themselves through DialogResult: they are shown as dialogs.
            screen.Click += delegate
            {
                // The using block disposes the form once ShowDialog returns; a null from the
                // factory, as ShowRemindWindow returns, skips both.
                using (Form form = open())
                {
                    if (form != null)
                    {
                        form.ShowDialog(this);
                    }
                }
            };
            top.DropDownItems.Add(screen);
        }

        /// <summary>
        /// 今日提醒: the window is opened only when there is something to show (it shows the list
        /// it is given): birthdays and goods below their warning number where those reminders are
        /// on, members due to expire, members with few uses left, and today's entries of the
        /// reminder rules. With nothing due, the menu's view (type 1) says so. Returns null, the
        /// window having been shown here.
        /// </summary>
        private Form ShowRemindWindow(int showRemindType)
        {
            List<ModelRemindLog> remindList = new List<ModelRemindLog>();
            remindList.Add(ZENRARENConfig.EnableRemindBirthday ? new MemCard().GetBirthdayMember(DateTime.Now) : null);
            remindList.Add(ZENRARENConfig.EnableRemindProduct ? new Goods().GetWarningGoods(ZENRARENConfig.Remind_GoodsWarningNumber) : null);
            remindList.Add(new MemCard().GetDeadlineMember());
            remindList.Add(new MemCard().GetMemTime(3));
            // Drops the null slots left by disabled reminders and by any of the four queries that
            // returned null; it runs before AddRange, so it does not touch rule entries.
            remindList.RemoveAll(remind => remind == null);
            remindList.AddRange(new RemindRule().RemindModelList(DateTime.Now));
            // At startup (type 0), a day with nothing due shows no window and no message.
            if (remindList.Count > 0)
            {
                using (RemindWindow window = new RemindWindow { ShowRemindType = showRemindType, RemindList = remindList })
                {
                    window.ShowDialog(this);
                }
            }
            else if (showRemindType == 1)
            {
                MessageBox.Show("今日没有提醒事项。", "今日提醒");
            }
            return null;
        }

        /// <summary>
        /// 支付成功语音提示
        /// </summary>
        public void PlayPaymentSuccessVoicePrompt()
        {
            SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// 退款成功语音提示
        /// </summary>
        public void PlayReturnPaymentSuccessVoicePrompt()
        {
            SystemSounds.Exclamation.Play();
        }
    }
}
