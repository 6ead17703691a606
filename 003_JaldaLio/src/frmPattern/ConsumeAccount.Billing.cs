/*
 * Builds and prices a checkout grid: loadGoodsOfArea adds one rent row per settled area, with
 * placeholder prices, plus one row per ordered good, and fills the money labels.
 * recalculateTheDiscountAmountOfArea applies the member card's discount to the stored order
 * details, saves them, zeroes the goods totals and starts timerCalculationAmount, whose tick
 * prices each area row by time through AreaCostAlgorithm. Row Tags carry state between these
 * steps: a ModelAreaInfo marks a rent row and a ModelOrderDetail marks a goods row. checkoutForm
 * adds the discounted goods label to the rent label and opens the payment dialog. InitStaffInfo
 * fills the three staff pickers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using JaldaLio.Common;
using JaldaLio.FormsConsume;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeAccount : KeyShortcutForm
    {
        /// <summary>
		/// 获得所有包间商品列表
		/// </summary>
		private void loadGoodsOfArea()
		{
			// Only the grid is reset here; AreaRent, DiscountMoney and YingShouMoney are added to
			// from their current values.
			this.dataGridView_List.Rows.Clear();
			StringBuilder builder = new StringBuilder();
			foreach (ModelArea area in this.AreaSettleList)
			{
				this.AreaRent += area.AreaRent;
				int index = this.dataGridView_List.Rows.Add();
				this.dataGridView_List.Rows[index].Cells["Column_Guid"].Value = "";
				this.dataGridView_List.Rows[index].Cells["GoodsID"].Value = "";
				this.dataGridView_List.Rows[index].Cells["areaCode"].Value = area.AreaCode;
				builder.Append(area.AreaCode + " | ");
				this.dataGridView_List.Rows[index].Cells["goods"].Value = "包间租赁费";
				// The price and money cells of rent rows hold placeholder text until the timer
				// tick reports a cost for that row index.
				this.dataGridView_List.Rows[index].Cells["price"].Value = "价格计算中...";
				this.dataGridView_List.Rows[index].Cells["number"].Value = 1;
				this.dataGridView_List.Rows[index].Cells["money"].Value = "价格计算中...";
				this.dataGridView_List.Rows[index].Cells["time"].Value = this.SettleDateTime;
				// The first ModelAreaInfo with a matching AreaID becomes the Tag; the timer tick
				// relies on this Tag to find rent rows.
				foreach (ModelAreaInfo info in this.AreaInfoList)
				{
					if (info.AreaID == area.ID)
					{
						this.dataGridView_List.Rows[index].Tag = info;
						break;
					}
				}
				foreach (ModelOrderDetail detail in new JaldaLio.CysaLix.BLL.OrderDetail().GetOrderDetailByOrderCodeAndAreaId(this.OrderCode, area.ID))
				{
					// Discounted line amount: for example, Price 10, Number 3 and Percent 0.8 give
					// 24 toward DiscountMoney and 30 toward YingShouMoney.
					detail.DiscountPrice = detail.Price * detail.Number * detail.Percent;
					this.DiscountMoney += detail.DiscountPrice;
					this.YingShouMoney += detail.Price * detail.Number;
					this.currentSelectModelGoodsInfo = new JaldaLio.CysaLix.BLL.Goods().GetModel(detail.GoodsID);
					// listOrder is created on first use and then appended to; it is the list
					// handed to the payment dialog.
					if (this.listOrder == null)
					{
						this.listOrder = new System.Collections.Generic.List<ConsumeProductTempOrde>();
					}
					// The discounted amount is formatted to two places and parsed back, so the
					// order entry stores the rounded value shown in the money cell.
					ConsumeProductTempOrde currentOrderDetail = new ConsumeProductTempOrde(detail.Number, Convert.ToDecimal(detail.DiscountPrice.ToString(JaldaLio.Common.StringConstant.moneyFormat2)), this.currentSelectModelGoodsInfo);
					this.listOrder.Add(currentOrderDetail);
					this.m_CurrentOrderDetail = currentOrderDetail;
					int detailIndex = this.dataGridView_List.Rows.Add();
					this.dataGridView_List.Rows[detailIndex].Cells["Column_Guid"].Value = currentOrderDetail.Guid;
					this.dataGridView_List.Rows[detailIndex].Cells["GoodsID"].Value = detail.GoodsID;
					this.dataGridView_List.Rows[detailIndex].Cells["areaCode"].Value = area.AreaCode;
					this.dataGridView_List.Rows[detailIndex].Cells["goods"].Value = detail.GoodsName;
					this.dataGridView_List.Rows[detailIndex].Cells["price"].Value = detail.Price.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
					this.dataGridView_List.Rows[detailIndex].Cells["number"].Value = detail.Number;
					this.dataGridView_List.Rows[detailIndex].Cells["money"].Value = detail.DiscountPrice.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
					this.dataGridView_List.Rows[detailIndex].Cells["time"].Value = detail.CreateTime;
					this.dataGridView_List.Rows[detailIndex].Tag = detail;
				}
			}
			// Six or more areas show a generic name; otherwise the joined codes are shown.
			if (this.AreaSettleList.Count > 5)
			{
				this.lblAreaName.Text = "多个包间";
			}
			else
			{
				// Dropping the last two characters turns "A01 | A02 | " into "A01 | A02 ". At
				// least one settled area is needed, or the substring length would be negative.
				this.lblAreaName.Text = builder.ToString().Substring(0, builder.ToString().Length - 2);
			}
			this.lblGoodsCost.Text = this.DiscountMoney.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
			this.lblTotalMoney.Text = this.YingShouMoney.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
			this.lblDiscountMoney.Text = this.DiscountMoney.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
			this.lblAreaRent.Text = this.AreaRent.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
		}

		/// <summary>
		/// 根据打折方案重新计算包间打折后的总金额
		/// </summary>
		private void recalculateTheDiscountAmountOfArea()
		{
			this.dataGridView_List.Rows.Clear();
			foreach (ModelArea area in this.AreaSettleList)
			{
				System.Collections.Generic.List<ModelOrderDetail> list = new JaldaLio.CysaLix.BLL.OrderDetail().GetOrderDetailByOrderCodeAndAreaId(this.OrderCode, area.ID);

                foreach (ModelOrderDetail detail in list)
				{
                    try
                    {
                        // When member prices are switched off, each detail's Percent is replaced
                        // by the card level's Percent, or by 1 if the card has no level. The
                        // stored discount is left as it is otherwise.
                        if (!JaldaLio.Modules.ZENRARENConfig.SysIsMemPrice)
                        {
                            detail.Percent = this.CurrentMemCardInfo.CardLevel == null ? decimal.One : this.CurrentMemCardInfo.CardLevel.Percent;
                            detail.DiscountPrice = detail.Price * detail.Number * detail.Percent;
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure, such as no member card being loaded, stops the whole
                        // recalculation before this area's details are saved.
                        MessageBox.Show("折扣总额计算遇到错误，请检查你选择的产品参数是否合理", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
				}
			    // Every fetched detail is written back for each area, including details whose
			    // values did not change.
			    new JaldaLio.CysaLix.BLL.OrderDetail().Update(list);
				this.DiscountMoney = 0.0M;
				this.YingShouMoney = 0.0M;
				this.DiscountMoney = 0.0M;
				// m_nSettleCount goes up once per area, and the timer is re-enabled for each one.
				this.m_nSettleCount++;
				this.timerCalculationAmount.Enabled = true;
			}
		}

		/// <summary>
		/// 初始化员工相关的信息
		/// </summary>
        private void InitStaffInfo()
        {
            // The full staff table and the staff classes are only loaded when staff commissions
            // are allowed. The pickers below are filled either way.
            if (JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
            {
                this.dataTableStaff = Program.getDataTableOfAllStaff();
                this.dataTableStaffClass = new JaldaLio.CysaLix.BLL.StaffClass().GetList("");
            }
            this.cbxStaff1.Items.Clear();

            DataTable dtbl = Program.getDataTableOfAllStaff();
            // Index 0 of each picker is a prompt with an empty value, and it is selected at the
            // end.
            this.cbxStaff1.Items.Add(new DictionaryEntry("==请选择==", ""));
            this.cbxStaff2.Items.Add(new DictionaryEntry("==请选择==", ""));
            this.cbxStaff3.Items.Add(new DictionaryEntry("==请选择==", ""));

            foreach (DataRow row in dtbl.Rows)//根据本人，获取员工信息
            {
                this.cbxStaff1.Items.Add(new DictionaryEntry(row["v_name"].ToString(), row["pk"].ToString()));
                this.cbxStaff2.Items.Add(new DictionaryEntry(row["v_name"].ToString(), row["pk"].ToString()));
                this.cbxStaff3.Items.Add(new DictionaryEntry(row["v_name"].ToString(), row["pk"].ToString()));
            }
            // "Key" and "Value" are the property names of DictionaryEntry, so the picker shows the
            // name and returns the staff pk.
            this.cbxStaff1.ValueMember = "Value";
            this.cbxStaff1.DisplayMember = "Key";
            this.cbxStaff2.ValueMember = "Value";
            this.cbxStaff2.DisplayMember = "Key";
            this.cbxStaff3.ValueMember = "Value";
            this.cbxStaff3.DisplayMember = "Key";
            this.cbxStaff1.SelectedIndex = 0;
            this.cbxStaff2.SelectedIndex = 0;
            this.cbxStaff3.SelectedIndex = 0;
        }

		/// <summary>
		/// 加载包间起算时长及当前已经消费几分钟后开始计算时长
		/// </summary>
		private void timerCalculationAmount_Tick(object sender, EventArgs e)
		{
			// The timer is switched off at once, so each enable prices the rows a single time.
			timerCalculationAmount.Enabled = false;
            decimal discountCost = 0.00M;//计算折扣计算后的总额
			// A year of 1 marks that no area row has been priced yet.
			DateTime dtTime = default(DateTime);
			for (int rowIndex = 0; rowIndex < dataGridView_List.Rows.Count; rowIndex++)
			{
				// Goods rows carry a ModelOrderDetail Tag and are skipped.
				if (!(this.dataGridView_List.Rows[rowIndex].Tag is ModelAreaInfo))
				{
					continue;
				}
				ModelAreaInfo m_ModelAreaInfo = this.dataGridView_List.Rows[rowIndex].Tag as ModelAreaInfo;
				bool isEnter = false;
				if (m_ModelAreaInfo != null)
				{
					foreach (ModelArea area in this.areaSettleList)
					{
						if (area.ID != m_ModelAreaInfo.AreaID)
						{
							continue;
						}
						// A station has no billing mode of its own: every settled station is charged
						// by time under its class's rules (its fixed rent is added apart).
						isEnter = true;
						break;
					}
				}
				// A rent row whose area is not in the settle list is reported with a cost of zero.
				if (!isEnter)
				{
					AreaCostAlgorithm_GetCostEvent(0.00M, rowIndex);
					continue;
				}
				// The first priced row is charged from its start time to the settle time.
				if (dtTime.Year == 1)
				{
					AreaCostAlgorithm.rowIndex = rowIndex;
					discountCost = discountCost + AreaCostAlgorithm.GetCost(m_ModelAreaInfo.StartTime, this.SettleDateTime, this.AreaClass, this.RuleList, this.RuleInfoList, this.FestivalList);
					dtTime = m_ModelAreaInfo.StartTime;
				}
				else if (dtTime.CompareTo(m_ModelAreaInfo.StartTime) == 0)
				{
					// A row with the same start time as the last priced row is given the running
					// total without calling GetCost again.
					AreaCostAlgorithm_GetCostEvent(discountCost, rowIndex);
				}
				else
				{
					AreaCostAlgorithm.rowIndex = rowIndex;
					// A row with a different start time adds only the span from its own start to
					// the last start time. For example, rows starting at 14:00 and then 13:00,
					// settled at 18:00, add 14:00–18:00 and then 13:00–14:00.
					discountCost = discountCost + AreaCostAlgorithm.GetCost(m_ModelAreaInfo.StartTime, dtTime, this.AreaClass, this.RuleList, this.RuleInfoList, this.FestivalList);
					dtTime = m_ModelAreaInfo.StartTime;
				}
			}
		}

		/// <summary>
		/// 检查表单
		/// </summary>
		/// <param name="isCheckout">是否结账</param>
		private void checkoutForm(bool isCheckout)
		{
			if (isCheckout)
			{
				// Both labels are parsed back from their money-formatted text, so they must hold
				// numbers at this point and not placeholder text.
				this.TotalMoney = Convert.ToDecimal(this.lblDiscountMoney.Text) + Convert.ToDecimal(this.lblAreaRent.Text);
				// The third argument is true when no member card is loaded.
				ConsumeBalance balance = new ConsumeBalance(this.listOrder, this.TotalMoney, this.CurrentMemCardInfo == null, this.CurrentMemCardInfo, this.Deposit);
				// The handler is attached before the modal ShowDialog call, which blocks until the
				// dialog closes.
				balance.PayConfirmEvent += new PayConfirmHandler(this.finishCheckout);
				balance.ShowDialog();
			}
		}

	}
}
