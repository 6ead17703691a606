using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层StaffMoney   
    /// </summary>
    public interface IStaffMoney
    {
        /// <summary>
        /// 员工提成报表
        /// </summary>
        DataSet GetReportList(string strWhere);
        /// <summary>
        /// 员工提成报表
        /// </summary>
        DataSet GetReportListStaff(string strWhere);
        /// <summary>
        /// 员工销售报表
        /// </summary>
        DataSet GetSaleReportList(string strWhere);

        /// <summary>
        /// Returns rows filtered by a where-clause string passed in by the caller.
        /// </summary>
        DataSet GetList(string strwhere);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelStaffMoney StaffMoneyModel,ModelOrderLog order);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelStaffMoney StaffMoneyModel);
        /// <summary>
        /// Looks up the staff records tied to a single order code.
        /// </summary>
        DataSet GetStaffByOrderCode(string orderCode);
    }
}
