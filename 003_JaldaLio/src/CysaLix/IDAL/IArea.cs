using System.Data;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IArea
    /// </summary>
    public interface IArea
    {
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(ModelArea model);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string areaCode);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int id);
        /// <summary>
        /// 根据包厢ID和包厢编号确定是否存在包厢
        /// </summary>
        bool Exists(string areaCode,int id);
        /// <summary>
        /// 根据区域编号和区域状态确定是否存在区域为停止点/维修（0代表停止点）
        /// </summary>
        bool Exists(int areaCode,int status,int par);
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(int id);

        /// <summary>
        /// 得到区域信息实体基本信息
        /// </summary> 
        DataTable GetAreaModel(int id);

        /// <summary>
        /// Returns every area.
        /// </summary>
        DataTable GetAreaAll();

        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(ModelArea model);

        /// <summary>
        /// 根据区域号 得到区域基本信息
        /// </summary>
        DataTable GetAreaByAreaClassId(int areaClassId);
        /// <summary>
        /// 修改某一种状态状态的区域总数
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        int GetCount(int status);

        /// <summary>
        /// 获取所有区域总数
        /// </summary>
        /// <returns></returns>
        int GetCount();

        /// <summary>
        /// 修改区域状态
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="status"></param>
        int UpdateStatus(int areaId, int status);
        /// <summary>
        /// 得到当前的包厢编号和包厢类型名称
        /// </summary>
        /// <returns></returns>
        DataTable GetAreaCodeAndAreaClassName();


        /// <summary>
        /// A status outside the defined values may come back as ErrorStatus.
        /// </summary>
        AreaStatus GetAreaStatus(int areaId);

        #endregion  成员方法
    }
}
