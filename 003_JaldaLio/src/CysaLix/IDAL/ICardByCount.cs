using System.Data;
using JaldaLio.CysaLix.DBUtility;//Please add references
using JaldaLio.CysaLix.Model;
namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层CardByCount
    /// </summary>
    public interface ICardByCount
    {
        /// <summary>
        /// 获取会员计次表按会员单ID
        /// </summary>
        /// <param name="cardid">会员单ID</param>
        /// <returns>会员卡计次表</returns>
        DataSet GetMemCountTbByCardID(string cardid);

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);

        /// <summary>
        /// 根据会员卡ID，计次类型，获取其剩余次数
        /// </summary>
        int GetCountNumber(string cardID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ModelCardByCount model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ModelCardByCount model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetItem(int ID);
        /// <summary>
        /// 根据会员卡单号代码查询会员计次信息
        /// </summary>
        DataSet GetList();
        /// <summary>
        /// 根据会员卡单号代码查询会员计次信息
        /// </summary>
        DataSet GetList(string cardId);
        /// <summary>
        /// 根据会员卡单号代码查询会员计次信息
        /// </summary>
        DataSet GetList(int goodsId,string cardId);
        /// <summary>
        /// 根据会员卡单号代码查询会员计次信息
        /// </summary>
        DataSet GetList(int goodsId);
        /// <summary>
        /// Matches by class id and card id. mark is an extra filter.
        /// </summary>
        DataSet GetList(int classId, string cardId,int mark);
        /// <summary>
        /// 根据会员计次卡号查询会员计次历史的信息
        /// </summary>
        DataSet GetMemPayPerList(string cardId);

        #endregion  BasicMethod
    }
}
