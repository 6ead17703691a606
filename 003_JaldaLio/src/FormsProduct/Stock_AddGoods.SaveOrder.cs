/*
 * Manages the purchase form's list of goods chosen for stocking, held in dgvSelectedList with
 * columns ID, code, name, unit, price, quantity, stock price and stock number in that order.
 * Hotkeys registered on activation call the edit, delete and save handlers. Editing opens a modal
 * detail dialog, which calls AfterAddingGoods to replace the edited row. Edits and deletes then
 * refresh the totals through BindTotalData. Saving reads those totals and every row into one order
 * header plus one detail record per row, then closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using JaldaLio.Common;
using ZENRARENControlLibrary.Common;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsProduct 
{
	public partial class Stock_AddGoods : KeyShortcutForm
	{
        private void AfterAddingGoods(ModelGoods modelGoods, string strPrice, string strNumber, string stockPrice)
        {
            // A row must be selected, because SelectedRows[0] is read without a check.
            int index = this.dgvSelectedList.SelectedRows[0].Cells[0].RowIndex;
            this.dgvSelectedList.Rows.RemoveAt(index);
            // The edited row is removed and a new one is inserted at the same index, so the list
            // order stays the same. Column 4 holds the price as a decimal with any "￥" removed,
            // column 6 holds the stock price with a "￥" prefix, and column 7 holds the goods'
            // stock number.
            this.dgvSelectedList.Rows.Insert(index, new object[] { modelGoods.ID, 
                modelGoods.GoodsCode, modelGoods.Name, modelGoods.Unit,
                ConvertEx.ToDecimal(strPrice.Replace("￥", "")), strNumber, "￥" + stockPrice, modelGoods.Number });

            this.dgvSelectedList.Rows[index].Selected = true;

            // The totals labels must be refreshed here, because button_Save_Click reads the
            // header's quantity and amount from them rather than summing the rows.
            this.BindTotalData();

        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Save_Click(object sender, EventArgs e)
        {
            // The order ID is the current time down to hundredths of a second, giving 14 digits
            // such as "yyMMddHHmmssff" filled in. The same ID goes on the header, every detail
            // line and the log entry.
            string strOrderID = DateTime.Now.ToString("yyMMddHHmmssff");
            List<ModelOrderGoodsDetail> listOrderGoodsDetail = new List<ModelOrderGoodsDetail>();

            DictionaryEntry supplier = (DictionaryEntry)comboBoxSupplier.SelectedItem;
            // The supplier ID comes from the Value of the DictionaryEntry selected in the combo
            // box. The order type is the form's intOrderType, and the operator is the logged-in
            // employee.
            ModelOrderGoods modelOrderGoods = new ModelOrderGoods(strOrderID, ConvertEx.ToDecimal(labelTotalNumber.Text), ConvertEx.ToDecimal(labelTotalMoney.Text.Replace(StringConstant.moneyFormat1, "")),
                intOrderType, DateTime.Now, dateTime_Stock.Value, Convert.ToInt32(supplier.Value.ToString()), LoginManager.Instance.getLoginerEmployeePK(),"","",0);

            ModelOrderGoodsDetail modelOrderGoodsDetail = new ModelOrderGoodsDetail();

            for (int i = 0; i < dgvSelectedList.Rows.Count; i++)
            {
                // Each row's cell indexes must match the column order that AfterAddingGoods
                // writes. "￥" is stripped from columns 4 and 6 before conversion. The goods'
                // ClassID is looked up from storage for every row.
                modelOrderGoodsDetail = new ModelOrderGoodsDetail(strOrderID, Convert.ToInt32(this.dgvSelectedList.Rows[i].Cells[0].Value.ToString()),
                    this.dgvSelectedList.Rows[i].Cells[1].Value.ToString(), this.dgvSelectedList.Rows[i].Cells[2].Value.ToString(), this.dgvSelectedList.Rows[i].Cells[3].Value.ToString(),
                    ConvertEx.ToDecimal(this.dgvSelectedList.Rows[i].Cells[4].Value.ToString().Replace("￥", "")), ConvertEx.ToDecimal(this.dgvSelectedList.Rows[i].Cells[5].Value),
                    ConvertEx.ToDecimal(this.dgvSelectedList.Rows[i].Cells[6].Value.ToString().Replace("￥", "")), 0, DateTime.Now, modelOrderGoods.SupplierID,
                    new Goods().GetModel(Convert.ToInt32(this.dgvSelectedList.Rows[i].Cells[0].Value.ToString())).ClassID);
                listOrderGoodsDetail.Add(modelOrderGoodsDetail);
            }

            // The header and all detail lines go to one Add call. The operation log is written
            // only when Add reports success.
            if (new OrderGoods().Add(modelOrderGoods, listOrderGoodsDetail))
            {
                SystemLogManager.writeOperationLog("采购进货", ManagerType.ManagerInsert, "商品采购单号：" + strOrderID);

                MessageBox.Show("采购进货成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("系统错误导致进货失败,请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ErrorLog.Add("采购进货出错", "", "");
            }

            // The form closes after both success and failure, so the selected list is discarded
            // either way.
            this.Close();

        }

        /// <summary>
        /// 点击删除按钮执行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvSelectedList.Rows.Count <= 0)
            {
                MessageBox.Show("没有删除数据!", "系统提示");
                return;
            }

            // Answering No cancels the delete. The row removed is the first selected row, not a
            // row chosen in the prompt.
            if (MessageBox.Show("是否要删除当前选中商品信息?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            int index = this.dgvSelectedList.SelectedRows[0].Cells[0].RowIndex;

            this.dgvSelectedList.Rows.RemoveAt(index);
            
            // Recomputes the totals so that a later save uses the reduced list.
            this.BindTotalData();
           
        }
        /// <summary>
        /// 处理热键
        /// </summary>
        /// <param name="hotKeyID"></param>
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            // These IDs match the ones registered in Stock_AddGoods_Activated: 20 is Delete, 30 is
            // F5 and 10 is F2.
            if (hotKeyID == "20")
            {
                btnDelete_Click(null, null);
            }
            else if (hotKeyID == "30")
            {
                button_Save_Click(null, null);
            }
            else if (hotKeyID == "10")
            {
                btnUpdate_Click(null, null);
            }


        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Returns without a message when no row is selected.
            if (this.dgvSelectedList.SelectedRows.Count <= 0)
            {
                return;
            }

            int intStockGoodsID = Convert.ToInt32(this.dgvSelectedList.SelectedRows[0].Cells[0].Value.ToString());
            // The quantity must parse as an int here, while the price strings are passed on
            // unchanged, "￥" included.
            int intStockNumber = Convert.ToInt32(this.dgvSelectedList.SelectedRows[0].Cells[5].Value.ToString());
            string strPrice = this.dgvSelectedList.SelectedRows[0].Cells[4].Value.ToString();
            string stockPrice = this.dgvSelectedList.SelectedRows[0].Cells[6].Value.ToString();
            Stock_Detial frmModal = new Stock_Detial(intStockGoodsID, intStockNumber,strPrice, stockPrice,intOrderType);
            // Registers AfterAddingGoods as the callback, so the dialog's result replaces the row
            // in this grid.
            frmModal.SetupAfterAddingGoods(new GoodsModifyList(AfterAddingGoods));
            frmModal.ShowDialog();
        }

        private void Stock_AddGoods_Activated(object sender, EventArgs e)
        {
            // The hotkeys are registered against the form's handle each time the form is
            // activated.
            AddHotKey(this.Handle, 10, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F2);
            AddHotKey(this.Handle, 20, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.Delete);
            AddHotKey(this.Handle, 30, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F5);
        }

        /// <summary>
        /// 开始编辑商品数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStockGoods_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = (DataGridViewRow)this.dgvStockGoods.Rows[e.RowIndex];

            // A missing quantity shows a message and restores the last accepted value from
            // CurrentGoodsNumber.
            if (row.Cells["number"].Value == null)
            {
                MessageBox.Show("商品数量不能为空,请入正确的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                row.Cells["number"].Value = this.CurrentGoodsNumber.ToString();
                return;
            }
            int tempValue;
            // A non-numeric quantity shows a message and leaves CurrentGoodsNumber and
            // CurrentGoodsPrice unchanged.
            if (!int.TryParse(row.Cells["number"].Value.ToString(), out tempValue))
            {
                MessageBox.Show("请输入一个数字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Keeps the row's quantity and reference price as they were when editing began, and
            // the reference price is stored with "￥" removed.
            this.CurrentGoodsNumber = tempValue;
            this.CurrentGoodsPrice = ConvertEx.ToDecimal(row.Cells["ReferencePrice"].Value.ToString().Replace("￥", ""));
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only when disposing is true and the container
            // exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
