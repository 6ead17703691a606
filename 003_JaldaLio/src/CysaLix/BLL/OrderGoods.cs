using System;
using System.Collections.Generic;
using System.Data;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 进货订单 的 数据逻辑管理类
    /// </summary>
    public class OrderGoods
    {
        /// <summary>
        /// 订单管理 数据库操作对象
        /// </summary>
        private readonly JaldaLio.CysaLix.DAL.OrderGoods dal = new JaldaLio.CysaLix.DAL.OrderGoods();
        
        /// <summary>
        /// 需要存储的字段,构造函数初始化
        /// </summary>
        private string[] fields;
        /// <summary>
        /// 进货详情的 列
        /// </summary>
        private string[] fieldsDetail;

        /// <summary>
        /// 构造函数,初始化 订单 和 订单详情 的字段
        /// </summary>
        public OrderGoods()
        {
            // These names drive the row-to-model mapping, so each one has to match both a column
            // and a model property.
            fields = new string[] { "ID", "OrderCode", "TotalNumber", "TotalMoney", "OrderType", "CreateTime", "StockAddTime", "SupplierID", "MasterID", "OldOrderCode", "Remark", "OrderState" };
            fieldsDetail = new string[] { "ID", "OrderCode", "GoodsID", "GoodsCode", "GoodsName", "GoodsUnit", "BuyPrice", "DetailNumbers", "DetailMoneys" };
        }

        #region  基础方法

        /// <summary>
        /// 新增 订单 和 订单详情列表
        /// </summary>
        /// <param name="orderGoods">进货单</param>
        /// <param name="GoodsDetailList"> 商品详情数据 列表</param>
        /// <returns></returns>
        public bool Add(JaldaLio.CysaLix.Model.ModelOrderGoods orderGoods, List<JaldaLio.CysaLix.Model.ModelOrderGoodsDetail> GoodsDetailList)
        {
            return dal.Add(orderGoods, GoodsDetailList);
        }

        /// <summary>
        /// 查看供应商是否有交易记录
        /// </summary>
        /// <param name="supplierID">供应商ID</param>
        /// <returns></returns>
        public bool Exist(int supplierID)
        {
            return dal.Exist(supplierID);
        }
       

        /// <summary>
        /// 根据 编码 返回 订单详情数据
        /// </summary>
        /// <param name="orderCode"> 单据编码</param>
        /// <returns></returns>
        public DataSet GetDetailList(string orderCode)
        {
            return dal.GetDetailList(orderCode);
        }

        /// <summary>
        /// 根据条件 查询 数据库数据
        /// </summary>
        /// <param name="sqlWhere">SQL 的 Where语句</param>
        /// <returns>符合条件的数据集</returns>
        public DataSet GetList(string sqlWhere)
        {
            return dal.GetList(sqlWhere);
        }

        /// <summary>
        /// 根据 订单编码 获得 单个数据Model
        /// </summary>
        /// <param name="orderCode">订单编码</param>
        /// <returns></returns>
        public JaldaLio.CysaLix.Model.ModelOrderGoods GetModel(string orderCode)
        {
            DataSet ds = dal.GetModel(orderCode);
            // Only an exact single match yields a model; zero rows or duplicate codes both give
            // null.
            if (ds.Tables[0].Rows.Count == 1)
            {
                JaldaLio.CysaLix.Model.ModelOrderGoods modelOrderGoods = new JaldaLio.CysaLix.Model.ModelOrderGoods();
                DB2ModelConver.DataRow2Model(ds.Tables[0].Rows[0], modelOrderGoods, fields);
                return modelOrderGoods;
            }
            else
                return null;
        }
        /// <summary>
        /// 根据参数 获得 数据Model列表集合
        /// </summary>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <param name="type">订单类型</param>
        /// <param name="supplierID">供应商 ID,不传则表示无删选条件</param>
        /// <param name="orderCode">订单编码,不传则按照其他查询</param>
        /// <returns></returns>
        public List<JaldaLio.CysaLix.Model.ModelOrderGoods> GetModelList(string orderCode, int supplierID, DateTime start, DateTime end, int type)
        {
            DataSet ds;
            // An order code takes priority over every other filter; only when it is empty are the
            // supplier and date range used.
            if (orderCode == "")
            {
                // A supplier ID of zero means no supplier filter is applied.
                if (supplierID == 0)
                {
                    ds = dal.GetList(start, end, type);
                }
                else
                {
                    ds = dal.GetList(supplierID, start, end, type);
                }

            }
            else
            {
                ds = dal.GetModel(orderCode);
            }
            List<JaldaLio.CysaLix.Model.ModelOrderGoods> list = new List<Model.ModelOrderGoods>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                JaldaLio.CysaLix.Model.ModelOrderGoods modelOrderGoods = new JaldaLio.CysaLix.Model.ModelOrderGoods();
                DB2ModelConver.DataRow2Model(dr,modelOrderGoods, fields);
                // Each row is copied into a new model through the copy constructor before being
                // added to the list.
                JaldaLio.CysaLix.Model.ModelOrderGoods model = new Model.ModelOrderGoods(modelOrderGoods);
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 根据订单编码 查询所有退货单
        /// </summary>
        /// <param name="orderCode">订单编码</param>
        /// <returns></returns>
        public List<JaldaLio.CysaLix.Model.ModelOrderGoods> GetReturnModelList(string orderCode)
        {
            DataSet ds = dal.GetReturnModelList(orderCode);
            List<JaldaLio.CysaLix.Model.ModelOrderGoods> list = new List<Model.ModelOrderGoods>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                JaldaLio.CysaLix.Model.ModelOrderGoods modelOrderGoods = new JaldaLio.CysaLix.Model.ModelOrderGoods();
                DB2ModelConver.DataRow2Model(dr, modelOrderGoods, fields);
                JaldaLio.CysaLix.Model.ModelOrderGoods model = new Model.ModelOrderGoods(modelOrderGoods);
                list.Add(model);
            }

            return list;
        }
       
        /// <summary>
        /// 根据 订单编码 和 货品ID 查询所有已退货的货品数量
        /// </summary>
        /// <param name="OldOrderCode">订单编码</param>
        /// <param name="goodsID">货品ID</param>
        /// <returns></returns>
        public decimal GetReturnNumber(string OldOrderCode, int goodsID)
        {
            decimal number;
            DataSet ds = dal.GetReturnNumber(OldOrderCode, goodsID);
            if (ds.Tables[0].Rows.Count > 0)
            {    
                // When the sum cannot be parsed, for example a database null when no returns
                // exist, TryParse leaves the number at zero.
                decimal.TryParse(ds.Tables[0].Rows[0]["SumDetailNumber"].ToString(), out number);
            }
            else
                number = 0;
            return number;
        }

        /// <summary>
        /// 获取 进货 和 退货 汇总数据
        /// </summary>
        /// <param name="totaladdwhere"> 进货SQL 的 条件语句 </param>
        /// <param name="totalreturnwhere">退货SQL 的 条件语句</param> 
        /// <returns></returns>
        public DataSet GetTotalList(string totaladdwhere, string totalreturnwhere)
        {
            return dal.GetTotalList(totaladdwhere,totalreturnwhere);
        }

        /// <summary>
        /// 退回 某个订单中的所有内容
        /// </summary>
        /// <param name="orderCode">被退货的订单号</param>
        /// <returns></returns>
        public bool ReturnAll(string orderCode)
        {
            // Any exception, including a null model when the order code matches no single row, is
            // turned into a false result.
            try
            {
                //原订单数据
                JaldaLio.CysaLix.Model.ModelOrderGoods mod = GetModel(orderCode);
                // The original order is reused as the template for the return, with its own code
                // kept as the link back to it.
                mod.OldOrderCode = orderCode;//原始订单号
                // The return order gets a new code built from the current time to hundredths of a
                // second with a 24-hour clock, so two returns made within the same hundredth produce
                // the same code.
                mod.OrderCode = DateTime.Now.ToString("yyMMddHHmmssff");//退货单号
                mod.OrderType = 0;//退货单
                List<JaldaLio.CysaLix.Model.ModelOrderGoodsDetail> goodsDetailList = new List<Model.ModelOrderGoodsDetail>();
                //退货商品数据
                foreach (DataRow dr in GetDetailList(orderCode).Tables[0].Rows)
                {
                    JaldaLio.CysaLix.Model.ModelOrderGoodsDetail detailModel = new JaldaLio.CysaLix.Model.ModelOrderGoodsDetail();
                    DB2ModelConver.DataRow2Model(dr, detailModel, fieldsDetail);
                    // The quantity still returnable is the ordered quantity minus everything
                    // earlier return orders already took back for this goods ID; for example, 10
                    // ordered with 4 returned leaves 6.
                    detailModel.DetailNumbers -= GetReturnNumber(orderCode, detailModel.GoodsID);
                    // Lines that are fully returned are skipped, so they never appear on the new
                    // return order.
                    if (detailModel.DetailNumbers == 0)
                        continue;
                    detailModel.OrderCode = mod.OrderCode;//退货商品的退货单号
                    // The line amount is recomputed from the remaining quantity at the original
                    // buy price; for example, 6 left at 2.5 gives 15.
                    detailModel.DetailMoneys = detailModel.DetailNumbers * detailModel.BuyPrice;//之前金额 减去 退货金额
                    goodsDetailList.Add(detailModel);
                }
                // The header totals are reset here and then rebuilt only from the lines kept
                // above, so the original order's totals never carry over.
                mod.TotalNumber = 0;
                mod.TotalMoney = 0;
                //处理订单金额
                foreach (JaldaLio.CysaLix.Model.ModelOrderGoodsDetail detailModel in goodsDetailList)
                {
                    mod.TotalNumber += detailModel.DetailNumbers;
                    mod.TotalMoney += detailModel.DetailMoneys;
                }
                // When nothing is left to return, no empty return order is saved and the method
                // reports failure.
                if (mod.TotalNumber == 0)
                    return false;
                return Add(mod, goodsDetailList);
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// 货品退货
        /// </summary>
        /// <param name="orderGoods">退货单</param>
        /// <param name="GoodsDetailList">退货货品数据列表</param>
        /// <returns>成功返回true</returns>
        public bool ReturnGoods(JaldaLio.CysaLix.Model.ModelOrderGoods orderGoods, List<JaldaLio.CysaLix.Model.ModelOrderGoodsDetail> GoodsDetailList)
        {
            foreach (var item in GoodsDetailList)
            {
                // Each line is checked against the current stock of its goods, and the whole
                // return is refused as soon as one line asks for more than is in stock, before
                // anything is written.
                if (new Goods().GetModel(item.GoodsID).Number < item.DetailNumbers)
                {
                    return false;
                }
            }
            return dal.ReturnGoods(orderGoods, GoodsDetailList);
        }

        #endregion

    }
}
