using System;
using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IRemindRule
    /// </summary>
    public interface IRemindRule
    {
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 删除该Id的提醒条目记录，
        /// 当修改下一条提醒的点击时，将清理所有的当天提醒，而且只影响当天的听见记录
        /// </summary>
        /// <param name="ruleId">提醒类别</param>
        /// <returns></returns>
        bool DeleteRule(int ruleId);

        /// <summary>
        /// 当添加时，获得的ID
        /// </summary>
        void Add(ModelRemindRule model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ModelRemindRule model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetItem(int ID);

        /// <summary>
        /// 生日提醒信息
        /// </summary>
        /// <param name="strWhere">生日提醒的提示时间内查询条件</param>
        /// <returns></returns>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 处理某天的提醒
        /// </summary>
        void ProcessRemind(DateTime Date);
        #endregion  成员方法
    }
}
