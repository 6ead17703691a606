using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;


namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// IPointLog接口
    /// </summary>
    public interface IPointLog
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelPointLog model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(ModelPointLog model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string IDlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        ModelPointLog GetModel(int ID);

        /// <summary>
        /// 该类最近的新的记录
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
