using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IRechargeLog
    /// </summary>
    public interface IRechargeLog
    {
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(ModelRechargeLog model);

        // A:代表消费现金充值增加记录，记录金额改变，将充值明细标记为消费减值（扣款）
        /// <summary>
        /// 消费时的减扣金额，进行新的现金充值记录的添加
        /// </summary>
        /// <param name="model">充值实体</param>
        /// <returns></returns>
        bool AddSubtract(ModelRechargeLog model);

        /// <summary>
        /// 账户金额撤消订单：反向操作
        /// </summary>
        /// <param name="memInfo">会员实体</param>
        /// <param name="RecInfo">充值记录实体</param>
        /// <returns></returns>
        bool CancelRecMoneyOrder(ModelMemCard memInfo, ModelRechargeLog RecInfo);

        /// <summary>
        /// 计次卡撤消订单：反向操作
        /// </summary>
        /// <param name="memInfo">会员实体</param>
        /// <param name="RecInfo">充值记录实体</param>
        /// <returns></returns>
        bool CancelRecCountOrder(ModelMemCard memInfo, ModelRechargeLog RecInfo);

        /// <summary>
        /// 增加一条将操作计次表的记录综合的充值操作
        /// </summary>
        bool Add(ModelRechargeLog model, ModelCardByCount countModel);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetItem(int ID);

        /// <summary>
        /// 得到一些对象实体：用于查询会员充值记录参考。
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 用于报表系统的充值记录报表
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>报表信息DataSet集合</returns>
        DataSet GetReportList(string condition);

        /// <summary>
        /// 获取充值历史按会员ID
        /// </summary>
        /// <param name="cardID"></param>
        /// <returns></returns>
        DataSet GetRechargeHistoryByCardID(string cardID);
        #endregion  成员方法
    }
}
