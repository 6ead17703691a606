/*
 * Reads and writes purchase and return orders, kept as header rows in hy_cg_sp_t and line rows in
 * hy_cg_spxq_t, and adjusts stock counts in hy_sp_t. Each method builds SQL text by string
 * formatting, passes string values through SqlText, and hands the text to DbHelperOleDb. Add and
 * ReturnGoods queue a header insert, then per-line inserts and stock updates, and pass the whole
 * list to ExecuteSqlTranPara in one call. ReturnGoods also negates quantities and money and marks
 * the original order. The queries filter by order code, supplier, order type or a StockAddTime
 * range, and the GetTotalList overloads join per-goods sums of type 1 lines with those of type 0
 * lines.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using System.Collections.Generic;
namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 数据访问类:OrderGoods
	/// </summary>
	public class OrderGoods
	{
        /// <summary>
        /// Column list shared by the header inserts in Add and ReturnGoods. Its eleven names line
        /// up with placeholders {0} to {10} there, so adding or reordering a column means changing
        /// both format strings and their argument lists.
        /// </summary>
        string str;
        public OrderGoods()
		{
            str = "OrderCode,TotalNumber,TotalMoney,OrderType,CreateTime,StockAddTime,SupplierID,MasterID,OldOrderCode,Remark,OrderState";
		}
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            // it's becomes it''s. Null becomes an empty string, and numeric and date fields are
            // not routed through it.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        /// <summary>
        ///  获取商品采购+退货 列表
        /// </summary>
        public DataSet GetList(string sqlWhere)
        {
            // sqlWhere is inserted verbatim after where, so it must be a complete, non-empty
            // condition such as 1=1. The left join keeps orders whose SupplierID has no hy_gys_t
            // row, and SupplierName is null for those orders.
            return DbHelperOleDb.Query(string.Format("select hy_cg_sp_t.*,hy_gys_t.SupplierName from hy_cg_sp_t left join hy_gys_t on ( hy_cg_sp_t.SupplierID=hy_gys_t.ID) where   {0} Order By CreateTime desc", sqlWhere));
        }
        /// <summary>
        /// 增加一条采购单记录和采购单详情记录
        /// </summary>
        public bool Add(ModelOrderGoods orderGoods, List<ModelOrderGoodsDetail> GoodsList)
        {
            // Entries are DictionaryEntry pairs of SQL text and a null parameter set. They are
            // queued in order: the header first, then each line's detail insert and its stock
            // increase.
            ArrayList arr = new ArrayList();
            string sql1 = "insert into hy_cg_sp_t(" + str + ") values ('{0}',{1},{2},{3},'{4}','{5}',{6},{7},'{8}','{9}',{10})";
            // CreateTime and StockAddTime are quoted as text using their default formatting, while
            // numeric fields go in unquoted.
            sql1 = string.Format(sql1, SqlText(orderGoods.OrderCode), orderGoods.TotalNumber, orderGoods.TotalMoney, orderGoods.OrderType, orderGoods.CreateTime, orderGoods.StockAddTime, orderGoods.SupplierID, orderGoods.MasterID, SqlText(orderGoods.OldOrderCode), SqlText(orderGoods.Remark), orderGoods.OrderState);
            arr.Add(new DictionaryEntry(sql1, null));
            // An empty GoodsList queues only the header. A null list throws before anything is
            // sent.
            foreach (ModelOrderGoodsDetail goodsDetail in GoodsList)
            {
                string sql2 = "insert into hy_cg_spxq_t (OrderCode,GoodsID,GoodsCode,GoodsName,GoodsUnit,BuyPrice,DetailNumbers,DetailMoneys,ReturnNumber,CreateTime,SupplierID,ClassID) values ('{0}',{1},'{2}','{3}','{4}',{5},{6},{7},{8},'{9}',{10},{11})";
                sql2 = string.Format(sql2, SqlText(goodsDetail.OrderCode), goodsDetail.GoodsID, SqlText(goodsDetail.GoodsCode), SqlText(goodsDetail.GoodsName), SqlText(goodsDetail.GoodsUnit), goodsDetail.BuyPrice, goodsDetail.DetailNumbers, goodsDetail.DetailMoneys, goodsDetail.ReturnNumber, goodsDetail.CreateTime, goodsDetail.SupplierID, goodsDetail.ClassID);
                arr.Add(new DictionaryEntry(sql2, null));
                // Adds the bought quantity to the goods' stock, e.g. Number 10 with DetailNumbers
                // 4 gives 14.
                string sql3 = "update hy_sp_t set [Number] = [Number]+{0} where ID={1}";
                sql3 = string.Format(sql3, goodsDetail.DetailNumbers, goodsDetail.GoodsID);
                arr.Add(new DictionaryEntry(sql3, null));
            }
            // Returns what ExecuteSqlTranPara reports for the whole batch.
            return DbHelperOleDb.ExecuteSqlTranPara(arr);
        }
        /// <summary>
        /// 执行退货
        /// </summary>
        public bool ReturnGoods(ModelOrderGoods orderGoods, List<ModelOrderGoodsDetail> GoodsDetailList)
        {
            ArrayList arr = new ArrayList();
            string sql1 = "insert into hy_cg_sp_t(" + str + ") values ('{0}',{1},{2},{3},'{4}','{5}',{6},{7},'{8}','{9}',{10})";
            // Stores the return's totals negated, so a return of 5 items worth 50 is saved as -5
            // and -50. Sums of TotalNumber or TotalMoney over purchases and returns therefore net
            // out.
            sql1 = string.Format(sql1, SqlText(orderGoods.OrderCode), orderGoods.TotalNumber * -1, orderGoods.TotalMoney * -1, orderGoods.OrderType, orderGoods.CreateTime, orderGoods.StockAddTime, orderGoods.SupplierID, orderGoods.MasterID, SqlText(orderGoods.OldOrderCode), SqlText(orderGoods.Remark), orderGoods.OrderState);
            arr.Add(new DictionaryEntry(sql1, null));

            //更新原采购单已退货状态
            string sqlStatus = "update hy_cg_sp_t set OrderState=1 where OrderCode='" + SqlText(orderGoods.OldOrderCode) + "'";
            arr.Add(new DictionaryEntry(sqlStatus, null));

            foreach (ModelOrderGoodsDetail goodsDetail in GoodsDetailList)
            {
                string sql2 = "insert into hy_cg_spxq_t (OrderCode,GoodsID,GoodsCode,GoodsName,GoodsUnit,BuyPrice,DetailNumbers,DetailMoneys,ReturnNumber,CreateTime,SupplierID,ClassID) values ('{0}',{1},'{2}','{3}','{4}',{5},{6},{7},{8},'{9}',{10},{11})";
                // Line quantity and money are negated like the header, while BuyPrice and
                // ReturnNumber are stored as given.
                sql2 = string.Format(sql2, SqlText(goodsDetail.OrderCode), goodsDetail.GoodsID, SqlText(goodsDetail.GoodsCode), SqlText(goodsDetail.GoodsName), SqlText(goodsDetail.GoodsUnit), goodsDetail.BuyPrice, goodsDetail.DetailNumbers * -1, goodsDetail.DetailMoneys * -1, goodsDetail.ReturnNumber, goodsDetail.CreateTime, goodsDetail.SupplierID, goodsDetail.ClassID);
                arr.Add(new DictionaryEntry(sql2, null));
                string sql3 = "update hy_sp_t set [Number] = [Number]+{0} where ID={1}";
                // Adding the negated quantity lowers stock, e.g. Number 14 with a return of 3
                // gives 11.
                sql3 = string.Format(sql3, goodsDetail.DetailNumbers * -1, goodsDetail.GoodsID);
                arr.Add(new DictionaryEntry(sql3, null));

                //采购单详情中的退货数量更新
                string sqlReturnNumber = " update hy_cg_spxq_t set ReturnNumber=" + goodsDetail.DetailNumbers + " where OrderCode='" + SqlText(orderGoods.OldOrderCode) + "' and GoodsID=" + goodsDetail.GoodsID;
                // Assigns this return's quantity to the original order's line for the same goods,
                // replacing any value written by an earlier return of those goods.
                arr.Add(new DictionaryEntry(sqlReturnNumber, null));
            }
            return DbHelperOleDb.ExecuteSqlTranPara(arr);
        }
        /// <summary>
        /// 是否已经存在相同的采购单订单标识
        /// </summary>
        public bool Exist(string orderCode)
        {
            // Sends a count query over header rows with the given code; DbHelperOleDb.Exists turns
            // the result into the bool.
            return DbHelperOleDb.Exists(string.Format("select count(1) from hy_cg_sp_t where OrderCode = '{0}'", SqlText(orderCode)));
        }
        /// <summary>
        /// 是否存在此供应商订单
        /// </summary>
        public bool Exist(int supplierID)
        {
            // Matches any header, purchase or return, that refers to the supplier.
            return DbHelperOleDb.Exists(string.Format("select count(1) from hy_cg_sp_t where SupplierID = {0}", supplierID));
        }
        /// <summary>
        /// 是否已经存在相关的退货单
        /// </summary>
        public bool ExistReturn(string sOrderCode)
        {
            // A return header links to its purchase through OldOrderCode, so this checks whether
            // any return was recorded against sOrderCode.
            return DbHelperOleDb.Exists(string.Format("select count(1) from hy_cg_sp_t where OldOrderCode = '{0}'", SqlText(sOrderCode)));
        }
        /// <summary>
        /// 获取采购单记录
        /// </summary>
        public DataSet GetModel(string orderCode)
        {
            return DbHelperOleDb.Query(string.Format("select * from hy_cg_sp_t where OrderCode ='{0}'", SqlText(orderCode)));
        }
        /// <summary>
        /// 获取采购单详情列表
        /// </summary>
        public DataSet GetDetailList(string orderCode)
        {
            return DbHelperOleDb.Query(string.Format("select * from hy_cg_spxq_t where OrderCode ='{0}'", SqlText(orderCode)));
        }
        
        /// <summary>
        /// 统计退货数量 
        /// </summary>
        public DataSet GetReturnNumber(string sOrderCode, int goodsID)
        {
            // Sums line quantities for one goods over every return whose OldOrderCode is
            // sOrderCode. ReturnGoods stores negated quantities, so returns of 2 and 3 sum to -5.
            // With no matching rows, SQL SUM yields null.
            return DbHelperOleDb.Query(string.Format("select sum(hy_cg_spxq_t.DetailNumbers) as SumDetailNumber from hy_cg_sp_t,hy_cg_spxq_t where hy_cg_sp_t.OrderCode = hy_cg_spxq_t.OrderCode and OldOrderCode = '{0}' and GoodsID ={1}", SqlText(sOrderCode), goodsID));
        }
        /// <summary>
        /// 查询采购 退货 列表
        /// type =1:退货 type=0:采购
        /// </summary>
        public DataSet GetList(string orderCode, int type)
        {
            // Matches one code within one order type, so a code stored under the other type gives
            // an empty set.
            return DbHelperOleDb.Query(string.Format("select * from hy_cg_sp_t where OrderType ={0} and OrderCode ='{1}' Order By StockAddTime desc", type, SqlText(orderCode)));
        }
        /// <summary>
        /// 查询采购 退货单列表日期区间
        /// type =1:退货 type=0:采购
        /// </summary>
        public DataSet GetList(DateTime start, DateTime end, int type)
        {
            // The # characters delimit Jet date literals, and BETWEEN includes both ends. The date
            // text comes from DateTime's default formatting under the current culture.
            return DbHelperOleDb.Query(string.Format("SELECT * from hy_cg_sp_t where OrderType = {0} and StockAddTime BETWEEN #{1}# AND  #{2}# Order By StockAddTime desc", type, start,end));
        }
        /// <summary>
        /// 统计
        /// 查询采购 退货 列表
        /// type =1:退货 type=0:采购
        /// </summary>
        public DataSet GetList(int supplierID, DateTime start, DateTime end, int type)
        {
            // Works like the date-range overload, with an added SupplierID filter.
            return DbHelperOleDb.Query(string.Format("SELECT * from hy_cg_sp_t where OrderType = {0} and SupplierID={1} and StockAddTime BETWEEN #{2}# AND  #{3}# Order By StockAddTime desc", type,supplierID,start, end));
        }
        /// <summary>
        /// 统计 
        /// </summary>
        public DataSet GetTotalList(string totaladdwhere, string totalreturnwhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The outer query starts from per-goods sums of type 1 lines and left joins the type 0
            // sums on GoodsCode. Goods that have type 0 lines but no type 1 lines therefore do not
            // appear.
            strSql.Append(@"SELECT RetrunT.GoodsCode, RetrunT.GoodsName, RetrunT.GoodsUnit,RetrunT.TotalReturnNumber,iif(AddT.TotalDetailNumber=null,0,AddT.TotalDetailNumber) AS TotalNumber ");
            strSql.Append(@" FROM  ");
            strSql.Append(@" [select GoodsCode,GoodsName,GoodsUnit,SUM(hy_cg_spxq_t.DetailNumbers) AS TotalReturnNumber  ");
            strSql.Append(@" from hy_cg_sp_t,hy_cg_spxq_t where hy_cg_sp_t.OrderCode = hy_cg_spxq_t.OrderCode and Ordertype =1 ");
            // totaladdwhere goes verbatim into the Ordertype=1 subquery and must be a complete
            // condition.
            strSql.AppendFormat("and {0} ", totaladdwhere);    
            // The [ ... ]. AS alias form is Jet's bracketed derived-table syntax, and the query
            // inside the brackets cannot itself contain square brackets.
            strSql.Append(@" group by GoodsCode,GoodsName,GoodsUnit]. AS RetrunT  LEFT JOIN  ");
            strSql.Append(@" [select GoodsCode,GoodsName,GoodsUnit,SUM(hy_cg_spxq_t.DetailNumbers) AS TotalDetailNumber from hy_cg_sp_t,hy_cg_spxq_t  ");
            strSql.Append(@" where hy_cg_sp_t.OrderCode = hy_cg_spxq_t.OrderCode and Ordertype =0  ");
            // totalreturnwhere goes verbatim into the Ordertype=0 subquery, which is the joined
            // side.
            strSql.AppendFormat("  and {0} ", totalreturnwhere);        
            strSql.Append(@" group by GoodsCode,GoodsName,GoodsUnit]. AS AddT ");
            strSql.Append(@" ON RetrunT.GoodsCode = AddT.GoodsCode; ");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 统计
        /// </summary>
        public DataSet GetTotalList(DateTime start, DateTime end)
        {
            string sqlAdd = @"select GoodsCode,GoodsName,GoodsUnit,SUM(hy_cg_spxq_t.DetailNumbers) AS SumDetailNumbers from hy_cg_sp_t,hy_cg_spxq_t  where hy_cg_sp_t.OrderCode = hy_cg_spxq_t.OrderCode and OrderType ={0} and StockAddTime BETWEEN #{1}# AND  #{2}# group by GoodsCode,GoodsName,GoodsUnit";
            // The same template is filled twice. With OrderType 1 it becomes the left-hand set s,
            // and with OrderType 0 it becomes the joined set r. The result lists goods having type
            // 1 lines in the range, with r's sum reported as ReturnNumber.
            string sqlAddWhere = (string)string.Format(sqlAdd, 1, start, end);
            string sqlReturnWhere = (string)string.Format(sqlAdd, 0, start, end);

            return DbHelperOleDb.Query(string.Format(@"SELECT s.GoodsCode,s.GoodsName,s.GoodsUnit,s.SumDetailNumbers,iif(r.SumDetailNumbers=null,0,r.SumDetailNumbers) AS ReturnNumber FROM ({0}) as s left join ({1}) as r on s.GoodsCode = r.GoodsCode", sqlAddWhere, sqlReturnWhere ));
        }
        /// <summary>
        /// 统计
        /// </summary>
        public DataSet GetTotalList(int supplierID, DateTime start, DateTime end)
        {
            string sqlAdd = @"select GoodsCode,GoodsName,GoodsUnit,SUM(hy_cg_spxq_t.DetailNumbers) AS SumDetailNumbers from hy_cg_sp_t,hy_cg_spxq_t  where hy_cg_sp_t.OrderCode = hy_cg_spxq_t.OrderCode and OrderType ={0} and SupplierID={1} and StockAddTime BETWEEN #{2}# AND  #{3}# group by GoodsCode,GoodsName,GoodsUnit";
            // As in the date-only overload, type 1 sums form s and type 0 sums form r, both
            // limited to supplierID.
            string sqlAddWhere = (string) string.Format(sqlAdd,1,supplierID, start, end);
            string sqlReturnWhere = (string)string.Format(sqlAdd, 0, supplierID, start, end);

            // sqlAdd is reused for the outer join template only after both subqueries have been
            // built from its earlier value.
            sqlAdd = @"SELECT s.GoodsCode,s.GoodsName,s.GoodsUnit,s.SumDetailNumbers,iif(r.SumDetailNumbers=null,0,r.SumDetailNumbers) AS ReturnNumber FROM ({0}) as s left join ({1}) as r on s.GoodsCode = r.GoodsCode";

            return DbHelperOleDb.Query(string.Format(sqlAdd, sqlAddWhere, sqlReturnWhere));
        }
        /// <summary>
        /// 获取采购的退货单列表
        /// </summary>
        public DataSet GetReturnModelList(string sOrderCode)
        {
            // Lists every return header recorded against the given purchase order through
            // OldOrderCode.
            return DbHelperOleDb.Query(string.Format("select * from hy_cg_sp_t where OldOrderCode = '{0}'", SqlText(sOrderCode)));
        }
    }
}
