/*
 * A settlement dialog for one or more billed areas. The constructor stores the areas to settle,
 * their area info, billing rules, area class, festivals, settle time and member card, and
 * subscribes to the static AreaCostAlgorithm.GetCostEvent. Each time that event fires with a cost
 * and a grid row index, the handler writes the row's price and member-discounted amount, adds them
 * to TotalMoney and DiscountMoney, and refreshes the summary labels. Load shows member or walk-in
 * details, the order code and the deposit, then calls loadGoodsOfArea and starts
 * timerCalculationAmount. m_nSettleCount starts at the number of areas and drops by one on each
 * cost event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Common;
using JaldaLio.FormsMember;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;
using System.IO.Ports;
using JaldaLio.Controls;
using ZENRARENControlLibrary;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeAccount : KeyShortcutForm
    {
        private ModelGoods currentSelectModelGoodsInfo;
        public ConsumeProductTempOrde m_CurrentOrderDetail;
        /// <summary>
        /// 区域信息 
        /// </summary>
        private List<ModelAreaInfo> modelAreaList;
        /// <summary>
        /// 计费规则信息 
        /// </summary>
        private List<ModelRule> modelRuleList;
        /// <summary>
        /// 计费规则信息2 
        /// </summary>
        private List<ModelRuleInfo> ruleInfoList;
        /// <summary>
        /// 计费分类信息 
        /// </summary>
        private ModelAreaClass areaClass;
        /// <summary>
        /// 节日信息 
        /// </summary>
        private List<ModelFestival> modelFestivalList;
        /// <summary>
        /// 收费统计
        /// </summary>
        private int m_nSettleCount;
        /// <summary>
        /// 区域编码
        /// </summary>
        private string orderCode;
        /// <summary>
        /// 总金额
        /// </summary>
        private decimal totalMoney;
        /// <summary>
        /// 结算的订单
        /// </summary>
        private List<ModelArea> areaSettleList;
        /// <summary>
        /// 结算时间
        /// </summary>
        private DateTime settleDateTime;
        /// <summary>
        /// 优惠金额
        /// </summary>
        private decimal discountMoney;
        /// <summary>
        /// 场租费
        /// </summary>
        private decimal areaRent;
        /// <summary>
        /// 应收金额
        /// </summary>
        private decimal ysMoney;
        private Dictionary<string, TempOrderStaffMoneyInfo> orderStaffMoneyInfoDic;
        /// <summary>
        /// Created as an empty list in the constructor, before InitializeComponent runs.
        /// </summary>
        public List<ConsumeProductTempOrde> listOrder;
        public DataTable dataTableStaffClass;
        public DataTable dataTableStaff;
        /// <summary>
        /// Backing field of Deposit; Load fills it from the first area info's Deposit.
        /// </summary>
        private decimal ck;
        private string payInfo;
        private decimal gavePoint;
        private List<ModelOrderDetail> orderDetailList;
        /// <summary>
        /// 会员卡信息
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;
        /// <summary>
        /// 订单日志
        /// </summary>
        private ModelOrderLog modelOrderLog;
        private orderSuccessHander orderSuccessHandler;
        private decimal discountedAreaRent;
        private IContainer components;
        private PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private CheckBox chkPrint;
        private Panel panel4;
        private ZENRARENGroupBox groupBox_Query;
        private Label label7;
        private Label lblMemPoint;
        private Label lblMemMoney;
        private Label lblMemLevel;
        private Label label9;
        private Label lblMemName;
        private Label label13;
        private Label label15;
        private ZENRARENGroupBox groupBox1;
        private Label lblPattern;
        private Label label4;
        private Label lblDiscountMoney;
        private Label label10;
        private Label lblAreaRent;
        private Label label8;
        private Label lblPoint;
        private Label label6;
        private Label lblGoodsCost;
        private Label label5;
        private Panel panel1;
        private Label lblAreaName;
        private Label label3;
        private Label lblOrderCode;
        private Label label1;
        private Label label11;
        private Label lblDeposit;
        private Label lblTotalMoney;
        private Label label2;
        private ZENRARENGroupBox groupBox2;
        /// <summary>
        /// Rows are addressed by the index passed to AreaCostAlgorithm_GetCostEvent, so that index
        /// must name an existing row.
        /// </summary>
        private DataGridView dataGridView_List;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSettle;
        private ZenrarenSearchMember searchMemberControl;
        private BackgroundWorker backgroundWorkerSettle;
        /// <summary>
        /// Started as the last timing step of ConsumeAccount_Load, after the goods of the area are
        /// loaded.
        /// </summary>
        private Timer timerCalculationAmount;
        private ZENRARENGroupBox Panl_Staff;
        private Label label30;
        private ComboBox cbxStaff2;
        private ComboBox cbxStaff3;
        private Label label16;
        private Label label29;
        private ComboBox cbxStaff1;
        private CheckBox cbx_SmsConsumeAccountSend;
        private DataGridViewTextBoxColumn Column_Guid;
        private DataGridViewTextBoxColumn GoodsID;
        private DataGridViewTextBoxColumn areaCode;
        private DataGridViewTextBoxColumn goods;
        /// <summary>
        /// The cost handler looks up cells by the names "price" and "money" and writes the
        /// undiscounted and discounted amounts there.
        /// </summary>
        private DataGridViewTextBoxColumn price;
        private DataGridViewTextBoxColumn number;
        private DataGridViewTextBoxColumn money;
        private DataGridViewTextBoxColumn time;

        /// <summary>
        /// ConsumeAccount_Load reads element 0 for the order code and deposit, so this list must
        /// hold at least one item before the form loads.
        /// </summary>
        public List<ModelAreaInfo> AreaInfoList
        {
            get { return this.modelAreaList; }
            set { this.modelAreaList = value; }
        }

        /// <summary>
        /// 计费规则列表
        /// </summary>
        public List<ModelRule> RuleList
        {
            get { return this.modelRuleList; }
            set { this.modelRuleList = value; }
        }

        public List<ModelRuleInfo> RuleInfoList
        {
            get { return this.ruleInfoList; }
            set { this.ruleInfoList = value; }
        }

        public ModelAreaClass AreaClass
        {
            get { return this.areaClass; }
            set { this.areaClass = value; }
        }

        public List<ModelFestival> FestivalList
        {
            get { return this.modelFestivalList; }
            set { this.modelFestivalList = value; }
        }

        /// <summary>
        /// Set in ConsumeAccount_Load to the first area info's OrderCode, the same text shown in
        /// lblOrderCode.
        /// </summary>
        public string OrderCode
        {
            get { return this.orderCode; }
            set { this.orderCode = value; }
        }

        public List<ModelArea> AreaSettleList
        {
            get { return this.areaSettleList; }
            set { this.areaSettleList = value; }
        }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal TotalMoney
        {
            // Starts at zero and grows by each undiscounted cost the handler receives; the member
            // discount never reduces it.
            get { return this.totalMoney; }
            set { this.totalMoney = value; }
        }
        /// <summary>
        /// 结算时间
        /// </summary>
        public DateTime SettleDateTime
        {
            get { return this.settleDateTime; }
            set { this.settleDateTime = value; }
        }

        public ModelMemCard CurrentMemCardInfo
        {
            get { return this.m_modelMemberCardInfo; }
            set { this.m_modelMemberCardInfo = value; }
        }
        /// <summary>
        /// 押金
        /// </summary>
        public decimal Deposit
        {
            // Stored in the field ck; shown in lblDeposit once Load has set it.
            get { return this.ck; }
            set { this.ck = value; }
        }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal DiscountMoney
        {
            // Accumulates each row's amount after the member discount (money1), not the amount
            // saved; with no card level it grows exactly like TotalMoney.
            get { return this.discountMoney; }
            set { this.discountMoney = value; }
        }
        /// <summary>
        /// 场租费
        /// </summary>
        public decimal AreaRent
        {
            // Shown in lblAreaRent every time a cost event arrives.
            get { return this.areaRent; }
            set { this.areaRent = value; }
        }
        /// <summary>
        /// 应收金额
        /// </summary>
        public decimal YingShouMoney
        {
            // Added to TotalMoney to build the text of lblTotalMoney.
            get { return this.ysMoney; }
            set { this.ysMoney = value; }
        }

        /// <summary>
        /// Fields that other members use are created before InitializeComponent, and the inputs are
        /// stored after it. _areaSettleList must not be null, since its Count seeds m_nSettleCount.
        /// </summary>
        public ConsumeAccount(List<ModelArea> _areaSettleList, List<ModelAreaInfo> _areaInfoList, 
            List<ModelRule> _ruleList, List<ModelRuleInfo> _ruleInfoList, ModelAreaClass _areaClass, 
            List<ModelFestival> _festivalList, DateTime _settleDateTime, ModelMemCard _memCard)
        {
            
            this.orderStaffMoneyInfoDic = new Dictionary<string, TempOrderStaffMoneyInfo>();
            this.listOrder = new List<ConsumeProductTempOrde>();
            this.InitializeComponent();
            this.areaSettleList = _areaSettleList;
            this.modelAreaList = _areaInfoList;
            this.modelRuleList = _ruleList;
            this.ruleInfoList = _ruleInfoList;
            this.areaClass = _areaClass;
            this.modelFestivalList = _festivalList;
            this.settleDateTime = _settleDateTime;
            this.m_modelMemberCardInfo = _memCard;
            this.m_nSettleCount = _areaSettleList.Count;

            // The event is static on AreaCostAlgorithm, so the costs come from that class and
            // reach this form through the handler with a row index.
            AreaCostAlgorithm.GetCostEvent += new GetCost(AreaCostAlgorithm_GetCostEvent);//计费
        }

        /// <summary>
        /// 显示费用信息
        /// 委托 返回费用信息
        /// </summary>
        /// <param name="money"></param>
        /// <param name="rowIndex"></param>
        public void AreaCostAlgorithm_GetCostEvent(decimal money, int rowIndex)
        {
            // Holds the amount after the member discount, which is added to DiscountMoney.
            decimal money1 = 0;
            var view = (DataGridViewRow)this.dataGridView_List.Rows[rowIndex];

            if (view == null)
            {
                return;
            }

            // A card that arrived without its level is loaded again by CardID so the discount and
            // point rate below can be read; this replaces CurrentMemCardInfo.
            if (this.CurrentMemCardInfo != null && this.CurrentMemCardInfo.CardLevel == null)
            {
                this.CurrentMemCardInfo = new MemCard().GetMemCardInfo(this.CurrentMemCardInfo.CardID);
            }

            view.Cells["price"].Value = money.ToString(StringConstant.moneyFormat2);

            if (this.CurrentMemCardInfo != null && this.CurrentMemCardInfo.CardLevel != null)
            {
                // The level percent is a multiplier; for example Percent 0.8 on a cost of 50 gives
                // 40.00 in the money cell.
                money1 = this.CurrentMemCardInfo.CardLevel.Percent * money;
                view.Cells["money"].Value = money1.ToString(StringConstant.moneyFormat2);
            }
            else
            {
                // Without a card or a level the row is charged the full cost.
                view.Cells["money"].Value = money.ToString(StringConstant.moneyFormat2);
                money1 = money;
            }

            // One fewer area is left waiting for its cost; the count started at the number of
            // areas to settle.
            this.m_nSettleCount--;
            this.lblAreaRent.Text = this.AreaRent.ToString(StringConstant.moneyFormat2);

            try
            {
                // Walk-in customers use card number "0" and earn no points. Otherwise points are
                // Math.Floor(TotalMoney / CardLevel.Point), for example 125 / 10 gives 12.
                // TotalMoney is read here before this row's money is added, so the shown points
                // cover earlier rows only.
                this.lblPoint.Text = this.CurrentMemCardInfo == null || this.CurrentMemCardInfo.CardID == "0" ? "0" : Math.Floor(TotalMoney / this.CurrentMemCardInfo.CardLevel.Point).ToString();
            }
            catch (Exception)
            {
                // A CardLevel.Point of zero or a missing CardLevel throws here. The handler then
                // returns after the message, leaving this row's price filled in but its amount
                // kept out of TotalMoney and DiscountMoney.
                MessageBoxEx.Show("积分计算错误，请检查会员计费兑换比例是否为零,如果为零请修改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The undiscounted cost is added only after the points step succeeds, so a failed
            // points step leaves the totals unchanged.
            this.TotalMoney = this.TotalMoney + money;

            DiscountMoney = DiscountMoney + money1;

            this.lblPattern.Text = this.TotalMoney.ToString("0.00");
            // For example, YingShouMoney 20 and TotalMoney 60 show 80.00.
            this.lblTotalMoney.Text = (this.YingShouMoney + this.TotalMoney).ToString(StringConstant.moneyFormat2);
            this.lblDiscountMoney.Text = this.DiscountMoney.ToString(StringConstant.moneyFormat2);
        }


        private void ConsumeAccount_Load(object sender, EventArgs e)
        {
            // InitStaffInfo runs whether or not the staff panel is shown.
            this.Panl_Staff.Visible = ZENRARENConfig.Order_AllowStaffMoney;
            this.InitStaffInfo();
            this.chkPrint.Visible = ZENRARENConfig.Print_AutoPrint;
            this.chkPrint.Checked = ZENRARENConfig.Print_AutoPrint;
            // Throws if AreaInfoList is empty.
            this.lblOrderCode.Text = this.AreaInfoList[0].OrderCode;
            // A card number of "0" marks a walk-in customer, so it takes the same branch as having
            // no card.
            if (this.CurrentMemCardInfo != null && this.CurrentMemCardInfo.CardID != "0")
            {
                this.searchMemberControl.txtCardNumber.Text = this.CurrentMemCardInfo.CardID;
                this.lblMemName.Text = this.CurrentMemCardInfo.Name;
                // The level discount the label shows; a card without a level pays full price.
                decimal discount = this.CurrentMemCardInfo.CardLevel == null ? decimal.One : this.CurrentMemCardInfo.CardLevel.Percent;
                // The percent times ten gives the discount in tenths. For example, Percent 0.8
                // shows the level name followed by (8.0折), and Percent 1 shows (不打折).
                this.lblMemLevel.Text = (this.CurrentMemCardInfo.CardLevel == null ? "" : this.CurrentMemCardInfo.CardLevel.LevelName) + "(" + (discount != decimal.One ? (discount * 10).ToString() : "不打") + "折)";
                this.lblMemMoney.Text = this.CurrentMemCardInfo.Money.ToString(StringConstant.moneyFormat2);
                this.lblMemPoint.Text = this.CurrentMemCardInfo.Point.ToString();
            }
            else
            {
                // Walk-in customers show no discount, a zero balance and zero points.
                lblMemName.Text = "散客消费";
                this.lblMemLevel.Text = "不打折";
                this.lblMemMoney.Text = decimal.Zero.ToString(StringConstant.moneyFormat2);
                this.lblMemPoint.Text = "0";
            }
            OrderCode = this.AreaInfoList[0].OrderCode;
            this.Deposit = this.AreaInfoList[0].Deposit;
            this.lblDeposit.Text = this.Deposit.ToString(StringConstant.moneyFormat2);
            // The order code and deposit are set before the goods are loaded and before the timer
            // starts.
            this.loadGoodsOfArea();
            this.timerCalculationAmount.Start();
            // The SMS checkbox is both ticked and visible only when SMS sending is enabled in the
            // configuration.
            this.cbx_SmsConsumeAccountSend.Checked = ZENRARENConfig.isSendSMS;
            this.cbx_SmsConsumeAccountSend.Visible = ZENRARENConfig.isSendSMS;
        }
    }
}
