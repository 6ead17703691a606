using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IAreaClass
    /// </summary>
    public interface IAreaClass
    {
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(ModelAreaClass model);

        /// <summary>
        /// 根据区域类型名称得到区域类型ID
        /// </summary>
        int GetAreaClassIdByName(string areaName);

        /// <summary>
        /// 得到所有区域类型
        /// </summary>
        DataTable GetAreaClassAll();

        /// <summary>
        /// 根据区域类型ID得到区域类型名称
        /// </summary>
        string GetAreaNameById(int id);

        /// <summary>
        /// 是否存在该区域类型名称
        /// </summary>
        bool Exists(string areaClassName);

        /// <summary>
        /// 根据区域类型名称和区域类型ID确定是否存在该区域类型
        /// </summary>
        bool Exists(string areaClassName, int areaClassId);

        /// <summary>
        /// 根据区域类型ID得到区域类型信息
        /// </summary>
        DataTable GetAreaClassModelById(int areaClassId);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(ModelAreaClass model);

        #endregion  成员方法
    }
}
