/*
 * Records sales, refunds, cash returns and count-card uses, and reads them back through OLE DB.
 * Order headers go in hy_dd_t, lines in hy_dd_sp_t, staff commission in cyvanortc_t and point logs
 * in hy_jfjl_t, with side effects on members in hy_gl_zl, goods stock in hy_sp_t and count cards
 * in hy_jc_xf_t. Each write method queues its statements, as DictionaryEntry pairs of SQL text and
 * parameters or as plain strings, then hands the whole list to DbHelperOleDb in one call and
 * returns its bool. Lookups needed to build the list, such as goods type, combo parts and earlier
 * quantities, run immediately through other data classes. Refund rows are stored with negated
 * amounts, and the cancel and delete paths depend on that sign. The read methods compose SELECTs,
 * many of them appending a caller-built WHERE fragment as raw text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:OrderLog
    /// </summary>
    public class OrderLog
    {

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <returns>返回是否成功</returns>
        public bool Add(ModelOrderLog order)
        {
            /***************************
             * 1、新增订单；
             * 2、改变会员的积分，余额
             **************************/

            ArrayList cmp = new ArrayList();

            // The header is queued first, then the member account, the point log and the
            // last-visit stamp. Nothing reaches the database until the single ExecuteSqlTranPara
            // call at the end.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("insert into hy_dd_t(");
            strSql.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,PayInfo,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@PayInfo,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            // OLE DB binds parameters by position, not by name. This array must therefore keep the
            // order of the sixteen markers in the VALUES list above; the order, not the @names,
            // decides which value fills which column.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
                    new OleDbParameter("@OrderType", OleDbType.TinyInt),
                    new OleDbParameter("@MemID", OleDbType.Integer,4),
                    new OleDbParameter("@CardID", OleDbType.VarChar,50),
                    new OleDbParameter("@MemName", OleDbType.VarChar,20),
                    new OleDbParameter("@TotalNumber", OleDbType.Decimal),
                    new OleDbParameter("@TotalMoney", OleDbType.Decimal),
                    new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
                    new OleDbParameter("@PayInfo", OleDbType.VarChar,50),
                    new OleDbParameter("@GavePoint", OleDbType.Integer,4),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
                    new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType", OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs",OleDbType.VarChar,50),
                    new OleDbParameter("@Remark", OleDbType.VarChar)
            };
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            parameters[4].Value = order.MemName;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.PayInfo;
            parameters[9].Value = order.GavePoint;
            parameters[10].Value = order.CreateTime;
            parameters[11].Value = order.MasterID;
            parameters[12].Value = order.MasterName;
            parameters[13].Value = order.PayType;
            parameters[14].Value = order.ActIDs;
            parameters[15].Value = order.Remark;
            // Each queued entry pairs SQL text with its parameter array, or with null when every
            // value is already in the text. The list order is the order in which the statements
            // are given to the helper.
            cmp.Add(new DictionaryEntry(strSql.ToString(), parameters));

            // An order with MemID 0 skips the account update. For other orders, GavePoint is added
            // to Point and DiscountMoney to TotalMoney. The first '|' field of PayInfo, which
            // Update fills with payCard, is taken off the stored balance.
            if (order.MemID != 0)
            {
                string expMemSql = "update hy_gl_zl set Point=Point+{0},TotalMoney=TotalMoney+{1},[Money]=[Money]-{2} where ID={3}";
                // PayInfo must be non-null and must start with a decimal. For example,
                // "30|20|0|0|0|0|0" takes 30 off the balance, and a PayInfo of just "30" also
                // gives 30. Any other text throws here, before the batch is sent.
                expMemSql = string.Format(expMemSql, order.GavePoint, order.DiscountMoney, decimal.Parse(order.PayInfo.Split('|')[0]), order.MemID);
                cmp.Add(new DictionaryEntry(expMemSql, null));
            }

            // A point log row is written only when points were earned and a member is attached.
            // Its type 1 and the order code stored in OrderCode let Delete and DeleteOldOrder find
            // and remove it later.
            if (order.GavePoint > 0 && order.MemID != 0)
            {
                string sql = "insert into hy_jfjl_t(CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName,OrderCode,GiveCardID) values(?,?,{0},{1},?,'{2}',{3},?,?,?)";
                // Only GavePoint, the literal type 1 and MasterID are formatted into the text. The
                // clock time uses quoted '-' and ':' so those separators stay fixed in any
                // culture. The six '?' markers take CardID, MemName, the info text, MasterName,
                // OrderCode, and CardID again as GiveCardID.
                sql = string.Format(sql, order.GavePoint, 1, DateTime.Now.ToString("yyyy'-'MM'-'dd HH':'mm':'ss"), order.MasterID);
                cmp.Add(new DictionaryEntry(sql, CreateParameters(order.CardID, order.MemName, "消费获得积分,订单号:" + order.OrderCode, order.MasterName, order.OrderCode, order.CardID)));
            }

            // LastTime comes from the order's CreateTime, not the clock, and the member row is
            // matched by CardID rather than MemID. This statement is queued even for MemID 0
            // orders; a null CardID is bound as an empty string by CreateParameters.
            string updateMemSql = "update hy_gl_zl set LastTime='" + order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss") + "' where CardID=?";
            cmp.Add(new DictionaryEntry(updateMemSql, CreateParameters(order.CardID)));

            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }

        /// <summary>
        /// Saves an order with its lines. Earlier rows under the same OrderCode are deleted first.
        /// Then the header, lines, stock changes, member account, point log, commissions, referrer
        /// points and LastTime are queued in that order. refererPoint goes to the card
        /// refererCardID only when the card is not empty and the amount is not zero.
        /// </summary>
        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, int refererPoint, string refererCardID)
        {

            ArrayList cmp = new ArrayList();

            // Deleting by OrderCode first lets the same order be saved again: its header, lines
            // and commission rows are replaced instead of duplicated. These deletes do not touch
            // hy_sp_t or hy_gl_zl; the stock and member updates below are applied again on each
            // call.
            string deleteSql = "delete from hy_dd_t where OrderCode=?";
            string deleteDetailSql = "delete from hy_dd_sp_t where OrderCode=?";
            string deleteStaffSql = "delete from cyvanortc_t where OrderCode=?";

            cmp.Add(new DictionaryEntry(deleteSql, CreateParameters(order.OrderCode)));
            cmp.Add(new DictionaryEntry(deleteDetailSql, CreateParameters(order.OrderCode)));
            cmp.Add(new DictionaryEntry(deleteStaffSql, CreateParameters(order.OrderCode)));


            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_dd_t(");
            strSql.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,PayInfo,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@PayInfo,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            // These parameters are positional in the column order of the insert above, the same
            // layout as the first Add.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
					new OleDbParameter("@OrderType",OleDbType.TinyInt),
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@TotalNumber", OleDbType.Decimal),
					new OleDbParameter("@TotalMoney", OleDbType.Decimal),
					new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
					new OleDbParameter("@PayInfo", OleDbType.VarChar,50),
					new OleDbParameter("@GavePoint", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType",OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs",OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar)};
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            parameters[4].Value = order.MemName;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.PayInfo;
            parameters[9].Value = order.GavePoint;
            parameters[10].Value = order.CreateTime;
            parameters[11].Value = order.MasterID;
            parameters[12].Value = order.MasterName;
            parameters[13].Value = order.PayType;
            parameters[14].Value = order.ActIDs;
            parameters[15].Value = order.Remark;
            // The header goes into the list after the three deletes, so a replaced order's old
            // header is gone before the new one is inserted.
            cmp.Add(new DictionaryEntry(strSql.ToString(), parameters));

            //销售记录
            foreach (ModelOrderDetail detail in listDetail)
            {
                // Each line reads its goods row right away, outside the batch. Rows[0] throws if
                // GoodsID no longer exists, so the call fails before anything is written.
                Goods goodsInfo = new Goods();

                DataTable dtGoods = goodsInfo.GetItem(detail.GoodsID).Tables[0];
                int goodsType = int.Parse(dtGoods.Rows[0]["GoodsType"].ToString());

                // Numbers are formatted into the text. OrderCode, GoodsCode and GoodsName go
                // through the three '?' markers, in that order.
                string strDetailSql = "insert into hy_dd_sp_t(OrderCode,GoodsID,GoodsCode,GoodsName,Price,[Percent],DiscountPrice,[Number]) values(?,{0},?,?,{1},{2},{3},{4})";
                strDetailSql = string.Format(strDetailSql, detail.GoodsID, detail.Price, detail.Percent, detail.DiscountPrice, detail.Number);
                cmp.Add(new DictionaryEntry(strDetailSql, CreateParameters(detail.OrderCode, detail.GoodsCode, detail.GoodsName)));

                // The default covers GoodsType 0: stock Number falls and SaleNumber rises by the
                // line quantity. For any other type the statement is replaced, so only SaleNumber
                // moves and stock is left alone.
                string updateSql = "update hy_sp_t set [Number]=[Number]-" + detail.Number + ",SaleNumber=SaleNumber+" + detail.Number + " where ID=" + detail.GoodsID + "";
                if (goodsType != 0)//非实体商品
                {
                    updateSql = "update hy_sp_t set SaleNumber=SaleNumber+" + detail.Number + " where ID=" + detail.GoodsID + "";
                }
                cmp.Add(new DictionaryEntry(updateSql, null));


                //如果为套餐商品，那么套餐商品内的商品减少库存
                if (goodsType == 3)
                {
                    // The combo's parts are listed by the combo's own GoodsCode. Each part's goods
                    // row is then read to decide whether its stock moves.
                    DataTable dtComboGoods = new ComboGoods().GetList(dtGoods.Rows[0]["GoodsCode"].ToString()).Tables[0];
                    for (int i = 0; i < dtComboGoods.Rows.Count; i++)
                    {
                        string goodsCode = dtComboGoods.Rows[i]["GoodsCode"].ToString();
                        DataTable dtItem = new Goods().GetItem(goodsCode).Tables[0];
                        if (dtItem != null)
                        {
                            // Each part moves by its per-combo count times the combos sold. For
                            // example, 2 per combo with 3 combos sold gives 6 off Number and 6
                            // onto SaleNumber.
                            decimal comboNumber = Convert.ToDecimal(dtComboGoods.Rows[i]["Number"]) * detail.Number;
                            string strSql1 = "update hy_sp_t set [Number]=[Number]-" + comboNumber + ",SaleNumber=SaleNumber+" + comboNumber + " where GoodsCode=?";
                            // A part whose GoodsType is not 0 only has its SaleNumber raised, the
                            // same rule used for top-level lines. The part is matched by GoodsCode
                            // through the '?' marker.
                            if (int.Parse(dtItem.Rows[0]["GoodsType"].ToString()) != 0)
                            {
                                strSql1 = "update hy_sp_t set SaleNumber=SaleNumber+" + comboNumber + " where GoodsCode=?";
                            }
                            cmp.Add(new DictionaryEntry(strSql1, CreateParameters(goodsCode)));
                        }
                    }
                }
            }

            // LendMoney and EmptyBills orders leave the member account untouched. Every other
            // PayType adds points and DiscountMoney and subtracts the first PayInfo field. There
            // is no MemID check here, so a MemID 0 order queues an update matched on ID 0.
            if (order.PayType != OrderPayType.LendMoney && order.PayType != OrderPayType.EmptyBills)
            {
                string expMemSql = "Update hy_gl_zl Set Point = Point+{0},TotalMoney=TotalMoney+{1},[Money]=[Money]-{2} where ID={3}";
                expMemSql = string.Format(expMemSql, order.GavePoint, order.DiscountMoney, decimal.Parse(order.PayInfo.Split('|')[0]), order.MemID);
                cmp.Add(new DictionaryEntry(expMemSql, null));
            }


            // Unlike the first Add, the point log row here depends only on GavePoint being
            // positive, not on MemID.
            if (order.GavePoint > 0)
            {
                string sql = "insert into hy_jfjl_t(CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName,OrderCode,GiveCardID) values(?,?,{0},{1},?,'{2}',{3},?,?,?)";
                sql = string.Format(sql, order.GavePoint, 1, DateTime.Now.ToString("yyyy'-'MM'-'dd HH':'mm':'ss"), order.MasterID);
                cmp.Add(new DictionaryEntry(sql, CreateParameters(order.CardID, order.MemName, "消费获得积分,订单号:" + order.OrderCode, order.MasterName, order.OrderCode, order.CardID)));
            }

            //添加员工提成
            foreach (ModelOrderDetail modelOrderDetails in listDetail)
            {
                // Every staff entry on every line becomes one commission row. The line's GoodsID
                // and GoodsName and the order's CreateTime are copied in, and OrderCode is what
                // the pre-delete and Delete later match on.
                foreach (ModelStaffMoney modelStaffMoney in modelOrderDetails.StaffMoneyList)
                {
                    string strStaffSql = "insert into cyvanortc_t([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime],[ChangeType],[Remark]) ";
                    // The five '?' markers take StaffName, ClassName, OrderCode, GoodsName and
                    // Remark, in that order. ChangeType is written as a quoted text value.
                    strStaffSql += " values({0},?,{1},?,{2},{3},?,{4},?,'{5}','{6}',?)";
                    strStaffSql = string.Format(strStaffSql, modelStaffMoney.StaffID, modelStaffMoney.ClassID, modelStaffMoney.MoneyLimit, modelStaffMoney.Money, modelOrderDetails.GoodsID, order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss"), modelStaffMoney.ChangeType);
                    cmp.Add(new DictionaryEntry(strStaffSql, CreateParameters(modelStaffMoney.StaffName, modelStaffMoney.ClassName, order.OrderCode, modelOrderDetails.GoodsName, modelStaffMoney.Remark)));
                }
            }


            // A null refererCardID passes the != "" test and is then bound as an empty string by
            // CreateParameters. A negative refererPoint is applied as written, so Point+-5 lowers
            // the points.
            if (refererCardID != "" && refererPoint != 0)
            {
                string updateGiveSql = "update hy_gl_zl set Point=Point+{0} where CardID=?";
                updateGiveSql = string.Format(updateGiveSql, refererPoint);
                cmp.Add(new DictionaryEntry(updateGiveSql, CreateParameters(refererCardID)));
            }

            // The last-visit stamp uses the order's CreateTime and is matched by CardID, as in the
            // first Add.
            string updateMemSql = "update hy_gl_zl set LastTime='" + order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss") + "' where CardID=?";
            cmp.Add(new DictionaryEntry(updateMemSql, CreateParameters(order.CardID)));

            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }

        /// <summary>
        /// 订单其他消费
        /// </summary>
        /// <param name="order">主订单</param>
        /// <param name="listDetail">子订单</param>
        /// <returns></returns>
        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail)
        {

            // This follows the same flow as the overload above but makes no hy_gl_zl change at
            // all. It queues the pre-deletes, header, lines, stock and commissions, and no
            // balance, points, point log, referrer or LastTime update.
            ArrayList cmp = new ArrayList();

            string deleteSql = "delete from hy_dd_t where OrderCode=?";
            string deleteDetailSql = "delete from hy_dd_sp_t where OrderCode=?";
            string deleteStaffSql = "delete from cyvanortc_t where OrderCode=?";
            cmp.Add(new DictionaryEntry(deleteSql, CreateParameters(order.OrderCode)));
            cmp.Add(new DictionaryEntry(deleteDetailSql, CreateParameters(order.OrderCode)));
            cmp.Add(new DictionaryEntry(deleteStaffSql, CreateParameters(order.OrderCode)));


            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_dd_t(");
            strSql.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,PayInfo,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@PayInfo,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
					new OleDbParameter("@OrderType",OleDbType.TinyInt),
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@TotalNumber", OleDbType.Decimal),
					new OleDbParameter("@TotalMoney", OleDbType.Decimal),
					new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
					new OleDbParameter("@PayInfo", OleDbType.VarChar,50),
					new OleDbParameter("@GavePoint", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType",OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs",OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,50)};
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            parameters[4].Value = order.MemName;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.PayInfo;
            parameters[9].Value = order.GavePoint;
            parameters[10].Value = order.CreateTime;
            parameters[11].Value = order.MasterID;
            parameters[12].Value = order.MasterName;
            parameters[13].Value = order.PayType;
            parameters[14].Value = order.ActIDs;
            parameters[15].Value = order.Remark;
            cmp.Add(new DictionaryEntry(strSql.ToString(), parameters));

            //销售记录
            foreach (ModelOrderDetail model in listDetail)
            {
                Goods goodsInfo = new Goods();

                // As in the other overload, a missing goods row throws at Rows[0] before the batch
                // is built.
                DataTable dtGoods = goodsInfo.GetItem(model.GoodsID).Tables[0];
                int goodsType = int.Parse(dtGoods.Rows[0]["GoodsType"].ToString());

                string strDetailSql = "insert into hy_dd_sp_t(OrderCode,GoodsID,GoodsCode,GoodsName,Price,[Percent],DiscountPrice,[Number]) values(?,{0},?,?,{1},{2},{3},{4})";
                strDetailSql = string.Format(strDetailSql, model.GoodsID, model.Price, model.Percent, model.DiscountPrice, model.Number);
                cmp.Add(new DictionaryEntry(strDetailSql, CreateParameters(model.OrderCode, model.GoodsCode, model.GoodsName)));

                // Same stock rule as above: GoodsType 0 lowers Number and raises SaleNumber, and
                // any other type raises only SaleNumber.
                string updateSql = "update hy_sp_t set [Number]=[Number]-" + model.Number + ",SaleNumber=SaleNumber+" + model.Number + " where ID=" + model.GoodsID + "";
                if (goodsType != 0)//非实体商品
                {
                    updateSql = "update hy_sp_t set SaleNumber=SaleNumber+" + model.Number + " where ID=" + model.GoodsID + "";
                }
                cmp.Add(new DictionaryEntry(updateSql, null));

                //如果为套餐商品，那么套餐商品内的商品减少库存
                if (goodsType == 3)
                {
                    DataTable dtComboGoods = new ComboGoods().GetList(dtGoods.Rows[0]["GoodsCode"].ToString()).Tables[0];
                    for (int i = 0; i < dtComboGoods.Rows.Count; i++)
                    {
                        string goodsCode = dtComboGoods.Rows[i]["GoodsCode"].ToString();
                        DataTable dtItem = new Goods().GetItem(goodsCode).Tables[0];
                        if (dtItem != null)
                        {
                            // Each part's movement is its combo count times the line quantity. For
                            // example, 2 per combo with 4 sold moves 8.
                            decimal comboNumber = Convert.ToDecimal(dtComboGoods.Rows[i]["Number"]) * model.Number;
                            string strSql1 = "update hy_sp_t set [Number]=[Number]-" + comboNumber + ",SaleNumber=SaleNumber+" + comboNumber + " where GoodsCode=?";
                            if (int.Parse(dtItem.Rows[0]["GoodsType"].ToString()) != 0)
                            {
                                strSql1 = "update hy_sp_t set SaleNumber=SaleNumber+" + comboNumber + " where GoodsCode=?";
                            }
                            cmp.Add(new DictionaryEntry(strSql1, CreateParameters(goodsCode)));
                        }
                    }
                }
            }



            //添加员工提成
            foreach (ModelOrderDetail modelOrderDetails in listDetail)
            {
                foreach (ModelStaffMoney modelStaffMoney in modelOrderDetails.StaffMoneyList)
                {
                    string strStaffSql = "insert into cyvanortc_t([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime],[ChangeType],[Remark]) ";
                    strStaffSql += " values({0},?,{1},?,{2},{3},?,{4},?,'{5}','{6}',?)";
                    strStaffSql = string.Format(strStaffSql, modelStaffMoney.StaffID, modelStaffMoney.ClassID, modelStaffMoney.MoneyLimit, modelStaffMoney.Money, modelOrderDetails.GoodsID, order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss"), modelStaffMoney.ChangeType);
                    cmp.Add(new DictionaryEntry(strStaffSql, CreateParameters(modelStaffMoney.StaffName, modelStaffMoney.ClassName, order.OrderCode, modelOrderDetails.GoodsName, modelStaffMoney.Remark)));
                }
            }

            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="cancelInfo">订单信息</param>
        /// <returns>返回是否成功</returns>
        public bool AddCash(ModelOrderLog cancelInfo)
        {
            // Writes a header whose OrderType is fixed to 8 in the SQL text, so there is no
            // OrderType parameter. It then takes the points back from the member and, for CardPay,
            // returns Recash to the balance.
            ArrayList cmp = new ArrayList();

            StringBuilder strSql = new StringBuilder();

            strSql.Append("Insert into hy_dd_t([OrderCode],[OrderType],[MemID],[CardID],[MemName],[TotalNumber],[TotalMoney],[DiscountMoney],[GavePoint],[Recash],[MasterID],[MasterName],[PayType],[Remark],[CreateTime])");
            strSql.Append(" Values(@OrderCode,8,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@GavePoint,@Recash,@MasterID,@MasterName,@PayType,@Remark,@CreateTime)");
            // Fourteen parameters, in the exact order of the VALUES markers. This differs from the
            // Add inserts: Recash follows GavePoint, and CreateTime comes last.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,50),
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,50),
					new OleDbParameter("@TotalNumber", OleDbType.Decimal),	
					new OleDbParameter("@TotalMoney", OleDbType.Decimal),
					new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
					new OleDbParameter("@GavePoint", OleDbType.Integer,4),
                    new OleDbParameter("@Recash", OleDbType.Decimal),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,50),
					new OleDbParameter("@PayType", OleDbType.Integer,4),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
                    new OleDbParameter("@CreateTime",OleDbType.Date)};
            parameters[0].Value = cancelInfo.OrderCode;
            parameters[1].Value = cancelInfo.MemID;
            parameters[2].Value = cancelInfo.CardID;
            parameters[3].Value = cancelInfo.MemName;
            parameters[4].Value = cancelInfo.TotalNumber;
            parameters[5].Value = cancelInfo.TotalMoney;
            parameters[6].Value = cancelInfo.DiscountMoney;
            // GavePoint is stored negated, so 50 becomes -50, while the member update below
            // subtracts the positive value.
            parameters[7].Value = cancelInfo.GavePoint * -1;
            parameters[8].Value = cancelInfo.Recash;
            parameters[9].Value = cancelInfo.MasterID;
            parameters[10].Value = cancelInfo.MasterName;
            // PayType is cast to int here, whereas the Add overloads assign the enum value itself.
            parameters[11].Value = (int)cancelInfo.PayType;
            parameters[12].Value = cancelInfo.Remark;
            parameters[13].Value = cancelInfo.CreateTime;
            cmp.Add(new DictionaryEntry(strSql.ToString(), parameters));

            // The parentheses keep the statement valid for any sign. With GavePoint -20 the text
            // is [Point]-(-20), which adds 20.
            string addPointSql = "update hy_gl_zl set [Point]=[Point]-(" + cancelInfo.GavePoint + ") where ID=" + cancelInfo.MemID + " ";
            cmp.Add(new DictionaryEntry(addPointSql, null));

            // Only a CardPay return puts Recash back on the member balance. Other pay types change
            // points only.
            if (cancelInfo.PayType == OrderPayType.CardPay)
            {
                string updateMemSql = "update hy_gl_zl set [money]=[money]+(" + cancelInfo.Recash + ") where ID=" + cancelInfo.MemID + " ";
                cmp.Add(new DictionaryEntry(updateMemSql, null));
            }

            // These two clamps have no ID filter. They reset every member row with a negative
            // TotalMoney or Point to 0, not only this member.
            string strMemSql2 = "update hy_gl_zl set [TotalMoney]=0 where [TotalMoney]<0";
            cmp.Add(new DictionaryEntry(strMemSql2, null));

            string strMemSql3 = "update hy_gl_zl set [Point]=0 where [Point]<0";
            cmp.Add(new DictionaryEntry(strMemSql3, null));
            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }

        /// <summary>
        /// 四种支付方式消费
        /// </summary>
        /// <param name="order">订单对象</param>
        /// <param name="listDetail">明细列表</param>
        /// <param name="hashCount">次卡列表</param>
        /// <returns></returns>
        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, Hashtable hashCount, int refererPoint, string refererCardID)
        {
            // Records a sale paid through the count-card uses in hashCount. There is no pre-delete
            // by OrderCode, PayInfo is not written, and the member's Money and TotalMoney are not
            // touched.
            ArrayList cmp = new ArrayList();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_dd_t(");
            strSql.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            // Fifteen positional parameters matching the column list without PayInfo, so indexes
            // from 8 on are one lower than in the first Add.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
					new OleDbParameter("@OrderType",OleDbType.TinyInt),
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@TotalNumber", OleDbType.Decimal),
					new OleDbParameter("@TotalMoney", OleDbType.Decimal),
					new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
					new OleDbParameter("@GavePoint", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType",OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs",OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,50)};
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            parameters[4].Value = order.MemName;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.GavePoint;
            parameters[9].Value = order.CreateTime;
            parameters[10].Value = order.MasterID;
            parameters[11].Value = order.MasterName;
            parameters[12].Value = order.PayType;
            parameters[13].Value = order.ActIDs;
            parameters[14].Value = order.Remark;
            cmp.Add(new DictionaryEntry(strSql.ToString(), parameters));


            //销售记录
            foreach (ModelOrderDetail model in listDetail)
            {
                // This line insert has no [Percent] column, unlike the first three overloads.
                string strDetailSql = "insert into hy_dd_sp_t(OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number]) values(?,{0},?,?,{1},{2},{3})";
                strDetailSql = string.Format(strDetailSql, model.GoodsID, model.Price, model.DiscountPrice, model.Number);
                cmp.Add(new DictionaryEntry(strDetailSql, CreateParameters(model.OrderCode, model.GoodsCode, model.GoodsName)));

                string updateSql = "update hy_sp_t set [Number]=[Number]-" + model.Number + ",SaleNumber=SaleNumber+" + model.Number + " where ID=" + model.GoodsID + "";
                // Service goods are flagged on the detail itself instead of read from the goods
                // table, and combo parts are not expanded in this overload.
                if (model.IsServiceGoods)
                {
                    updateSql = "update hy_sp_t set SaleNumber=SaleNumber+" + model.Number + " where ID=" + model.GoodsID + "";
                }

                cmp.Add(new DictionaryEntry(updateSql, null));
            }

            //次卡消费
            int paycount = 0;
            // hashCount maps a hy_jc_xf_t row ID (key) to the number of uses taken from it
            // (value). Each pair lowers that row's OverCount; for example, key 7 with value 2
            // gives OverCount-2 where ID=7. Each value must also parse as an int.
            foreach (DictionaryEntry de in hashCount)
            {
                string updateConsSql = string.Format("update hy_jc_xf_t set OverCount=OverCount-{0} where ID={1}", de.Value.ToString(), de.Key.ToString());
                cmp.Add(new DictionaryEntry(updateConsSql, null));

                paycount += int.Parse(de.Value.ToString());
            }


            // Only points are added. This update is queued unconditionally, even when MemID is 0
            // or GavePoint is 0.
            string expMemSql = "update hy_gl_zl set Point=Point+" + order.GavePoint + " where ID=" + order.MemID + "";
            cmp.Add(new DictionaryEntry(expMemSql, null));

            foreach (ModelOrderDetail modelOrderDetails in listDetail)
            {
                foreach (ModelStaffMoney modelStaffMoney in modelOrderDetails.StaffMoneyList)
                {
                    string strStaffSql = "insert into cyvanortc_t([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime],[ChangeType],[Remark]) ";
                    strStaffSql += " values({0},?,{1},?,{2},{3},?,{4},?,'{5}','{6}',?)";
                    strStaffSql = string.Format(strStaffSql, modelStaffMoney.StaffID, modelStaffMoney.ClassID, modelStaffMoney.MoneyLimit, modelStaffMoney.Money, modelOrderDetails.GoodsID, order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss"), modelStaffMoney.ChangeType);
                    cmp.Add(new DictionaryEntry(strStaffSql, CreateParameters(modelStaffMoney.StaffName, modelStaffMoney.ClassName, order.OrderCode, modelOrderDetails.GoodsName, modelStaffMoney.Remark)));
                }
            }


            // Same referrer rule as the overload with refererPoint above: the card must be
            // non-empty and the amount non-zero.
            if (refererCardID != "" && refererPoint != 0)
            {
                string updateGiveSql = "update hy_gl_zl set Point=Point+{0} where CardID=?";
                updateGiveSql = string.Format(updateGiveSql, refererPoint);
                cmp.Add(new DictionaryEntry(updateGiveSql, CreateParameters(refererCardID)));
            }

            string updateMemSql = "update hy_gl_zl set [LastTime]='" + order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss") + "' where CardID=?";
            cmp.Add(new DictionaryEntry(updateMemSql, CreateParameters(order.CardID)));

            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }


        /// <summary>
        /// 次卡购买 赠送给会员
        /// </summary>
        /// <param name="order">订单消费</param>
        /// <param name="orderDetailInfo">子订单明细</param>
        /// <param name="cardinfo">会员次卡预售对象</param>
        /// <returns></returns>
        public bool Add(ModelOrderLog order, ModelOrderDetail orderDetailInfo, ModelCardByCount cardinfo)
        {
            // Records one count-card use. It writes a header and a single line, then lowers
            // OverCount by one on the card record cardinfo.ID and on the member, and adds points
            // and LastTime.
            ArrayList cmp = new ArrayList();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_dd_t(");
            strSql.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
					new OleDbParameter("@OrderType",OleDbType.TinyInt),
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@TotalNumber", OleDbType.Decimal),
					new OleDbParameter("@TotalMoney", OleDbType.Decimal),
					new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
					new OleDbParameter("@GavePoint", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType",OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs",OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,50)};
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            parameters[4].Value = order.MemName;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.GavePoint;
            parameters[9].Value = order.CreateTime;
            parameters[10].Value = order.MasterID;
            parameters[11].Value = order.MasterName;
            parameters[12].Value = order.PayType;
            parameters[13].Value = order.ActIDs;
            parameters[14].Value = order.Remark;
            cmp.Add(new DictionaryEntry(strSql.ToString(), parameters));


            //销售记录

            string strDetailSql = "insert into hy_dd_sp_t(OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number]) values(?,{0},?,?,{1},{2},{3})";
            strDetailSql = string.Format(strDetailSql, orderDetailInfo.GoodsID, orderDetailInfo.Price, orderDetailInfo.DiscountPrice, orderDetailInfo.Number);
            cmp.Add(new DictionaryEntry(strDetailSql, CreateParameters(orderDetailInfo.OrderCode, orderDetailInfo.GoodsCode, orderDetailInfo.GoodsName)));

            //会员次卡
            string strConsumeSql = "update hy_jc_xf_t set OverCount=OverCount-1 where ID=" + cardinfo.ID.ToString() + "";
            // The decrement is always exactly one, whatever orderDetailInfo.Number holds.
            cmp.Add(new DictionaryEntry(strConsumeSql, null));


            // The member gains GavePoint and loses one from its own OverCount, the same single
            // step as the card record above. The member row is matched by MemID.
            string strMemSql = "update hy_gl_zl set Point=Point+" + order.GavePoint + ",OverCount=OverCount-1 where ID=" + order.MemID + "";
            cmp.Add(new DictionaryEntry(strMemSql, null));

            string updateMemSql = "update hy_gl_zl set [LastTime]='" + order.CreateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss") + "' where CardID=?";
            cmp.Add(new DictionaryEntry(updateMemSql, CreateParameters(order.CardID)));

            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="cancelInfo">取消订单的信息</param>
        /// <param name="cancelDetail">取消订单的详细列表</param>
        /// <returns>取消成功或失败(true,false)</returns>
        public bool AddCancel(ModelOrderLog cancelInfo, List<ModelOrderDetail> cancelDetail)
        {
            // The refund is saved as a new header with OrderType 2 written into the SQL, with
            // every quantity and amount negated. Delete, DeleteOldOrder and the earlier-return sum
            // below rely on that sign.
            ArrayList cmp = new ArrayList();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Insert into hy_dd_t([OrderCode],[OrderType],[MemID],PayInfo,[CardID],[MemName],[TotalNumber],[TotalMoney],[DiscountMoney],[GavePoint],[MasterID],[MasterName],[PayType],[Remark],[CreateTime],[ActIDs])");
            strSql.Append(" Values(@OrderCode,2,@MemID,@PayInfo,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@GavePoint,@MasterID,@MasterName,@PayType,@Remark,@CreateTime,@ActIDs)");
            // Fifteen positional parameters in marker order, with PayInfo third and ActIDs last.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,50),
					new OleDbParameter("@MemID", OleDbType.Integer,4),
                    new OleDbParameter("@PayInfo", OleDbType.VarChar,50),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,50),
					new OleDbParameter("@TotalNumber", OleDbType.Decimal),	
					new OleDbParameter("@TotalMoney", OleDbType.Decimal),
					new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
					new OleDbParameter("@GavePoint", OleDbType.Integer,4),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,50),
					new OleDbParameter("@PayType", OleDbType.Integer,4),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
                    new OleDbParameter("@CreateTime",OleDbType.Date),
                    new OleDbParameter("@ActIDs",OleDbType.VarChar,50)};
            parameters[0].Value = cancelInfo.OrderCode;
            parameters[1].Value = cancelInfo.MemID;
            parameters[2].Value = cancelInfo.PayInfo;
            parameters[3].Value = cancelInfo.CardID;
            parameters[4].Value = cancelInfo.MemName;
            // Totals are negated. For example, a refund of 3 pieces for 60 is stored as
            // TotalNumber -3, TotalMoney -60 and DiscountMoney -60 when the discounted amount is
            // also 60.
            parameters[5].Value = cancelInfo.TotalNumber * -1;
            parameters[6].Value = cancelInfo.TotalMoney * -1;
            parameters[7].Value = cancelInfo.DiscountMoney * -1;
            parameters[8].Value = cancelInfo.GavePoint * -1;
            parameters[9].Value = cancelInfo.MasterID;
            parameters[10].Value = cancelInfo.MasterName;
            parameters[11].Value = (int)cancelInfo.PayType;
            parameters[12].Value = cancelInfo.Remark;
            parameters[13].Value = cancelInfo.CreateTime;
            // CheckOrderIsBack, GetBackNumber and the return count below search refund headers by
            // ActIDs and compare it with an original order code.
            parameters[14].Value = cancelInfo.ActIDs;
            cmp.Add(new DictionaryEntry(strSql.ToString(), parameters));

            // Lines are copied with Price, DiscountPrice and Number negated. Their OrderCode is
            // taken from each line, not from cancelInfo.
            foreach (ModelOrderDetail model in cancelDetail)
            {
                string strDetailSql = "insert into hy_dd_sp_t(OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number]) values(?,{0},?,?,{1},{2},{3})";
                strDetailSql = string.Format(strDetailSql, model.GoodsID, model.Price * -1, model.DiscountPrice * -1, model.Number * -1);
                cmp.Add(new DictionaryEntry(strDetailSql, CreateParameters(model.OrderCode, model.GoodsCode, model.GoodsName)));
            }

            // Commission is adjusted only for lines that carry staff entries. The original order
            // code is read from the first staff entry's OrderCode.
            foreach (ModelOrderDetail model in cancelDetail)
            {
                if (model.StaffMoneyList.Count != 0)
                {
                    string actId = model.StaffMoneyList[0].OrderCode;
                    // These lookups run immediately, not in the batch. The check and the next line
                    // both read the quantity this GoodsID had on the original order.
                    if (DbHelperOleDb.Query("select [Number] from hy_dd_sp_t where OrderCode=? and goodsid=" + model.GoodsID.ToString(), CreateParameters(actId)).Tables[0].Rows.Count != 0)
                    {
                        // count starts as the quantity sold on the original order for this goods.
                        int count = int.Parse(DbHelperOleDb.Query("select [Number] from hy_dd_sp_t where OrderCode=? and goodsid=" + model.GoodsID.ToString(), CreateParameters(actId)).Tables[0].Rows[0]["Number"].ToString());
                        // This sums earlier refund lines for the same goods and card whose header
                        // ActIDs points to the original order. SUM gives one row holding DBNull
                        // when none exist, which the empty-string test below skips.
                        DataTable dtNumber = DbHelperOleDb.Query("select  sum(number) as tuinum from hy_dd_sp_t as o inner join hy_dd_t as r  on o.ordercode=r.ordercode  where GoodsID=" + model.GoodsID.ToString() + " and cardid=? and  ordertype=2 and r.ActIDs=?", CreateParameters(cancelInfo.CardID, actId)).Tables[0];
                        if (dtNumber.Rows.Count != 0 && dtNumber.Rows[0][0].ToString() != "")
                        {
                            // Earlier returns are stored negative, so adding them leaves the pieces not yet returned.
                            count = count + int.Parse(dtNumber.Rows[0][0].ToString());
                        }
                        foreach (ModelStaffMoney modelStaffMoney in model.StaffMoneyList)
                        {

                            // When this return covers all remaining pieces, every commission row
                            // for the goods on the original order is deleted. For example, with 5
                            // sold, 2 returned before (stored as -2) and 3 now, count is 3. The
                            // same delete is queued once per staff entry.
                            if (model.Number == count)
                            {
                                string strStaffSql = "delete from cyvanortc_t where OrderCode=? and goodsid=" + model.GoodsID.ToString();
                                cmp.Add(new DictionaryEntry(strStaffSql, CreateParameters(actId)));
                            }
                            else
                            {
                                // Otherwise each staff member loses the returned share of their
                                // entry's Money. For example, with 5 sold, 2 returned before and 1
                                // now, count is 3 and Money*1/3 is taken off that StaffID's row.
                                string strStaffSql = "update cyvanortc_t set [Money]=[Money]-" + modelStaffMoney.Money * model.Number / count + " where OrderCode=? and goodsid=" + model.GoodsID.ToString() + " and StaffID=" + modelStaffMoney.StaffID;
                                cmp.Add(new DictionaryEntry(strStaffSql, CreateParameters(actId)));
                            }
                        }
                    }
                }
            }

            // Only a CardPay refund returns DiscountMoney to the stored balance. The positive
            // amount from cancelInfo is used, not the negated header value.
            if (cancelInfo.PayType == OrderPayType.CardPay)
            {
                string strMemSql = string.Format("update hy_gl_zl set [Money]=[Money]+{0} where ID={1}", cancelInfo.DiscountMoney, cancelInfo.MemID);
                cmp.Add(new DictionaryEntry(strMemSql, null));
            }
            // TotalMoney and Point are lowered by the positive amounts passed in, for the member
            // matched by MemID.
            string strMemSql1 = string.Format("update hy_gl_zl set [TotalMoney]=[TotalMoney]-{0},[Point]=[Point]-{1} where ID={2} ", cancelInfo.DiscountMoney, cancelInfo.GavePoint, cancelInfo.MemID);
            cmp.Add(new DictionaryEntry(strMemSql1, null));

            // As in AddCash, the two clamps apply to every member row.
            string strMemSql2 = "update hy_gl_zl set [TotalMoney]=0 where [TotalMoney]<0";
            cmp.Add(new DictionaryEntry(strMemSql2, null));

            string strMemSql3 = "update hy_gl_zl set [Point]=0 where [Point]<0";
            cmp.Add(new DictionaryEntry(strMemSql3, null));

            // When points were involved, a type 3 log entry is added with the negated GavePoint.
            // Unlike the earning entries, it sets no OrderCode or GiveCardID.
            if (cancelInfo.GavePoint != 0)
            {
                string sql = "insert into hy_jfjl_t(CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName) values(?,?,{0},{1},?,'{2}',{3},?)";
                sql = string.Format(sql, cancelInfo.GavePoint * -1, 3, DateTime.Now, cancelInfo.MasterID);
                cmp.Add(new DictionaryEntry(sql, CreateParameters(cancelInfo.CardID, cancelInfo.MemName, "消费退货,扣除积分,订单号:" + cancelInfo.OrderCode, cancelInfo.MasterName)));
            }

            foreach (ModelOrderDetail model in cancelDetail)
            {
                // The GoodsType=0 filter in the SQL restores stock only for goods of that type.
                // SaleNumber is lowered for every type by the positive line quantity.
                string strGoodsSql1 = "update hy_sp_t set [Number]=[Number]+{0} where ID={1} and GoodsType=0";
                string strGoodsSql2 = "update hy_sp_t set [SaleNumber] = [SaleNumber]-{0} where ID={1}";
                strGoodsSql1 = string.Format(strGoodsSql1, model.Number, model.GoodsID);
                strGoodsSql2 = string.Format(strGoodsSql2, model.Number, model.GoodsID);
                cmp.Add(new DictionaryEntry(strGoodsSql1, null));
                cmp.Add(new DictionaryEntry(strGoodsSql2, null));
            }

            return DbHelperOleDb.ExecuteSqlTranPara(cmp); ;
        }

        /// <summary>
        /// 挂单结算，更新订单的支付信息和会员账户
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <returns>成功或失败(true,false)</returns>
        public bool Update(ModelOrderLog order, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero, decimal payWechat, decimal payAlipay)
        {

            // PayInfo is built in the fixed order card|cash|credit|voucher|zero|wechat|alipay. The
            // first field is what the Add overloads and Delete read as the card amount. For
            // example, 30 by card and 20 in cash gives "30|20|0|0|0|0|0".
            string sr = payCard + "|" + payCash + "|" + payCredit + "|" + payVoucher + "|" + moneyZero + "|" + payWechat + "|" + payAlipay;
            ArrayList cmp = new ArrayList();

            // The member statement is built in pieces. The SET list starts here, a Money term may
            // be appended, and the WHERE clause must come last, after the PayType branch.
            string strOrder = "update hy_gl_zl set Point=Point+" + order.GavePoint + ",TotalMoney=TotalMoney+" + order.DiscountMoney + "";

            // The order is updated by its ID with the final PayType, DiscountMoney, GavePoint and
            // the new PayInfo.
            string sqlOrder = "update hy_dd_t set PayType=" + (int)order.PayType + ",DiscountMoney=" + order.DiscountMoney + ",GavePoint=" + order.GavePoint + ",PayInfo='" + sr + "' where ID=" + order.ID;

            cmp.Add(new DictionaryEntry(sqlOrder, null));

            // CardPay takes the whole DiscountMoney off the balance, and UnionPay only the card
            // part payCard. Any other PayType leaves Money unchanged.
            if (order.PayType == OrderPayType.CardPay)//卡支付
            {
                strOrder += ",[Money]=[Money]-" + order.DiscountMoney;

            }
            else if (order.PayType == OrderPayType.UnionPay)
            {
                strOrder += ",[Money]=[Money]-" + payCard;
            }

            strOrder += " where ID=" + order.MemID + "";

            cmp.Add(new DictionaryEntry(strOrder, null));


            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }

        /// <summary>
        /// Settles several orders of one card at once. Each payment part is split evenly into every
        /// order's PayInfo, and the member row gets the combined points, amount and card deduction.
        /// </summary>
        public bool Update(string cardID, int guaNumber, string orderCodeAll, decimal priceAll, int pointAll, OrderPayType expType, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero, decimal payWechat, decimal payAlipay)
        {
            // Each part is divided by guaNumber, so a payCard of 90 over 3 orders puts 30 in each
            // PayInfo. A guaNumber of 0 throws DivideByZeroException, and uneven splits are
            // written unrounded.
            string sr = (payCard / guaNumber) + "|" + (payCash / guaNumber) + "|" + (payCredit / guaNumber) + "|" + (payVoucher / guaNumber) + "|" + (moneyZero / guaNumber) + "|" + (payWechat / guaNumber) + "|" + (payAlipay / guaNumber);
            ArrayList cmp = new ArrayList();
            // orderCodeAll is placed inside IN (...) exactly as given, so it must already be a
            // comma-separated list of quoted codes. Every matching order gets the same PayType and
            // PayInfo.
            string sqlOrder = "update hy_dd_t set PayType=" + (int)expType + ",PayInfo='" + sr + "' where orderCode in (" + orderCodeAll + ")";
            cmp.Add(new DictionaryEntry(sqlOrder, null));

            string strOrder = "update hy_gl_zl set Point=Point+" + pointAll + ",TotalMoney=TotalMoney+" + priceAll + "";
            // Same payment rule as the single-order Update, applied to priceAll and payCard. The
            // member is matched by CardID through the '?' marker instead of by ID.
            if (expType == OrderPayType.CardPay)//卡支付
            {
                strOrder += ",[Money]=[Money]-" + priceAll;

            }
            else if (expType == OrderPayType.UnionPay)
            {
                strOrder += ",[Money]=[Money]-" + payCard;
            }

            strOrder += " where CardID=?";

            cmp.Add(new DictionaryEntry(strOrder, CreateParameters(cardID)));

            return DbHelperOleDb.ExecuteSqlTranPara(cmp);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ID">表的标识ID</param>
        /// <returns>成功或失败（true,false)</returns>
        public bool DeleteOldOrder(int ID)
        {

            //查询该订单信息
            DataTable dt = GetItem(ID).Tables[0];

            // Anything other than exactly one header for this ID returns false, with nothing
            // queued.
            if (dt.Rows.Count != 1)
            {
                return false;
            }

            string orderCode = dt.Rows[0]["OrderCode"].ToString();
            string e_cardID = dt.Rows[0]["CardID"].ToString();

            // This path queues plain SQL strings for ExecuteSqlTran, not DictionaryEntry pairs, so
            // every value is written into the text.
            ArrayList cmp = new ArrayList();

            //会员订单，则退回金额并扣除积分
            if (dt.Rows[0]["MemID"].ToString() != "0")
            {
                decimal retackMoney;//取回的钱
                // Chooses what goes back to the balance. A type 2 row with PayType 1 gives its
                // DiscountMoney, which AddCancel stored negated, so the refunded amount comes off
                // again. Types 1 and 8 give 0, and any other row gives the first PayInfo field.
                if (dt.Rows[0]["OrderType"].ToString() == "2" && dt.Rows[0]["PayType"].ToString() == "1")
                {
                    retackMoney = decimal.Parse(dt.Rows[0]["DiscountMoney"].ToString());
                }
                else if (dt.Rows[0]["OrderType"].ToString() == "1" || dt.Rows[0]["OrderType"].ToString() == "8")
                {
                    retackMoney = 0;
                }
                else
                {
                    retackMoney = decimal.Parse(dt.Rows[0]["PayInfo"].ToString().Split('|')[0]);
                }

                // TotalMoney and Point are lowered by the stored DiscountMoney and GavePoint
                // exactly as they appear in the row, signed values included.
                string strMemberSql = "update hy_gl_zl set [Money]=[Money]+{0},[TotalMoney]=[TotalMoney]-{1},[Point]=[Point]-{2} where ID={3}";
                strMemberSql = string.Format(strMemberSql, retackMoney, dt.Rows[0]["DiscountMoney"].ToString(), dt.Rows[0]["GavePoint"].ToString(), dt.Rows[0]["MemID"].ToString());
                cmp.Add(strMemberSql);

                //扣除赠送给其他会员的积分
                DataTable dLog = new PointLog().GetPointChangeList(string.Format("OrderCode='{0}' and GiveCardID='{1}' and Type=11", orderCode, e_cardID)).Tables[0];
                for (int i = 0; i < dLog.Rows.Count; i++)
                {
                    string strM = "update hy_gl_zl set [Point]=[Point]-{0} where CardID='{1}'";
                    strM = string.Format(strM, Convert.ToInt32(dLog.Rows[i]["Point"]), dLog.Rows[i]["CardID"].ToString());
                    cmp.Add(strM);
                }

                // These clamps apply to every member row, not only this one.
                string sql5 = "update hy_gl_zl set [TotalMoney]=0 where [TotalMoney]<0";
                cmp.Add(sql5);

                string sql6 = " update hy_gl_zl set [Point]=0 where [Point]<0";
                cmp.Add(sql6);
            }

            //删除该订单信息
            string deleteSql = "delete from hy_dd_t where ID=" + ID + "";
            // The header, commission rows, point log rows and lines are removed after the member
            // updates. The header is matched by ID and the rest by OrderCode.
            cmp.Add(deleteSql);

            //消费产生的员工提成，要进行删除
            string staffSql = "delete from cyvanortc_t where OrderCode = '" + dt.Rows[0]["OrderCode"].ToString() + "'";
            cmp.Add(staffSql);

            //积分记录
            string pointSql = "delete from hy_jfjl_t where OrderCode='" + orderCode + "'";
            cmp.Add(pointSql);

            //订单明细
            string strGoodsSql1 = "delete from hy_dd_sp_t where OrderCode='" + orderCode + "'";
            cmp.Add(strGoodsSql1);

            // Unlike Delete, this path restores no stock, SaleNumber or count-card balances.
            return DbHelperOleDb.ExecuteSqlTran(cmp);
        }

        /// <summary>
        /// Removes an order and reverses its effects: the member balance, TotalMoney and Point as
        /// in DeleteOldOrder, points given to other cards, stock and SaleNumber per line including
        /// combo parts, and count-card uses for type 1 orders. Only TotalMoney is clamped at 0
        /// here, not Point. It returns false unless exactly one header has this ID.
        /// </summary>
        public bool Delete(int ID)
        {

            //查询该订单信息
            DataTable dt = GetItem(ID).Tables[0];

            if (dt.Rows.Count != 1)
            {
                return false;
            }

            string orderCode = dt.Rows[0]["OrderCode"].ToString();
            string e_cardID = dt.Rows[0]["CardID"].ToString();
            // The order's lines are read now to build the per-line reversals. The delete of
            // hy_dd_sp_t is queued last.
            DataTable dtDetail = new OrderDetail().GetList("OrderCode='" + dt.Rows[0]["OrderCode"].ToString() + "'").Tables[0];

            ArrayList cmp = new ArrayList();

            //会员订单，则退回金额并扣除积分
            if (dt.Rows[0]["MemID"].ToString() != "0")
            {
                decimal retackMoney;//取回的钱
                // Same balance choice as DeleteOldOrder: the negated DiscountMoney for a type 2
                // row with PayType 1, 0 for types 1 and 8, and otherwise the first PayInfo field.
                if (dt.Rows[0]["OrderType"].ToString() == "2" && dt.Rows[0]["PayType"].ToString() == "1")
                {
                    retackMoney = decimal.Parse(dt.Rows[0]["DiscountMoney"].ToString());
                }
                else if (dt.Rows[0]["OrderType"].ToString() == "1" || dt.Rows[0]["OrderType"].ToString() == "8")
                {
                    retackMoney = 0;
                }
                else
                {
                    retackMoney = decimal.Parse(dt.Rows[0]["PayInfo"].ToString().Split('|')[0]);
                }

                string strMemberSql = "update hy_gl_zl set [Money]=[Money]+{0},[TotalMoney]=[TotalMoney]-{1},[Point]=[Point]-{2} where ID={3}";
                strMemberSql = string.Format(strMemberSql, retackMoney, dt.Rows[0]["DiscountMoney"].ToString(), dt.Rows[0]["GavePoint"].ToString(), dt.Rows[0]["MemID"].ToString());
                cmp.Add(strMemberSql);

                //扣除赠送给其他会员的积分
                DataTable dLog = new PointLog().GetPointChangeList(string.Format("OrderCode='{0}' and GiveCardID='{1}' and Type=11", orderCode, e_cardID)).Tables[0];
                for (int i = 0; i < dLog.Rows.Count; i++)
                {
                    string strM = "update hy_gl_zl set [Point]=[Point]-{0} where CardID='{1}'";
                    strM = string.Format(strM, Convert.ToInt32(dLog.Rows[i]["Point"]), dLog.Rows[i]["CardID"].ToString());
                    cmp.Add(strM);
                }

                string sql5 = "update hy_gl_zl set [TotalMoney]=0 where [TotalMoney]<0";
                cmp.Add(sql5);
            }

            //恢复库存和服务次卡
            if (dt.Rows[0]["OrderType"].ToString() != "3")
            {
                // Orders of type 3 skip every stock and count-card reversal. For other types, each
                // line is reversed in turn.
                foreach (DataRow detailRow in dtDetail.Rows)
                {
                    // A refund's lines (OrderType 2) are stored negative by AddCancel, so the same
                    // sums take the returned goods out of stock again.
                    int number = int.Parse(detailRow["Number"].ToString());

                    // Stock Number is restored only for GoodsType 0, through the SQL filter, while
                    // SaleNumber is lowered for every type. The parentheses keep negative refund
                    // quantities valid: -2 gives [Number]+(-2).
                    string sql3 = @"update hy_sp_t set [Number]=[Number]+({0}) where ID={1} and GoodsType=0";
                    sql3 = string.Format(sql3, number, detailRow["GoodsID"].ToString());
                    string strGoodsSql1 = "update hy_sp_t set [SaleNumber]=[SaleNumber]-({0}) where ID={1}";
                    strGoodsSql1 = string.Format(strGoodsSql1, number, detailRow["GoodsID"].ToString());
                    cmp.Add(sql3);
                    cmp.Add(strGoodsSql1);

                    //如果为套餐商品，那么恢复套餐商品内的商品库存
                    DataTable dtGoods = new Goods().GetItem(int.Parse(detailRow["GoodsID"].ToString())).Tables[0];
                    // The Rows.Count check lets a line whose goods row is gone skip the combo step
                    // instead of throwing.
                    if (dtGoods.Rows.Count > 0 && int.Parse(dtGoods.Rows[0]["GoodsType"].ToString()) == 3)
                    {
                        DataTable dtComboGoods = new ComboGoods().GetList(dtGoods.Rows[0]["GoodsCode"].ToString()).Tables[0];
                        for (int i = 0; i < dtComboGoods.Rows.Count; i++)
                        {
                            string goodsCode = dtComboGoods.Rows[i]["GoodsCode"].ToString();
                            DataTable dtItem = new Goods().GetItem(goodsCode).Tables[0];
                            // Part movement is the combo count times the line quantity, signed
                            // like the line. For example, 2 per combo on a line of 3 moves 6 back.
                            decimal comboNumber = Convert.ToDecimal(dtComboGoods.Rows[i]["Number"]) * number;
                            string strSql1 = "update hy_sp_t set [Number]=[Number]+(" + comboNumber + "),SaleNumber=SaleNumber-(" + comboNumber + ") where GoodsCode='" + goodsCode + "'";
                            // A part whose GoodsType is not 0 only has its SaleNumber lowered.
                            if (int.Parse(dtItem.Rows[0]["GoodsType"].ToString()) != 0)
                            {
                                strSql1 = "update hy_sp_t set SaleNumber=SaleNumber-(" + comboNumber + ") where GoodsCode='" + goodsCode + "'";
                            }
                            cmp.Add(strSql1);
                        }
                    }

                    //开卡，则扣除会员卡次
                    if (dt.Rows[0]["OrderType"].ToString() == "1")
                    {
                        // For type 1 orders the card's count is given back. If CardByCount has a
                        // record for this goods and card, hy_jc_xf_t is matched by GoodsId;
                        // otherwise it is matched by the goods' ClassId.
                        if (new CardByCount().GetList(int.Parse(detailRow["GoodsID"].ToString()), dt.Rows[0]["CardID"].ToString()).Tables[0].Rows.Count > 0)
                        {
                            string strConsumeSql = "update hy_jc_xf_t set OverCount=OverCount+{0}   where CardId='{1}' and GoodsId={2}";
                            strConsumeSql = string.Format(strConsumeSql, number, dt.Rows[0]["CardID"].ToString(), detailRow["GoodsID"].ToString());
                            cmp.Add(strConsumeSql);
                        }
                        else
                        {
                            // Rows[0] throws if the goods row no longer exists.
                            string classId = new Goods().GetList("id=" + detailRow["Goodsid"].ToString()).Tables[0].Rows[0]["ClassId"].ToString();
                            string strConsumeSql = "update hy_jc_xf_t set OverCount=OverCount+{0}   where CardId='{1}' and classid={2}";
                            strConsumeSql = string.Format(strConsumeSql, number, dt.Rows[0]["CardID"].ToString(), classId);
                            cmp.Add(strConsumeSql);
                        }

                        // The member's own OverCount also rises by the line quantity.
                        string sqlPoint = "update hy_gl_zl set OverCount=OverCount+{0}   where CardId='{1}'";
                        sqlPoint = string.Format(sqlPoint, number, dt.Rows[0]["CardID"].ToString());
                        cmp.Add(sqlPoint);
                    }
                }
            }

            //删除该订单信息
            string deleteSql = "delete from hy_dd_t where ID=" + ID + "";
            cmp.Add(deleteSql);

            //消费产生的员工提成，要进行删除
            string staffSql = "delete from cyvanortc_t where OrderCode = '" + dt.Rows[0]["OrderCode"].ToString() + "'";
            cmp.Add(staffSql);

            //积分记录
            string pointSql = "delete from hy_jfjl_t where OrderCode='" + orderCode + "'";
            cmp.Add(pointSql);

            //订单明细
            string strDeleteSql = "delete from hy_dd_sp_t where OrderCode='" + orderCode + "'";
            cmp.Add(strDeleteSql);

            return DbHelperOleDb.ExecuteSqlTran(cmp);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetItem(int ID)
        {

            // Reads one header by ID, and the single parameter fills the @ID marker. Delete and
            // DeleteOldOrder build on this and require exactly one row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,GavePoint,CreateTime,MasterID,MasterName,PayType,PayInfo,ActIDs,Remark,PayInfo from hy_dd_t ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)
			};
            parameters[0].Value = ID;


            return DbHelperOleDb.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The INNER JOIN on CardID leaves out orders whose CardID has no member row. strWhere
            // is appended as raw SQL and must not be null, since Trim is called on it.
            strSql.Append("select hy_dd_t.ID,hy_dd_t.OrderCode,hy_dd_t.OrderType,hy_dd_t.ActIDs,hy_dd_t.MemID,hy_dd_t.CardID,hy_dd_t.MemName,hy_dd_t.TotalNumber,hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint,hy_dd_t.CreateTime,hy_dd_t.MasterID,hy_dd_t.MasterName,hy_dd_t.PayType,hy_dd_t.PayInfo,hy_dd_t.ActIDs,hy_dd_t.Remark,hy_dd_t.PayInfo,hy_dd_t.recash,hy_gl_zl.ID,hy_gl_zl.CardmianID,hy_gl_zl.ID,hy_gl_zl.Mobile,hy_gl_zl.Name"
                + " FROM hy_dd_t INNER JOIN hy_gl_zl on hy_dd_t.CardID=hy_gl_zl.CardID ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" Order By hy_dd_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListC(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Same columns as GetList, but joined on MemID to the member ID instead of on CardID.
            strSql.Append("select hy_dd_t.ID,hy_dd_t.OrderCode,hy_dd_t.OrderType,hy_dd_t.MemID,hy_dd_t.CardID,hy_dd_t.MemName,hy_dd_t.TotalNumber,hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint,hy_dd_t.CreateTime,hy_dd_t.MasterID,hy_dd_t.MasterName,hy_dd_t.PayType,hy_dd_t.PayInfo,hy_dd_t.ActIDs,hy_dd_t.Remark,hy_dd_t.PayInfo,hy_dd_t.recash,hy_gl_zl.ID,hy_gl_zl.CardmianID,hy_gl_zl.ID,hy_gl_zl.Mobile,hy_gl_zl.Name"
                + " FROM hy_dd_t    INNER JOIN hy_gl_zl on hy_dd_t.MemID=hy_gl_zl.ID ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" Order By hy_dd_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // Joins the array's pieces with " and ", so {"A","B"} gives " where A and B". A null
            // or empty array gives no WHERE clause.
            string strSearch = "";
            //遍历数组
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    string str = strWhere[i];
                    strSearch = strSearch + (strSearch.Equals("") ? "" : " and ") + str;
                }
            }
            //如果不是空
            string strCondition = (strSearch.Equals("")) ? "" : " where " + strSearch;
            // pageCount is only there to satisfy ExecutePager's ref argument; only resCount is
            // passed back to the caller.
            int pageCount = -1;
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*", "select * from hy_dd_t", strCondition, "ID desc", ref pageCount, ref resCount);

        }
        /// <summary>
        /// 获得指定订单中的商品信息
        /// </summary>
        public DataSet GetGoodsList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select hy_dd_t.ID,hy_dd_t.OrderCode,hy_dd_t.CreateTime,hy_dd_t.PayType,hy_dd_t.OrderType,hy_dd_sp_t.GoodsID,hy_dd_sp_t.GoodsCode,hy_dd_sp_t.GoodsName,hy_dd_sp_t.Price,hy_dd_sp_t.DiscountPrice,hy_dd_sp_t.Number ");
            strSql.Append("from hy_dd_t left join hy_dd_sp_t ");
            strSql.Append("on hy_dd_t.OrderCode = hy_dd_sp_t.OrderCode ");
            // Only OrderType 0 headers are listed. The LEFT JOIN keeps headers without lines, with
            // null line columns, and a non-empty condition is appended raw after " and ".
            strSql.Append(" where OrderType=0 ");
            if (condition != "")

                strSql.Append(" and " + condition);

            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得查询的消费追踪列表
        /// </summary>
        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads the View_OrderReport view, newest first. The condition is raw SQL and must not
            // be null.
            strSql.Append("select * from View_OrderReport");
            if (condition != "")
                strSql.Append(" where " + condition);

            strSql.Append(" Order by CreateTime desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得查询的消费追踪明细列表
        /// </summary>
        public DataSet GetDetailReportList(string orderCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT   hy_dd_t.OrderCode, hy_dd_t.OrderType, hy_dd_t.CardID, hy_dd_t.MemName, hy_dd_t.TotalNumber, ");
            strSql.Append("    hy_dd_t.TotalMoney, hy_dd_t.DiscountMoney, hy_dd_t.PayInfo, hy_dd_t.GavePoint, hy_dd_t.CreateTime,  ");
            strSql.Append("   hy_dd_t.PayType, hy_dd_sp_t.GoodsCode, hy_dd_sp_t.GoodsName, hy_dd_sp_t.Price, hy_dd_sp_t.DiscountPrice,  ");
            strSql.Append("    hy_dd_sp_t.[Number] ");
            strSql.Append("      FROM      (hy_dd_sp_t INNER JOIN ");
            strSql.Append("    hy_dd_t ON hy_dd_sp_t.OrderCode = hy_dd_t.OrderCode)");
            // Lines of one order joined to their header, newest line first, with the order code
            // bound to the '?' marker.
            strSql.Append("     Where hy_dd_sp_t.OrderCode=? Order by hy_dd_sp_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString(), CreateParameters(orderCode));
        }

        /// <summary>
        /// 按商品汇总
        /// </summary>
        public DataSet GetGoodsOrderReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from View_GoodsOrderReport");
            if (condition != "")
                strSql.Append(" where " + condition);

            strSql.Append(" Order by CreateTime desc");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 按会员统计
        /// </summary>
        public DataSet GetMemberOrderReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT hy_dd_t.CardID, hy_dd_t.MemName,hy_dd_t.OrderType,hy_dd_sp_t.GoodsID, hy_dd_sp_t.GoodsCode, hy_dd_sp_t.GoodsName, hy_dd_sp_t.Price, hy_dd_sp_t.DiscountPrice,Sum(hy_dd_sp_t.Number) AS TNum ");
            strSql.Append("FROM hy_dd_sp_t LEFT JOIN hy_dd_t ON hy_dd_sp_t.OrderCode = hy_dd_t.OrderCode ");
            // Lines whose header is missing come back from the LEFT JOIN with a null CardID and
            // are dropped here. The grouping sums quantity per card, name, order type, goods and
            // price pair.
            strSql.Append("WHERE hy_dd_t.CardID is not null ");
            if (condition != "")
                strSql.Append(" and " + condition);
            strSql.Append(" GROUP BY hy_dd_t.CardID, hy_dd_t.MemName,hy_dd_t.OrderType, hy_dd_sp_t.GoodsID, hy_dd_sp_t.GoodsCode, hy_dd_sp_t.GoodsName, hy_dd_sp_t.Price, hy_dd_sp_t.DiscountPrice;");
            return DbHelperOleDb.Query(strSql.ToString());
        }

        /// <summary>
        /// 订单积分查询
        /// </summary>
        public DataSet GetOrderPointReportList(string condition)
        {
            // Plain header select; a non-empty condition is appended as raw SQL without escaping.
            string strSql = "select OrderCode,MemID,CardID,MemName,TotalMoney,DiscountMoney,PayInfo,GavePoint,CreateTime,PayType from hy_dd_t";
            if (condition != "")
                strSql += " where " + condition;
            return DbHelperOleDb.Query(strSql);
        }

        /// <summary>
        /// 执行指定的查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetListCollect(string sql)
        {

            // Runs the given SQL text unchanged and returns the result set.
            return DbHelperOleDb.Query(sql);
        }


        //根据订单编号查询
        public DataSet GetItem(string orderCode)
        {

            StringBuilder strSql = new StringBuilder();
            // Matches headers by OrderCode through the '?' marker. If the code appears in several
            // headers, they all come back.
            strSql.Append("SELECT * FROM hy_dd_t WHERE OrderCode=?");

            return DbHelperOleDb.Query(strSql.ToString(), CreateParameters(orderCode));
        }

        /// <summary>
        /// 根据会员卡ID查询消费历史记录
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(string cardId, string startTime, string stopTime, string orderType, string payType, string remark)
        {
            StringBuilder strSql = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();

            // The WHERE keyword is added once if any filter is set. Each filter then picks its
            // prefix from CheckLastStr: the first one follows WHERE directly, and the rest add
            // AND.
            strSql.Append("SELECT hy_dd_t.ID,hy_dd_t.OrderCode,hy_dd_t.OrderType,hy_dd_t.ActIDs,hy_dd_t.MemID,hy_dd_t.CardID,hy_dd_t.MemName,hy_dd_t.TotalNumber,hy_dd_t.TotalMoney,hy_dd_t.DiscountMoney,hy_dd_t.GavePoint,hy_dd_t.CreateTime,hy_dd_t.MasterID,hy_dd_t.MasterName,hy_dd_t.PayType,hy_dd_t.PayInfo,hy_dd_t.ActIDs,hy_dd_t.Remark,hy_dd_t.PayInfo,hy_dd_t.recash,hy_gl_zl.ID,hy_gl_zl.CardmianID,hy_gl_zl.ID,hy_gl_zl.Mobile");
            strSql.Append(" FROM hy_dd_t INNER JOIN hy_gl_zl on hy_dd_t.CardID=hy_gl_zl.CardID ");

            // Every argument must be non-null, because Equals is called on each one.
            if (!cardId.Equals("") || !startTime.Equals("") || !stopTime.Equals("") || !orderType.Equals("") || !payType.Equals("") || !remark.Equals(""))
            {
                strSql.Append("WHERE");
            }

            if (!cardId.Equals(""))
            {
                strSql.Append(" CardID=?");
                // Parameters are added in the same order as their '?' markers, because OLE DB
                // binds them by position. A new filter must be appended and parameterised
                // together, in this sequence.
                parameters.Add(new OleDbParameter("@CardID", cardId));
            }
            if (!startTime.Equals(""))
            {
                if (CheckLastStr(strSql.ToString(), "WHERE"))
                {
                    strSql.Append(" CreateTime>=?");
                }
                else
                {
                    strSql.Append(" AND CreateTime>=?");
                }
                // Start and stop times are passed as strings, and the provider converts them when
                // comparing with CreateTime.
                parameters.Add(new OleDbParameter("@StartTime", startTime));
            }
            if (!stopTime.Equals(""))
            {
                if (CheckLastStr(strSql.ToString(), "WHERE"))
                {
                    strSql.Append(" CreateTime<=?");
                }
                else
                {
                    strSql.Append(" AND CreateTime<=?");
                }
                parameters.Add(new OleDbParameter("@StopTime", stopTime));
            }
            if (!orderType.Equals(""))
            {
                if (CheckLastStr(strSql.ToString(), "WHERE"))
                {
                    strSql.Append(" OrderType=?");
                }
                else
                {
                    strSql.Append(" AND OrderType=?");
                }
                parameters.Add(new OleDbParameter("@OrderType", orderType));
            }
            if (!payType.Equals(""))
            {
                if (CheckLastStr(strSql.ToString(), "WHERE"))
                {
                    strSql.Append(" PayType=?");
                }
                else
                {
                    strSql.Append(" AND PayType=?");
                }
                parameters.Add(new OleDbParameter("@PayType", payType));
            }

            if (!remark.Equals(""))
            {
                if (CheckLastStr(strSql.ToString(), "WHERE"))
                {
                    strSql.Append(" Remark like ?");
                }
                else
                {
                    strSql.Append(" AND Remark like ?");
                }
                // The remark filter matches anywhere in the text by wrapping it in %, so "abc"
                // becomes "%abc%".
                parameters.Add(new OleDbParameter("@Remark", "%" + remark + "%"));
            }
            strSql.Append(" Order By hy_dd_t.ID desc");
            return DbHelperOleDb.Query(strSql.ToString(), parameters.ToArray());
        }

        //判断str是否以selectStr结尾
        public bool CheckLastStr(string str, string selectStr)
        {
            // Returns true when the last occurrence of selectStr ends the string. For example,
            // "... CardID WHERE" with "WHERE" gives true, and once " CardID=?" is appended it
            // gives false.
            return (str.ToString().LastIndexOf(selectStr) == str.Length - selectStr.Length);
        }

        /// <summary>
        /// 统计一次卡的消费数量
        /// </summary>
        /// <param name="goodsCode">产品编号</param>
        /// <param name="orderCode">订单编号</param>
        /// <param name="cardId">会员卡号</param>
        /// <param name="orderType">订单类型</param>
        /// <returns></returns>
        public DataSet GetSaleNumber(string goodsCode, string orderCode, string cardId, string orderType)
        {
            // orderType is placed into the text as given. The other three values are bound in
            // goodsCode, orderCode, cardId order, and SUM returns one row that holds null when
            // nothing matches.
            return DbHelperOleDb.Query("SELECT  sum(number) as saleNumber FROM hy_dd_sp_t AS o inner JOIN hy_dd_t AS r  ON o.ordercode = r.ordercode  WHERE goodscode=? AND r.ordercode=? AND cardid=? AND ordertype = " + orderType + "", CreateParameters(goodsCode, orderCode, cardId));
        }

        //统计一次卡的退卡数量
        public DataSet GetBackNumber(string goodsCode, string ActId, string cardId)
        {
            // Sums refund lines (OrderType 2) whose header ActIDs equals ActId. The result is
            // negative when there are returns, since AddCancel stores returned quantities negated.
            return DbHelperOleDb.Query("SELECT  sum(number) AS backNumber FROM hy_dd_sp_t AS o inner JOIN hy_dd_t AS r  ON o.ordercode = r.ordercode  WHERE goodscode=? AND r.ActIDs=? AND cardid=? AND ordertype=2", CreateParameters(goodsCode, ActId, cardId));
        }

        /// <summary>
        /// Pages through every order of one card, newest ID first. Single quotes in cardID are
        /// doubled, and a null cardID becomes an empty string, before it goes into the WHERE text.
        /// </summary>
        public DataSet GetConsumeHistoryByCardID(int pageSize, int pageIndex, ref int resCount, string cardID)
        {
            int cNum = -1;
            return DbHelperOleDb.ExecutePager(pageIndex, pageSize, "*", "select * from hy_dd_t", "where CardID = '" + (cardID ?? "").Replace("'", "''") + "'", " ID desc", ref cNum, ref resCount);
        }

        /// <summary>
        /// 检查指定订单是否已经退卡，防止重复退卡
        /// </summary>
        /// <param name="orderCode">要检查的订单号</param>
        public DataSet CheckOrderIsBack(string orderCode)
        {
            // Any type 2 header whose ActIDs equals the code shows that a refund already exists
            // for that order.
            return DbHelperOleDb.Query("select * from hy_dd_t where OrderType=2 and ActIDs=?", CreateParameters(orderCode));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListNoMemCard(int PageSize, int PageIndex, string strWhere, ref int resCount)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select hy_dd_t.ID,hy_dd_t.OrderCode,hy_dd_t.CreateTime,hy_dd_t.PayType,hy_dd_t.OrderType,hy_dd_sp_t.GoodsID,hy_dd_sp_t.GoodsCode,hy_dd_sp_t.GoodsName,hy_dd_sp_t.Price,hy_dd_sp_t.DiscountPrice,hy_dd_sp_t.Number ");
            strSql.Append("from hy_dd_t left join hy_dd_sp_t ");
            strSql.Append("on hy_dd_t.OrderCode = hy_dd_sp_t.OrderCode ");
            // Works like GetGoodsList but paged. The whole join is passed as the source query with
            // an empty condition, and a null strWhere adds nothing.
            strSql.Append(" where OrderType=0 ");
            if (strWhere != null)
            {
                strSql.Append(" and " + strWhere);
            }
            int pageCount = -1;
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize, "*", strSql.ToString(), "", "ID desc", ref pageCount, ref resCount);
        }

        /// <summary>
        /// 按顺序创建查询参数
        /// </summary>
        private static OleDbParameter[] CreateParameters(params object[] values)
        {
            // Creates one parameter per value, named @p0, @p1 and so on. OLE DB binds them to '?'
            // markers by position, so callers must pass the values in marker order.
            OleDbParameter[] parameters = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // A null value becomes an empty string, so it is stored and compared as '' rather
                // than as NULL.
                parameters[i] = new OleDbParameter("@p" + i, values[i] ?? string.Empty);
            }
            return parameters;
        }
    }
}
