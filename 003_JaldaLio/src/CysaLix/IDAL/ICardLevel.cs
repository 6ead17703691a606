using System.Data;
using JaldaLio.CysaLix.DBUtility;//Please add references
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层CardLevel
    /// </summary>
    public interface ICardLevel
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string name);
         /// <summary>
        /// 是否存在相同的积分
        /// </summary>
        /// <param name="Point"></param>
        /// <returns></returns>
        bool ExistPoint(int Point);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelCardLevel model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ModelCardLevel model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);


        /// <summary>
        /// 得到卡级别列表
        /// </summary>
        /// <returns></returns>
        DataSet GetCardLevelList();
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetItem(int ID);

        /// <summary>
        /// 得到最近更改的数据项，该表无记录时间建议删除所有带时间列
        /// </summary>
        DataSet GetList();

        // 检测会员卡级别导致商品级别不匹配问题
        DataSet CheckCardLevelExistInCard(int cardLevelId);

        #endregion  BasicMethod
    }

}
