/*
 * Handles two member actions, picked by OtherType before the form is shown. Type 1 saves the
 * chosen card state through MemCard.UpdateState. Type 2 records a transfer to another card through
 * TransferLog.Add. Load reads MemInfo and OtherType, so both must be set first. Either path logs
 * the action, calls Updater and closes.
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
    /// 会员其它操作 for the member in MemInfo: OtherType 1 sets the card state (normal, locked,
    /// lost), OtherType 2 transfers balance to another card. Updater reloads the caller's list.
    /// </summary>
    public class MemOther : KeyShortcutForm
    {
        public RefreshHandler Updater;
        public int OtherType;
        public ModelMemCard MemInfo;
        private Label label_MemInfo;
        private ComboBox comboBox_State;
        private TextBox textBox_CardID;
        private TextBox textBox_Money;
        private Button button_OK;

        public MemOther()
        {
            InitializeComponent();
        }

        private void MemOther_Load(object sender, EventArgs e)
        {
            Text = OtherType == 1 ? "挂失解锁" : "会员转账";
            label_MemInfo.Text = "会员：" + MemInfo.CardID + " " + MemInfo.Name + "  余额：" + MemInfo.Money.ToString("0.00");
            // The drop-down order 正常, 锁定, 挂失 maps to state values 0, 1 and 2, so the index is the
            // numeric CardState.
            comboBox_State.SelectedIndex = (int)MemInfo.State;
            // The state drop-down and the card box share the same position, so only one of them is
            // visible at a time.
            comboBox_State.Visible = OtherType == 1;
            textBox_CardID.Visible = textBox_Money.Visible = OtherType == 2;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (OtherType == 1)
            {
                // The selected index is saved back as the state value.
                new MemCard().UpdateState(MemInfo.ID, comboBox_State.SelectedIndex);
                SystemLogManager.writeOperationLog("挂失解锁", ManagerType.ManagerMember, string.Format("卡号：{0}，状态：{1}", MemInfo.CardID, comboBox_State.Text));
            }
            else
            {
                ModelMemCard gave = new MemCard().GetModel(textBox_CardID.Text.Trim());
                decimal money;
                // An unknown card, or the member's own card, is rejected.
                if (gave == null || gave.ID == MemInfo.ID)
                {
                    MessageBox.Show("请输入转入会员的卡号.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The amount must lie in (0, balance]. With a balance of 80, 100 is refused and 80
                // is accepted.
                if (!decimal.TryParse(textBox_Money.Text, out money) || money <= 0M || money > MemInfo.Money)
                {
                    MessageBox.Show("转账金额必须大于0且不能超过会员余额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                new TransferLog().Add(new ModelTransferLog(MemInfo.ID, MemInfo.CardID, MemInfo.Name, gave.ID, gave.CardID, gave.Name, money, DateTime.Now,
                    LoginManager.Instance.getLoginerEmployeePK(), LoginManager.Instance.getLoginerEmployeeName(), ""));
                SystemLogManager.writeOperationLog("会员转账", ManagerType.ManagerMember, string.Format("卡号：{0}，转入：{1}，金额：{2}", MemInfo.CardID, gave.CardID, money));
            }
            // Updater is a plain field, so the caller assigns it directly, and null skips the
            // reload.
            if (Updater != null)
            {
                Updater();
            }
            Close();
        }

        private void InitializeComponent()
        {
            label_MemInfo = new Label { Location = new System.Drawing.Point(12, 15), AutoSize = true };
            comboBox_State = new ComboBox { Location = new System.Drawing.Point(12, 45), Size = new System.Drawing.Size(150, 25), DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox_State.Items.AddRange(new object[] { "正常", "锁定", "挂失" });
            textBox_CardID = new TextBox { Location = new System.Drawing.Point(12, 45), Size = new System.Drawing.Size(150, 25) };
            textBox_Money = new TextBox { Location = new System.Drawing.Point(172, 45), Size = new System.Drawing.Size(100, 25) };
            button_OK = new Button { Location = new System.Drawing.Point(282, 43), Size = new System.Drawing.Size(80, 28), Text = "确定" };
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new Control[] { label_MemInfo, comboBox_State, textBox_CardID, textBox_Money, button_OK });
            ClientSize = new System.Drawing.Size(380, 85);
            StartPosition = FormStartPosition.CenterParent;
            Load += MemOther_Load;
        }
    }
}
