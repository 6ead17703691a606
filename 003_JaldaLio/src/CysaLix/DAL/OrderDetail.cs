/*
 * Records order lines in hy_dd_sp_t and keeps the Number and SaleNumber columns of hy_sp_t in step
 * with them. Each method builds SQL text with OleDb parameters. Multi-statement work collects
 * DictionaryEntry pairs (SQL as Key, parameter array or null as Value) in an ArrayList and hands
 * the whole list to DbHelperOleDb.ExecuteSqlTranPara. Single statements go through ExecuteSql or
 * Query. Placing an order with combos moves stock out and sales up for the line and its combo
 * parts, and ReturnGoods moves them back for one line.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using JaldaLio.CysaLix.DBUtility;//Please add references
using System.Collections;
using System.Collections.Generic;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:OrderDetail
    /// </summary>
    public class OrderDetail
    {
        /// <summary>
        /// 退货
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public bool ReturnGoods(Model.ModelOrderDetail detail)
        {
            // Statements are queued in the order they should run; each entry pairs SQL text (Key)
            // with its parameter array, or null when all values are written into the text.
            ArrayList strSql = new ArrayList();
            string strSql2 = "DELETE FROM hy_dd_sp_t WHERE ID=@id";
            OleDbParameter[] param = new OleDbParameter[] {
                new OleDbParameter("@id", detail.ID)
            };
            // The order line is deleted first; the stock and sales corrections for its goods are
            // queued after it.
            strSql.Add(new DictionaryEntry(strSql2, param));

            string strSql1;
            // Service goods and GoodsType 3 lines only lower SaleNumber on their own goods row,
            // while all other lines also put Number back into stock.
            if (detail.IsServiceGoods || detail.GoodsType == 3)
            {
                strSql1 = "update hy_sp_t set SaleNumber=SaleNumber-" + detail.Number + " where ID=" + detail.GoodsID;
                if (detail.GoodsType == 3)
                {
                    // For a GoodsType 3 line, ComboGoods.GetList is called with the line's
                    // GoodsCode, and each row it returns gives a part's GoodsCode and its Number
                    // per combo.
                    DataTable comboTable = new ComboGoods().GetList(detail.GoodsCode).Tables[0];
                    for (int i = 0; i < comboTable.Rows.Count; i++)
                    {
                        string commodityCode = comboTable.Rows[i]["GoodsCode"].ToString();
                        OleDbParameter[] codeParam = new OleDbParameter[] {
                            new OleDbParameter("@GoodsCode", commodityCode)
                        };
                        // The part's own GoodsType is read from the first row that Goods.GetItem
                        // returns; type 0 parts get stock back, and any other type only has its
                        // SaleNumber lowered.
                        if (int.Parse(new Goods().GetItem(commodityCode).Tables[0].Rows[0]["GoodsType"].ToString()) == 0)
                        {
                            // The quantity is the returned combo count times the part's per-combo
                            // Number, e.g. returning 2 combos of a part with Number 3 gives
                            // Number+6 and SaleNumber-6.
                            string strSql7 = "update hy_sp_t set [Number]=[Number]+" +
                           detail.Number * int.Parse(comboTable.Rows[i]["Number"].ToString()) +
                           ",SaleNumber=SaleNumber-" + detail.Number * int.Parse(comboTable.Rows[i]["Number"].ToString()) + " where GoodsCode=@GoodsCode";
                            strSql.Add(new DictionaryEntry(strSql7, codeParam));
                        }
                        else
                        {
                            string strSql8 = "update hy_sp_t set SaleNumber=SaleNumber-" + detail.Number * int.Parse(comboTable.Rows[i]["Number"].ToString()) + " where GoodsCode=@GoodsCode";
                            strSql.Add(new DictionaryEntry(strSql8, codeParam));
                        }
                    }
                }
            }
            else
            {
                strSql1 = "update hy_sp_t set [Number]=[Number]+" + detail.Number + ",SaleNumber=SaleNumber-" + detail.Number + " where ID=" + detail.GoodsID;
            }
            // The line's own goods row is updated last; its values are already in the text, so no
            // parameters are passed.
            strSql.Add(new DictionaryEntry(strSql1, null));
            // The result is whatever ExecuteSqlTranPara returns for the whole queued list.
            return DbHelperOleDb.ExecuteSqlTranPara(strSql);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.ModelOrderDetail model)
        {
            // Inserts one line at once through ExecuteSql, without AreaID, Percent, CreateTime or
            // GoodsType, and without touching stock or sales.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_dd_sp_t(");
            strSql.Append("OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number])");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@GoodsID,@GoodsCode,@GoodsName,@Price,@DiscountPrice,@Number)");
            // OleDb binds parameters by position, not by name, so this array must keep the same
            // order as the placeholders in the VALUES list.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
                    new OleDbParameter("@GoodsName", OleDbType.VarChar,50),
					new OleDbParameter("@Price", OleDbType.Decimal),
					new OleDbParameter("@DiscountPrice", OleDbType.Decimal),
					new OleDbParameter("@Number", OleDbType.Integer,4)};
            parameters[0].Value = model.OrderCode;
            parameters[1].Value = model.GoodsID;
            parameters[2].Value = model.GoodsCode;
            parameters[3].Value = model.GoodsName;
            parameters[4].Value = model.Price;
            parameters[5].Value = model.DiscountPrice;
            parameters[6].Value = model.Number;

            DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(System.Collections.Generic.List<Model.ModelOrderDetail> modelList)
        {
            // Builds one insert per model and sends them together; stock and sales in hy_sp_t are
            // not changed here, and an empty list sends an empty batch.
            System.Collections.ArrayList strSqlList = new System.Collections.ArrayList();
            foreach (var model in modelList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into hy_dd_sp_t(");
                strSql.Append("OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number],AreaId)");
                strSql.Append(" values (");
                strSql.Append("@OrderCode,@GoodsID,@GoodsCode,@GoodsName,@Price,@DiscountPrice,@Number,@AreaId)");
                // The eighth parameter binds to @AreaId by its position, so the difference in
                // letter case between the two names has no effect.
                OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
                    new OleDbParameter("@GoodsName", OleDbType.VarChar,50),
					new OleDbParameter("@Price", OleDbType.Decimal),
					new OleDbParameter("@DiscountPrice", OleDbType.Decimal),
					new OleDbParameter("@Number", OleDbType.Integer,4),
                    new OleDbParameter("@AreaID", OleDbType.Integer,4)};

                parameters[0].Value = model.OrderCode;
                parameters[1].Value = model.GoodsID;
                parameters[2].Value = model.GoodsCode;
                parameters[3].Value = model.GoodsName;
                parameters[4].Value = model.Price;
                parameters[5].Value = model.DiscountPrice;
                parameters[6].Value = model.Number;
                parameters[7].Value = model.AreaID;
                // Each insert gets its own parameter array, so a value bound for one model is
                // never reused by the next entry.
                strSqlList.Add(new DictionaryEntry(strSql.ToString(), parameters));
            }
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlList);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetItem(int ID)
        {
            // Returns a DataSet whose first table holds the rows with this ID; GoodsCode and the
            // later columns are not selected.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,OrderCode,GoodsID,GoodsName,Price,DiscountPrice,[Number] from hy_dd_sp_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;

            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,OrderCode,GoodsID,GoodsName,GoodsCode,Price,DiscountPrice,[Number],GoodsType,Percent,CreateTime,AreaID");

            strSql.Append(" FROM hy_dd_sp_t ");
            // strWhere is added after "where" exactly as given, and an empty or blank string
            // returns every row; a null strWhere throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据SQL获得数据
        /// </summary>
        public DataSet GetListCollect(string sql)
        {
            // Runs the caller's SQL text unchanged, with no parameters.
            return DbHelperOleDb.Query(sql);
        }
        /// <summary>
        /// 赊账的账单详情
        /// </summary>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        public DataSet GetListLendMoney(string orderCode)
        {
            // A null order code is sent as an empty string so the parameter always has a value.
            OleDbParameter[] parameters = {
                new OleDbParameter("@OrderCode", orderCode ?? string.Empty)};
            // Joins goods rows to order lines on goods ID, so each line comes back with all goods
            // columns next to it.
            return DbHelperOleDb.Query("select * from  hy_sp_t as a  inner join hy_dd_sp_t as b on a.id=b.goodsid where ordercode=@OrderCode", parameters);
        }

        /// <summary>
        /// 获取结算后账单信息
        /// </summary>
        /// <param name="orderCode">单号</param>
        /// <returns>账单信息</returns>
        public DataSet GetOrderDetailByOrderCode(string orderCode)
        {
            // Only the five columns needed to show a settled bill are selected, filtered by order
            // code.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT GoodsCode,GoodsName,Price,[Number],DiscountPrice ");
            strSql.Append(" FROM hy_dd_sp_t WHERE");
            strSql.Append(" OrderCode=@OrderCode");
            OleDbParameter[] parameters = {
                new OleDbParameter("@OrderCode", orderCode ?? string.Empty)};
            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        public DataTable GetOrderDetailByOrderCodeAndAreaId(string orderCode, int areaId)
        {
            // Filters on both order code and area, and the first table of the result is returned
            // directly instead of the DataSet.
            string strSql = "SELECT ID,OrderCode,GoodsID,GoodsCode,GoodsName,Price,[Number],Percent,DiscountPrice,AreaID,GoodsType,CreateTime " +
                " FROM hy_dd_sp_t WHERE OrderCode=@OrderCode AND AreaID=@AreaID";
            OleDbParameter[] parameters = {
                new OleDbParameter("@OrderCode", orderCode),
					new OleDbParameter("@AreaID", areaId)};
            return DbHelperOleDb.Query(strSql.ToString(), parameters).Tables[0];

        }
        /// <summary>
        /// 删除所有的商品
        /// </summary>
        /// <param name="orderCode">账单</param>
        public void deleteAllGoods(string orderCode)
        {
            // Deletes every line of the order without changing any Number or SaleNumber in
            // hy_sp_t.
            OleDbParameter[] parameters = {
                new OleDbParameter("@OrderCode", orderCode ?? string.Empty)};
            DbHelperOleDb.ExecuteSql("delete FROM hy_dd_sp_t WHERE OrderCode=@OrderCode", parameters);
        }
        /// <summary>
        /// 修改商品价格
        /// </summary>
        /// <returns></returns>
        public bool UpdateGoods(int goodsId, int goodsAmount, decimal persent, decimal price)
        {
            // The new values are written into the SQL text, not bound as parameters.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hy_dd_sp_t set ");
            strSql.AppendFormat("[Number]={0},", goodsAmount);
            strSql.AppendFormat("[Price]={0},", price);
            // DiscountPrice is quantity times percent times unit price, e.g. 2 items at 0.8 and
            // price 10 give 16.
            strSql.AppendFormat("[DiscountPrice]={0},", (goodsAmount * persent) * price);
            strSql.AppendFormat("[Percent]={0}", persent);
            strSql.AppendFormat(" where ID={0}", goodsId);
            // Returns true when at least one row was changed, so an unknown ID gives false.
            return DbHelperOleDb.ExecuteSql(strSql.ToString()) > 0;
        }

        #region
        /// <summary>
        /// 更新已经下单数量
        /// </summary>
        /// <param name="modelList">账单</param>
        /// <returns>是否成功 true云成功 false失败</returns>
        public bool Update(System.Collections.Generic.List<Model.ModelOrderDetail> modelList)
        {
            // Rewrites Number, Percent and DiscountPrice for each line by ID in one batch; price,
            // goods and stock columns are left as they are.
            ArrayList strSqlList = new System.Collections.ArrayList();
            foreach (Model.ModelOrderDetail model in modelList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("Update hy_dd_sp_t set ");
                strSql.Append("[Number]=@Number,");
                strSql.Append("[Percent]=@Percent,");
                strSql.Append("[DiscountPrice]=@DiscountPrice");
                strSql.Append(" WHERE ID=@ID");
                // The array order (Number, Percent, DiscountPrice, ID) follows the placeholder
                // order in the statement, as positional binding requires.
                OleDbParameter[] parameters = {
                new OleDbParameter("@Number", OleDbType.Integer,4),
                new OleDbParameter("@Percent",OleDbType.Decimal),
                new OleDbParameter("@DiscountPrice",OleDbType.Decimal),
                new OleDbParameter("@ID", OleDbType.Integer,4)
                };

                parameters[0].Value = model.Number;
                parameters[1].Value = model.Percent;
                parameters[2].Value = model.DiscountPrice;
                parameters[3].Value = model.ID;
                strSqlList.Add(new DictionaryEntry(strSql.ToString(), parameters));

            }
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlList);
        }
        #endregion

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(System.Collections.Generic.List<Model.ModelOrderDetail> modelList, List<Model.ModelComboGoods> listComboProduct)
        {
            // For each model it queues, in order, the line insert, the update of its own goods
            // row, and then any combo part statements, and all of them go in one batch.
            System.Collections.ArrayList strSqlList = new System.Collections.ArrayList();
            foreach (var model in modelList)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("insert into hy_dd_sp_t(");
                strSql.Append("OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number],[Percent],AreaID,CreateTime,GoodsType)");
                strSql.Append(" values (");
                strSql.Append("@OrderCode,@GoodsID,@GoodsCode,@GoodsName,@Price,@DiscountPrice,@Number,@Percent,@AreaID,@CreateTime,@GoodsType)");
                OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
                    new OleDbParameter("@GoodsName", OleDbType.VarChar,50),
					new OleDbParameter("@Price", OleDbType.Decimal),
					new OleDbParameter("@DiscountPrice", OleDbType.Decimal),
					new OleDbParameter("@Number", OleDbType.Integer,4),
                    new OleDbParameter("@Percent",OleDbType.Decimal),
                    new OleDbParameter("@AreaID", OleDbType.Integer,4),
                    new OleDbParameter("@CreateTime",OleDbType.Date,50),
                    new OleDbParameter("@GoodsType",OleDbType.Integer,4)
                };

                parameters[0].Value = model.OrderCode;
                parameters[1].Value = model.GoodsID;
                parameters[2].Value = model.GoodsCode;
                parameters[3].Value = model.GoodsName;
                parameters[4].Value = model.Price;
                parameters[5].Value = model.DiscountPrice;
                parameters[6].Value = model.Number;
                parameters[7].Value = model.Percent;
                parameters[8].Value = model.AreaID;
                // CreateTime is taken from the model and bound as a date.
                parameters[9].Value = model.CreateTime;
                parameters[10].Value = model.GoodsType;
                strSqlList.Add(new DictionaryEntry(strSql.ToString(), parameters));

                string strSql1;
                // This mirrors ReturnGoods: service and GoodsType 3 lines only raise SaleNumber,
                // while other lines also take Number out of stock.
                if (model.IsServiceGoods || model.GoodsType == 3)
                {
                    strSql1 = "update hy_sp_t set SaleNumber=SaleNumber+" + model.Number + " where ID=" + model.GoodsID;
                }
                else
                {
                    strSql1 = "update hy_sp_t set [Number]=[Number]-" + model.Number + ",SaleNumber=SaleNumber+" + model.Number + " where ID=" + model.GoodsID;
                }
                strSqlList.Add(new DictionaryEntry(strSql1, null));

                // Combo part statements are added to the same list, so they run in the same batch
                // right after their line.
                AddOrderComboProduct(model, listComboProduct, strSqlList);
            }
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlList);
        }


        private void AddOrderComboProduct(Model.ModelOrderDetail detail, List<Model.ModelComboGoods> listComboProduct,
            ArrayList sqlcombo)
        {
            // Each combo entry whose ComboCode equals the line's GoodsCode is handled, and entries
            // for other combos are skipped.
            foreach (var item in listComboProduct)
            {
                if (detail.GoodsCode == item.ComboCode)
                {
                    // Stock is lowered by line quantity times per-combo quantity (2 combos × 3
                    // gives 6), but parts whose GoodsType is 1 are left out by the WHERE clause.
                    string strSql1 = "update hy_sp_t set [Number]=[Number]-" + detail.Number * item.Number + " where GoodsCode=@GoodsCode and GoodsType <> 1";
                    sqlcombo.Add(new DictionaryEntry(strSql1, new OleDbParameter[] {
                        new OleDbParameter("@GoodsCode", (object)item.GoodsCode ?? string.Empty) }));
                    // SaleNumber rises by the same amount for every matching part, whatever its
                    // GoodsType.
                    strSql1 = "update hy_sp_t set SaleNumber=SaleNumber+" + detail.Number * item.Number + " where GoodsCode=@GoodsCode";
                    sqlcombo.Add(new DictionaryEntry(strSql1, new OleDbParameter[] {
                        new OleDbParameter("@GoodsCode", (object)item.GoodsCode ?? string.Empty) }));

                    // Records the part under this order and combo code in hy_dd_tcsp_t, with the
                    // per-combo Number and Price taken from the combo entry.
                    var strSql = "insert into hy_dd_tcsp_t(OrderCode,ComboCode,GoodsCode,Name,[Number],[Price])values(@OrderCode,@ComboCode,@GoodsCode,@Name,@Number,@Price) ";

                    // Null strings are sent as empty strings, so each parameter always carries a
                    // value.
                    OleDbParameter[] parameters = {
                        new OleDbParameter("@OrderCode", (object)detail.OrderCode ?? string.Empty),
                        new OleDbParameter("@ComboCode", (object)detail.GoodsCode ?? string.Empty),
                        new OleDbParameter("@GoodsCode", (object)item.GoodsCode ?? string.Empty),
                        new OleDbParameter("@Name", (object)item.Name ?? string.Empty),
                        new OleDbParameter("@Number", (object)item.Number),
                        new OleDbParameter("@Price", (object)item.Price)};
                    sqlcombo.Add(new DictionaryEntry(strSql, parameters));
                }
            }
        }
    }
}
