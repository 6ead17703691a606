using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRARENCommonFunction;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary;
namespace JaldaLio.FormsConsume
{
	public partial class ConsumePayPerViewService : KeyShortcutForm
	{
		private void dataGridView_Goods_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks report row -1.
			if (e.RowIndex == -1)
			{
				return;
			}
			if (e.ColumnIndex != 4)
			{
				return;
			}
			if (this.dataGridView_Goods.Rows[e.RowIndex].Cells["Column_Choose"].Value.ToString() != "选择")
			{
				return;
			}
			if (this.IsMemberPrice())
			{
				IPrintCardOpera iPrintCardOpera = (IPrintCardOpera)this.isExistReadCardOperaEvent();
				if (iPrintCardOpera != null)
				{
					iPrintCardOpera.PrintMemberCardInfo();
				}
			}
			int goodsId = Convert.ToInt32(this.dataGridView_Goods.Rows[e.RowIndex].Cells["Column_GoodsID"].Value.ToString());
			// A product already in the order goes to method_19 and is not added again.
			ConsumeProductTempOrde consumeProductTempOrde = method_17(goodsId);
			if (consumeProductTempOrde != null)
			{
				method_19(consumeProductTempOrde);
				return;
			}
			// With member pricing on, an order may hold only one item.
			if (this.IsMemberPrice() && this.listOrder.Count > 0)
			{
				ZenrarenMsg.ShowMsg("启用可视卡时只能选择一个项目进行消费", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			this.currentSelectModelGoodsInfo = new JaldaLio.CysaLix.BLL.Goods().GetModel(goodsId);
			if (this.currentSelectModelGoodsInfo == null)
			{
				ZenrarenMsg.ShowMsg("未找到产品,请重新选择.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			int countId = Convert.ToInt32(this.dataGridView_Goods.Rows[e.RowIndex].Cells["Column_CountID"].Value.ToString());
			this.tempOrderCountInfo_0 = this.method_20(countId);
			if (this.tempOrderCountInfo_0 == null)
			{
				ModelCardByCount modelCardByCount = new CardByCount().GetModel(countId);
				this.tempOrderCountInfo_0 = new TempOrderCountInfo(modelCardByCount.CardCountID, modelCardByCount.CardUserCountName, modelCardByCount.CardCountPrice, 0, modelCardByCount.CardCountDiscount + "");
			}
			method_14();
			this.label_Guid.Text = "";
			this.tempOrderCountInfo_0.D = this.tempOrderCountInfo_0.D - 1;
			method_12();
			this.AddSelectedGoods(this.currentSelectModelGoodsInfo.GoodsCode);
		}
		private void AddSelectedGoods(string strGoodsCode)
		{
			if (this.currentSelectModelGoodsInfo == null)
			{
				return;
			}
			ConsumeProductTempOrde consumeProductTempOrde = this.method_17(this.currentSelectModelGoodsInfo.CountID);
			bool isNewOrder = true;
			if (consumeProductTempOrde != null)
			{
				// The quantity is overwritten with the textbox value, not added to.
				this.method_17(this.currentSelectModelGoodsInfo.CountID).Number = Convert.ToDecimal(this.textBox_Number.Text);
				consumeProductTempOrde = this.method_17(this.currentSelectModelGoodsInfo.CountID);
				isNewOrder = false;
			}
			else
			{
				if (this.listOrder == null)
				{
					this.listOrder = new List<ConsumeProductTempOrde>();
				}
				consumeProductTempOrde = new ConsumeProductTempOrde(Convert.ToDecimal(this.textBox_Number.Text), this.currentSelectModelGoodsInfo);
				this.listOrder.Add(consumeProductTempOrde);
			}
			this.CalculateOrderTotals(strGoodsCode);
			// Only a newly added line becomes the current detail for staff assignment.
			if (ZENRARENConfig.Order_AllowStaffMoney && isNewOrder)
			{
				this.m_CurrentOrderDetail = consumeProductTempOrde;
			}
		}
		private void CalculateOrderTotals(string strGoodsCode)
		{
			decimal discount = decimal.One;
			// The totals are rebuilt from the whole list on every call, so they must start at
			// zero.
			this.decimal_0 = default(decimal);
			this.decimal_1 = default(decimal);
			this.decimal_2 = default(decimal);
			this.decimal_3 = default(decimal);
			bool isMemberDay = false;
			foreach (ConsumeProductTempOrde order in this.listOrder)
			{
				ModelGoods goods = order.Goods;
				if (this.m_bIndividualConsumer || this.modelMemberCardInfo == null)
				{
					discount = decimal.One;
				}
				else
				{
					if (ZENRARENConfig.SysIsMemDay)
					{
						DateTime now = DateTime.Now;
						if (ZENRARENConfig.SysMemDayTimeType == 1)
						{
							if (ZENRARENConfig.SysMemDayStartTime <= now && ZENRARENConfig.SysMemDayEndTime >= now)
							{
								discount = ZENRARENConfig.SysMemDayDiscount;
								isMemberDay = true;
							}
						}
						else if (ZENRARENConfig.SysMemDayMonthTime == now.Day)
						{
							discount = ZENRARENConfig.SysMemDayDiscount;
							isMemberDay = true;
						}
					}
					else if (string.Compare(goods.GoodsCode, strGoodsCode, true) == 0)
					{
						ModelGoodsDiscount modelGoodsDiscount = new JaldaLio.CysaLix.BLL.GoodsDiscount().GetModel(goods.CountID, this.modelMemberCardInfo.MemCardLevelCardTypeId);
						if (modelGoodsDiscount != null)
						{
							discount = (goods.Discount > modelGoodsDiscount.Discount) ? modelGoodsDiscount.Discount : goods.Discount;
						}
						else
						{
							discount = (goods.Discount > this.modelMemberCardInfo.CardLevel.LevelDiscount) ? this.modelMemberCardInfo.CardLevel.LevelDiscount : goods.Discount;
						}
					}
					else
					{
						discount = order.Discount;
					}
					if (goods.GoodsPointType != 0)
					{
						if (this.modelMemberCardInfo.CardLevel.LevelPointRate != decimal.Zero)
						{
							// Points are the discounted amount divided by the level's rate. Price
							// 100 × 2 × 0.8 / 10 gives 16 points. A zero rate earns nothing rather
							// than dividing by zero.
							this.decimal_2 = this.decimal_2 + goods.Price * order.Number * discount / this.modelMemberCardInfo.CardLevel.LevelPointRate;
						}
					}
					else
					{
						// When GoodsPointType is 0, each unit earns a fixed GoodsPoint.
						this.decimal_2 = this.decimal_2 + ((goods.GoodsPoint == 0) ? decimal.Zero : ((decimal)goods.GoodsPoint * order.Number));
					}
				}
				// Member price replaces the discount except on a member day. The discount is reset
				// to 1 so the line records no extra discount, but the points above were already
				// earned at the discounted amount.
				if (ZENRARENConfig.SysIsMemPrice && !this.m_bIndividualConsumer && this.modelMemberCardInfo != null && !isMemberDay)
				{
					this.decimal_0 = this.decimal_0 + goods.Price * order.Number;
					this.decimal_3 = this.decimal_3 + order.Number;
					this.decimal_1 = this.decimal_1 + goods.MemPrice * order.Number;
					order.TotalPrice = goods.MemPrice * order.Number;
					discount = decimal.One;
				}
				else
				{
					this.decimal_0 = this.decimal_0 + goods.Price * order.Number;
					this.decimal_3 = this.decimal_3 + order.Number;
					this.decimal_1 = this.decimal_1 + goods.Price * order.Number * discount;
					order.TotalPrice = goods.Price * order.Number * discount;
				}
				order.Discount = discount;
			}
			// Rounding applies only to the summed payable total, after the loop. Line TotalPrice
			// values stay unrounded. Type 1 turns 99.6 into 99; type 2 turns 99.5 into 100.
			if (ZENRARENConfig.Order_DecimalType == 1)
			{
				this.decimal_1 = Math.Floor(this.decimal_1);
			}
			else if (ZENRARENConfig.Order_DecimalType == 2)
			{
				this.decimal_1 = Math.Round(this.decimal_1, MidpointRounding.AwayFromZero);
			}
			this.label_OTNumber.Text = this.decimal_3 + "";
			this.label_OTPoint.Text = Math.Floor(this.decimal_2).ToString();
			// This assumes the list grid already holds at least one row.
			this.dataGridView_List.Rows[this.dataGridView_List.RowCount - 1].Selected = true;
			if (!ZENRARENConfig.Order_AllowStaffMoney)
			{
				return;
			}
			this.cbxStaff1.SelectedIndex = 0;
			this.cbxStaff2.SelectedIndex = 0;
			this.cbxStaff3.SelectedIndex = 0;
			this.BindSerachStaff(this.dataGridView_List.Rows[this.dataGridView_List.RowCount - 1].Cells[0].Value.ToString());
		}
		private void dataGridView_List_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow row = this.dataGridView_List.Rows[e.RowIndex];
			// This keeps the quantity from before the edit. Convert.ToInt32 throws if the cell
			// text is not a whole number.
			this.lastNumber = Convert.ToInt32(row.Cells["Column_Number"].Value.ToString());
		}
		private void RefreshGoodsList(ConsumeProductTempOrde orderDetail)
		{
			this.BindGoodsCountList();
			ksMoeRaMU();
			this.method_15();
		}
	}
}
