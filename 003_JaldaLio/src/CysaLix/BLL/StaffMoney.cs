/*
 * Business wrapper for staff money records that passes every call straight to a DAL.StaffMoney
 * instance, with no checks or caching. The DataTable-returning methods give only the first table
 * of the DataSet the data layer returns, and filter strings are passed through unchanged.
 */
using System.Data;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
    public class StaffMoney
    {
        private readonly DAL.StaffMoney dal = new DAL.StaffMoney();
        public StaffMoney()
        {
        }

        public void Add(ModelStaffMoney staffMoneyModel)
        {
            dal.Add(staffMoneyModel);
        }

        public void Add(ModelStaffMoney staffMoneyModel,ModelOrderLog order)
        {
            // Passes the order log along with the money record in a single data-layer call.
            dal.Add(staffMoneyModel,order);
        }

        public DataSet GetList(string where)
        {
            return dal.GetList(where);
        }

        public DataSet GetReperotList(string strWhere)
        {

            // Runs the same query as GetReportListStaff but returns the whole DataSet rather than
            // its first table.
            return dal.GetReportListStaff(strWhere);

        }

        public DataTable GetReportList(string where)
        {

            return dal.GetReportList(where).Tables[0];

        }

        public DataTable GetReportListStaff(string strWhere)
        {

            return dal.GetReportListStaff(strWhere).Tables[0];

        }

        public DataTable GetStaffByOrderCode(string orderCode)
        {
            return dal.GetStaffByOrderCode(orderCode).Tables[0];
        }

        

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetSaleList(string where)
        {

            return dal.GetSaleReportList(where);

        }

        public DataTable GetSaleReportList(string where)
        {

            return dal.GetSaleReportList(where).Tables[0];

        }

        
    }

}
