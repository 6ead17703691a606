/*
 * Business-layer wrapper over the data-access OrderLog class: most methods pass their arguments
 * unchanged to the DAL method of the same name and return its result. The only logic of its own is
 * in the two GetModel overloads, GetModelList and GetConsumeHistoryByCardID. These turn the
 * returned DataSet into ModelOrderLog objects, or a single DataTable, by copying named columns
 * with DB2ModelConver.DataRow2Model. Each instance holds one DAL object that every call shares,
 * and keeps no other state, so calls can be made in any order.
 */
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using JaldaLio.Common;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// OrderLog
    /// </summary>
    public class OrderLog
    {
        /// <summary>
        /// The single DAL object that every method in this class delegates to. It is readonly, so
        /// the same instance serves the object's whole lifetime.
        /// </summary>
        private readonly JaldaLio.CysaLix.DAL.OrderLog dal = new JaldaLio.CysaLix.DAL.OrderLog();

        public OrderLog()
        { }
        /// <summary>
        /// Column list used only by GetModel(string). It lacks OrderType, which GetModel(int)
        /// copies, so a model loaded by order code does not get OrderType from the row.
        /// </summary>
        private readonly string[] fields = { "ID", "OrderCode", "MemID", "CardID", "MemName", "TotalNumber", "TotalMoney", "DiscountMoney", "GavePoint", "CreateTime", "MasterID", "MasterName", "PayType", "PayInfo", "ActIDs", "Remark" };
        #region  BasicMethod



		/// <summary>
        /// 活动换物
        /// </summary>
        /// <returns></returns>
        public bool Add(ModelOrderLog model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 添加活动换物
        /// </summary>
        /// <returns></returns>
        public bool Add(ModelOrderLog model, List<ModelOrderDetail> listOrder)
        {
            return dal.Add(model,  listOrder);
        }

        /// <summary>
        /// The Add overloads differ only in which extra objects travel with the order: details, a
        /// count card, referrer points or a count hashtable. Each is handed to the matching DAL
        /// overload with no checks here.
        /// </summary>
        public bool Add(ModelOrderLog order, ModelOrderDetail orderDetailInfo, ModelCardByCount cardinfo)
        {
            return dal.Add(order, orderDetailInfo, cardinfo);
        }

        public bool Add(ModelOrderLog model, List<ModelOrderDetail> listOrder, int refererPoint, string refererCardID)
        {
            // refererPoint and refererCardID are forwarded unvalidated; a zero point value or
            // empty card ID reaches the DAL as given.
            return dal.Add(model, listOrder,refererPoint,refererCardID);
        }

        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, Hashtable hashCount, int refererPoint, string refererCardID)
        {
            return dal.Add(order, listDetail, hashCount, refererPoint, refererCardID);
        }

        /// <summary>
        /// Forwards the cancelling order and its detail rows together in one DAL call.
        /// </summary>
        public bool AddCancel(JaldaLio.CysaLix.Model.ModelOrderLog order, List<ModelOrderDetail> detailList)
        {
            return dal.AddCancel(order, detailList);
        }

        
        #endregion  BasicMethod
        /// <summary>
        /// 添加订单
        /// </summary>
        /// <param name="cancelInfo"></param>
        /// <returns></returns>
        public bool AddCash(JaldaLio.CysaLix.Model.ModelOrderLog cancelInfo)
        {
            return dal.AddCash(cancelInfo);
        }

        /// <summary>
        /// Returns the DAL's DataSet as is; the caller reads the result from its tables.
        /// </summary>
        public DataSet CheckOrderIsBack(string orderCode)
        {
            return dal.CheckOrderIsBack(orderCode);
        }



        #region  ExtensionMethod
        public DataSet GetBackNumber(string goodsCode, string ActId, string cardId)
        {
            return dal.GetBackNumber(goodsCode, ActId, cardId);
        }


        public DataSet GetAllList()
        {
            // Passes an empty condition to GetList(string), so the result is whatever the DAL
            // returns for an empty strWhere.
            return GetList("");
        }
        /// <summary>
        /// ID删除活动换物
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool DeleteOldOrder(int ID)
        {
            return dal.DeleteOldOrder(ID); 
        }

        public DataSet GetList(string strWhere)
        {
            // strWhere is handed to the DAL verbatim, with no quoting or checking here.
            return dal.GetList(strWhere);
        }

        public DataTable GetConsumeHistoryByCardID(int pageSize, int pageIndex, ref int resCount, string cardID)
        {
            // resCount is passed by ref, so the total the DAL writes becomes visible to this
            // method's caller.
            DataSet ds = dal.GetConsumeHistoryByCardID(pageSize, pageIndex, ref resCount, cardID);

            // A null DataSet gives null; a non-null one is assumed to hold at least one table, and
            // only the first is returned.
            return ds != null ? ds.Tables[0] : null;
        }

        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // Paged query; the filter array and the ref total are forwarded unchanged.
            return dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }

        /// <summary>
        /// 统计方法
        /// </summary>
        /// <param name="goodsCode">商品编码</param>
        /// <param name="orderCode">订单编码</param>
        /// <param name="cardId">会员卡号</param>
        /// <param name="orderType">订单类型</param>
        /// <returns></returns>
        public DataSet GetSaleNumber(string goodsCode, string orderCode, string cardId, string orderType)
        {
            return dal.GetSaleNumber(goodsCode, orderCode, cardId, orderType);
        }

        public DataSet GetListNoMemCard(int PageSize, int PageIndex, string strWhere, ref int resCount)
        {
            return dal.GetListNoMemCard(PageSize, PageIndex, strWhere, ref resCount);
        }

        public DataSet GetList(string cardId, string startTime, string stopTime, string orderType, string payType,
            string remark)
        {
            return dal.GetList(cardId, startTime, stopTime, orderType, payType, remark);
        }

        #region  扩展方法
        /// <summary>
        /// 根据订单号订单
        /// </summary>
        /// <param name="orderCode">订单号</param>
        /// <returns></returns>
        public JaldaLio.CysaLix.Model.ModelOrderLog GetModel(string orderCode)
        {
            // Assumes GetItem returns a non-null DataSet with at least one table; Tables[0] is
            // read without a check.
            DataSet ds = dal.GetItem(orderCode);
            JaldaLio.CysaLix.Model.ModelOrderLog model = null;
            if (ds.Tables[0].Rows.Count > 0)
            {
                model = new JaldaLio.CysaLix.Model.ModelOrderLog();
                // Every row is copied into the same model object, so later rows overwrite earlier
                // values. With two matching rows, the returned model holds the second row's
                // columns.
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    DB2ModelConver.DataRow2Model(dataRow, model, fields);
                }
                return model;
            }
            // Reached when the first table has zero rows, so "not found" is null rather than an
            // empty model.
            return null;
        }

		public DataSet GetListC(string strWhere)
        {
            return dal.GetListC(strWhere);
        }

	    public DataSet GetGoodsOrderReportList(string condition)
        {
            return dal.GetGoodsOrderReportList(condition);
        }


        public DataSet GetMemberOrderReportList(string condition)
        {
            return dal.GetMemberOrderReportList(condition);
        }

        public DataSet GetListCollect(string sql)
        {
            return dal.GetListCollect(sql);
        }
        public DataSet GetDetailReportList(string orderCode)
        {
            return dal.GetDetailReportList(orderCode);
        }

        /// <summary>
        /// 根据商品名字、拼音和儿童会员卡
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataSet GetGoodsList(string condition)
        {
            return dal.GetGoodsList(condition);
        }
        public DataSet GetReportList(string condition)
        {
            return dal.GetReportList(condition);
        }
        public DataSet GetOrderPointReportList(string condition)
        {
            return dal.GetOrderPointReportList(condition);
        }
        /// <summary>
        /// 根据ID查询订单
        /// </summary>
        /// <param name="ID">主键ID</param>
        /// <returns></returns>
        public JaldaLio.CysaLix.Model.ModelOrderLog GetModel(int ID)
        {
            // Same flow as GetModel(string), but keyed by ID, and it copies OrderType too.
            DataSet ds = dal.GetItem(ID);
            JaldaLio.CysaLix.Model.ModelOrderLog model = null;
            if (ds.Tables[0].Rows.Count > 0)
            {
                model = new JaldaLio.CysaLix.Model.ModelOrderLog();
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    // This local array hides the class-level fields array and adds OrderType. It
                    // is rebuilt on every loop pass.
                    string[] fields = { "ID", "OrderCode","OrderType", "MemID", "CardID", "MemName", "TotalNumber", "TotalMoney", "DiscountMoney",
					"GavePoint","CreateTime", "MasterID", "MasterName", "PayType", "PayInfo", "ActIDs", "Remark" };
                    DB2ModelConver.DataRow2Model(dataRow, model, fields);
                }
                return model;
            }
            return null;
        }


        /// <summary>
        /// Builds a new model for each row, so an empty table yields an empty list, not null. As
        /// with GetModel, a null DataSet or one with no tables fails.
        /// </summary>
        public List<ModelOrderLog> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<JaldaLio.CysaLix.Model.ModelOrderLog> models = new List<JaldaLio.CysaLix.Model.ModelOrderLog>();
           foreach (DataRow dataRow in ds.Tables[0].Rows) 
           {
               JaldaLio.CysaLix.Model.ModelOrderLog model = new JaldaLio.CysaLix.Model.ModelOrderLog(); 
               // Narrower column list than the class field: DiscountMoney, MasterName and PayInfo
               // are omitted, and OrderType as well, so those properties are not filled from the
               // rows.
               string[] fields = { "ID", "OrderCode", "MemID", "CardID", "MemName", "TotalNumber", "TotalMoney","GavePoint",
					 "CreateTime", "MasterID", "PayType", "ActIDs", "Remark" };
				DB2ModelConver.DataRow2Model(dataRow, model, fields);
               models.Add(model);
           }

            return models;
        }
        #endregion
        #endregion  ExtensionMethod

        /// <summary>
        /// Settles orders in bulk by card and combined order codes, splitting the amount across
        /// card, cash, credit, voucher, WeChat and Alipay payments plus moneyZero. Every value is
        /// forwarded in the same order with no sum check here.
        /// </summary>
        public bool Update(string cardID, int guaNumber, string orderCodeAll, decimal priceAll, int pointAll, OrderPayType expType, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero,decimal payWechat,decimal payAlipay)
        {
            return dal.Update(cardID,  guaNumber,  orderCodeAll,  priceAll,  pointAll,  expType,  payCard,  payCash,  payCredit,  payVoucher,  moneyZero,payWechat,payAlipay);
        }

        public bool Update(ModelOrderLog order, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero,decimal payWechat,decimal payAlipay)
        {
            // Single-order form of the update above; the order model supplies the identifying data
            // in place of the card ID and the combined order codes.
            return dal.Update(order, payCard, payCash, payCredit, payVoucher, moneyZero,payWechat,payAlipay);
        }
    }
}
