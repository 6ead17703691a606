using System;
using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IRemindLog
    /// </summary>
    public interface IRemindLog
    {
        #region  成员方法

        /// <summary>
        /// 该条提醒记录是否存在
        /// </summary>
        bool Exists(int ruleID,DateTime date);
        /// <summary>
        /// 获取一个实体：实体编号
        /// </summary>
        DataSet GetItem(int ID);


        /// <summary>
        /// 提醒项最近记录：当天的记录
        /// </summary>
        /// <returns>提醒实体集合</returns>
        DataSet GetList(DateTime dateTime);

        /// <summary>
        /// 提醒项查询控件
        /// </summary>
        /// <param name="PageSize">每页显示的记录数</param>
        /// <param name="PageIndex">查询条件</param>
        /// <param name="strWhere">查询条件集合</param>
        /// <param name="resCount">总共查询到结果条数</param>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, out int resCount);

        #endregion  成员方法
    }
}
