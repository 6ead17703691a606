/*
 * A member-card goods return form: it gathers items to return into an in-memory list and rebuilds
 * the return grid, refund amount and refund points from that list. On load it shows a card set
 * beforehand and its consumption history, or else focuses the member search and clears the labels;
 * the print and fingerprint controls follow configuration. A right-click menu drives the work: a
 * history row loads that goods item for return and switches tabs, while the return-list menu
 * re-selects or removes items. m_tempOrderList is the state these paths share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using DevComponents.DotNetBar;
using JaldaLio.FormsMember;
using JaldaLio.ZENRARENControls;
using JaldaLio.Controls;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;
using BelleRa;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeReturn : KeyShortcutForm
    {
        #region 全局变量
        /// <summary>
        /// 当前选择的会员卡
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;
        /// <summary>
        /// 当前会员卡信息
        /// </summary>
        public ModelMemCard CurrentMemCardInfo { get { return m_modelMemberCardInfo; } set { m_modelMemberCardInfo = value; } }

        public string CurrentCardID = "";
        /// <summary>
        /// Goods item that the quantity box applies to, set by SetReturnGoods or by the
        /// change-quantity menu.
        /// </summary>
        private ModelGoods m_currentGoods;
        /// <summary>
        /// Filled from the history row's Price cell with "￥" removed, so "￥12.50" becomes 12.50.
        /// </summary>
        private decimal m_returnPrice;
        /// <summary>
        /// 临时存储订单数据
        /// </summary>
        private List<ConsumeProductTempOrde> m_tempOrderList;
        /// <summary>
        /// 退货金额
        /// </summary>
        private decimal m_returnMoney;
        /// <summary>
        /// 应退金额
        /// </summary>
        private decimal m_payableMoney;
        /// <summary>
        /// 退回积分
        /// </summary>
        private decimal m_returnPoint;
        /// <summary>
        /// 退货数量
        /// </summary>
        private decimal m_returnNumber;
        /// <summary>
        /// When true, BindReturnList adds no points and leaves textBox_Point unchanged.
        /// </summary>
        private bool m_skipPoint;
        private int m_number1;
        private int m_number2;
        private int m_number3;
        private string m_remarkText;

        /// <summary>
        /// 订单流水
        /// </summary>
        private ModelOrderLog m_modelOrderLog;
        #endregion

        #region 控件
        private Label label5;
        #endregion

        public ConsumeReturn()
        {
            InitializeComponent();
            // Created here so FindTempOrder and BindReturnList see an empty list rather than null
            // before any item is added.
            m_tempOrderList = new List<ConsumeProductTempOrde>();
        }

        #region 窗体加载
        private void ConsumeReturn_Load(object sender, EventArgs e)
        {
            // A card assigned through CurrentMemCardInfo before the form is shown lets loading
            // display it and fetch its history at once.
            if (CurrentMemCardInfo != null)
            {
                DisplayForm();
                GetConsumeRecordHistory();
            }
            else
            {
                searchMemberControl.Focus();
                ClearFormLabel();
            }
            // The checkbox is shown, and checked, only when auto-print is configured.
            if (ZENRARENConfig.Print_AutoPrint)
            {
                checkBox_Print.Visible = true;
                checkBox_Print.Checked = ZENRARENConfig.Print_AutoPrint;
            }
            else
            {
                checkBox_Print.Visible = false;
            }
            btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;
            lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";
        }
        #endregion

        #region 设置退换货金额
        /// <summary>
        /// Zeroes the four totals, then sums them and refills the grid from m_tempOrderList, so
        /// calling it again after any change to the list gives the same result.
        /// </summary>
        private void BindReturnList()
        {
            m_returnMoney = 0;
            m_payableMoney = 0;
            m_returnPoint = 0;
            m_returnNumber = 0;
            dataGridView_List.Rows.Clear();
            foreach (ConsumeProductTempOrde current in m_tempOrderList)
            {
                if (!m_skipPoint && m_modelMemberCardInfo != null)
                {
                    if (current.GInfo.Point != 0)
                    {
                        // A nonzero per-item Point takes priority over the card rate. For
                        // example, 5 points × 3 units gives 15.
                        m_returnPoint = m_returnPoint + current.GInfo.Point * current.Number;
                    }
                    else if (Convert.ToDecimal(m_modelMemberCardInfo.CardLevel.Point) != 0)
                    {
                        // A goods item with no own point value earns the discounted line amount
                        // divided by the card level's Point. For example, a discounted price of
                        // 50.00 × 2 at rate 10 gives 10 points.
                        m_returnPoint = m_returnPoint + (current.DiscountPrice * current.Number) / Convert.ToDecimal(m_modelMemberCardInfo.CardLevel.Point);
                    }
                    // With neither, the item adds no points and the earlier items' points stay.
                }
                else
                {
                    // Without points the running total is reset on every item, so it ends at 0.
                    m_returnPoint = 0;
                }
                m_returnNumber = m_returnNumber + current.Number;
                // Return money uses list price and payable money uses discounted price; price 60,
                // discount 50, quantity 2 gives 120 and 100, and only payable is shown.
                m_returnMoney = m_returnMoney + current.GInfo.Price * current.Number;
                m_payableMoney = m_payableMoney + current.DiscountPrice * current.Number;
                // Cell order must follow the grid columns; the first cell, Guid, is read back as
                // Column_Guid by the menu handlers.
                dataGridView_List.Rows.Add(new object[]
				{
					current.Guid,
					current.GInfo.GoodsCode,
					current.GInfo.Name,
					current.GInfo.Price.ToString("0.00"),
					current.DiscountPrice.ToString("0.00"),
					current.Number
				});
            }
            textBox_Money.Text = m_payableMoney.ToString("0.00");
            if (!m_skipPoint)
            {
                // decimal.ToInt32 truncates toward zero, so 10.8 points shows as 10.
                textBox_Point.Text = decimal.ToInt32(m_returnPoint).ToString();
            }
        }
        #endregion

        #region 设置退货商品信息
        /// <summary>
        /// Makes the item current and resets the quantity to 1, ready for the user to type the
        /// return count.
        /// </summary>
        private void SetReturnGoods(ModelGoods goods)
        {
            m_currentGoods = goods;
            label_Info.Text = "产品名称:" + goods.Name;
            textBox_Number.Text = "1";
        }
        #endregion

        #region 根据编码获取临时订单数据
        /// <summary>
        /// Linear search for the first item with this Guid; null when none matches or the list is
        /// null.
        /// </summary>
        private ConsumeProductTempOrde FindTempOrder(string guid)
        {
            if (m_tempOrderList == null)
            {
                return null;
            }
            foreach (ConsumeProductTempOrde current in m_tempOrderList)
            {
                if (current.Guid == guid)
                {
                    return current;
                }
            }
            return null;
        }
        #endregion

        #region 菜单点击事件
        private void ToolStripMenuItem_ChangeNum_Click(object sender, EventArgs e)
        {
            // The clicked item's Name selects which action runs.
            string menuName = (sender as ToolStripMenuItem).Name;
            if (menuName == null)
            {
                return;
            }
            if (menuName == "ToolStripMenuItem_ChangeNum")
            {
                // Reads the Guid of the first selected row, so a row must be selected.
                string guid = dataGridView_List.SelectedRows[0].Cells["Column_Guid"].Value.ToString();
                ConsumeProductTempOrde tempOrder = FindTempOrder(guid);
                // When the matched item has no goods info, nothing is changed.
                if (tempOrder.GInfo == null)
                {
                    return;
                }
                m_currentGoods = tempOrder.GInfo;
                label_Info.Text = "产品名称:" + m_currentGoods.Name;
                this.textBox_Number.Text = "1";
                this.textBox_Number.SelectAll();
                this.textBox_Number.Focus();
                return;
            }
            if (menuName == "ToolStripMenuItem_Delete")
            {
                string guid = dataGridView_List.SelectedRows[0].Cells["Column_Guid"].Value.ToString();
                // Counts items before the first whose Guid matches, giving its position in the
                // list.
                int index = 0;
                foreach (ConsumeProductTempOrde current in m_tempOrderList)
                {
                    if (current.Guid == guid)
                    {
                        break;
                    }
                    index++;
                }
                m_tempOrderList.RemoveAt(index);
                // Rebuilding after removal keeps the totals and the grid in step with the list.
                BindReturnList();
                return;
            }
            if (menuName == "ToolStripMenuItem_CancelGoods")
            {
                // Goods id, pay type, codes, price and order type all come from the first selected
                // history row and are kept in labels and m_returnPrice for the return.
                int goodsID = int.Parse(dataGridView_His.SelectedRows[0].Cells["Column_GoodsID"].Value.ToString());
                string payType = dataGridView_His.SelectedRows[0].Cells["Column_paytype"].Value.ToString();
                string goodsCode = dataGridView_His.SelectedRows[0].Cells["Column_goodscode"].Value.ToString();
                this.label_orderid.Text = payType;
                this.label_goodcode.Text = goodsCode;
                this.label_OrderCode.Text = dataGridView_His.SelectedRows[0].Cells["Column_OrderCode"].Value.ToString();
                m_returnPrice = decimal.Parse(dataGridView_His.SelectedRows[0].Cells["Price"].Value.ToString().Replace("￥", ""));
                string orderType = dataGridView_His.SelectedRows[0].Cells["ordertype"].Value.ToString();
                this.label_ordertype.Text = orderType;
                // The goods are looked up afresh by id, so one removed since the sale stops the
                // return here with a message.
                ModelGoods model = new Goods().GetModel(goodsID);
                if (model == null)
                {
                    MessageBoxEx.Show("对不起,未找到此产品,请检查产品是否已被删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Type 3 goods are refused with a message that package goods cannot be returned
                // alone and the order can be cancelled instead.
                if (model.GoodsType == 3)
                {
                    MessageBoxEx.Show("对不起,套餐商品不允许单独退货,可撤单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                SetReturnGoods(model);
                // Tab index 1 holds the quantity box, which gets focus with its text selected.
                myTabControl1.SelectedIndex = 1;
                this.textBox_Number.Focus();
                this.textBox_Number.SelectAll();
                return;
            }
            if (menuName == "ToolStripMenuItem_CopyOrderCode")
            {
                string orderCode = dataGridView_His.SelectedRows[0].Cells["Column_OrderCode"].Value.ToString();
                // Puts the order code on the clipboard as plain text and confirms it in a message.
                Clipboard.SetData(DataFormats.Text, orderCode);
                MessageBoxEx.Show("订单号:" + orderCode + " 已复制!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
