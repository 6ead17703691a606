/*
 * Shows a member recharge log as a filterable grid with per-category totals, and exports the same
 * query through a FastReport template. On load the form fills the level and type drop-downs and
 * runs a first query; the Query button repeats it. Each query turns the filter controls into a SQL
 * condition fragment held in m_stringCondition, passes it to Recharge.GetReportList, fills
 * dgvRechargeList row by row and adds the amounts into the labels along the bottom and into
 * SumTotalMoney. The export button rebuilds the condition, queries again, and hands that data to
 * the report together with the grid row count, SumTotalMoney and the label texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using JaldaLio.ZENRARENControls;
using NickLee.Common;
using System.Collections;
using FastReport;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.frmReport
{
    public class RechargeReport : KeyShortcutForm
    {
        /// <summary>
        /// Card number that the caller sets before the form loads; when it is not empty, the Load
        /// handler copies it into the member filter box, so the first query is limited to that
        /// card.
        /// </summary>
        public String CurrentCardID;//当前会员卡号
        /// <summary>
        /// Filter text that GetCondition_Recharge builds and GetReportList reads right after it, in
        /// both BindRechargeList and the export handler. It starts with " 1=1 " so that every
        /// filter can be appended with a leading " and ".
        /// </summary>
        private String m_stringCondition;//查询条件
        /// <summary>
        /// Grand total from the last BindRechargeList run: the recharge, point-return, card-payment
        /// and registration sums added together, without gift money. The export handler passes it
        /// as the sumMoney parameter.
        /// </summary>
        protected decimal SumTotalMoney;//统计金额

        public RechargeReport()
        {
            // Creates the controls and hooks up the Load handler and the Query and Export click
            // handlers; buttonX1 has no handler and only carries DialogResult.Cancel.
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label lbl_CardPayMoney_Recharge;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox myGroupBox5;
        private System.Windows.Forms.Label lbl_NoData_Recharge;
        private System.Windows.Forms.DataGridView dgvRechargeList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn RechargePayInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.Label lbl_Give_Recharge;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_RegisterMoney_Recharge;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox1;
        private JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox txt_Money_Recharge;
        private System.Windows.Forms.DateTimePicker dtp_End_Recharge;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtp_Start_Recharge;
        private System.Windows.Forms.ComboBox cbx_Type_Recharge;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox OgohPuBcv;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbx_CardLevel_Recharge;
        private System.Windows.Forms.Label label2;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txt_MemInfo_Recharge;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_PointMoney_Recharge;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_TotalMoney_Recharge;
        private System.Windows.Forms.Label lbl_GiveMoney_Recharge;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btn_Query_CommissionLog;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btn_Print_CommissionLog;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;

        #region 绑定会员等级
        //绑定会员等级
        public void BindCardLevel()
        {
            // Clearing first means a repeated call does not duplicate the entries.
            cbx_CardLevel_Recharge.Items.Clear();//清除集合元素

            DataSet Datasetlist = new CardLevel().GetList();
            // Index 0 means no level filter, and GetCondition_Recharge skips index 0 for that
            // reason, so this entry must stay first.
            cbx_CardLevel_Recharge.Items.Add(new DictionaryEntry("所有等级", "0"));
            foreach (DataRow dr in Datasetlist.Tables[0].Rows)
            {
                // Each item is a DictionaryEntry of display name and level ID;
                // GetCondition_Recharge casts the selected item back to read the ID.
                cbx_CardLevel_Recharge.Items.Add(new DictionaryEntry(dr["LevelName"].ToString(), dr["ID"].ToString()));
            }
            cbx_CardLevel_Recharge.DisplayMember = "Key";
            cbx_CardLevel_Recharge.ValueMember = "Value";
            cbx_CardLevel_Recharge.SelectedIndex = 0;
        }
        #endregion
        #region 绑定充值类型
        /// <summary>
        /// 绑定充值类型
        /// </summary>
        public void BindRechargeType()
        {
            // Each value is a type code kept as a string and inserted unquoted as
            // hy_czjl_t.[Type]; "-1" adds no filter. The list is not cleared first, and the Load
            // handler is the only caller.
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("所有类型", "-1"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("卡片付费", "0"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("现金充值", "1"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("现金充次", "2"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("积分返余额", "4"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("登记初始化", "5"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("银联充值", "6"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("银联充次", "7"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("微信充值", "8"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("微信充次", "9"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("支付宝充值", "10"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("支付宝充次", "11"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("联合充值", "12"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("联合充次", "13"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("星支付充值", "15"));
            cbx_Type_Recharge.Items.Add(new DictionaryEntry("星支付充次", "16"));

            cbx_Type_Recharge.DisplayMember = "Key";
            cbx_Type_Recharge.ValueMember = "Value";
            cbx_Type_Recharge.SelectedIndex = 0;
        }
        #endregion
        #region  获取收入日志支付详情
        /// <summary>
        /// 获取收入日志支付详情
        /// </summary>
        public string GetRechargePayInfo(string moneyinfo)
        {
            string result = "";
            // The input is a '|'-separated list of amounts whose position selects the payment
            // method, e.g. "50|20|0" splits into three parts and yields "余额:50.00现金:20.00".
            string[] arrayinfo = moneyinfo.Split('|');
            //0:余额  1:现金  2:银联卡  3:微信  4:支付宝  6:星支付
            if (arrayinfo.Length > 0)
            {
                // Each part that is empty, "0" or "0.00" is left out. Any other part goes through
                // decimal.Parse under the current culture, so a part that is not a number throws a
                // FormatException.
                if (arrayinfo[0] != "" && arrayinfo[0] != "0" && arrayinfo[0] != "0.00")
                {
                    result = result + "余额:" + decimal.Parse(arrayinfo[0]).ToString("0.00");
                }
            }
            if (arrayinfo.Length > 1)
            {
                if (arrayinfo[1] != "" && arrayinfo[1] != "0" && arrayinfo[1] != "0.00")
                {
                    result = result + "现金:" + decimal.Parse(arrayinfo[1]).ToString("0.00");
                }
            }
            if (arrayinfo.Length > 2)
            {
                if (arrayinfo[2] != "" && arrayinfo[2] != "0" && arrayinfo[2] != "0.00")
                {
                    result = result + "银联:" + decimal.Parse(arrayinfo[2]).ToString("0.00");
                }
            }
            if (arrayinfo.Length > 3)
            {
                if (arrayinfo[3] != "" && arrayinfo[3] != "0" && arrayinfo[3] != "0.00")
                {
                    result = result + "微信:" + decimal.Parse(arrayinfo[3]).ToString("0.00");
                }
            }
            if (arrayinfo.Length > 4)
            {
                if (arrayinfo[4] != "" && arrayinfo[4] != "0" && arrayinfo[4] != "0.00")
                {
                    result = result + "支付宝:" + decimal.Parse(arrayinfo[4]).ToString("0.00");
                }
            }
            // Position 5 is not read; position 6 is shown as 星支付 and needs at least seven parts,
            // e.g. "0|0|0|0|0|0|8" gives "星支付:8.00".
            if (arrayinfo.Length > 6)
            {
                if (arrayinfo[6] != "" && arrayinfo[6] != "0" && arrayinfo[6] != "0.00")
                {
                    result = result + "星支付:" + decimal.Parse(arrayinfo[6]).ToString("0.00");
                }
            }
            // The labels are joined with no separator, and the result is an empty string when
            // every part is zero or missing.
            return result;
        }
        #endregion
        #region 得到查询条件
        //得到查询条件
        public void GetCondition_Recharge()
        {
            // Reset on each call so that filters from an earlier query never carry over.
            m_stringCondition = " 1=1 ";
            if (txt_MemInfo_Recharge.Text != "")
            {
                // Doubling single quotes keeps a name such as O'Neil from ending the SQL string
                // literal early.
                string memInfo = txt_MemInfo_Recharge.Text.Replace("'", "''");
                // One text box matches four fields: the card ID, mobile and card-face number must
                // match exactly (only the mobile is trimmed), while the name matches as a
                // substring.
                m_stringCondition = m_stringCondition + " and (hy_czjl_t.CardID='" + memInfo + "' or hy_gl_zl.Name like '%" + memInfo + "%' or hy_gl_zl.Mobile='" + memInfo.Trim() + "' or hy_gl_zl.CardmianID='" + memInfo + "')";
            }
            // An empty box or "0.00" means no amount filter.
            if (txt_Money_Recharge.Text != "" && txt_Money_Recharge.Text != "0.00")
            {
                decimal money;
                // The currency sign is stripped before parsing; text that still fails to parse
                // adds no filter.
                if (decimal.TryParse(txt_Money_Recharge.Text.Replace("￥", ""), out money))
                {
                    // The operator is the text of OgohPuBcv (">=", "<=" or "="), and the invariant
                    // culture keeps a '.' decimal point; e.g. "￥100.50" with ">=" appends " and
                    // hy_czjl_t.[Money]>=100.50".
                    m_stringCondition = m_stringCondition + " and hy_czjl_t.[Money]" + OgohPuBcv.Text + money.ToString(CultureInfo.InvariantCulture);
                }
            }
            // SelectedItem is null until BindRechargeType has run; in that case no type filter is
            // added.
            if (cbx_Type_Recharge.SelectedItem != null)
            {
                DictionaryEntry cbiTypeItem = (DictionaryEntry)cbx_Type_Recharge.SelectedItem;
                if (cbiTypeItem.Value.ToString() != "-1")
                {
                    m_stringCondition = m_stringCondition + " and hy_czjl_t.[Type]=" + cbiTypeItem.Value.ToString();
                }
            }
            // Index -1 (nothing selected) and index 0 ("所有等级") both leave levels unfiltered.
            if (cbx_CardLevel_Recharge.SelectedIndex != -1 && cbx_CardLevel_Recharge.SelectedIndex != 0)
            {
                DictionaryEntry cbiTypeItem = (DictionaryEntry)cbx_CardLevel_Recharge.SelectedItem;
                m_stringCondition = m_stringCondition + " and hy_lx_t.ID=" + cbiTypeItem.Value.ToString();
            }
            if (dtp_Start_Recharge.Checked)
            {
                m_stringCondition = m_stringCondition + " and hy_czjl_t.CreateTime >= #" + dtp_Start_Recharge.Value.ToShortDateString() + " 00:00#";
            }
            if (dtp_End_Recharge.Checked)
            {
                m_stringCondition = m_stringCondition + " and hy_czjl_t.CreateTime <= #" + dtp_End_Recharge.Value.ToShortDateString() + " 23:59:59#";
            }
        }
        #endregion
        #region 绑定支付日志
        /// <summary>
        /// 绑定支付日志
        /// </summary>
        public void BindRechargeList()
        {
            decimal Money2 = 0;//卡片付费
            decimal Money3 = 0;//赠送
            decimal Money4 = 0;//积分返余额
            decimal Money9 = 0;//会员卡初始化
            decimal MoneySum = 0;//合计
            // The grid is filled by hand rather than bound, so old rows must be removed before
            // refilling.
            dgvRechargeList.Rows.Clear();
            String strType;

            // The condition is rebuilt from the current control values before each query.
            GetCondition_Recharge();
            DataSet DataSetlist = new Recharge().GetReportList(m_stringCondition);
            // Shows the "暂无信息" label over the grid only when the query returns no rows.
            if (DataSetlist.Tables[0].Rows.Count > 0)
            {
                lbl_NoData_Recharge.Visible = false;
            }
            else
            {
                lbl_NoData_Recharge.Visible = true;
            }

            foreach (DataRow dr in DataSetlist.Tables[0].Rows)
            {
                // The Type code picks both the grid text and the total the amount goes into: 0
                // goes to Money2, 4 to Money4, 5 to Money9, and 1, 2 and 6–16 go to MoneySum. Each
                // amount is rounded to two decimals before it is added.
                if (dr["Type"].ToString() == "0")//卡片付费
                {
                    Money2 = Money2 + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "卡片付费";
                }
                else if (dr["Type"].ToString() == "4")//积分返余额
                {
                    Money4 = Money4 + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "积分返余额";
                }
                else if (dr["Type"].ToString() == "1")//现金充值
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "现金充值";
                }
                else if (dr["Type"].ToString() == "5")//登记初始化
                {
                    Money9 = Money9 + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "登记初始化充值";
                }
                else if (dr["Type"].ToString() == "10")//支付宝充值
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "支付宝充值";
                }
                else if (dr["Type"].ToString() == "6")//银联充值
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "银联充值";
                }
                else if (dr["Type"].ToString() == "15")//星支付充值
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "星支付充值";
                }
                else if (dr["Type"].ToString() == "8")//微信充值
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "微信充值";
                }
                else if (dr["Type"].ToString() == "2")//现金充次
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "现金充次";
                }
                else if (dr["Type"].ToString() == "11")//支付宝充次
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "支付宝充次";
                }
                else if (dr["Type"].ToString() == "7")//银联充次
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "银联充次";
                }
                else if (dr["Type"].ToString() == "16")//星支付充次
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "星支付充次";
                }
                else if (dr["Type"].ToString() == "14")//余额充次
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "余额充次";
                }
                else if (dr["Type"].ToString() == "9")//微信充次
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "微信充次";
                }
                else if (dr["Type"].ToString() == "13")
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "联合充次";
                }
                else if (dr["Type"].ToString() == "12")
                {
                    MoneySum = MoneySum + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "联合充值";
                }
                else
                {
                    // Any code not listed above, including an empty Type, gets a blank type text
                    // and is added to Money4.
                    Money4 = Money4 + Math.Round(decimal.Parse(dr["Money"].ToString()), 2);
                    strType = "";
                }
                // An empty GiveMoney is written back as "0" into the DataRow itself, so both
                // decimal.Parse calls below get a number.
                if (dr["GiveMoney"].ToString() == "")
                {
                    dr["GiveMoney"] = "0";
                }
                // Gift money is summed for every row, whatever its type, and is kept out of
                // SumTotalMoney.
                Money3 = Money3 + Math.Round(decimal.Parse(dr["GiveMoney"].ToString()), 2);
                // The values follow the grid's column order: card, name, level, type, amount,
                // payment details, time, gift, remark.
                dgvRechargeList.Rows.Add(
                dr["CardID"], dr["MemName"], dr["LevelName"], strType, dr["Money"],
                GetRechargePayInfo(dr["MoneyInfo"].ToString()), dr["CreateTime"], decimal.Parse(dr["GiveMoney"].ToString()).ToString("0.00"), dr["remark"]);

            }
            // Example: rows of type 1 for 100, type 0 for 30 and type 4 for 5 with a gift of 10
            // give totals 100.00, card pay 30.00, points 5.00 and gift 10.00.
            lbl_TotalMoney_Recharge.Text = MoneySum.ToString("#0.00");
            lbl_GiveMoney_Recharge.Text = Money3.ToString("#0.00");
            lbl_PointMoney_Recharge.Text = Money4.ToString("#0.00");
            lbl_CardPayMoney_Recharge.Text = Money2.ToString("#0.00");
            lbl_RegisterMoney_Recharge.Text = Money9.ToString("#0.00");
            // Continuing the example, SumTotalMoney is 100 + 5 + 30 + 0 = 135.
            SumTotalMoney = MoneySum + Money4 + Money2 + Money9;
        }
        #endregion
        #region 充值日志加载
        //充值日志加载
        private void RechargeReport_Load(object sender, EventArgs e)
        {
            // A non-empty CurrentCardID pre-fills the member filter. Otherwise the focus goes to
            // that box so the user can type straight away.
            if (CurrentCardID != "")
            {
                txt_MemInfo_Recharge.Text = CurrentCardID;
            }
            else
            {
                txt_MemInfo_Recharge.Focus();
                txt_MemInfo_Recharge.Select();
            }
            // Both pickers start at today, so the first query covers the current day whenever the
            // pickers are checked.
            dtp_Start_Recharge.Text = DateTime.Now.ToShortDateString();//将开始日期设为当天日期
            dtp_End_Recharge.Text = DateTime.Now.ToShortDateString();//将结束日期设为当天日期
            // Index 0 is ">=", the comparison used for the amount filter.
            OgohPuBcv.SelectedIndex = 0;
            // Both drop-downs must be filled before BindRechargeList; otherwise
            // GetCondition_Recharge sees no selection and skips the type and level filters.
            BindCardLevel();//绑定会员等级
            BindRechargeType();//绑定充值类型
            BindRechargeList();
        }
        #endregion
        //查询
        private void btn_Query_CommissionLog_Click(object sender, EventArgs e)
        {
            // Reruns the whole query with the current filter values, which replaces the rows and
            // all the totals.
            BindRechargeList();
        }
        //打印充值报表
        private void btn_Print_CommissionLog_Click(object sender, EventArgs e)
        {
            // Nothing is exported while the grid is empty.
            if (dgvRechargeList.Rows.Count == 0) return;
            // The report data comes from a new query on the current controls, while the row count
            // and totals come from the grid and labels of the last BindRechargeList run. If the
            // filters changed since then, the two can differ.
            GetCondition_Recharge();
            Report report1 = new Report();
            DataSet DataSetlist = new Recharge().GetReportList(m_stringCondition);
            // The table is renamed so that it matches the data source name "Table" that the report
            // template refers to.
            DataSetlist.Tables[0].TableName = "Table";
            // The report layout is loaded from the embedded resource string hy_cc_tj_gl.
            report1.LoadFromString(Properties.Resources.hy_cc_tj_gl);
            report1.RegisterData(DataSetlist);
            // The totals are passed as the label strings already formatted as "#0.00", while
            // sumMoney is passed as a decimal.
            report1.SetParameterValue("rows", dgvRechargeList.Rows.Count);
            report1.SetParameterValue("sumMoney", SumTotalMoney);
            report1.SetParameterValue("RechargeMoney", lbl_TotalMoney_Recharge.Text);
            report1.SetParameterValue("SendMoney", lbl_GiveMoney_Recharge.Text);
            report1.SetParameterValue("ReturnMoney", lbl_PointMoney_Recharge.Text);
            report1.SetParameterValue("InIMoney", lbl_RegisterMoney_Recharge.Text);
            report1.SetParameterValue("CardInitMoney", lbl_CardPayMoney_Recharge.Text);

            // The report is shown first and then disposed once Show returns.
            report1.Show();
            report1.Dispose();
        }


        //释放资源
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization, and the base form is always disposed too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RechargeReport));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lbl_CardPayMoney_Recharge = new System.Windows.Forms.Label();
            this.myGroupBox5 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.lbl_NoData_Recharge = new System.Windows.Forms.Label();
            this.dgvRechargeList = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RechargePayInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_Give_Recharge = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_RegisterMoney_Recharge = new System.Windows.Forms.Label();
            this.groupBox1 = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.txt_Money_Recharge = new JaldaLio.ZENRARENControls.ZENRARENMoneyTextBox();
            this.dtp_End_Recharge = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtp_Start_Recharge = new System.Windows.Forms.DateTimePicker();
            this.cbx_Type_Recharge = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.OgohPuBcv = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbx_CardLevel_Recharge = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_MemInfo_Recharge = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_PointMoney_Recharge = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_TotalMoney_Recharge = new System.Windows.Forms.Label();
            this.lbl_GiveMoney_Recharge = new System.Windows.Forms.Label();
            this.btn_Query_CommissionLog = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btn_Print_CommissionLog = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            this.myGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRechargeList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.lbl_CardPayMoney_Recharge);
            this.panelEx1.Controls.Add(this.myGroupBox5);
            this.panelEx1.Controls.Add(this.lbl_Give_Recharge);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.label11);
            this.panelEx1.Controls.Add(this.lbl_RegisterMoney_Recharge);
            this.panelEx1.Controls.Add(this.groupBox1);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.lbl_PointMoney_Recharge);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.lbl_TotalMoney_Recharge);
            this.panelEx1.Controls.Add(this.lbl_GiveMoney_Recharge);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1030, 653);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // lbl_CardPayMoney_Recharge
            // 
            this.lbl_CardPayMoney_Recharge.AutoSize = true;
            this.lbl_CardPayMoney_Recharge.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CardPayMoney_Recharge.Location = new System.Drawing.Point(781, 615);
            this.lbl_CardPayMoney_Recharge.Name = "lbl_CardPayMoney_Recharge";
            this.lbl_CardPayMoney_Recharge.Size = new System.Drawing.Size(36, 20);
            this.lbl_CardPayMoney_Recharge.TabIndex = 25;
            this.lbl_CardPayMoney_Recharge.Text = "0.00";
            // 
            // myGroupBox5
            // 
            this.myGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox5.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.myGroupBox5.Controls.Add(this.lbl_NoData_Recharge);
            this.myGroupBox5.Controls.Add(this.dgvRechargeList);
            this.myGroupBox5.Location = new System.Drawing.Point(12, 110);
            this.myGroupBox5.Name = "myGroupBox5";
            this.myGroupBox5.Size = new System.Drawing.Size(1006, 490);
            this.myGroupBox5.TabIndex = 27;
            this.myGroupBox5.TabStop = false;
            // 
            // lbl_NoData_Recharge
            // 
            this.lbl_NoData_Recharge.AutoSize = true;
            this.lbl_NoData_Recharge.BackColor = System.Drawing.Color.White;
            this.lbl_NoData_Recharge.Location = new System.Drawing.Point(383, 195);
            this.lbl_NoData_Recharge.Name = "lbl_NoData_Recharge";
            this.lbl_NoData_Recharge.Size = new System.Drawing.Size(83, 20);
            this.lbl_NoData_Recharge.TabIndex = 3;
            this.lbl_NoData_Recharge.Text = "暂无信息......";
            // 
            // dgvRechargeList
            // 
            this.dgvRechargeList.AllowUserToAddRows = false;
            this.dgvRechargeList.AllowUserToDeleteRows = false;
            this.dgvRechargeList.BackgroundColor = System.Drawing.Color.White;
            this.dgvRechargeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRechargeList.ColumnHeadersHeight = 25;
            this.dgvRechargeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column1,
            this.Column4,
            this.Column5,
            this.RechargePayInfo,
            this.Column6,
            this.Column8,
            this.Column7});
            this.dgvRechargeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRechargeList.Location = new System.Drawing.Point(3, 22);
            this.dgvRechargeList.Name = "dgvRechargeList";
            this.dgvRechargeList.ReadOnly = true;
            this.dgvRechargeList.RowHeadersVisible = false;
            this.dgvRechargeList.RowTemplate.Height = 23;
            this.dgvRechargeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRechargeList.Size = new System.Drawing.Size(1000, 465);
            this.dgvRechargeList.TabIndex = 0;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.HeaderText = "会员卡号";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.HeaderText = "会员姓名";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "会员类别";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.HeaderText = "类型";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "0.00";
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "支付金额";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // RechargePayInfo
            // 
            this.RechargePayInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RechargePayInfo.HeaderText = "支付详情";
            this.RechargePayInfo.Name = "RechargePayInfo";
            this.RechargePayInfo.ReadOnly = true;
            this.RechargePayInfo.Width = 120;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.HeaderText = "充值时间";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 130;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column8.HeaderText = "赠送金额";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column7.HeaderText = "备注";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 325;
            // 
            // lbl_Give_Recharge
            // 
            this.lbl_Give_Recharge.AutoSize = true;
            this.lbl_Give_Recharge.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Give_Recharge.Location = new System.Drawing.Point(163, 615);
            this.lbl_Give_Recharge.Name = "lbl_Give_Recharge";
            this.lbl_Give_Recharge.Size = new System.Drawing.Size(82, 20);
            this.lbl_Give_Recharge.TabIndex = 18;
            this.lbl_Give_Recharge.Text = "赠送总金额:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(313, 615);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 20);
            this.label9.TabIndex = 20;
            this.label9.Text = "积分返总金额:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(655, 615);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.TabIndex = 24;
            this.label11.Text = "卡片付费总金额:";
            // 
            // lbl_RegisterMoney_Recharge
            // 
            this.lbl_RegisterMoney_Recharge.AutoSize = true;
            this.lbl_RegisterMoney_Recharge.BackColor = System.Drawing.Color.Transparent;
            this.lbl_RegisterMoney_Recharge.Location = new System.Drawing.Point(603, 615);
            this.lbl_RegisterMoney_Recharge.Name = "lbl_RegisterMoney_Recharge";
            this.lbl_RegisterMoney_Recharge.Size = new System.Drawing.Size(36, 20);
            this.lbl_RegisterMoney_Recharge.TabIndex = 23;
            this.lbl_RegisterMoney_Recharge.Text = "0.00";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox1.Controls.Add(this.btn_Query_CommissionLog);
            this.groupBox1.Controls.Add(this.buttonX1);
            this.groupBox1.Controls.Add(this.txt_Money_Recharge);
            this.groupBox1.Controls.Add(this.dtp_End_Recharge);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtp_Start_Recharge);
            this.groupBox1.Controls.Add(this.cbx_Type_Recharge);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.OgohPuBcv);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbx_CardLevel_Recharge);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_MemInfo_Recharge);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_Print_CommissionLog);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1006, 92);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据查询";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(912, 28);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.Size = new System.Drawing.Size(86, 44);
            this.buttonX1.TabIndex = 40;
            this.buttonX1.Text = "退出";
            this.buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // txt_Money_Recharge
            // 
            this.txt_Money_Recharge.Location = new System.Drawing.Point(141, 54);
            this.txt_Money_Recharge.Name = "txt_Money_Recharge";
            this.txt_Money_Recharge.Size = new System.Drawing.Size(46, 26);
            this.txt_Money_Recharge.TabIndex = 37;
            // 
            // dtp_End_Recharge
            // 
            this.dtp_End_Recharge.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_End_Recharge.Location = new System.Drawing.Point(464, 54);
            this.dtp_End_Recharge.Name = "dtp_End_Recharge";
            this.dtp_End_Recharge.ShowCheckBox = true;
            this.dtp_End_Recharge.Size = new System.Drawing.Size(144, 26);
            this.dtp_End_Recharge.TabIndex = 35;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(431, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 20);
            this.label5.TabIndex = 34;
            this.label5.Text = "至";
            // 
            // dtp_Start_Recharge
            // 
            this.dtp_Start_Recharge.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Start_Recharge.Location = new System.Drawing.Point(282, 54);
            this.dtp_Start_Recharge.Name = "dtp_Start_Recharge";
            this.dtp_Start_Recharge.ShowCheckBox = true;
            this.dtp_Start_Recharge.Size = new System.Drawing.Size(139, 26);
            this.dtp_Start_Recharge.TabIndex = 33;
            this.dtp_Start_Recharge.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // cbx_Type_Recharge
            // 
            this.cbx_Type_Recharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_Type_Recharge.FormattingEnabled = true;
            this.cbx_Type_Recharge.Location = new System.Drawing.Point(622, 21);
            this.cbx_Type_Recharge.Name = "cbx_Type_Recharge";
            this.cbx_Type_Recharge.Size = new System.Drawing.Size(100, 28);
            this.cbx_Type_Recharge.TabIndex = 32;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(537, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 31;
            this.label6.Text = "充值类型：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(199, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "充值日期：";
            // 
            // OgohPuBcv
            // 
            this.OgohPuBcv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OgohPuBcv.FormattingEnabled = true;
            this.OgohPuBcv.Items.AddRange(new object[] {
            ">=",
            "<=",
            "="});
            this.OgohPuBcv.Location = new System.Drawing.Point(91, 53);
            this.OgohPuBcv.Name = "OgohPuBcv";
            this.OgohPuBcv.Size = new System.Drawing.Size(44, 28);
            this.OgohPuBcv.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "充值金额：";
            // 
            // cbx_CardLevel_Recharge
            // 
            this.cbx_CardLevel_Recharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_CardLevel_Recharge.FormattingEnabled = true;
            this.cbx_CardLevel_Recharge.Location = new System.Drawing.Point(425, 20);
            this.cbx_CardLevel_Recharge.Name = "cbx_CardLevel_Recharge";
            this.cbx_CardLevel_Recharge.Size = new System.Drawing.Size(100, 28);
            this.cbx_CardLevel_Recharge.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(340, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "会员类别：";
            // 
            // txt_MemInfo_Recharge
            // 
            this.txt_MemInfo_Recharge.BorderColor = System.Drawing.Color.DimGray;
            this.txt_MemInfo_Recharge.HasBorder = true;
            this.txt_MemInfo_Recharge.ItemHeight = 0;
            this.txt_MemInfo_Recharge.Location = new System.Drawing.Point(221, 20);
            this.txt_MemInfo_Recharge.Name = "txt_MemInfo_Recharge";
            this.txt_MemInfo_Recharge.NullText = "";
            this.txt_MemInfo_Recharge.NullTextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_MemInfo_Recharge.NullTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txt_MemInfo_Recharge.Size = new System.Drawing.Size(111, 26);
            this.txt_MemInfo_Recharge.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员卡号/卡面号/手机号/姓名：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(477, 615);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 20);
            this.label13.TabIndex = 22;
            this.label13.Text = "登记初始总金额:";
            // 
            // lbl_PointMoney_Recharge
            // 
            this.lbl_PointMoney_Recharge.AutoSize = true;
            this.lbl_PointMoney_Recharge.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PointMoney_Recharge.Location = new System.Drawing.Point(425, 615);
            this.lbl_PointMoney_Recharge.Name = "lbl_PointMoney_Recharge";
            this.lbl_PointMoney_Recharge.Size = new System.Drawing.Size(36, 20);
            this.lbl_PointMoney_Recharge.TabIndex = 21;
            this.lbl_PointMoney_Recharge.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(13, 615);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 20);
            this.label7.TabIndex = 16;
            this.label7.Text = "充值总金额:";
            // 
            // lbl_TotalMoney_Recharge
            // 
            this.lbl_TotalMoney_Recharge.AutoSize = true;
            this.lbl_TotalMoney_Recharge.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TotalMoney_Recharge.Location = new System.Drawing.Point(111, 615);
            this.lbl_TotalMoney_Recharge.Name = "lbl_TotalMoney_Recharge";
            this.lbl_TotalMoney_Recharge.Size = new System.Drawing.Size(36, 20);
            this.lbl_TotalMoney_Recharge.TabIndex = 17;
            this.lbl_TotalMoney_Recharge.Text = "0.00";
            // 
            // lbl_GiveMoney_Recharge
            // 
            this.lbl_GiveMoney_Recharge.AutoSize = true;
            this.lbl_GiveMoney_Recharge.BackColor = System.Drawing.Color.Transparent;
            this.lbl_GiveMoney_Recharge.Location = new System.Drawing.Point(261, 615);
            this.lbl_GiveMoney_Recharge.Name = "lbl_GiveMoney_Recharge";
            this.lbl_GiveMoney_Recharge.Size = new System.Drawing.Size(36, 20);
            this.lbl_GiveMoney_Recharge.TabIndex = 19;
            this.lbl_GiveMoney_Recharge.Text = "0.00";
            // 
            // btn_Query_CommissionLog
            // 
            this.btn_Query_CommissionLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Query_CommissionLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Query_CommissionLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Query_CommissionLog.ForeColor = System.Drawing.Color.White;
            this.btn_Query_CommissionLog.ImageTextSpace = 5;
            this.btn_Query_CommissionLog.Location = new System.Drawing.Point(728, 28);
            this.btn_Query_CommissionLog.Name = "btn_Query_CommissionLog";
            this.btn_Query_CommissionLog.Size = new System.Drawing.Size(86, 44);
            this.btn_Query_CommissionLog.TabIndex = 38;
            this.btn_Query_CommissionLog.Text = "查询";
            this.btn_Query_CommissionLog.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Query_CommissionLog.Click += new System.EventHandler(this.btn_Query_CommissionLog_Click);
            // 
            // btn_Print_CommissionLog
            // 
            this.btn_Print_CommissionLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Print_CommissionLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Print_CommissionLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(153)))), ((int)(((byte)(215)))));
            this.btn_Print_CommissionLog.ForeColor = System.Drawing.Color.White;
            this.btn_Print_CommissionLog.ImageTextSpace = 5;
            this.btn_Print_CommissionLog.Location = new System.Drawing.Point(820, 28);
            this.btn_Print_CommissionLog.Name = "btn_Print_CommissionLog";
            this.btn_Print_CommissionLog.Size = new System.Drawing.Size(86, 44);
            this.btn_Print_CommissionLog.TabIndex = 39;
            this.btn_Print_CommissionLog.Text = "导出";
            this.btn_Print_CommissionLog.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Print_CommissionLog.Click += new System.EventHandler(this.btn_Print_CommissionLog_Click);
            // 
            // RechargeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 653);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "RechargeReport";
            this.Text = "会员充次统计";
            this.Load += new System.EventHandler(this.RechargeReport_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.myGroupBox5.ResumeLayout(false);
            this.myGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRechargeList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
