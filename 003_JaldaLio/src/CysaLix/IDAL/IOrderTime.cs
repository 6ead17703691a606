using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IOrderTime
    /// </summary>
    public interface IOrderTime
    {
        #region  成员方法


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelOrderTime model);

        /// <summary>
        /// 判断会员单ID是否存在于计时表中
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        int Exists(string cardId);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(ModelOrderTime model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string IDlist);


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        ModelOrderTime GetModel(int ID);

        /// <summary>
        /// 该表没有记录日期字段，所以返回所有记录信息，用于查询控件的列表采集
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 查询活动商品组合查询列表，用于查询控件显示
        /// </summary>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);
        #endregion  成员方法
    }
}
