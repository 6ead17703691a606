/*
 * Writes and reads purchase line rows in hy_cg_spxq_t. One Add inserts a single line with
 * positional OleDb parameters. The other Add inserts a list of lines with string-built SQL, raises
 * each goods' stock in hy_sp_t, and passes all statements to ExecuteSqlTranPara in one call. The
 * read methods filter lines by order code or by a caller-supplied condition, or sum quantities per
 * goods.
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
	/// 数据访问类:OrderGoodsDetail
	/// </summary>
	public class OrderGoodsDetail
	{
		public OrderGoodsDetail()
		{}
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles single quotes for use inside a quoted literal, e.g. it's becomes it''s. Null
            // gives an empty string.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ModelOrderGoodsDetail model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_cg_spxq_t(");
            strSql.Append("OrderCode,GoodsID,GoodsCode,GoodsName,GoodsUnit,BuyPrice,DetailNumbers,DetailMoneys)");
            strSql.Append(" values (");
            // Only eight columns are written, so ReturnNumber, CreateTime, SupplierID and ClassID
            // are not set by this insert.
            strSql.Append("@OrderCode,@GoodsID,@GoodsCode,@GoodsName,@GoodsUnit,@BuyPrice,@DetailNumbers,@DetailMoneys)");
            // The OLE DB provider binds parameters by position, not by name, so this array must
            // keep the same order as the values list.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", model.OrderCode),
					new OleDbParameter("@GoodsID", model.GoodsID),
					new OleDbParameter("@GoodsCode", model.GoodsCode),
					new OleDbParameter("@GoodsName", model.GoodsName),
					new OleDbParameter("@GoodsUnit", model.GoodsUnit),
                    new OleDbParameter("@BuyPrice", model.BuyPrice),
					new OleDbParameter("@DetailNumbers", model.DetailNumbers),
					new OleDbParameter("@DetailMoneys", model.DetailMoneys)};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获取采购的商品详细列表
        /// </summary>
        public DataSet GetList(string orderCode)
        {
            return DbHelperOleDb.Query("SELECT * FROM hy_cg_spxq_t WHERE OrderCode='" + SqlText(orderCode) + "'");
        }
        /// <summary>
        /// 采购商品详细统计
        /// </summary>
        public DataSet GetTotalList(string sqlWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // TotalReturnNumber sums the ReturnNumber field stored on the purchase lines
            // themselves.
            strSql.Append("select GoodsCode,GoodsName,GoodsUnit,Sum(DetailNumbers) as TotalNumber,sum(ReturnNumber) as TotalReturnNumber from hy_cg_spxq_t ");
            // DetailNumbers>0 keeps only positive-quantity lines, which leaves out the negated
            // lines that ReturnGoods writes. sqlWhere goes in verbatim and must be a complete
            // condition.
            strSql.AppendFormat(" where DetailNumbers>0 and {0} ", sqlWhere);
            strSql.Append(" Group by GoodsCode,GoodsName,GoodsUnit");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 根据采购单标识
        /// </summary>
        public DataSet GetListByOrderCode(string orderCode)
        {
            // Builds the same query as GetList, one clause at a time.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * ");
            strSql.Append(" FROM hy_cg_spxq_t WHERE");
            strSql.Append(" OrderCode='" + SqlText(orderCode) + "'");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 新增采购单详情,并添加商品的总库存数
        /// </summary>
        public void Add(List<ModelOrderGoodsDetail> list)
        {
            ArrayList arr = new ArrayList();
            // For each line, the insert is queued before the stock update that adds DetailNumbers
            // to hy_sp_t.Number. An empty list queues nothing.
            foreach (ModelOrderGoodsDetail goodsDetail in list)
            {
                // This insert sets the same eight columns as the single-line Add, unlike the
                // twelve-column insert in OrderGoods.Add.
                string sql1 = "insert into hy_cg_spxq_t(OrderCode,GoodsID,GoodsCode,GoodsName,GoodsUnit,BuyPrice,DetailNumbers,DetailMoneys) values ('{0}',{1},'{2}','{3}','{4}',{5},{6},{7})";
                sql1 = string.Format(sql1, SqlText(goodsDetail.OrderCode), goodsDetail.GoodsID, SqlText(goodsDetail.GoodsCode), SqlText(goodsDetail.GoodsName), SqlText(goodsDetail.GoodsUnit), goodsDetail.BuyPrice, goodsDetail.DetailNumbers, goodsDetail.DetailMoneys);
                arr.Add(new DictionaryEntry(sql1, null));
                string sql2 = "update hy_sp_t set [Number] = [Number]+{0} where ID={1}";
                sql2 = string.Format(sql2, goodsDetail.DetailNumbers, goodsDetail.GoodsID);
                arr.Add(new DictionaryEntry(sql2, null));
            }
            DbHelperOleDb.ExecuteSqlTranPara(arr);
        }
    }
}
