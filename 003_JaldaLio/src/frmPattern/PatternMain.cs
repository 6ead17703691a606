/*
 * A station console form (partial class) for a venue's point-of-sale program: Load styles the
 * goods grid, prepares the status filter, shows the logged-in user and starts station loading on
 * backgroundWorker1. Toolbar buttons route by their Tag string to modal dialogs. Several of these
 * are given the current station held in zenrarenPatternItemTable, and their change events trigger
 * a reload of stations or goods. The chosen status filter lives in complexItemModel and is swapped
 * in when the combo box changes. Closing asks for confirmation, logs the logout and clears the
 * program-wide reference to this form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.FormsMember;
using DevComponents.DotNetBar;
using JaldaLio.CysaLix.BLL;
using JaldaLio.ZENRARENControls;
using JaldaLio.ZENRARENFunction;
using JaldaLio.FormsConsume;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;


using DevComponents.DotNetBar.Controls;
namespace JaldaLio.frmPattern
{
    public partial class PatternMain : KeyShortcutForm
    {
        ZENRARENControls.ZENRARENPatternItem zenrarenPatternItemTable = null;//桌台视图模式
        int lastGoodsAmount;//最近一次修改指定商品数量
        decimal lastGoodsPrice; //最近一次修改指定商品价格
        decimal lastGoodspercent;//最近一次修改指定商品折扣率
        /// <summary>
        /// Current status filter: set to a "show all" entry with value 4 in Load, then replaced by
        /// whatever ComplexItemModel the status combo box selects.
        /// </summary>
        JaldaLio.FormsMember.ComplexItemModel complexItemModel;
        Color c_Zhanyong = Color.FromArgb(255, 102, 102);
        Color c_TingYong = Color.FromArgb(192, 0, 192);

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.ToolStrip toolStrip_Menu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbtnArea;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnAreaClass;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnRule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardmianID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private DevComponents.DotNetBar.PanelEx panelExStatusBar;
        private DevComponents.DotNetBar.LabelX labelXSystemTime;
        private DevComponents.DotNetBar.LabelX tslblCount;
        private DevComponents.DotNetBar.LabelX tslblName;
        private DevComponents.DotNetBar.LabelX labelXDBServerInfo;
        private DevComponents.DotNetBar.LabelX labelXOperator;
        private DevComponents.DotNetBar.LabelX tslblStop;
        private DevComponents.DotNetBar.LabelX tslbluseIng;
        private DevComponents.DotNetBar.LabelX tslblLeisure;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Money;
        private System.Windows.Forms.Label label13;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSel;
        private System.Windows.Forms.Label lblDeposit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLeisure;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblUseIng;
        private System.Windows.Forms.Label label10;
        private JaldaLio.ZENRARENControls.ZENRARENTabControl tcAreaClass;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiReserve;
        private System.Windows.Forms.ToolStripMenuItem tsmiStop;
        private System.Windows.Forms.ToolStripMenuItem tsmiChange;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetleisure;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteGoods;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.DataGridView goodsListDataGridView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripComboBox tsmtShowStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbtnSX;
        private System.Windows.Forms.Label lblUseTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.Line line1;
        private System.Windows.Forms.RadioButton rbtnALL;
        private System.Windows.Forms.RadioButton rbtnKX;
        private System.Windows.Forms.RadioButton rbtnTY;
        private System.Windows.Forms.RadioButton rbtnZY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private ZENRARENControlLibrary.List.ListView.ZenrarenGridListViewExBottom zenrarenGridListViewExPayKind;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsType;

        private void PatternMain_Load(object sender, EventArgs e)
        {
            string version = "V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = this.Text + "【" + version + "】";
            complexItemModel = new JaldaLio.FormsMember.ComplexItemModel("显示全部" , 4);

            // Only header cells at indexes 0 to 6 are restyled, so the grid needs at least seven
            // columns here, or Columns[i] throws ArgumentOutOfRangeException.
            goodsListDataGridView.RowHeadersVisible = false;
            goodsListDataGridView.Columns[0].HeaderCell.Style.BackColor = Color.White;
            goodsListDataGridView.Columns[1].HeaderCell.Style.BackColor = Color.White;
            goodsListDataGridView.Columns[2].HeaderCell.Style.BackColor = Color.White;
            goodsListDataGridView.Columns[3].HeaderCell.Style.BackColor = Color.White;
            goodsListDataGridView.Columns[4].HeaderCell.Style.BackColor = Color.White;
            goodsListDataGridView.Columns[5].HeaderCell.Style.BackColor = Color.White;
            goodsListDataGridView.Columns[6].HeaderCell.Style.BackColor = Color.White;

            initControlValue();
            // ValueMember and DisplayMember are set before initAreaRoomStatus so that the items it
            // supplies are shown by their display text.
            tsmtShowStatus.ComboBox.ValueMember = "valueMember";
            tsmtShowStatus.ComboBox.DisplayMember = "displayMember";
            initAreaRoomStatus();
            // The handler is attached only after initAreaRoomStatus has filled the combo box, so
            // selection changes raised while filling never reach
            // tsmtShowStatus_SelectedIndexChanged during start-up.
            tsmtShowStatus.ComboBox.SelectedIndexChanged += new EventHandler(tsmtShowStatus_SelectedIndexChanged);

            //显示当前登录用户
            tslblName.Text = ZENRARENVariableClass.User.DisplayName;

            // The tab-change handler is attached before the worker starts, so tab changes made
            // after Load returns are all handled.
            tcAreaClass.SelectedIndexChanged += new EventHandler(tcAreaClass_SelectedIndexChanged);
            // Station loading runs on the background worker, so the station grid is not filled
            // when Load returns; anything that reads zenrarenPatternItemTable right after start-up
            // can still find it null.
            this.backgroundWorker1.RunWorkerAsync();
            // A distance of 0 gives the first panel of splitContainer5 no width or height at
            // start-up.
            this.splitContainer5.SplitterDistance = 0;

            // The detail labels start empty.
            this.lblCurrent.Text = "";
            this.lblUseTime.Text = "";
            this.lblStartTime.Text  = "";
            this.lblName.Text = "";
        }

        /// <summary>
        /// 状态筛选: the chosen status entry becomes the filter and the stations of the selected
        /// tab are shown again.
        /// </summary>
        private void tsmtShowStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as-cast yields null when nothing is selected or the item is not a
            // ComplexItemModel; the early return then keeps the previous filter.
            JaldaLio.FormsMember.ComplexItemModel selected = tsmtShowStatus.SelectedItem as JaldaLio.FormsMember.ComplexItemModel;
            if (selected == null)
            {
                return;
            }
            complexItemModel = selected;
            // With no tab present or selected, the new filter is stored but no reload happens.
            if (tcAreaClass.TabCount > 0 && tcAreaClass.SelectedTab != null)
            {
                loadRoomOfArea();
            }
        }

        /// <summary>
        /// 关闭通知: tells the program that the station console is gone.
        /// </summary>
        private void SendMessagetoE()
        {
            // The static reference is cleared only if it still points at this instance, so another
            // console registered there later is left untouched.
            if (Program.m_mainPatternMain == this)
            {
                Program.m_mainPatternMain = null;
            }
        }

        private void PatternMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The logout line is written to the OPERATION logger before anything else on close,
            // even if SendMessagetoE then fails.
            ZENRARENLogger.GetLogger(ConstClass.OPERATION).Write("Logout Success!");

            // Any exception from SendMessagetoE is swallowed, so closing the form always runs to
            // the end of this handler.
            try
            {
                SendMessagetoE();
            }
            catch (Exception)
            {
            }
        }
        private void PatternMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK calls LogoutBackSystem(false), which does nothing for false, so the close goes
            // ahead. Cancel sets e.Cancel and keeps the console open. The prompt also appears when
            // ExitSys calls Close.
            if (MessageBox.Show("真的要退出程序吗？", "退出程序", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.LogoutBackSystem(false);
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// With bLogOff true, the login form stored in Program.m_loginForm is reused or created,
        /// then shown and brought to the front, and this console is disposed. With false, nothing
        /// happens.
        /// </summary>
        public void LogoutBackSystem(bool bLogOff)
        {

            if (bLogOff)
            {
                if (Program.m_loginForm == null)
                {
                    Program.m_loginForm = new LoginForm();
                }
                Program.m_loginForm.Show();
                Program.m_loginForm.Activate();
                this.Dispose();
            }
        }
        #region
        /// <summary>
        /// Stations are reloaded only when the worker is idle, because RunWorkerAsync throws
        /// InvalidOperationException on a busy BackgroundWorker. A change event that arrives during
        /// a load is dropped, not queued.
        /// </summary>
        public void areaClass_areaClassChangeEvent(object sender, EventArgs e)
        {
            if (!this.backgroundWorker1.IsBusy)
            {
                this.backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 添加桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnArea_Click(object sender, EventArgs e)
        {
            // Only ToolStripButton senders are handled; any other sender returns without effect.
            ToolStripButton button = sender as ToolStripButton;
            if (button == null)
            {
                return;
            }
            // Every button wired to this handler needs a non-null Tag, or ToString throws. A tag
            // that matches no case below does nothing.
            string id = button.Tag.ToString();
            //页面跳转  参数跳转
            switch (id)
            {
                case "jici":
                    // Each dialog here is modal, so the console waits until it closes before going
                    // on.
                    new JaldaLio.FormsConsume.ConsumePayPerViewService().ShowDialog();
                    break;
                case "Area":
                    // The "Area" tag opens AreaClassManagement and links its change event to
                    // areaClass_areaClassChangeEvent. The handler is subscribed before ShowDialog
                    // so that changes made while the dialog is open reload the stations.
                    AreaClassManagement cb = new AreaClassManagement();
                    cb.areaClassChangeEvent += new EventHandler(this.areaClass_areaClassChangeEvent);
                    cb.ShowDialog();
                    break;
                case "AreaClass":
                    // The "AreaClass" tag opens AreaManagement, whose AreaChangeEvent goes to
                    // area_AreaChangeEvent.
                    AreaManagement ga = new AreaManagement();
                    ga.AreaChangeEvent += new System.EventHandler(area_AreaChangeEvent);
                    ga.ShowDialog();
                    break;
                case "MemAdd":
                    new JaldaLio.FormsMember.MemRegister().ShowDialog();
                    break;
                case "MemMoney":
                    new JaldaLio.FormsMember.RechargeMoney().ShowDialog();
                    break;
                case "PrintZD":
                    Pre_Account_Dan();
                    break;
                case "SystemCX":
                    new JaldaLio.FormsMember.frmCardCheck().ShowDialog();
                    break;
                case "SystemSet":
                    new JaldaLio.SystemManager.SystemSetting().ShowDialog();
                    break;
                case "ExitSys":
                    // Close raises FormClosing, so leaving through this button also asks for
                    // confirmation.
                    this.Close();
                    break;
                case "kaitai":
                    // Opening a station requires both a current station item and its AreaModel. If
                    // AreaModel is null, the cast keeps it null and the user is asked to choose a
                    // room. If AreaModel holds some other type, the cast throws
                    // InvalidCastException.
                    if (zenrarenPatternItemTable != null && (JaldaLio.CysaLix.Model.ModelArea)zenrarenPatternItemTable.AreaModel != null)
                    {
                        OpenArea oa = new OpenArea((JaldaLio.CysaLix.Model.ModelArea)zenrarenPatternItemTable.AreaModel);
                        // open_UpdateEvent is subscribed before the modal dialog opens, so updates
                        // raised by OpenArea reach this form.
                        oa.UpdateEvent += new updateEventHandler(open_UpdateEvent);
                        oa.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请选择开台的房间");
                    }
                    break;
                case "xiaof":
                    // Adding items requires the station's AreaInfoModel, the record that carries
                    // OrderCode and CardID; without it the case does nothing.
                    if (zenrarenPatternItemTable.AreaInfoModel != null)
                    {
                        JaldaLio.CysaLix.Model.ModelAreaInfo currentInfo = zenrarenPatternItemTable.AreaInfoModel as JaldaLio.CysaLix.Model.ModelAreaInfo;
                        // The member card is looked up from the order's CardID and passed to the
                        // add-items dialog.
                        JaldaLio.CysaLix.Model.ModelMemCard memCard = new JaldaLio.CysaLix.BLL.MemCard().GetMemCardInfo(currentInfo.CardID);
                        // The same AreaInfoModel is cast directly here for its OrderCode, together
                        // with the station's ModelArea and the looked-up card. loadGoods is linked
                        // to ConsumeChangeEvent so the goods list can refresh while the dialog is
                        // open.
                        AddConsume cc = new AddConsume(((JaldaLio.CysaLix.Model.ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel).OrderCode, (JaldaLio.CysaLix.Model.ModelArea)zenrarenPatternItemTable.AreaModel, memCard);
                        cc.ConsumeChangeEvent += new ConsumeChange(loadGoods);
                        cc.ShowDialog();
                    }
                    break;
                case "jiez":
                    // Checkout collects everything ConsumeAccount needs for the current order: the
                    // member card from the order's CardID, the stations of this area class
                    // carrying the same OrderCode, every AreaInfo record of that order, and the
                    // rules and rule details of the station's area class.
                    JaldaLio.CysaLix.Model.ModelAreaInfo ma = (JaldaLio.CysaLix.Model.ModelAreaInfo)zenrarenPatternItemTable.AreaInfoModel;
                    JaldaLio.CysaLix.Model.ModelMemCard mmc = new JaldaLio.CysaLix.BLL.MemCard().GetMemCardInfo(ma.CardID);
                    JaldaLio.CysaLix.Model.ModelArea area = (JaldaLio.CysaLix.Model.ModelArea)zenrarenPatternItemTable.AreaModel;
                    List<JaldaLio.CysaLix.Model.ModelArea> listArea = new JaldaLio.CysaLix.BLL.Area().GetAreaListByAreaClassIdAndOrderCode(area.AreaClassID, ma.OrderCode);
                    List<JaldaLio.CysaLix.Model.ModelAreaInfo> listAreaInfos = new JaldaLio.CysaLix.BLL.AreaInfo().GetAreaInfoListByOrderCode(ma.OrderCode);
                    List<JaldaLio.CysaLix.Model.ModelRule> listRule = new JaldaLio.CysaLix.BLL.Rule().GetRuleModelListByAreaClassId(area.AreaClassID);
                    List<JaldaLio.CysaLix.Model.ModelRuleInfo> listRuleInfo = new JaldaLio.CysaLix.BLL.RuleInfo().GetRuleInfoModelListByAreaClassId(area.AreaClassID);
                    // Festivals are taken from the area class attached to the selected tab's Tag,
                    // while the rules above use the station's own AreaClassID. A tab whose Tag is
                    // not a ModelAreaClass gives null here, and areaClass.Id then throws.
                    JaldaLio.CysaLix.Model.ModelAreaClass areaClass = tcAreaClass.SelectedTab.Tag as JaldaLio.CysaLix.Model.ModelAreaClass;
                    List<JaldaLio.CysaLix.Model.ModelFestival> listFestival = new JaldaLio.CysaLix.BLL.Festival().GetFestivalListByAreaClassId(areaClass.Id);
                    // DateTime.Now is captured when the dialog is built, so that instant is the
                    // checkout time handed to ConsumeAccount, however long the dialog then stays
                    // open.
                    ConsumeAccount ic = new ConsumeAccount(listArea, listAreaInfos, listRule, listRuleInfo, areaClass, listFestival, DateTime.Now, mmc);
                    // cAccount_CousumeOver is called through orderSuccessEvent when ConsumeAccount
                    // raises it.
                    ic.orderSuccessEvent += new orderSuccessHander(cAccount_CousumeOver);
                    ic.ShowDialog();
                    break;
                case "Rule":
                    // NewRule is opened without any event subscription, so closing it triggers no
                    // reload in this form.
                    NewRule rf = new NewRule();
                    rf.ShowDialog();
                    break;
            }

        }
        #endregion
    }
}
