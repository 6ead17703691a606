/*
 * Transfer-record access is a thin wrapper: each method forwards its argument to one
 * DAL.TransferLog instance created in the constructor and returns the DAL's result unchanged,
 * whether a bool from Add or a DataSet from the plain and report list queries.
 */
using System.Data;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 转账记录
    /// </summary>
    public class TransferLog
    {  
        private readonly JaldaLio.CysaLix.DAL.TransferLog dal = null;

        public TransferLog()
        {
            dal = new JaldaLio.CysaLix.DAL.TransferLog();
        }
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(JaldaLio.CysaLix.Model.ModelTransferLog model)
        {
            return dal.Add(model);
        }

       

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得转账记录。汇总。
        /// </summary>
        public DataSet GetReportList(string condition)
        {
            // The condition string reaches the DAL exactly as the caller supplied it.
            return dal.GetReportList(condition);
        }
       
    }
}
