/*
 * Passes order combo detail requests straight through to a data-access object and adds no logic of
 * its own; both GetOrderComboDetail overloads return the DataSet exactly as the data layer builds
 * it.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.CysaLix.BLL
{
    public class OrderComboDetailLog
    {
        /// <summary>
        /// Obtained from the DataAccess.CreateOrderComboDetailLog factory when the instance is
        /// created, so each instance holds its own data-access object.
        /// </summary>
        private readonly IOrderComboDetailLog dal = DataAccess.CreateOrderComboDetailLog();
        public OrderComboDetailLog() { }

        /// <summary>
        /// The detail, the combo goods and the sqlcombo list are all forwarded unchanged.
        /// </summary>
        public void AddOrderComboProduct(ModelOrderDetail detail, List<ModelComboGoods> listComboProduct, ArrayList sqlcombo)
        {
            dal.AddOrderComboProduct(detail, listComboProduct, sqlcombo);
        }

        /// <summary>
        /// 根据订单编号查询套盒其商品信息详细表
        /// </summary>
        public DataSet GetOrderComboDetail(string OrderCode)
        {
            return dal.GetOrderComboDetail(OrderCode);
        }

        /// <summary>
        /// 根据订单编号和套盒编号查询套盒其商品信息详细表
        /// </summary>
        /// <param name="ComboCode">套盒编号</param>
        public DataSet GetOrderComboDetail(string OrderCode, string ComboCode)
        {
            return dal.GetOrderComboDetail(OrderCode, ComboCode);
        }
    }
}
