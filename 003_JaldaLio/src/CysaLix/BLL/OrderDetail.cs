/*
 * Wraps the concrete DAL.OrderDetail for order detail rows, either returning its DataSets and
 * tables or turning their rows into ModelOrderDetail objects through DB2ModelConver.DataRow2Model
 * and a list of column names. Update sorts incoming details into new and existing ones by ID and
 * sends each group to a different data-layer call. Other methods forward their arguments and
 * return the data-layer result, at most taking its first table or turning a bool into an int.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.CysaLix.BLL
{
    public class OrderDetail
    {
        /// <summary>
        /// Created directly as DAL.OrderDetail rather than through the DataAccess factory, so this
        /// class is tied to that implementation.
        /// </summary>
        private readonly DAL.OrderDetail dal = new DAL.OrderDetail();
        public OrderDetail() { }

        #region  BasicMethod

        public void Add(ModelOrderDetail model)
        {
            dal.Add(model);
        }
        public DataSet GetAllList()
        {
            return GetList("");
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        public DataSet GetListCollect(string sql)
        {
            return dal.GetListCollect(sql);
        }

        public DataTable GetListLendMoney(string orderCode)
        {
            // Only the first table of the DataSet is returned.
            return dal.GetListLendMoney(orderCode).Tables[0];
        }

        public ModelOrderDetail GetModel(int ID)
        {
            DataSet ds = dal.GetItem(ID);
            // Null is returned when GetItem yields no row for ID.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ModelOrderDetail model = new ModelOrderDetail();
                // This local seven-column list is narrower than the class-level fields array, so
                // GoodsCode, Percent, AreaID, CreateTime and GoodsType are not copied into the
                // model here.
                string[] fields = new string[]{"ID","OrderCode","GoodsID","GoodsName","Price","DiscountPrice","Number"};
                // Every row is written into the same model, so if several rows come back the last
                // one wins for each copied column.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        public List<ModelOrderDetail> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<ModelOrderDetail> list = new List<ModelOrderDetail>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelOrderDetail model = new ModelOrderDetail();
                // Uses the class-level twelve-column fields array declared further down.
                DB2ModelConver.DataRow2Model(dr, model, fields);
                list.Add(model);
            }
            return list;
        }
        #endregion
        /// <summary>
        /// 根据订单号获得结单时的订单详细
        /// </summary>
        public DataTable GetOrderDetailByOrderCode(string orderCode)
        {
            DataSet ds = dal.GetOrderDetailByOrderCode(orderCode);
            // A null DataSet gives a null table; otherwise the first table is returned.
            if (ds == null)
            {
                return null;
            }
            else
            {
                return ds.Tables[0];
            }
        }
        /// <summary>
        /// Column names copied from each row by GetModelList and
        /// GetOrderDetailByOrderCodeAndAreaId.
        /// </summary>
        readonly string[] fields = new string[] { "ID", "OrderCode", "GoodsID", "GoodsCode", "GoodsName", "Price", "DiscountPrice", "Number", "Percent", "AreaID", "CreateTime", "GoodsType" };
        /// <summary>
        /// 根据订单号和AreaID获得结单时的订单详细
        /// </summary>
        public List<ModelOrderDetail> GetOrderDetailByOrderCodeAndAreaId(string orderCode, int areaId)
        {
            DataTable dt = dal.GetOrderDetailByOrderCodeAndAreaId(orderCode, areaId);
            List<ModelOrderDetail> list = new List<ModelOrderDetail>();
            foreach (DataRow dr in dt.Rows)
            {
                ModelOrderDetail model = new ModelOrderDetail();
                DB2ModelConver.DataRow2Model(dr, model, fields);
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 退还商品
        /// </summary>
        /// <param name="detail">订单详细</param>
        public bool ReturnGoods(ModelOrderDetail detail)
        {
            return dal.ReturnGoods(detail);
        }


        /// <summary>
        /// 修改订单详细
        /// </summary>
        public void Update(List<ModelOrderDetail> orderDetailList)
        {
            List<ModelOrderDetail> addOrderDetailList = new List<ModelOrderDetail>();
            List<ModelOrderDetail> updateOrderDetailList = new List<ModelOrderDetail>();
            foreach (ModelOrderDetail modelOrderDetail in orderDetailList)
            {
                // ID 0 marks a detail with no stored row yet; for IDs [0, 5, 0] two details go to
                // dal.Add and one to dal.Update.
                if (modelOrderDetail.ID == 0)
                {
                    addOrderDetailList.Add(modelOrderDetail);
                }
                else
                {
                    updateOrderDetailList.Add(modelOrderDetail);
                }
            }
            // Each data-layer call runs only when its group is non-empty, and additions are sent
            // before updates.
            if (addOrderDetailList.Count > 0)
            {
                dal.Add(addOrderDetailList);
            }
            if (updateOrderDetailList.Count > 0)
            {
                dal.Update(updateOrderDetailList);
            }
        }

        /// <summary>
        /// 消费商品
        /// </summary>
        public int UpdateConsumeGoods(string orderCode, List<ModelComboGoods> listComboProduct, List<ModelOrderDetail> orderDetailList)
        {
            // The bool from dal.Add is turned into 1 on success and 0 otherwise.
            if (dal.Add(orderDetailList, listComboProduct))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 修改数量和折扣
        /// </summary>
        public bool UpdateGoods(int goodsId, int goodsAmount, decimal persent, decimal price)
        {
            return dal.UpdateGoods(goodsId, goodsAmount, persent, price);
        }

        /// <summary>
        /// 删除信息
        /// </summary>
        public void DeleteAllGoods(string orderCode)
        {
            dal.deleteAllGoods(orderCode);
        }
    }
}
