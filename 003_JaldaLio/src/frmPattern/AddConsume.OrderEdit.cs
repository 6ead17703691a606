/*
 * Handles the goods grid of a consumption order. When a cell edit ends, the row's order detail is
 * checked for stock, bundle stock, price and discount, and then its discount total, points and the
 * order total are recomputed. Each row's Tag holds its ModelOrderDetail, and submitting sends
 * those details, plus the items of any bundle rows, to UpdateConsumeGoods. A right-click menu
 * removes rows. A keyword search builds a filter, reloads goods and hands the table and list to
 * getProductTree.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.Common;

namespace JaldaLio.frmPattern
{
    public partial class AddConsume : KeyShortcutForm
    {
        /// <summary>
        /// Null means no filter. Otherwise only element 0 is used, as the condition passed to
        /// GetGoods.
        /// </summary>
        private string[] searchWhere;   //商品查询条件

        //定义委托
        private delegate void ProductTreeInvokHandler(DataTable dt, List<ModelGoods> lmodelGoods);

        /// <summary>
        /// 计算消费成功后返回积分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoods_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Rows whose Tag is not a ModelOrderDetail are left alone, because nothing can be
            // recomputed for them.
            DataGridViewRow dataGridViewRow = null;
            ModelOrderDetail modelOrderDetail = null;

            dataGridViewRow = (DataGridViewRow)this.dgvGoods.Rows[e.RowIndex];
            if (dataGridViewRow == null)
            {
                return;
            }
            modelOrderDetail = (dataGridViewRow.Tag as ModelOrderDetail);
            if (modelOrderDetail == null)
            {
                return;
            }
            // Only GoodsType 0 is limited by the stock cell. An excess quantity resets the cell to
            // the stock value and returns early, so the detail keeps its previous Number, total
            // and points.
            if (int.Parse(this.dgvGoods.Rows[e.RowIndex].Cells["stock"].Value.ToString()) < ConvertEx.ToDecimal(this.dgvGoods.Rows[e.RowIndex].Cells["number"].Value.ToString()) && modelOrderDetail.GoodsType == 0)
            {
                MessageBoxEx.Show("当前产品库存数量只有" + this.dgvGoods.Rows[e.RowIndex].Cells["stock"].Value.ToString() + "件,您输入的数据超出最大值!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.dgvGoods.Rows[e.RowIndex].Cells["number"].Value = int.Parse(this.dgvGoods.Rows[e.RowIndex].Cells["stock"].Value.ToString());
                return;
            }
            if (modelOrderDetail.GoodsType == 3)
            {
                // GoodsType 3 marks a bundle, and its component items are checked against their
                // own stock.
                ComboGoods comboGoods = new  ComboGoods();
                foreach(ModelComboGoods modelComboGoods in comboGoods.GetItemAll(modelOrderDetail .GoodsCode ))
                {
                    // Each bundle item needs quantity times its per-bundle count from stock. For
                    // example, 3 bundles holding 2 of an item need 6 in stock. Only items with
                    // GoodsType 0 are limited. On a shortfall the quantity is reset to
                    // CurrentGoodsNumber and the edit ends.
                    if (ConvertEx.ToDecimal(this.dgvGoods.Rows[e.RowIndex].Cells["number"].Value.ToString()) * modelComboGoods.Number > new  Goods().GetModel(modelComboGoods.GoodsCode).Number
                        && new Goods().GetModel(modelComboGoods.GoodsCode ).GoodsType ==0)
                    {
                        MessageBoxEx.Show("套餐内包含的商品库存不足", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.dgvGoods.Rows[e.RowIndex].Cells["number"].Value = this.CurrentGoodsNumber;
                        return;
                    }
                }
            }
            // On a parse failure the cell goes back to CurrentGoodsNumber. The detail is then read
            // again from the cell, so it always ends up with whatever value the cell holds.
            int inputNumber = 0;
            if (int.TryParse(this.dgvGoods.Rows[e.RowIndex].Cells["number"].Value.ToString(), out inputNumber))
            {
                modelOrderDetail.Number = inputNumber;
            }
            else
            {
                MessageBoxEx.Show("请输入一个数字", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.dgvGoods.Rows[e.RowIndex].Cells["number"].Value = this.CurrentGoodsNumber;
            }
            modelOrderDetail.Number = int.Parse(this.dgvGoods.Rows[e.RowIndex].Cells["number"].Value.ToString());

            // Price follows the same pattern: a bad entry restores CurrentGoodsPrice, and the
            // detail takes the cell's final value.
            decimal inputPrice = 0m;
            if (decimal.TryParse(this.dgvGoods.Rows[e.RowIndex].Cells["price"].Value.ToString(), out inputPrice))
            {
                modelOrderDetail.Price = inputPrice;
            }
            else
            {
                MessageBoxEx.Show("请输入正确的商品单价", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.dgvGoods.Rows[e.RowIndex].Cells["price"].Value = this.CurrentGoodsPrice;
            }
            modelOrderDetail.Price = ConvertEx.ToDecimal(this.dgvGoods.Rows[e.RowIndex].Cells["price"].Value.ToString());

            decimal inputDiscount = 0m;
            // A valid discount must lie between 0 and 1. An out-of-range value is replaced by
            // CurrentGoodsPercent before the minimum check runs.
            if (decimal.TryParse(this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value.ToString(), out inputDiscount))
            {
                if (ConvertEx.ToDecimal(this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value.ToString()) > 1m
                    || ConvertEx.ToDecimal(this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value.ToString()) < 0m)
                {
                    MessageBoxEx.Show("请输入正确的折扣!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value = this.CurrentGoodsPercent;
                }
                // The goods record's MinPercent is a floor. For example, an entry of 0.5 against a
                // MinPercent of 0.8 is raised to 0.8.
                ModelGoods model = new Goods().GetModel(modelOrderDetail.GoodsCode);
                if (ConvertEx.ToDecimal(this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value.ToString()) < model.MinPercent)
                {
                    MessageBoxEx.Show("商品最低折扣为" + model.MinPercent + ",不允许超过最低折扣率!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value = model.MinPercent;
                }
            }
            else
            {
                MessageBoxEx.Show("请输入正确的商品折扣", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value = this.CurrentGoodsPercent;
            }
            // Percent is read from the cell after every correction above.
            modelOrderDetail.Percent = ConvertEx.ToDecimal(this.dgvGoods.Rows[e.RowIndex].Cells["Discount"].Value.ToString());

            try
            {
                // The line total is Price × Number × Percent, so 20 × 3 × 0.8 gives 48. A decimal
                // overflow is reported, and the method stops before the total and points are
                // written.
                modelOrderDetail.DiscountPrice = modelOrderDetail.Price * modelOrderDetail.Number * modelOrderDetail.Percent;
            }
            catch (Exception)
            {
                MessageBoxEx.Show("折扣总额计算遇到错误，请检查你选择的产品参数是否合理", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.dgvGoods.Rows[e.RowIndex].Cells["DiscountTotal"].Value = modelOrderDetail.DiscountPrice.ToString(StringConstant.moneyFormat2);

            try
            {
                // Points are the line total divided by the card level's Point, rounded down.
                // A total of 170 at ratio 50 gives 3. A ratio of zero makes the division throw,
                // which the catch below reports. A card with CardID "0" earns no points.
                this.dgvGoods.Rows[e.RowIndex].Cells["point"].Value = (this.ConsumeMemCard.CardID == "0")
                    ? 0
                    : Math.Floor(modelOrderDetail.DiscountPrice / this.ConsumeMemCard.CardLevel.Point);
            }
            catch (Exception)
            {
                MessageBoxEx.Show("积分计算错误，请检查会员计费兑换比例是否为零,如果为零请修改", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //更改总价格
            this.lblMoney.Text = (this.Money = this.GetOrderMoney()).ToString(StringConstant.moneyFormat2);
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoods_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button opens the menu. The header row reports a RowIndex of -1 and is
            // ignored.
            Point position;
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                // The row is selected first because the delete item acts on the selected row.
                this.dgvGoods.Rows[e.RowIndex].Selected = true;
                // 右击时选中光标所在的单元格
                position = this.dgvGoods.PointToClient(Control.MousePosition);
                // The cursor position is converted to grid coordinates so the menu appears where
                // the click was.
                this.contextMenuStrip1.Show(this.dgvGoods, position);
            }
        }

        private void tsmiDeleteGoods_Click(object sender, EventArgs e)
        {
            // Deleting the row also drops its detail from submission, since submit reads details
            // only from the row Tags.
            DataGridViewRow dataGridViewRow = this.dgvGoods.SelectedRows[0];
            if (dataGridViewRow != null)
            {
                this.dgvGoods.Rows.Remove(dataGridViewRow);
                // 消费购物车求和
                this.lblMoney.Text = (this.Money = this.GetOrderMoney()).ToString(StringConstant.moneyFormat2);
            }
        }

        //消费按钮
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Details come from the row Tags. Each bundle row adds all its component items to a
            // separate list, and a bundle that appears on two rows adds its items twice.
            List<ModelOrderDetail> orderDetails = new List<ModelOrderDetail>();
            List<ModelComboGoods> comboGoodsList = new List<ModelComboGoods>();
            foreach (DataGridViewRow row in dgvGoods.Rows)
            {
                ModelOrderDetail modelOrderDetail = row.Tag as ModelOrderDetail;
                if (modelOrderDetail != null)
                {
                    orderDetails.Add(modelOrderDetail);
                    if (modelOrderDetail.GoodsType == 3)
                    {
                        comboGoodsList.AddRange(new ComboGoods().GetItemAll(modelOrderDetail.GoodsCode));
                    }
                }
            }
            // Only a return value of 1 counts as success. Any other value leaves the form open
            // with an error message.
            if (new OrderDetail().UpdateConsumeGoods(OrderCode, comboGoodsList, orderDetails) == 1)
            {
                // Listeners are told which area and order changed before the form closes.
                if (this.consumeChange != null)
                {
                    this.consumeChange(this.ConsumeArea, this.OrderCode);
                }
                Close();
            }
            else
            {
                MessageBoxEx.Show("消费失败", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The goods class table comes from a cache, while the goods list is either complete or
        /// filtered by searchWhere.
        /// </summary>
        private void get_lst_view()
        {
            DataTable dataTable = null;
            List<ModelGoods> lmodelGoods = null;
            dataTable = new GoodsClass().GetListByCache().Tables[0];
            if (this.searchWhere == null)
            {
                lmodelGoods = new Goods().GetGoods();
            }
            else
            {
                lmodelGoods = new Goods().GetGoods(this.searchWhere[0]);
                // When the filter finds matches, the first one is selected automatically.
                if (lmodelGoods != null && lmodelGoods.Count > 0)
                {
                    this.SelectGoods(lmodelGoods[0]);
                }
            }
            // getProductTree runs through Invoke so that it executes on the thread that owns the
            // form's handle.
            base.Invoke(new AddConsume.ProductTreeInvokHandler(this.getProductTree), new object[]
            {
                dataTable,
                lmodelGoods
            });
        }

        private void btnSel_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only key clears the filter so the full list reloads.
            if (this.textBox_Key.Text.Trim() != "")
            {
                // Single quotes are doubled so the key stays inside the quoted literals of the
                // condition.
                string key = this.textBox_Key.Text.Trim().Replace("'", "''");
                // The condition matches the code exactly or the name code or name as a substring.
                // For example, the key ab gives GoodsCode = 'ab' or NameCode like '%ab%' or [Name]
                // like '%ab%'.
                string[] array = new string[]
				{
					string.Concat(new string[]
					{
						"GoodsCode = '",
						key,
						"' or NameCode like '%",
						key,
						"%' or [Name] like '%",
						key,
						"%'"
					})
				};
                this.searchWhere = array;
            }
            else
            {
                this.searchWhere = null;
            }
            this.get_lst_view();
        }

        private void textBox_Key_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the button. The handler ignores its arguments, so null
            // is passed for both.
            if (e.KeyCode == Keys.Return)
            {
                this.btnSel_Click(null, null);
            }
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, and the base form is
            // always disposed afterwards.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
