namespace JaldaLio.CysaLix.IDAL
{
    using System.Data;
    using JaldaLio.CysaLix.DBUtility;
    using JaldaLio.CysaLix.Model;
   

    /// <summary>
    /// 接口层IQianDao
    /// </summary>
    public interface IQianDao
    {

        #region  成员方法
 
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(ModelQianDao model);
        /// <summary>
        /// 获取会员签到今天是否签到
        /// </summary>
        /// <param name="CurrCardID"></param>
        /// <returns></returns>
        DataSet GetList(string CurrCardID);

        /// <summary>
        /// 条件获取会员签到实体
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        DataSet GetListAll(string strWhere);

        /// <summary>
        /// 分页获取会员签到
        /// </summary>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        DataSet GetList(int PageSize, int PageIndex, string strWhere, ref int resCount);
        #endregion  成员方法
    }
}
