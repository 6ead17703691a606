using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IAreaInfo
    /// </summary>
    public interface IAreaInfo
    {
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(ModelAreaInfo model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(ModelAreaInfo model);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="areaInfoId"></param>
        /// <returns></returns>
        bool Exist(int areaInfoId);

        /// <summary>
        /// 根据区域Id查找，区域信息设备表内的所有设备信息
        /// </summary>
        DataTable GetAreaInfo(int areaId);

        /// <summary>
        /// Takes an area id here, while GetAreaInfo looks up devices by area id.
        /// </summary>
        DataTable GetAreaInfoByAreaId(int areaId);

        #endregion  成员方法
    }
}
