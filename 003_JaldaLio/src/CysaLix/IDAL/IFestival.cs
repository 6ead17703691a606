using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using System.Data;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IFestival
    /// </summary>
    public interface IFestival
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(ModelFestival model);

        /// <summary>
        /// 批量增加节日信息
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        bool Add(List<ModelFestival> modelList);

        /// <summary>
        /// 根据包厢计费规则和包厢制得到当前的具体时间段
        /// </summary>
        /// <param name="areaClassId"></param>
        /// <returns></returns>
        DataTable GetFestivalByAreaClassId(int areaClassId);

        /// <summary>
        /// 更新节日记录
        /// </summary>
        /// <param name="festivalList">节日记录</param>
        /// <returns></returns>
        bool Update(List<ModelFestival> festivalList);

        /// <summary>
        /// 删除一条数据信息
        /// </summary>
        int Delete(int id);
        /// <summary>
        /// 更新节日记录
        /// </summary>
        /// <param name="festival">节日记录</param>
        /// <returns></returns>
        int Update(ModelFestival festival);  
    }
}
