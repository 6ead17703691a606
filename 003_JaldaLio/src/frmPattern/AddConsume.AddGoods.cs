/*
 * Builds order lines for the consume form. A goods item picked in the tree is checked for stock,
 * then priced with a discount rate and points, and appended as a grid row whose Tag holds the
 * ModelOrderDetail. The running Money total and its label grow with each line. A double-click goes
 * through SelectGoods, which calls AddGoodsToList only when FindGoods returns 1. Before a cell is
 * edited, the row's number, price, discount and points are saved in the CurrentGoods fields.
 * GetOrderMoney sums the grid's DiscountTotal cells, independently of Money.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
using JaldaLio.Modules;
using DevComponents.DotNetBar;

namespace JaldaLio.frmPattern
{
    public partial class AddConsume : KeyShortcutForm
    {
        /// <summary>
        /// 向订单列表添加数据
        /// </summary>
        /// <param name="modelGoods">商品</param>
        private void AddGoodsToList(ModelGoods modelGoods)
        {
            // Only combo goods (type 3) check their parts. A part blocks the add only when its own
            // type is 0 and the combo needs more of it than its stock holds, e.g. 2 needed with 1
            // in stock.
            if (modelGoods.GoodsType == 3)
            {
                //套餐内商品库存检查
                foreach (ModelComboGoods comboGoods in new ComboGoods().GetItemAll(modelGoods.GoodsCode))
                {
                    if (comboGoods.Number > new Goods().GetModel(comboGoods.GoodsCode).Number
                        && new Goods().GetModel(comboGoods.GoodsCode).GoodsType == 0)
                    {
                        MessageBoxEx.Show("套餐内包含的商品库存不足", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }

            // Each new line starts at quantity 1 and the goods' list price, and the rate chosen
            // below is applied to that.
            ModelOrderDetail m = new ModelOrderDetail();
            m.OrderCode = OrderCode;
            m.GoodsName = modelGoods.Name;
            m.GoodsID = modelGoods.ID;
            m.GoodsCode = modelGoods.GoodsCode;
            m.Price = modelGoods.Price;
            m.Number = 1;

            //折扣
            if (ZENRARENConfig.SysIsMemDay)
            {
                // With member day on, type 1 gives the discount only strictly inside the start/end
                // window. Any other type gives it when today's day of the month equals the
                // configured day. Outside both, no Percent is set in this branch.
                if (ZENRARENConfig.SysMemDayTimeType == 1)
                {
                    if (ZENRARENConfig.SysMemDayStartTime < DateTime.Now && ZENRARENConfig.SysMemDayEndTime > DateTime.Now)
                    {
                        m.Percent = ZENRARENConfig.SysMemDayDiscount;
                    }
                }
                else if (ZENRARENConfig.SysMemDayMonthTime == DateTime.Now.Day)
                {
                    m.Percent = ZENRARENConfig.SysMemDayDiscount;
                }
            }
            else if (ConsumeMemCard.CardLevel == null)
            {
                // Without a member level, a MinPercent of zero means "no limit" and is read as 1
                // (full price) rather than as a 100% discount.
                m.Percent = modelGoods.MinPercent == decimal.Zero ? decimal.One : modelGoods.MinPercent;
            }
            else if (modelGoods.MinPercent != decimal.Zero && modelGoods.MinPercent > ConsumeMemCard.CardLevel.Percent)
            {
                // Percent is a price multiplier, so MinPercent works as a floor. For example,
                // level 0.8 with MinPercent 0.9 gives 0.9, while a MinPercent of 0 falls through
                // to the level's 0.8.
                m.Percent = modelGoods.MinPercent;
            }
            else
            {
                m.Percent = ConsumeMemCard.CardLevel.Percent;
            }

            // A CardID of "0" overrides every discount chosen above, so such a card always pays
            // the full list price.
            if (ConsumeMemCard.CardID == "0")
            {
                m.Percent = decimal.One;
            }

            m.AreaID = ConsumeArea.ID;

            try
            {
                // Member-price mode replaces the list price with MemPrice and ignores Percent, but
                // only outside member day and for cards other than "0". Otherwise the total is
                // price × quantity × rate, e.g. 20 × 1 × 0.8 = 16.
                if (ZENRARENConfig.SysIsMemPrice && !ZENRARENConfig.SysIsMemDay && ConsumeMemCard.CardID != "0")
                {
                    m.DiscountPrice = modelGoods.MemPrice * m.Number;
                    m.Price = modelGoods.MemPrice;
                }
                else
                {
                    m.DiscountPrice = m.Price * m.Number * m.Percent;
                }
            }
            catch (Exception)
            {
                // A failed calculation leaves the grid and Money untouched, since no row has been
                // added yet.
                MessageBoxEx.Show("折扣总额计算遇到错误，请检查你选择的产品参数是否合理", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            m.GoodsType = modelGoods.GoodsType;
            // Type 1 marks service goods, and the full type is also kept on the line.
            m.IsServiceGoods = modelGoods.GoodsType == 1;
            m.CreateTime = DateTime.Now;

            int index = dgvGoods.Rows.Add();
            DataGridViewRow dgvr = (DataGridViewRow)dgvGoods.Rows[index];
            // The Tag carries the whole order line, while the cells below only show copies of its
            // values for display.
            dgvr.Tag = m;
            dgvr.Cells["GoodsID"].Value = m.GoodsID;
            dgvr.Cells["goodsName"].Value = m.GoodsName;
            dgvr.Cells["price"].Value = m.Price.ToString(StringConstant.moneyFormat2);
            try
            {
                // Points are the truncated quotient of the discounted total and the level's Point, e.g.
                // 95 / 10 gives 9; a zero ratio throws, and the row that was already added is
                // removed again so the total stays unchanged.
                dgvr.Cells["point"].Value = ConsumeMemCard.CardID == "0" ? 0 : (int)(m.DiscountPrice / ConsumeMemCard.CardLevel.Point);
            }
            catch (Exception)
            {
                MessageBoxEx.Show("积分计算错误，请检查会员计费兑换比例是否为零,如果为零请修改", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dgvGoods.Rows.Remove(dgvr);
                return;
            }
            // Discount shows m.Percent even in member-price mode, where it did not enter the
            // total.
            dgvr.Cells["Discount"].Value = m.Percent;
            // Stock shows the goods' quantity as it was when the goods was picked.
            dgvr.Cells["stock"].Value = modelGoods.Number;
            dgvr.Cells["number"].Value = m.Number;
            dgvr.Cells["DiscountTotal"].Value = m.DiscountPrice.ToString(StringConstant.moneyFormat2);
            // Money grows only after every step has succeeded, by one line's discounted total per
            // call.
            Money += m.DiscountPrice;     //更新消费金额   
            lblMoney.Text = Money.ToString(StringConstant.moneyFormat2);
        }


        /// <summary>
        /// 双击树型菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwGoods_DoubleClick(object sender, EventArgs e)
        {
            if (tvwGoods.SelectedNode != null)
            {
                TreeNode tnNode = tvwGoods.SelectedNode;
                if (tnNode.Tag != null)
                {
                    SelectGoods(tnNode.Tag as ModelGoods);
                }
            }
        }

        /// <summary>
        /// 选择商品: one more of a listed goods, else a new line
        /// </summary>
        private void SelectGoods(ModelGoods modelGoods)
        {
            // Only stock-tracked goods (type 0) are stopped at zero or negative stock. Other types
            // may be added regardless.
            if (modelGoods.Number <= decimal.Zero && modelGoods.GoodsType == 0)
            {
                MessageBoxEx.Show("此产品暂时缺货!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (FindGoods(modelGoods) == 1)
            {
                AddGoodsToList(modelGoods);
            }
        }

        /// <summary>
        /// 开始编辑时记录当前商品数据
        /// </summary>
        private void dgvGoods_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = (DataGridViewRow)dgvGoods.Rows[e.RowIndex];

            var number = row.Cells["number"].Value;

            // A null quantity is reset from CurrentGoodsNumber, the value saved at the previous
            // edit start. The other saved fields keep their earlier values.
            if (number == null)
            {
                MessageBoxEx.Show("商品数量不能为空,请入正确的数据!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                row.Cells["number"].Value = CurrentGoodsNumber.ToString();
                return;
            }

            int quantity;

            // A non-integer quantity returns early, so all CurrentGoods fields keep the previous
            // edit's values.
            if (!int.TryParse(number.ToString(), out quantity))
            {
                MessageBoxEx.Show("请输入一个数字", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            CurrentGoodsNumber = quantity;

            // The price text has any ￥ sign stripped before conversion. Discount and point are
            // read back as AddGoodsToList wrote them.
            CurrentGoodsPrice = Convert.ToDecimal(row.Cells["price"].Value.ToString().Replace("￥", ""));
            CurrentGoodsPercent = Convert.ToDecimal(row.Cells["Discount"].Value.ToString());
            CurrentGoodsPoint = Convert.ToInt32(row.Cells["point"].Value.ToString());
        }

        /// <summary>
        /// 获取订单金额
        /// </summary>
        /// <returns></returns>
        private decimal GetOrderMoney()
        {
            decimal total = 0.00m;

            foreach (DataGridViewRow dgvr in dgvGoods.Rows)
            {
                decimal thisPrice;

                // A row whose DiscountTotal text does not parse adds nothing instead of failing.
                // With no rows the result is 0.
                if (decimal.TryParse(dgvr.Cells["DiscountTotal"].Value.ToString(), out thisPrice))
                {
                    total += thisPrice;
                }
            }
            return total;
        }
    }
}
