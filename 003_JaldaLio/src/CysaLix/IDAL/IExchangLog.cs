using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.DBUtility;//Please add references
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IExchangLog
    /// </summary>
    public interface IExchangLog
    {
        #region 积分兑换日志
        /// <summary>
        /// 增加
        /// </summary>
        /// <returns></returns>
        bool Add(List<ModelExchangLog> exchangList);

        /// <summary>
        /// 在兑换礼品界面上获取礼品资料信息
        /// </summary>
        /// <returns></returns>
        DataSet GetGiftList();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
        /// <summary>
        /// 报表查询功能实现方法创建
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        DataSet GetReportList(string condition);
        /// <summary>
        /// 得到会员积分兑换List
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DataSet GetItem(int id);

        /// <summary>
        /// 按卡号、会员编号、手机号查询积分兑换历史记录
        /// </summary>
        /// <param name="memCardID">卡号</param>
        /// <param name="cardMianID">会员编号</param>
        /// <param name="mobile">手机</param>
        /// <returns>会员积分兑换历史记录</returns>
        DataSet GetReportList(string memCardID, string cardMianID,string mobile);

        /// <summary> 获取兑换历史按会员卡号
        /// 
        /// </summary>
        DataSet GetConvertGiftHistoryByCardID(string cardId);

        #endregion


    }
}
