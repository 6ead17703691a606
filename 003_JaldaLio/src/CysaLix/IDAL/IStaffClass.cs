using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层StaffClass
    /// </summary>
    public interface IStaffClass
    {
        /// <summary>
        /// 获取所有表数据
        /// </summary>
        DataTable GetModelTable();
        /// <summary>
        /// 判断班次是否已存在
        /// </summary>
        bool Exists(string className);
        /// <summary>
        /// 添加班次
        /// </summary>
        void Add(ModelStaffClass model);
        /// <summary>
        /// 更新班次信息
        /// </summary>
        void Update(ModelStaffClass model);
        /// <summary>
        /// 根据ID删除班次
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 根据ID查询班次信息
        /// </summary>
        DataTable GetItem(int ID);
        /// <summary>
        /// 获取班次列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
