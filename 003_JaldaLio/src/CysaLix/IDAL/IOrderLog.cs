using System.Collections;
using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
using System.Collections.Generic;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// IOrderLog接口
    /// </summary>
    public interface IOrderLog
    {
        /// <summary>
        /// 增加一条数据,综合处理会员登记，活动处理，积分处理,插入Order，Detail
        /// </summary>
        bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, int refererPoint, string refererCardID);
        /// <summary>
        /// 增加一条数据,综合处理会员登记，活动处理，积分处理,插入Order，Detail
        /// </summary>
        bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail);
        /// <summary>
        /// 增加一条数据,综合处理会员登记，活动处理，积分处理,插入Order，Detail，CardCount
        /// </summary>
        bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, Hashtable hashCount, int refererPoint, string refererCardID);

        /// <summary>
        /// 增加一条数据,综合处理会员登记，活动处理，积分处理,插入Order，Detail 挂单
        /// </summary>
        bool AddCancel(ModelOrderLog cancelInfo, List<ModelOrderDetail> cancelDetail);
        /// <summary>
        /// 增加一条单个商品的记录 /更新商品销售次数
        /// </summary>
        /// <param name="order">订单实体</param>
        /// <param name="orderDetailInfo">订单详细实体</param>
        /// <param name="cardinfo">会员卡实体</param>
        /// <returns></returns>
        bool Add(ModelOrderLog order, ModelOrderDetail orderDetailInfo, ModelCardByCount cardinfo);

        /// <summary>
        /// 增加一条取消的消费订单记录
        /// </summary>
        bool AddCash(ModelOrderLog cancelInfo);

        /// <summary>
        /// 修改一条数据
        /// </summary>
        bool Update(ModelOrderLog order, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero);//增加抹零优惠金额参数字段

        /// <summary>
        /// 挂单修改数据
        /// </summary>
        bool Update(string cardID, int guaNumber, string orderCodeAll, decimal priceAll, int pointAll, OrderPayType expType, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);

        /// <summary>
        /// 按ID查找详细信息
        /// </summary>
        DataSet GetItem(int ID);

        /// <summary>
        /// 按订单编号查找详细信息
        /// </summary>
        DataSet GetItem(string oderCode);
        /// <summary>
        /// 获得数据列表,该表获取dt中，最近操作记录信息的所有结果，暂时使用于卡的主窗口中的表格更新
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// Totals per area.
        /// </summary>
        DataSet GetListC(string strWhere);      // 区域的合计操作

        // 统计每种商品的销售数量
        DataSet GetGoodsList(string condition);

        /// <summary>
        /// condition is raw SQL filter text.
        /// </summary>
        DataSet GetReportList(string condition);
        /// <summary>
        /// 报表系统需要使用到的List
        /// </summary>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        DataSet GetDetailReportList(string orderCode);

        // 获取会员消费明细
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);

        // 商品销售报表
        DataSet GetGoodsOrderReportList(string condition);
        // 会员卡交易明细表
        DataSet GetMemberOrderReportList(string condition);
        /// <summary>
        /// Reports the points earned from orders.
        /// </summary>
        DataSet GetOrderPointReportList(string condition);

        DataSet GetListCollect(string sql);

        /// <summary>
        /// 根据会员卡查询会员消费历史
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="startTime"></param>
        /// <param name="stopTime"></param>
        /// <param name="orderType"></param>
        /// <param name="payType"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        DataSet GetList(string cardId, string startTime, string stopTime, string orderType, string payType, string remark);

        /// <summary>
        /// 按卡 查询该产品历次销量
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="goodsCode"></param>
        /// <returns></returns>
        DataSet GetSaleNumber(string goodsCode, string orderCode, string cardId, string orderType);

        /// <summary>
        ///按卡 查询该产品历次已退数量   销售数量>0 ; 退货数量<0
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="goodsCode"></param>
        /// <returns></returns>
        DataSet GetBackNumber(string goodsCode, string ActId, string cardId);

        /// <summary>
        /// 获取消费历史按会员ID
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="resCount"></param>
        /// <returns></returns>
        DataSet GetConsumeHistoryByCardID(int pageSize, int pageIndex, ref int resCount, string cardID);

        /// <summary>
        /// 获取该订单编号是否已经退过
        /// </summary>
        DataSet CheckOrderIsBack(string orderCode);

        /// <summary>
        /// 获取非会员消费列表
        /// </summary>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <param name="strWhere"></param>
        /// <param name="resCount"></param>
        /// <returns></returns>
        DataSet GetListNoMemCard(int PageSize, int PageIndex, string strWhere, ref int resCount);
    }
}
