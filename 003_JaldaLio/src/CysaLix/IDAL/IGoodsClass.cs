using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IGoodsClass
    /// </summary>
    public interface IGoodsClass
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exist(int ID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelGoodsClass model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ModelGoodsClass model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(int ID);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetItem(int ID);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 得到所有商品分类
        /// </summary>
        DataSet GetGoodClass();
    }
}
