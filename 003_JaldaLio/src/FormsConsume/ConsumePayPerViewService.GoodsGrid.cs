/*
 * Handles clicks in the goods grid: choosing a row either raises the quantity of a product already
 * in the pending order or adds it as a new order entry, with print-card mode allowing only one
 * distinct product. The chosen goods model and its count record are held in form fields before the
 * selection is shown and added. The order list's quantity is saved when a cell edit begins, and a
 * refresh rebinds both lists.
 */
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
			// Header clicks have a row index of -1, and only clicks in column 4 act.
			if (e.RowIndex == -1)
			{
				return;
			}
			if (e.ColumnIndex != 4)
			{
				return;
			}
			// Only rows whose choose cell reads "选择" go on.
			if (this.dataGridView_Goods.Rows[e.RowIndex].Cells["Column_Choose"].Value.ToString() != "选择")
			{
				return;
			}
			if (PrintCardConfig.EnablePrintCard)
			{
				IPrintCardOpera iPrintCardOpera = PrintCardBuilderFactory.BuildPrintOpera();
				if (iPrintCardOpera != null)
				{
					iPrintCardOpera.VerifyAndReadPrintCard();
				}
			}
			int goodsId = Convert.ToInt32(this.dataGridView_Goods.Rows[e.RowIndex].Cells["Column_GoodsID"].Value.ToString());
			// A product already in the order goes to IncreaseOrderNumber and is not added again.
			ConsumeProductTempOrde consumeProductTempOrde = FindOrderByGoodsId(goodsId);
			if (consumeProductTempOrde != null)
			{
				IncreaseOrderNumber(consumeProductTempOrde);
				return;
			}
			// A repeat of the same product was handled above, so this only blocks a second,
			// different product.
			if (PrintCardConfig.EnablePrintCard && this.listOrder.Count > 0)
			{
				MessageBox.Show("启用可视卡时只能选择一个项目进行消费", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			this.currentSelectModelGoodsInfo = new JaldaLio.CysaLix.BLL.Goods().GetModel(goodsId);
			if (this.currentSelectModelGoodsInfo == null)
			{
				MessageBox.Show("未找到产品,请重新选择.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			int countId = Convert.ToInt32(this.dataGridView_Goods.Rows[e.RowIndex].Cells["Column_CountID"].Value.ToString());
			// The count record found for countId is reused; otherwise one is built from the card
			// record, with OverCount passed twice and the last flag true when GoodsID is 0.
			this.currentTempOrderCountInfo = this.FindTempOrderCountInfo(countId);
			if (this.currentTempOrderCountInfo == null)
			{
				ModelCardByCount modelCardByCount = new CardByCount().GetModel(countId);
				this.currentTempOrderCountInfo = new TempOrderCountInfo(modelCardByCount.ID, modelCardByCount.OverCount, modelCardByCount.OverCount, 0, modelCardByCount.GoodsID == 0);
			}
			// Both current fields are set above before these calls run.
			ShowSelectedGoodsInfo();
			this.label_Guid.Text = "";
			AddCountOrder();
		}
		private void dataGridView_List_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow row = this.dataGridView_List.Rows[e.RowIndex];
			// Keeps the quantity shown before editing begins.
			this.lastNumber = Convert.ToInt32(row.Cells["Column_Number"].Value.ToString());
		}
		private void RefreshGoodsList(ConsumeProductTempOrde orderDetail)
		{
			// The count list is rebound first, then the order list.
			this.BindGoodsCountList();
			this.BindOrderList();
		}
	}
}
