using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IProductKickback
    /// </summary>
    public interface IProductKickback
    {
        /// <summary>
        /// 根据商品编号查询提成信息
        /// </summary>
        /// <param name="productCode">商品编号</param>
        /// <returns>商品提成表</returns>
        System.Data.DataTable GetProductKickback(string productCode);

        /// <summary>
        /// 根据员工标识和商品编号查询商品提成信息
        /// </summary>
        /// <param name="depId">部门标识</param>
        /// <param name="productCode">商品编号</param>
        /// <returns>商品提成表</returns>
        System.Data.DataTable GetProductKickback(int depId, string productCode);
   

    }
}
