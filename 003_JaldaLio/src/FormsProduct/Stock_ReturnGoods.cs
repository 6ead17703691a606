/*
 * Lets the user find purchase orders (OrderType 0), pick one, enter per-item return quantities and
 * save them as a new return order (OrderType 1). On load the supplier list is filled, GetSqlWhere
 * builds the filter into whereStockQuery and BindData fills the upper order grid. Clicking an
 * order stores its code in OldOrderCode and fills the lower detail grid. Editing a quantity clamps
 * it and recomputes the two total labels. The Delete hotkey recomputes them after removing a row.
 * Saving reads those labels and the detail rows back, so the labels are the shared state between
 * editing and saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
using JaldaLio.Modules;

namespace JaldaLio.FormsProduct
{
    public partial class Stock_ReturnGoods : KeyShortcutForm
    {
        /// <summary>
        /// 进货查询过滤条件
        /// </summary>
        string whereStockQuery;

        /// <summary>
        /// 采购主表
        /// </summary>
        private ModelOrderGoods modelOrderGoods;

        /// <summary>
        /// 采购详情
        /// </summary>
        private List<ModelOrderGoodsDetail> listDetailOrderGoods;

        /// <summary>
        /// Set by LoadOrderDetail from the clicked order row; SaveGoodsInfo uses it to look up the
        /// source order and records it on the return order.
        /// </summary>
        public string OldOrderCode = "";

        public Stock_ReturnGoods()
        {
            InitializeComponent();
        }

        #region 数据处理
        /// <summary>
        /// 默认条件下拉框数据绑定
        /// </summary>
        private void selectSuppliers()
        {
            // Cleared first so repeated calls do not append duplicate suppliers.
            this.comboBoxSupplier.Items.Clear();

            DataSet dsSupplier = new Supplier().GetList();
            // The "0" value marks "all suppliers"; GetSqlWhere adds no supplier clause when this
            // entry is selected.
            comboBoxSupplier.Items.Add(new System.Collections.DictionaryEntry("所有供应商", "0"));
            foreach (DataRow dr in dsSupplier.Tables[0].Rows)
            {
                comboBoxSupplier.Items.Add(new System.Collections.DictionaryEntry(dr["SupplierName"].ToString(), dr["ID"].ToString()));
            }
            comboBoxSupplier.DisplayMember = "Key";
            comboBoxSupplier.ValueMember = "Value";
            // Selecting index 0 keeps SelectedItem non-null, which the DictionaryEntry cast in
            // GetSqlWhere relies on.
            comboBoxSupplier.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取SQL查询条件
        /// </summary>
        public string GetSqlWhere()
        {
            // "1=1" lets every optional clause below start with " and ". OrderType=0 limits
            // results to purchase orders, so return orders saved with type 1 are not listed.
            whereStockQuery = " 1=1 and OrderType=0 ";
            // Each date bound applies only while its picker's check box is ticked; values are
            // wrapped in # delimiters.
            if (dateTime_Stock.Checked)
                whereStockQuery += " and CreateTime>=#" + dateTime_Stock.Value + "# ";
            // The end date is pushed to the last second of that day: one day is added and one
            // second subtracted, giving 23:59:59, so orders from the whole end day match.
            if (dtp_End.Checked)
                whereStockQuery += " and CreateTime<=#" + dtp_End.Value.AddDays(1).AddSeconds(-1) + "# ";
            if (txtOrderCode.Text != "")
                whereStockQuery += " and OrderCode='" + txtOrderCode.Text.Replace("'", "''") + "'";
            System.Collections.DictionaryEntry ObjSupplier = (System.Collections.DictionaryEntry)comboBoxSupplier.SelectedItem;
            if (ObjSupplier.Value.ToString() != "0")
                whereStockQuery += " and SupplierID=" + int.Parse(ObjSupplier.Value.ToString());
            return whereStockQuery;
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        public void BindData()
        {
            // Both grids are cleared, so details of a previously clicked order do not stay on
            // screen after a new query.
            dtOrderGoodsList.Rows.Clear();
            dataGridViewReturn.Rows.Clear();
            DataSet dsSourceOrder = new OrderGoods().GetList(whereStockQuery);
            foreach (DataRow dr in dsSourceOrder.Tables[0].Rows)//进货单表添加列
            {
                // Values must follow the column order ID, order code, supplier, time, quantity,
                // money; LoadOrderDetail reads the order code back from the second column.
                dtOrderGoodsList.Rows.Add(new object[]{dr["ID"],
                                                       dr["OrderCode"],
                                                       dr["SupplierName"],
                                                       dr["StockAddTime"],                                   
                                                       dr["TotalNumber"],
                                                       dr["TotalMoney"]});

            }
        }
        #endregion      

        #region 界面事件
        private void Stock_ReturnGoods_Load(object sender, EventArgs e)
        {
            // Defaults the query range to the last seven days up to today.
            dateTime_Stock.Value = DateTime.Today.AddDays(-7);
            dtp_End.Value = DateTime.Now.Date;
            selectSuppliers();
            // GetSqlWhere must run first because BindData reads whereStockQuery rather than
            // building the filter itself.
            GetSqlWhere();
            BindData();
        }

        private void txtOrderCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same query as the query button; the handler ignores its arguments, so
            // nulls are passed.
            if (e.KeyCode == Keys.Enter) intButtonSelect_Click(null, null);//进货单号查询
        }

        /// <summary>
        /// 注册快捷键
        /// </summary>
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID != null)
            {
                // "20" is the ID that the Activated handler registers for the Delete key.
                if (hotKeyID == "20")
                {
                    if (dataGridViewReturn.SelectedRows.Count > 0)
                    {
                        // After removing the selected row, the totals are summed again over the
                        // remaining rows, using the same arithmetic as CellEndEdit.
                        dataGridViewReturn.Rows.RemoveAt(dataGridViewReturn.SelectedRows[0].Cells[0].RowIndex);
                        decimal sumReturnNum = decimal.Zero, sumReturnMoney = decimal.Zero;
                        foreach (DataGridViewRow dr in dataGridViewReturn.Rows)
                        {
                            // The money format marker is stripped so decimal.Parse accepts the
                            // price text.
                            decimal goodsBuyPirce = decimal.Parse(dr.Cells["BuyPrice"].Value.ToString().Replace(JaldaLio.Common.StringConstant.moneyFormat1, ""));
                            decimal goodsNumber = decimal.Parse(dr.Cells["ReturnNumNow"].Value.ToString());
                            sumReturnNum += goodsNumber;
                            sumReturnMoney += (goodsBuyPirce * goodsNumber);
                        }
                        labelTotalNumber.Text = sumReturnNum.ToString();
                        labelTotalMoney.Text = sumReturnMoney.ToString(JaldaLio.Common.StringConstant.moneyFormat);
                    }
                }
                else if (hotKeyID == "30")
                {
                    // "30" is the ID registered for F5; it saves like the save button.
                    btnSave_Click(null, null);//保存
                }
            }
        }

        private void Stock_ReturnGoods_Activated(object sender, EventArgs e)
        {
            // Hotkeys are registered each time the form is activated, mapping IDs 20 and 30 to the
            // keys that ProcessHotkey handles.
            AddHotKey(this.Handle, 20, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.Delete);
            AddHotKey(this.Handle, 30, JaldaLio.Common.HotKey.KeyModifiers.None, Keys.F5);
        }

        /// <summary>
        /// 生成进货退货单及退货商品
        /// </summary>
        private void SaveGoodsInfo()
        {
            // The source order supplies the supplier for the return order.
            ModelOrderGoods modelSourceOrder = new OrderGoods().GetModel(OldOrderCode);
            modelOrderGoods = new ModelOrderGoods();
            listDetailOrderGoods = new List<ModelOrderGoodsDetail>();
            // Return orders store negative totals. For example, a running total of 3 items is
            // saved as -3; OrderGoods.ReturnGoods negates the positive totals given here.
            modelOrderGoods.TotalNumber = decimal.Parse(labelTotalNumber.Text);//退货总数量
            modelOrderGoods.SupplierID = modelSourceOrder.SupplierID;
            modelOrderGoods.OldOrderCode = OldOrderCode;//进货单号
            // The return is recorded under the logged-in employee.
            modelOrderGoods.MasterID = int.Parse(LoginManager.Instance.getLoginerEmployeePK().ToString());
            // The money format marker is removed before parsing; the amount is negated like the
            // quantity when saved.
            modelOrderGoods.TotalMoney = decimal.Parse(labelTotalMoney.Text.Replace(JaldaLio.Common.StringConstant.moneyFormat1, ""));//商品总金额
            modelOrderGoods.Remark = "采购退货";//备注
            modelOrderGoods.CreateTime = DateTime.Now;
            modelOrderGoods.StockAddTime = DateTime.Now;//添加时间
            // The new order code is the current time as two-digit year, month, day, hour, minute,
            // second and hundredths, 14 digits in all.
            modelOrderGoods.OrderCode = System.DateTime.Now.ToString("yyMMddHHmmssff");
            modelOrderGoods.OrderType = 1;//进货退货 1

            // Each detail row becomes a return line priced at its purchase price times the entered
            // quantity. Each row also triggers a goods lookup to get its class ID.
            foreach (DataGridViewRow dr in dataGridViewReturn.Rows)
            {
                decimal goodsBuyPirce = decimal.Parse(dr.Cells["BuyPrice"].Value.ToString().Replace(JaldaLio.Common.StringConstant.moneyFormat1, ""));
                decimal goodsNumber = decimal.Parse(dr.Cells["ReturnNumNow"].Value.ToString());
                ModelOrderGoodsDetail goodsDetail = new ModelOrderGoodsDetail(modelOrderGoods.OrderCode,
                                                                              int.Parse(dr.Cells["DetailGoodsID"].Value.ToString()),
                                                                              dr.Cells["ReturnGoodsCode"].Value.ToString(),
                                                                              dr.Cells["ReturnGoodsName"].Value.ToString(),
                                                                              dr.Cells["ReturnGoodsUnit"].Value.ToString(),
                                                                              goodsBuyPirce, goodsNumber,
                                                                              goodsBuyPirce * goodsNumber,
                                                                              decimal.Zero,
                                                                              DateTime.Now,
                                                                              modelOrderGoods.SupplierID,
                                                                              new Goods().GetModel(int.Parse(dr.Cells["DetailGoodsID"].Value.ToString())).ClassID);
                // Rows left at quantity 0 are dropped. If every row is 0 the list is empty and
                // btnSave_Click reports that there are no items to return.
                if (goodsDetail.DetailNumbers != decimal.Zero)
                    listDetailOrderGoods.Add(goodsDetail);//添加单项退货商品

            }//退货信息
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveGoodsInfo fills modelOrderGoods and listDetailOrderGoods, which the steps
                // below consume.
                SaveGoodsInfo();

                if (listDetailOrderGoods.Count != 0)//退货detail
                {
                    // The form closes and an operation log is written only when ReturnGoods
                    // returns true; false is reported as a stock shortage.
                    if (new OrderGoods().ReturnGoods(modelOrderGoods, listDetailOrderGoods))
                    {
                        SystemLogManager.writeOperationLog("采购退货", ManagerType.ManagerDelete, "商品采购退货");
                        this.Close();
                    }
                    else MessageBox.Show("商品数量不足，退货失败！");
                }
                else { MessageBox.Show("无退货商品！"); }
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a failed parse of a cell or label or a failed lookup, is
                // shown as a message box.
                MessageBox.Show(ex.Message);
            }
        }

        private void intButtonSelect_Click(object sender, EventArgs e)
        {
            GetSqlWhere();
            BindData();
        }

        /// <summary>
        /// 加载选中进货单的商品明细
        /// </summary>
        private void LoadOrderDetail()
        {
            // Exactly one selected order row is required; the grid disallows multi-select.
            if (dtOrderGoodsList.SelectedRows.Count != 1)
                return;
            // The order code is read from the second upper-grid column, which BindData fills from
            // OrderCode.
            OldOrderCode = ((DataGridViewRow)dtOrderGoodsList.SelectedRows[0]).Cells["ColumnOrderCode"].Value.ToString();
            dataGridViewReturn.Rows.Clear();
            DataTable dtSource = new OrderGoodsDetail().GetListByOrderCode(OldOrderCode);

            if (dtSource != null && dtSource.Rows.Count > 0)
            {
                foreach (DataRow dr in dtSource.Rows) //进货订单列表添加列
                {
                    // Values follow the lower grid's column order. ID, order code and goods ID are
                    // hidden columns. The last value starts the return quantity at 0.
                    dataGridViewReturn.Rows.Add(new object[]{dr["ID"],
                                                       dr["OrderCode"],
                                                       dr["GoodsID"],
                                                       dr["GoodsCode"],
                                                       dr["GoodsName"],
                                                       dr["GoodsUnit"],
                                                       dr["BuyPrice"],
                                                       dr["DetailNumbers"],
                                                       dr["ReturnNumber"],//已退
                                                       0});
                }
            }
        }

        /// <summary>
        /// 商品列表行点击
        /// </summary>
        private void dtOrderGoodsList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1, so no row is selected, but the detail grid still
            // reloads for whatever row is currently selected.
            if (e.RowIndex != -1)
                dtOrderGoodsList.Rows[e.RowIndex].Selected = true;
            LoadOrderDetail();
        }

        private void dataGridViewReturn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            decimal decSumReturnNum = decimal.Zero, decSumReturnMoney = decimal.Zero, goodsNumberNow = decimal.Zero, goodsNumberOld = decimal.Zero;
            DataGridViewRow rowEdit = dataGridViewReturn.Rows[e.RowIndex];
            // Remaining returnable quantity is the purchased total minus the already-returned
            // count.
            goodsNumberNow = decimal.Parse(rowEdit.Cells["DetailNumbers"].Value.ToString());//进货总数量
            goodsNumberOld = decimal.Parse(rowEdit.Cells["ReturnNumber"].Value.ToString());//已退数量
            decimal returnNumNow;
            // A non-numeric, empty or negative entry is reset to 0 before checking it.
            if (!decimal.TryParse(Convert.ToString(rowEdit.Cells["ReturnNumNow"].Value), out returnNumNow) || returnNumNow < decimal.Zero)
            {
                rowEdit.Cells["ReturnNumNow"].Value = 0;
                returnNumNow = decimal.Zero;
            }
            // For example, 10 purchased and 4 already returned leaves 6; entering 8 shows a
            // warning, sets the cell to 6, and the totals below use 6.
            if (returnNumNow > (goodsNumberNow - goodsNumberOld))
            {
                MessageBox.Show("退货数量大于剩余进货数量！");
                rowEdit.Cells["ReturnNumNow"].Value = (goodsNumberNow - goodsNumberOld);
            }
            try
            {
                // Totals are recomputed from every row instead of adjusted by the change, so they
                // stay consistent after clamping.
                foreach (DataGridViewRow dr in dataGridViewReturn.Rows)
                {
                    decimal goodsBuyPirce = decimal.Parse(dr.Cells["BuyPrice"].Value.ToString().Replace(JaldaLio.Common.StringConstant.moneyFormat1, ""));
                    decimal goodsNumber = decimal.Parse(dr.Cells["ReturnNumNow"].Value.ToString());
                    decSumReturnNum += goodsNumber;//退货总数量
                    decSumReturnMoney += (goodsBuyPirce * goodsNumber);//退货总金额
                }
                labelTotalNumber.Text = decSumReturnNum.ToString();//退货总数量
                labelTotalMoney.Text = decSumReturnMoney.ToString(JaldaLio.Common.StringConstant.moneyFormat);//退货总金额
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
