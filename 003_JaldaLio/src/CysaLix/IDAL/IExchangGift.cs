using System.Data;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IExchangGift
    /// </summary>
    public interface IExchangGift
    {
        #region  积分礼品资料接口方法
        /// <summary>
        /// 判断是否存在该NoteId
        /// </summary>
        bool Exists(string giftCode);


        /// <summary>
        /// 添加
        /// </summary>
        bool Add(ModelExchangGift model);

        /// <summary>
        /// 删除
        /// </summary>
        bool Delete(int id);

        /// <summary>
        /// 修改
        /// </summary>
        bool Update(ModelExchangGift model);

        /// <summary>
        /// 得到最近修改或添加的一条记录
        /// </summary>
        DataSet GetList();
        /// <summary>
        /// 经过接口后单条记录的显示
        /// </summary>
        DataSet GetItem(string giftCodeOrgiftName);
        #endregion

    }
}
