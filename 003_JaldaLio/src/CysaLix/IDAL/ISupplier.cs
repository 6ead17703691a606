using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// Data-access contract for suppliers; reads return DataSet rather than model objects.
    /// </summary>
    public interface ISupplier
     {
         /// <summary>
         /// 获取供应商列表
         /// </summary>
         System.Data.DataSet GetList();
         /// <summary>
         /// 获取一条供应商记录
         /// </summary>
         /// <param name="id">ID</param>
         System.Data.DataSet GetModel(int id);
         /// <summary>
         /// 删除一条供应商记录
         /// </summary>
         /// <param name="id">ID</param>
         void Delete(int id);
         /// <summary>
         /// 添加供应商
         /// </summary>
         bool Add(ModelSupplier sup);
         /// <summary>
         /// 修改供应商
         /// </summary>
         bool Update(ModelSupplier sup);
        /// <summary>
        /// 根据供应商编号判断供应商是否已经存在
        /// </summary>
        bool Exists(string supplierCode);
     }
}
