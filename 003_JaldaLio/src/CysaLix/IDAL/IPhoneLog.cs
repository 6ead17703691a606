using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IPhoneLog
    /// </summary>
    public interface IPhoneLog
    {

        #region 成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelPhoneLog model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);


        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
        #endregion  成员方法
    }
}
