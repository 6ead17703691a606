/*
 * Lets an operator exchange a member's points for a gift. Load binds the gift grid. The search
 * control's selection event stores the chosen card in m_modelMemberCardInfo and shows the member's
 * name and points. The exchange button reads that field and checks member, card state, row,
 * quantity, stock and points in order, stopping at the first failure. It then passes one
 * ModelExchangLog to ExchangLog.Add, writes an operation log, reloads the member by card ID and
 * rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.frmGiftExchange
{ 
    /// <summary>
    /// 礼品兑换的委托事件
    /// </summary>
    public delegate void GiftListRefreshHandler();

    /// <summary>
    /// 功能：会员积分兑换礼品（扣会员积分、减礼品库存、写兑换记录）
    /// </summary>
    public class frmExchange : KeyShortcutForm
    {
        /// <summary>
        /// Null until a member is selected, and set back to null by a null selection; the exchange
        /// click refuses to run while it is null.
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;
        private ZenrarenSearchMember searchMember;
        private Label label_MemInfo;
        private DataGridView dgvGifts;
        private TextBox txtNumber;
        private Button btnExchange;

        public frmExchange()
        {
            InitializeComponent();
        }

        private void frmExchange_Load(object sender, EventArgs e)
        {
            label_MemInfo.Text = "";
            // The click handler reads the Number, Point, ID, GiftCode and GiftName columns from
            // the bound row, so this list must supply them.
            dgvGifts.DataSource = new ExchangGift().GetList().Tables[0];
        }

        private void searchMember_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            m_modelMemberCardInfo = selectedMemInfo;
            label_MemInfo.Text = selectedMemInfo == null ? "" : "会员：" + selectedMemInfo.Name + "  当前积分：" + selectedMemInfo.Point;
        }

        private void btnExchange_Click(object sender, EventArgs e)
        {
            if (m_modelMemberCardInfo == null)
            {
                MessageBox.Show("请选择会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Any state other than Normal blocks the exchange; the message says locked for Locked
            // and uses the other wording for every other non-normal state.
            if (m_modelMemberCardInfo.State != CardState.Normal)
            {
                MessageBox.Show("当前会员状态为:" + (m_modelMemberCardInfo.State == CardState.Locked ? "锁定" : "挂失") + ",此状态会员将无法兑换礼品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (dgvGifts.CurrentRow == null)
            {
                MessageBox.Show("请选择礼品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int number;
            // Rejects text that is not an integer, such as "abc", and zero or negative values,
            // such as "0".
            if (!int.TryParse(txtNumber.Text, out number) || number <= 0)
            {
                MessageBox.Show("兑换数量只能输入正整数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow gift = ((DataRowView)dgvGifts.CurrentRow.DataBoundItem).Row;
            // Stock is taken from the grid row as last loaded, not re-read from the data source.
            if (Convert.ToInt32(gift["Number"]) < number)
            {
                MessageBox.Show("对不起,该礼品库存不足.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Total cost is unit points times quantity, e.g. 50 × 3 = 150. A member with exactly
            // 150 points passes, because only a greater cost is rejected.
            int point = Convert.ToInt32(gift["Point"]) * number;
            if (point > m_modelMemberCardInfo.Point)
            {
                MessageBox.Show("对不起,您当前账户没有足够的积分兑换礼品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The exchange code is "DH" plus the time down to hundredths of a second, so two
            // exchanges in the same hundredth get the same code.
            ModelExchangLog log = new ModelExchangLog
            {
                MemID = m_modelMemberCardInfo.ID, MemCardID = m_modelMemberCardInfo.CardID, MemName = m_modelMemberCardInfo.Name,
                GoodsID = Convert.ToInt32(gift["ID"]), GoodsCode = gift["GiftCode"].ToString(), GoodsName = gift["GiftName"].ToString(),
                Number = number, Point = point, MasterID = LoginManager.Instance.getLoginerEmployeePK(),
                MasterName = LoginManager.Instance.getLoginerEmployeeName(), ExchangCode = "DH" + DateTime.Now.ToString("yyMMddHHmmssff")
            };
            // Add takes a list, here with one entry; on false, no operation log is written and
            // nothing is refreshed.
            if (!new ExchangLog().Add(new List<ModelExchangLog> { log }))
            {
                MessageBox.Show("礼品兑换失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SystemLogManager.writeOperationLog("礼品兑换", ManagerType.ManagerInsert, string.Format("会员：{0}，礼品：{1}，数量：{2}，积分：{3}", log.MemName, log.GoodsName, number, point));
            MessageBox.Show("礼品兑换成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloading by card ID through the selection handler updates both the stored member
            // and the label from the data source.
            searchMember_EventMemberSelected(new MemCard().GetModel(log.MemCardID));
            dgvGifts.DataSource = new ExchangGift().GetList().Tables[0];
        }

        /// <summary>
        /// The controls are built in code. The quantity box starts at "1", and Load is subscribed
        /// here so frmExchange_Load runs when the form opens.
        /// </summary>
        private void InitializeComponent()
        {
            searchMember = new ZenrarenSearchMember { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(315, 33), IsSmallControl = true };
            label_MemInfo = new Label { Location = new System.Drawing.Point(340, 20), AutoSize = true };
            dgvGifts = new DataGridView
            {
                Location = new System.Drawing.Point(12, 55), Size = new System.Drawing.Size(560, 260), ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = System.Drawing.Color.White
            };
            txtNumber = new TextBox { Location = new System.Drawing.Point(100, 330), Size = new System.Drawing.Size(80, 26), Text = "1" };
            btnExchange = new Button { Location = new System.Drawing.Point(470, 325), Size = new System.Drawing.Size(102, 35), Text = "兑换" };
            searchMember.EventMemberSelected += searchMember_EventMemberSelected;
            btnExchange.Click += btnExchange_Click;
            Controls.AddRange(new Control[] { searchMember, label_MemInfo, dgvGifts, new Label { Text = "兑换数量：", Location = new System.Drawing.Point(12, 333), AutoSize = true }, txtNumber, btnExchange });
            ClientSize = new System.Drawing.Size(584, 372);
            Text = "积分兑换礼品";
            Load += frmExchange_Load;
        }
    }
}
