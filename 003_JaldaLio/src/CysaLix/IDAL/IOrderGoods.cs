using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IOrderGoods
    /// </summary>
    public interface IOrderGoods
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelOrderGoods model);
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        bool Add(List<ModelOrderGoods> list);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(ModelOrderGoods model);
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
        ModelOrderGoods GetModel(int ID);

        /// <summary>
        /// 根据where条件，获取活动商品表的数据
        /// </summary>
        DataSet GetList(string strWhere);

        // ReportFormPrint
        DataSet GetListCollect(string sql);

        /// <summary>
        /// Filters by the end time only.
        /// </summary>
        DataSet GetLists(string endTime);

        DataSet GetList(string goodsCode, string BeginTime, string endTime);

        #endregion  BasicMethod
    }
}
