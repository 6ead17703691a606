using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IGoodsDiscount
    /// </summary>
    public interface IGoodsDiscount
    {
        /// <summary>
        /// 按商品和卡级别得到折扣信息
        /// </summary>
        DataSet GetItem(int GoodID, int LevelID);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 按商品得到折扣列表
        /// </summary>
        DataSet GetListC(int GoodsID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelGoodsDiscount model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ModelGoodsDiscount model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);
    }
}
