using System.Data;
using JaldaLio.CysaLix.DBUtility;//Please add references
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层CardStaffMoney
    /// </summary>
    public interface ICardStaffMoney
    {
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(ModelCardStaffMoney model);
        /// <summary>
        /// 得到最近更改的数据项，该表无记录时间建议删除所有带时间列
        /// </summary>
        DataSet GetList(string strWhere);
        /// <summary>
        /// A variant of GetList. It also takes a raw where clause, so the caller is responsible for
        /// its contents.
        /// </summary>
        DataSet GetListC(string strWhere);
        #endregion  BasicMethod
    }
}
