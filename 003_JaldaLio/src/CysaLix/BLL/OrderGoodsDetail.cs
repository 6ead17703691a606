/*
 * Business layer for order goods detail rows, where each method forwards to one
 * DAL.OrderGoodsDetail instance and GetModel turns returned rows into ModelOrderGoodsDetail
 * objects.
 */
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
    public class OrderGoodsDetail
    {
        private readonly DAL.OrderGoodsDetail dal = new DAL.OrderGoodsDetail();
        /// <summary>
        /// GetModel passes these column names to DB2ModelConver.DataRow2Model for every row.
        /// </summary>
        private string[] fields = new string[] { "ID", "OrderCode", "GoodsID", "GoodsCode", "GoodsName", "GoodsUnit", "Price", "Number", "TotalMoney"};  
        
        public void Add(ModelOrderGoodsDetail model)
        {
            dal.Add(model);
        }

        public void Add(List<ModelOrderGoodsDetail> list)
        {
            dal.Add(list);
        }

        public System.Data.DataTable GetListByOrderCode(string orderCode)
        {
            // Stays null when the DAL returns no DataSet; otherwise the first table is returned.
            System.Data.DataTable dt = null;
            System.Data.DataSet ds = dal.GetListByOrderCode(orderCode);
            if (ds != null)
            {
                if (ds.Tables[0] != null)
                {
                    dt = ds.Tables[0];
                }
            }
            return dt;
        }
        public List<ModelOrderGoodsDetail> GetModel(string OrderCode)
        {
            System.Data.DataSet ds = dal.GetList(OrderCode);
            List<ModelOrderGoodsDetail> resultList = new List<ModelOrderGoodsDetail>();
            // Builds one model per row of the first table, in row order; an empty table yields an
            // empty list, not null.
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ModelOrderGoodsDetail model = new ModelOrderGoodsDetail();
                DB2ModelConver.DataRow2Model(row, model, fields);
                resultList.Add(model);
            }
            return resultList;
        }
        /// <summary>
        /// sqlWhere goes to the DAL unchanged.
        /// </summary>
        public System.Data.DataSet GetTotalList(string sqlWhere)
        {
            return dal.GetTotalList(sqlWhere);
        }  
    }
}
