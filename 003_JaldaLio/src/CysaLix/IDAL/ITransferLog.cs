/*
 * Data-access contract for transfer log records: add one, list by filter string, and fetch a
 * report.
 */
using JaldaLio.CysaLix.Model;
using System.Data;

namespace JaldaLio.CysaLix.IDAL
{
    public interface ITransferLog
    {
        bool Add(ModelTransferLog model);
        DataSet GetList(string strWhere);
        /// <summary>
        /// 库存调拨明细
        /// </summary>
        DataSet GetReportList(string condition);
    }
}
