using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层SysLog   
    /// </summary>
    public interface ISysLog
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelSysLog model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);
        /// <summary>
        /// 根据ID查询
        /// </summary>
        System.Data.DataSet GetItem(int ID);
        /// <summary>
        /// 获取列表
        /// </summary>
        System.Data.DataSet GetList(string strWhere);
        /// <summary>
        /// 获取列表
        /// </summary>
        System.Data.DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);
        /// <summary>
        /// 清空几天前的数据
        /// </summary>
        int ClearLogBeforeDays(int days);
    }
}
