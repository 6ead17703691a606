using System;
using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;


namespace JaldaLio.CysaLix.IDAL
{
    public interface IActivityRule
    {
        /// <summary>
        /// Several overloads of GetList share a name, so callers must pick them by argument types.
        /// </summary>
        bool Exists(int ID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelActivityRule model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ModelActivityRule model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetItem(int ID);

        /// <summary>
        /// 按促销活动名称查询整条记录
        /// </summary>
        /// <param name="Title"></param>
        /// <returns></returns>
        DataSet GetItem(string Title);

        /// <summary>
        /// 得到某天的促销活动
        /// </summary>
        DataSet GetDayActivityList(int type, DateTime date);
        /// <summary>
        /// 得到最近更改的数据项，
        /// </summary>
        DataSet GetList();

        /// <summary>
        /// 得到在某天（当天）的所有促销活动
        /// </summary>
        DataSet GetList(System.DateTime date);

        /// <summary>
        ///根据要求得到相应的列表
        /// </summary>
        DataSet GetList(int type,DateTime dt);

        /// <summary>
        ///通过类型生成列表
        /// </summary>
        DataSet GetList(int deadlineType,int type);

        /// <summary>
        /// 检查该会员卡是否参加了某活动
        /// </summary>
        /// <param name="type">0检查正在进行中的活动,1检查即将开始的活动,2检查之前参加的活动</param>
        DataSet GetList(int type,int  activityID,System.DateTime date);
    }
}
