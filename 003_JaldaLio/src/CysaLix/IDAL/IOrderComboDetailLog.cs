using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using System.Data;
using System.Collections;
namespace JaldaLio.CysaLix.IDAL
{
   /// <summary>
   /// sqlcombo collects the SQL for the child items, so the caller can run them in its own batch.
   /// </summary>
   public interface IOrderComboDetailLog
    {
        /// <summary>
       /// 增加组合产品的子商品记录
       /// </summary>
       /// <param name="detail">组合商品的明细</param>
       /// <param name="listComboProduct">子商品列表</param>
       /// <param name="sqlcombo">添加新组合子商品</param>
       void AddOrderComboProduct(ModelOrderDetail detail, List<ModelComboGoods> listComboProduct,ArrayList sqlcombo);
        /// <summary>
        /// 根据订单编号查询所有的订单子商品记录
        /// </summary>
        /// <param name="OrderCode"></param>
        /// <returns></returns>
        DataSet GetOrderComboDetail(string OrderCode);


        /// <summary>
        /// 获取组合子商品按订单编号 组合商品ID
        /// </summary>
        DataSet GetOrderComboDetail(string OrderCode, string ComboCode);

    }
}
