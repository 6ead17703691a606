/*
 * Handles the goods entry for count-based consumption: a typed product code either bumps the
 * quantity of a matching order row or is checked against the goods grid and added as a new count
 * order. The handlers share form state: the selected goods, the current count record, listOrder,
 * m_tempOrderCountInfoList and label_Guid, which marks the order being edited. Edit and delete run
 * through one context-menu handler. Count changes are pushed back by rebinding both grids.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JaldaLio.FormsMember;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
	public partial class ConsumePayPerViewService
	{
		private void button_query_goods_Click(object sender, EventArgs e)
		{
			// The code must be 3 to 50 word characters across the whole text, so "AB" fails and
			// "AB1" passes.
			string pattern = "^\\w{3,50}$";
			if (!Regex.IsMatch(textBox_GoodsCode.Text, pattern))
			{
				MessageBox.Show("产品编号输入错误.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox_GoodsCode.Focus();
				textBox_GoodsCode.Clear();
				return;
			}
			// A product already on the order list gets one more unit on the selected row instead
			// of a second row, so a row must be selected here.
			if (FindOrderByProductCode(textBox_GoodsCode.Text) != null)
			{
				int rowIndex = dataGridView_List.SelectedRows[0].Cells[0].RowIndex;
				// Column 3 is made current so that the BeginEdit/EndEdit pair frames the quantity
				// change.
				dataGridView_List.CurrentCell = dataGridView_List[3, rowIndex];
				dataGridView_List.BeginEdit(true);
				int newNumber = Convert.ToInt32(dataGridView_List.Rows[rowIndex].Cells["Column_Number"].Value.ToString()) + 1;
				dataGridView_List.Rows[rowIndex].Cells["Column_Number"].Value = newNumber;
				dataGridView_List.EndEdit();
				return;
			}
			currentSelectModelGoodsInfo = new Goods().GetModel(textBox_GoodsCode.Text);
			if (currentSelectModelGoodsInfo == null)
			{
				MessageBox.Show("未找到此产品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox_GoodsCode.Focus();
				textBox_GoodsCode.SelectAll();
				return;
			}
			// This is cleared first so that a null after the loop means no goods row matched the
			// product.
			currentTempOrderCountInfo = null;
			foreach (DataGridViewRow item in dataGridView_Goods.Rows)
			{
				if (item.Cells["Column_GoodsID"].Value.ToString() == currentSelectModelGoodsInfo.ID.ToString())
				{
					int countId = Convert.ToInt32(item.Cells["Column_CountID"].Value.ToString());
					currentTempOrderCountInfo = FindTempOrderCountInfo(countId);
					if (currentTempOrderCountInfo == null)
					{
						ModelCardByCount model = new CardByCount().GetModel(countId);
						// Count info not yet cached is built from the card record: OverCount fills
						// both count arguments, the third is zero, and the flag is true when the
						// record's GoodsID is 0.
						currentTempOrderCountInfo = new TempOrderCountInfo(model.ID, model.OverCount, model.OverCount, 0, model.GoodsID == 0);
					}
					break;
				}
			}
			if (currentTempOrderCountInfo == null)
			{
				MessageBox.Show("您当前选择的产品并不是计次消费产品,请重新选择.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox_GoodsCode.Focus();
				textBox_GoodsCode.SelectAll();
				return;
			}
			// The count record and goods are set by now, which ShowSelectedGoodsInfo and
			// AddCountOrder read.
			ShowSelectedGoodsInfo();
			AddCountOrder();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			label_CurrentTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			// The consume time follows the clock, so an order takes the time of the last tick.
			m_consumeTime = DateTime.Now;
		}

		private void UpdateNumber(int number)
		{
			ShowSelectedGoodsInfo();
			textBox_Number.Text = number.ToString();
			textBox_Number.Focus();
			textBox_Number.SelectAll();
			// While an order is being edited, its own quantity is already in CurrentCount, so it
			// is added back: total 10, current 4, editing a row of 3 gives 10 - 4 + 3 = 9
			// remaining.
			if (label_Guid.Text != "" && label_Guid.Text != "label_Guid")
			{
				label_GOverCount.Text = (currentTempOrderCountInfo.TotalCount - currentTempOrderCountInfo.CurrentCount + number).ToString();
				return;
			}
			label_GOverCount.Text = (currentTempOrderCountInfo.TotalCount - currentTempOrderCountInfo.CurrentCount).ToString();
		}

		private void ToolStripMenuItem_Edit_Click(object sender, EventArgs e)
		{
			if (dataGridView_List.SelectedRows.Count != 1)
			{
				return;
			}
			DataGridViewRow row = dataGridView_List.SelectedRows[0];
			dataGridView_List.EndEdit();
			string value = row.Cells[0].Value.ToString();
			// Both values are read before branching because delete needs the count ID and the
			// row's quantity.
			int countId = Convert.ToInt32(row.Cells["Column_List_CountID"].Value.ToString());
			int rowNumber = Convert.ToInt32(row.Cells["Column_Number"].Value.ToString());
			// One handler serves both menu items.
			// The designer gives the two items no Tag, so the item's name tells edit from delete.
			object tag = (sender as ToolStripItem).Name;
			if (tag == null)
			{
				return;
			}
			if (tag.ToString() == "ToolStripMenuItem_Edit")
			{
				ConsumeProductTempOrde order = GetConsumeProductTempOrdeByGuid(value);
				if (order.GInfo != null)
				{
					currentTempOrderCountInfo = FindTempOrderCountInfo(countId);
					currentSelectModelGoodsInfo = order.GInfo;
					label_Guid.Text = value;
					decimal orderNumber = order.Number;
					UpdateNumber(Convert.ToInt32(orderNumber.ToString()));
				}
				int rowIndex = dataGridView_List.SelectedRows[0].Cells[0].RowIndex;
				dataGridView_List.CurrentCell = dataGridView_List[3, rowIndex];
				dataGridView_List.BeginEdit(true);
			}
			else if (tag.ToString() == "ToolStripMenuItem_Delete")
			{
				int index = 0;
				foreach (ConsumeProductTempOrde item in listOrder)
				{
					if (item.Guid == value)
					{
						break;
					}
					index++;
				}
				foreach (TempOrderCountInfo countInfo in m_tempOrderCountInfoList)
				{
					if (countInfo.CountID == countId)
					{
						// Deleting a row returns its quantity to its count record, so the
						// remaining count goes up again.
						countInfo.CurrentCount = countInfo.CurrentCount - rowNumber;
						break;
					}
				}
				listOrder.RemoveAt(index);
				// Both grids are rebound from the lists, so the order grid and the remaining
				// counts show the removal.
				BindOrderList();
				BindGoodsCountList();
			}
		}

		private void IncreaseOrderNumber(ConsumeProductTempOrde orderDetail)
		{
			foreach (DataGridViewRow item in dataGridView_List.Rows)
			{
				// Column 0 holds the order's Guid, the key shared with listOrder.
				if (!(item.Cells[0].Value.ToString() == orderDetail.Guid))
				{
					continue;
				}
				item.Selected = true;
				int rowIndex = dataGridView_List.SelectedRows[0].Cells[0].RowIndex;
				dataGridView_List.CurrentCell = dataGridView_List[3, rowIndex];
				dataGridView_List.BeginEdit(true);
				// Each call adds exactly one unit to the matching row.
				int newNumber = Convert.ToInt32(dataGridView_List.Rows[rowIndex].Cells["Column_Number"].Value.ToString()) + 1;
				dataGridView_List.Rows[rowIndex].Cells["Column_Number"].Value = newNumber;
				// EndEdit rebuilds the grid (CellEndEdit), so the loop stops at the one matching row.
				dataGridView_List.EndEdit();
				break;
			}
		}

		/// <summary>
		/// Linear search by goods ID that returns the first match, or null when the list is null or
		/// nothing matches.
		/// </summary>
		private ConsumeProductTempOrde FindOrderByGoodsId(int goodsId)
		{
			if (listOrder != null)
			{
				foreach (ConsumeProductTempOrde item in listOrder)
				{
					if (item.GInfo.ID == goodsId)
					{
						return item;
					}
				}
				return null;
			}
			return null;
		}
	}
}
