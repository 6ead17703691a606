using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// IOrderDetail接口
    /// </summary>
    public interface IOrderDetail
    {
        #region 函数注释
        /// <summary>
        /// 当成功交易最终消费信息后，自动添加订单内容信息
        /// </summary>
        /// <param name="model">订单内容实体</param>
        /// <returns></returns>
        void Add(ModelOrderDetail model);

        /// <summary>
        /// 获得某详细记录但为实体对象：返回实体
        /// </summary>
        /// <param name="ID">数据表ID号</param>
        /// <returns>返回数据实体</returns>
        DataSet GetItem(int ID);

        /// <summary>
        /// 获得数据列表：返回表，主要用于查询操作的表结果
        /// </summary>
        /// <param name="strWhere">where条件查询语句块</param>
        /// <returns>返回满足查询条件的Model</returns>
        DataSet GetList(string strWhere);
        /// <summary>
        /// Runs the SQL it is given for summary reports.
        /// </summary>
        DataSet GetListCollect(string sql);

        /// <summary>
        /// 获取欠款单
        /// </summary>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        DataSet GetListLendMoney(string orderCode);
        /// <summary>
        /// 根据订单编号查询订单详细信息集合
        /// </summary>
        /// <param name="orderCode">订单编号</param>
        /// <returns>订单详细信息实体集合</returns>
        DataSet GetOrderDetailByOrderCode(string orderCode);

        /// <summary>
        /// 在结账的前基于包厢号和订单号查询订单详细信息
        /// </summary>
        /// <param name="orderCode"></param>
        /// <param name="areaId"></param>
        /// <returns></returns>
        DataTable GetOrderDetailByOrderCodeAndAreaId(string orderCode, int areaId);
        #endregion 

        /// <summary>
        /// 批量添加订单明细数据
        /// </summary>
        bool Add(List<ModelOrderDetail> modelList);

    }
}
