using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using System.Collections;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.IDAL
{
    // 将所有关于清零初始化和数据输入的接口，完善
    /// <summary>
    /// 接口层IContextAndReport
    /// </summary>
    public interface IContextAndReport
    {
        /// <summary>
        /// 初始数据操作清零，应该引用在区域管理中
        /// </summary>
        /// <param name="arrSql">各种要执行的sql</param>
        /// <returns></returns>
        bool InitializeClearData(ArrayList arrSql);

        /// <summary>
        /// 执行汇总查询
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>汇总数据DataSet</returns>
        DataSet GetTotalReportData(string condition);

        /// <summary>
        /// 执行数据输入,数据输入时调用的方法
        /// </summary>
        /// <param name="sqlArr">要执行的sql语句</param>
        /// <param name="transDele">与数据输入界面通讯的委托</param>
        /// <returns></returns>
        bool ExecDataInput(ArrayList sqlArr, TransProcess transDele);
    }
}
