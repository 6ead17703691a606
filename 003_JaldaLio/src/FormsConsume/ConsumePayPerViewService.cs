/*
 * Shows a member card's details and lists the count-based items that card still has left, for
 * consumption against the card. InitCurrentMemberInfo checks the card held in
 * m_modelMemberCardInfo and fills the member labels, or drops the card if its state or expiry
 * rejects it. BindGoodsCountList then loads the card's count list and subtracts what the pending
 * order already uses, read from m_tempOrderCountInfoList through FindTempOrderCountInfo. Only
 * items with a positive remainder become grid rows. LoadStaffList fills three staff pickers from
 * dataTableStaff, which must be assigned before it runs, and ClearCurrentMemberInfo blanks the
 * labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Controls;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewService : KeyShortcutForm
    {
        public string CurrentCardID = "";
        /// <summary>
        /// Backing field for modelMemberCardInfo. InitCurrentMemberInfo and BindGoodsCountList
        /// return early when it is null, and InitCurrentMemberInfo sets it back to null when it
        /// rejects a card.
        /// </summary>
        private ModelMemCard m_modelMemberCardInfo;
        private bool m_bIndividualConsumer;
        public DataTable dataTableStaffClass;
        public DataTable dataTableStaff;
        private List<ConsumeProductTempOrde> listOrder = new List<ConsumeProductTempOrde>();
        /// <summary>
        /// Per-count-entry usage within the pending order. BindGoodsCountList subtracts each
        /// matching CurrentCount from the stored remaining count.
        /// </summary>
        private System.Collections.Generic.List<JaldaLio.FormsMember.TempOrderCountInfo> m_tempOrderCountInfoList = new System.Collections.Generic.List<JaldaLio.FormsMember.TempOrderCountInfo>();
        /// <summary>
        /// Set once, when the form instance is created, not when a consumption happens.
        /// </summary>
        private System.DateTime m_consumeTime = System.DateTime.Now;
        private decimal m_consumptionPoint;
        private int m_nConsumptionQuantity = 0;
        private System.Collections.Generic.List<JaldaLio.FormsMember.TempOrderStaffMoneyInfo> m_tempOrderStaffMoneyInfoList = new System.Collections.Generic.List<JaldaLio.FormsMember.TempOrderStaffMoneyInfo>();
        public ConsumeProductTempOrde m_CurrentOrderDetail;
        private ModelGoods currentSelectModelGoodsInfo;
        private ModelOrderLog m_modelOrderLog;
        private TempOrderCountInfo currentTempOrderCountInfo;
        private decimal decimal_0;
        private decimal decimal_1;
        private decimal decimal_2;
        private decimal decimal_3;
        public int lastNumber;
        private IContainer components;

        public ConsumePayPerViewService()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Plain get and set with no validation. A card assigned here is only checked when
        /// InitCurrentMemberInfo runs.
        /// </summary>
        public ModelMemCard modelMemberCardInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_modelMemberCardInfo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.m_modelMemberCardInfo = value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearCurrentMemberInfo()
        {
            // The fingerprint prompt shows only when the fingerprint setting is on; otherwise the
            // label is emptied.
            this.lblFingerinfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";
            this.label_GName.Text = "";
            this.label_GNumber.Text = "";
            this.label_GPoint.Text = "";
            this.label_GPrice.Text = "";
            this.label_Guid.Text = "";
            this.label_GOverCount.Text = "";
            this.label_MemLevel.Text = "";
            this.label_MemMoney.Text = "";
            this.label_MemName.Text = "";
            this.label_MemPoint.Text = "";
            this.label_MemTotalMoney.Text = "";
            this.label_OTNumber.Text = "";
            this.label_OTPoint.Text = "";
            this.textBox_Remark.Text = "";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadStaffList()
        {
            this.cbxStaff1.Items.Clear();
            // Each picker starts with an entry whose value is an empty string, so index 0 means no
            // staff member is chosen.
            this.cbxStaff1.Items.Add(new DictionaryEntry("请选择", ""));
            this.cbxStaff2.Items.Add(new DictionaryEntry("请选择", ""));
            this.cbxStaff3.Items.Add(new DictionaryEntry("请选择", ""));
            // Needs dataTableStaff assigned, with columns v_name for the shown text and pk for the
            // value, or this loop throws.
            foreach (DataRow item in this.dataTableStaff.Rows)
            {
                this.cbxStaff1.Items.Add(new DictionaryEntry(item["v_name"].ToString(), item["pk"].ToString()));
                this.cbxStaff2.Items.Add(new DictionaryEntry(item["v_name"].ToString(), item["pk"].ToString()));
                this.cbxStaff3.Items.Add(new DictionaryEntry(item["v_name"].ToString(), item["pk"].ToString()));
            }
            // DictionaryEntry exposes Key and Value properties, so the picker shows the staff name
            // and its value is the pk text.
            this.cbxStaff1.DisplayMember = "Key";
            this.cbxStaff1.ValueMember = "Value";
            this.cbxStaff2.DisplayMember = "Key";
            this.cbxStaff2.ValueMember = "Value";
            this.cbxStaff3.DisplayMember = "Key";
            this.cbxStaff3.ValueMember = "Value";
            this.cbxStaff1.SelectedIndex = 0;
            this.cbxStaff2.SelectedIndex = 0;
            this.cbxStaff3.SelectedIndex = 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitCurrentMemberInfo()
        {
            if (this.m_modelMemberCardInfo == null)
            {
                return;
            }
            // Any State other than 0 rejects the card: a message is shown, the card reference and
            // search text are cleared, and no labels are filled.
            if ((int)this.m_modelMemberCardInfo.State != 0)
            {
                MessageBox.Show("对不起,此会员卡非正常状态,无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_modelMemberCardInfo = null;
                this.searchMemberControl.Text = "";
                return;
            }
            // Expiry applies only when IsPast is 1 and PastTime is already past. The stored card
            // state is then updated to 1 before the same rejection steps.
            if (this.m_modelMemberCardInfo.IsPast == 1 && this.m_modelMemberCardInfo.PastTime < DateTime.Now)
            {
                new MemCard().UpdateState(this.m_modelMemberCardInfo.ID, 1);
                MessageBox.Show("对不起,此会员卡有效期限已过,无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_modelMemberCardInfo = null;
                this.searchMemberControl.Text = "";
                return;
            }
            // Money figures use two decimals, so 12.5 shows as "12.50". The level label reads the
            // level name followed by the percent, such as "name(0.95)".
            this.searchMemberControl.Text = this.m_modelMemberCardInfo.CardID;
            this.label_MemName.Text = this.m_modelMemberCardInfo.Name;
            this.label_MemMoney.Text = this.m_modelMemberCardInfo.Money.ToString("0.00");
            this.label_MemPoint.Text = this.m_modelMemberCardInfo.Point.ToString();
            this.label_MemTotalMoney.Text = this.m_modelMemberCardInfo.TotalMoney.ToString("0.00");
            this.label_MemLevel.Text = Program.LevelIDToName(this.m_modelMemberCardInfo.LevelID) + "(" + this.m_modelMemberCardInfo.LevelPercent.ToString("0.00") + ")";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TempOrderCountInfo FindTempOrderCountInfo(int countId)
        {
            // Linear search that returns the first entry with a matching CountID. It returns null
            // when the list is null or nothing matches, which callers treat as nothing used yet.
            if (this.m_tempOrderCountInfoList == null)
            {
                return null;
            }
            foreach (TempOrderCountInfo current in this.m_tempOrderCountInfoList)
            {
                if (current.CountID == countId)
                {
                    return current;
                }
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BindGoodsCountList()
        {
            if (this.m_modelMemberCardInfo == null)
            {
                return;
            }
            // The grid is cleared before the query. If the query returns null, the grid stays
            // empty.
            this.dataGridView_Goods.Rows.Clear();
            DataTable dataTable = new CardByCount().GetMemPayPerList((string)this.m_modelMemberCardInfo.CardID);
            if (dataTable == null)
            {
                return;
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Remaining is OverCount minus what the pending order uses. For example, OverCount
                // 5 with CurrentCount 2 shows 3, while CurrentCount 5 gives 0 and the entry is
                // skipped.
                TempOrderCountInfo countInfo = this.FindTempOrderCountInfo(Convert.ToInt32(dataRow["ID"].ToString()));
                int usedCount = (countInfo != null) ? countInfo.CurrentCount : 0;
                int overCount = Convert.ToInt32(dataRow["OverCount"].ToString()) - usedCount;
                if (overCount > 0)
                {
                    // A GoodsID other than "0" gives one selectable row: entitlement ID, goods ID,
                    // message, remaining count and the select text in column 4.
                    if (dataRow["GoodsID"].ToString() != "0")
                    {
                        this.dataGridView_Goods.Rows.Add(new object[]
                        {
                            dataRow["ID"].ToString(),
                            dataRow["GoodsID"].ToString(),
                            dataRow["Msg"].ToString(),
                            overCount,
                            "选择"
                        });
                    }
                    else if (dataRow["ClassID"].ToString() != "0")
                    {
                        // For a class-wide entry, a header row with empty IDs and no select text
                        // carries the message and remaining count. One selectable row per goods in
                        // that class follows it.
                        this.dataGridView_Goods.Rows.Add(new object[]
                        {
                            "",
                            "",
                            dataRow["Msg"].ToString(),
                            overCount,
                            ""
                        });
                        int classId;
                        // If parsing fails, classId stays 0, so the query becomes "ClassID=0".
                        int.TryParse(dataRow["ClassID"].ToString(), out classId);
                        foreach (DataRow dataRow2 in new Goods().GetList("ClassID=" + classId).Tables[0].Rows)
                        {
                            // Each child row keeps the parent entitlement ID so a selection can be
                            // charged to it. The name is indented by five spaces, and the count
                            // cell is left empty.
                            this.dataGridView_Goods.Rows.Add(new object[]
                            {
                                dataRow["ID"].ToString(),
                                dataRow2["ID"].ToString(),
                                "     " + dataRow2["Name"].ToString(),
                                "",
                                "选择"
                            });
                        }
                    }
                }
            }
            // Column 4 holds the select text. It gets a bold 13-point font only when at least one
            // row was added.
            Font font = new Font(this.dataGridView_Goods.DefaultCellStyle.Font.FontFamily, 13f, FontStyle.Bold);
            if (this.dataGridView_Goods.Rows.Count > 0)
            {
                this.dataGridView_Goods.Columns[4].DefaultCellStyle.Font = font;
            }
        }
    }
}
