/*
 * Books the same cash recharge for each member ID in the list the caller passes through
 * SetMemIdList, with one Recharge.Add record per member. The caller must set the list before OK,
 * and it may register reloads with AddMemListRefresh, which run after the batch. The log counts
 * only records that Add accepted.
 */
using System;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.SystemManager;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 批量充值: the same cash recharge for every member checked in the member list, each with
    /// its recharge record.
    /// </summary>
    public class MemBatchRecharge : KeyShortcutForm
    {
        private string memIdList;
        private RefreshHandler memListRefresh;
        private TextBox textBox_Money;
        private TextBox textBox_Remark;
        private Button button_OK;

        public MemBatchRecharge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The member IDs checked in the list, each followed by a comma.
        /// </summary>
        public void SetMemIdList(string idList)
        {
            memIdList = idList;
        }

        /// <summary>
        /// The list's reload, run once the recharge is saved.
        /// </summary>
        public void AddMemListRefresh(RefreshHandler handler)
        {
            // "+=" lets several handlers be registered, and all of them run in turn.
            memListRefresh += handler;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            decimal money;
            // A non-number, zero or a negative amount is rejected before any record is written.
            if (!decimal.TryParse(textBox_Money.Text, out money) || money <= 0M)
            {
                MessageBox.Show("请输入大于0的充值金额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int count = 0;
            // RemoveEmptyEntries drops the empty piece after the trailing comma, so "3,7," gives
            // "3" and "7". Convert.ToInt32 throws on a piece that is not a number.
            foreach (string id in memIdList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ModelMemCard mem = new MemCard().GetModel(Convert.ToInt32(id));
                // A member that is not found is skipped and not counted. MoneyInfo puts the amount
                // first, so 50 gives "50.00|0.00|0.00|0.00|0.00|0.00". ReCode is built from the
                // clock down to hundredths of a second.
                if (mem != null && new Recharge().Add(new ModelRechargeLog { MemID = mem.ID, CardID = mem.CardID, MemName = mem.Name,
                    Type = RechargeType.RechargeCash, Money = money, MoneyInfo = money.ToString("0.00") + "|0.00|0.00|0.00|0.00|0.00", CountInfo = "",
                    MasterID = LoginManager.Instance.getLoginerEmployeePK(), MasterName = LoginManager.Instance.getLoginerEmployeeName(),
                    Remark = "批量充值 " + textBox_Remark.Text, CreateTime = DateTime.Now, ReCode = "CZ" + DateTime.Now.ToString("yyMMddHHmmssff") }))
                {
                    count++;
                }
            }
            // count holds only the records Add returned true for.
            SystemLogManager.writeOperationLog("批量充值", ManagerType.ManagerMember, string.Format("会员：{0}个，金额：{1}", count, money));
            MessageBox.Show("批量充值成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (memListRefresh != null)
            {
                memListRefresh();
            }
            Close();
        }

        private void InitializeComponent()
        {
            textBox_Money = new TextBox { Location = new System.Drawing.Point(100, 15), Size = new System.Drawing.Size(150, 25) };
            textBox_Remark = new TextBox { Location = new System.Drawing.Point(100, 50), Size = new System.Drawing.Size(150, 25) };
            button_OK = new Button { Location = new System.Drawing.Point(170, 85), Size = new System.Drawing.Size(80, 28), Text = "确定" };
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "充值金额：", Location = new System.Drawing.Point(12, 18), AutoSize = true }, textBox_Money,
                new Label { Text = "备注：", Location = new System.Drawing.Point(12, 53), AutoSize = true }, textBox_Remark, button_OK });
            ClientSize = new System.Drawing.Size(270, 125);
            StartPosition = FormStartPosition.CenterParent;
            Text = "批量充值";
        }
    }
}
