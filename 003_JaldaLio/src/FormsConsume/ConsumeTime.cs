/*
 * Runs a form for timed consumption. It fills a rule drop-down from BllTimeRule and lists time
 * orders with OrderState 0 from OrderTime one page at a time. It also shows the name, level,
 * balance and points of a member card picked in the search control. Paging state is shared in
 * itemIndex, pageSize, RowCount and where: ShowTimeRuleList reads these fields, gets the total
 * back through RowCount, and then calls bind so the pager shows the same page. The walk-in
 * checkbox switches input between the member search and the temporary text box. A card past its
 * end date is refused and cleared.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TZXControlLibrary.ButtonEx;
using TZXControlLibrary.TextBoxEx;
using TZXCommonFunction;
using JaldaLio;
using JaldaLio.Controls;
using JaldaLio.Modules;
using JaldaLio.TZXControls;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumeTime : KeyShortcutForm
    {
        public ConsumeTime()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The card currently in use. It is set by the search control's member event, and
        /// showMemberInfo sets it back to null when the card has run out.
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo = null;//会员卡信息
        public const int IMAGE_SIZE = 73728;
        ModelOrderTime modelOrderTime = new ModelOrderTime();

        private System.ComponentModel.IContainer components;
        private PanelEx panelEx1;
        private TzxButtonEx buttonX1;
        private System.Windows.Forms.ComboBox cbx_RuleList;
        private TzxTextBoxEx txtSerachCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DataGridView dataGridView_List;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewLinkColumn Column7;
        private System.Windows.Forms.DataGridViewLinkColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        private System.Windows.Forms.Label lblFingerinfo;
        private System.Windows.Forms.Label label_point;
        private System.Windows.Forms.Label label_money;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private TzxTextBoxEx txtTemporary;
        private System.Windows.Forms.CheckBox checkBox_NoMember;
        private System.Windows.Forms.Label label_MemLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_MemName;
        private System.Windows.Forms.Label label3;
        private Pager pager_List;
        private ZenrarenSearchMember searchMemberControl;
        private TzxButtonEx btnVerifyFingerCode;
        private TzxButtonEx btnEndTime;
        private TzxButtonEx btnStartTime;
        private TzxButtonEx btnSerach;

        #region 自定义方法
        string orderCode;
        /// <summary>
        /// Zero-based page index. It is passed both to OrderTime.GetList and to the pager, and is
        /// updated by the paging event.
        /// </summary>
        int itemIndex = 0;
        int pageSize=10;
       /// <summary>
       /// Filled with the total record count through the ref argument of GetList, and then handed
       /// to the pager as RecordCount.
       /// </summary>
       int RowCount= 0;
        /// <summary>
        /// Starts as "1=1" so that later conditions can be appended with a leading " and " without
        /// a special case for the first one.
        /// </summary>
        string where = "1=1";

        /// <summary>
        /// 加载计时规则
        /// </summary>
        public void BindTimeRuleList()
        {
            // The items are cleared first so that calling this again does not add the placeholder
            // and the rules a second time.
            this.cbx_RuleList.Items.Clear();
            //加载计时规则
            DataTable dt = new BllTimeRule().GetList("").Tables[0];
            // The placeholder at index 0 carries the value "0", so selecting index 0 means no rule
            // has been chosen.
            this.cbx_RuleList.Items.Add(new DictionaryEntry("===请选择===", "0"));
            foreach (DataRow item in dt.Rows)
            {
                //加载计时规则
                this.cbx_RuleList.Items.Add(new DictionaryEntry(item["TimeRule"].ToString(),item["ID"].ToString()));
            }
            this.cbx_RuleList.DisplayMember = "Key";
            this.cbx_RuleList.ValueMember = "Value";
            //默认选择第一项
            this.cbx_RuleList.SelectedIndex = 0;
        }

        /// <summary>
        /// 加载计时业务
        /// </summary>
        private void ShowTimeRuleList()
        {
            dataGridView_List.Rows.Clear();

            where += " and OrderState=0 ";
            // The page to fetch comes from itemIndex and pageSize, and RowCount receives the total
            // number of matching rows for the pager.
            DataTable dt = new OrderTime().GetList(itemIndex, pageSize, ref  RowCount, where).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                // The values are positional, so their order must match the grid's column order.
                // The two link columns get the fixed texts 删除 and 结算, and OrderCode, CardType and
                // TimeRuleID follow them. A State of "0" is shown as 场内 and any other value as 场外.
                // An OutTime whose text is exactly "2900" is shown blank.
                dataGridView_List.Rows.Add(
                    dr["ID"],
                    dr["CardID"],
                    dr["MarchTime"],
                    (dr["State"].ToString() == "0" ? "场内" : "场外"),
                    (dr["OutTime"].ToString() == "2900" ? "" : dr["OutTime"].ToString()),
                    dr["StartName"],
                    "删除",
                    "结算",
                    dr["OrderCode"],
                    dr["CardType"],
                    dr["TimeRuleID"]);
            }


            // Rows[0] exists only when the page returned at least one row, so the guard avoids an
            // index error on an empty page.
            if (this.dataGridView_List.Rows.Count != 0)
            {
                //默认选择第一行
                this.dataGridView_List.Rows[0].Selected = true;
            }

            //绑定分页控件
             bind();
        }

       

       /// <summary>
       /// 生成流水号
       /// </summary>
       /// <returns></returns>
        string GetOrderCode()
        {
            // The result is 16 characters long: "JS" followed by fourteen digits built from the
            // current local time down to hundredths of a second. Two calls within the same
            // hundredth of a second therefore return the same code.
            return "JS" + DateTime.Now.ToString("yyMMddHHssmmff");
        }

       #endregion

       #region 消费控件
       
        /// <summary>
        /// 显示会员信息和余额
        /// </summary>
        /// <param name="modelMemCard">会员卡信息</param>
        private void showMemberInfo(ModelMemCard modelMemCard)
        {
            // The rest of the method reads m_modelMemberCardInfo rather than the parameter; the
            // shown caller sets both to the same card before calling.
            if (modelMemCard == null)
            {
                return;
            }

            // A card with IsPast 1 whose end date has passed cannot be used. The state is
            // written as 1 only while State is still 0, so looking up the same card again does not
            // repeat the update.
            if (1 == m_modelMemberCardInfo.IsPast && m_modelMemberCardInfo.PastTime < DateTime.Now)
            {
                if (0 == (int)m_modelMemberCardInfo.State)
                {
                    //已过期,更新会员卡状态
                    new MemCard().UpdateState(m_modelMemberCardInfo.ID, 1);
                }
                // The field is nulled so that nothing later in the form goes on using the expired
                // card.
                m_modelMemberCardInfo = null;
                ClearCurrentMemberInfo();
                MessageBox.Show("对不起,此会员卡有效期限已过,无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                //手动清除附属信息栏(顾客编号，顾客姓名等)
                searchMemberControl.CardID = "";
                return;
            }

            label_MemName.Text = m_modelMemberCardInfo.Name;
            // The level shows Percent times ten as a discount, or 不打 when Percent is exactly 1.
            // For example, a Percent of 0.85 gives "8.50", so the label reads the level name
            // followed by "(8.50折)".
            label_MemLevel.Text = m_modelMemberCardInfo.CardLevel.LevelName + "(" + ((m_modelMemberCardInfo.CardLevel.Percent == decimal.One) ? "不打" : (m_modelMemberCardInfo.CardLevel.Percent * new decimal(10)).ToString()) + "折)";
            // The balance is always shown with two decimals. For example, 12.5 is shown as
            // "12.50".
            label_money.Text = m_modelMemberCardInfo.Money.ToString("0.00");
            label_point.Text = m_modelMemberCardInfo.Point.ToString();
        }

        /// <summary>
        /// 清除会员信息
        /// </summary>
        #endregion

        /// <summary>
        /// 分页
        /// </summary>
        private void bind()
        {
           
            // The page index, page size and total must all be set before Bind, so the pager draws
            // its controls from the current values.
            this.pager_List.CurrentPageIndex = itemIndex;
            this.pager_List.PageSize = pageSize;
            //设置总记录数
            this.pager_List.RecordCount = RowCount;
            this.pager_List.Bind();
            
        }

        private void pager_List_EventPaging(EventPagingArg e)
        {
            // The page chosen in the pager is loaded.
            itemIndex = e.PageIndex;
            // The list is reloaded for the new itemIndex, and the pager is bound again through
            // bind.
            ShowTimeRuleList();
            dataGridView_List.Refresh();
        }

        #region 窗体加载

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsumeTime_Load(object sender, EventArgs e)
        {
            //清除会员信息
            ClearCurrentMemberInfo();
            // 是否按指纹
           btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;
            //显示输入指纹提示
            lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";

            // At load itemIndex is still 0, so the first page of orders is shown. The rule list is
            // filled separately and does not depend on it.
            ShowTimeRuleList();
            BindTimeRuleList();

            // Input starts in the member search, matching the default of the walk-in checkbox
            // being unchecked.
            searchMemberControl.Focus();
        }

        #endregion

        #region 界面控件事件

        /// <summary>
        /// 散客方式选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_NoMember_CheckedChanged(object sender, EventArgs e)
        {
            //门店散客时会员卡搜索控件不可用
            this.searchMemberControl.Enabled = !this.checkBox_NoMember.Checked;
            // Only walk-in mode allows typing in the temporary text box. The member search is
            // disabled at the same time, so exactly one of the two inputs is usable.
            this.txtTemporary.ReadOnly = !this.checkBox_NoMember.Checked;

            //选中门店散客
            if (checkBox_NoMember.Checked)
            {
                // Any member shown before is wiped so its balance and points are not read as
                // belonging to the walk-in customer.
                this.searchMemberControl.txtCardNumber.Text = "";
                this.label_MemLevel.Text = "";
                this.label_MemName.Text = "";
                this.label_money.Text = "";
                this.label_point.Text = "";
                this.txtSerachCard.Text = "";

                this.txtTemporary.Focus();
                this.txtTemporary.Refresh();
            }
            else
            {
                // Leaving walk-in mode discards the typed note, while the member labels are left
                // as they were.
                this.txtTemporary.Text = "";
                this.txtSerachCard.Text = "";
                //用会员卡搜索
                this.searchMemberControl.Focus();
                this.searchMemberControl.Refresh();
            }

        }

        /// <summary>
        /// 搜索事件
        /// </summary>
        private void searchMemberControl_ShanKeSelected()
        {
            // Setting Checked to true raises CheckedChanged when the value changes, and that
            // handler clears the member fields and moves focus to the temporary text box.
            this.checkBox_NoMember.Checked = true;//选择散客模式
            this.searchMemberControl.Enabled = !checkBox_NoMember.Checked;//启用或关闭搜索功能
        }

        /// <summary>
        /// 双击会员显示会员信息
        /// </summary>
        /// <param name="selectedMemInfo"></param>
        private void searchMemberControl_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            // The field must be set before showMemberInfo runs, because that method reads the
            // field and not its parameter.
            m_modelMemberCardInfo = (ModelMemCard)selectedMemInfo;
            showMemberInfo(m_modelMemberCardInfo);
        }

        /// <summary>
        /// 备注录入法修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTemporary_KeyPress(object sender, KeyPressEventArgs e)
        {
            /*
               此处为输入法转换，把全角数字转换成半角
            */
            if ((int)e.KeyChar >= (int)'\xff10' && (int)e.KeyChar <= (int)'\xff19')
            {
                // Full-width digits U+FF10 to U+FF19 lie exactly 0xFEE0 above ASCII '0' to '9'.
                // For example, U+FF15 (５) becomes 0x35 ('5'). Any other key passes through
                // unchanged.
                e.KeyChar = (char)((int)e.KeyChar - 0xfee0);
            }
        }

        #endregion

       

        
    }
}
