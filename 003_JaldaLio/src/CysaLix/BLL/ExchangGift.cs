/*
 * Business-layer wrapper for gift exchange records. Each method passes its argument to the
 * data-access object and returns that object's result unchanged, with no checks or conversions of
 * its own.
 */
using System.Data;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using System.Runtime.CompilerServices;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 业务逻辑类ExchangGift 的摘要说明。
    /// </summary>
    public class ExchangGift
    {
        /// <summary>
        /// Taken from the DataAccess factory once for each ExchangGift instance, when it is
        /// constructed; every method below uses this same object.
        /// </summary>
        private readonly IExchangGift dal = DataAccess.CreateExchangGift();

        #region BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(ModelExchangGift model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 判断礼品码或礼品名是否存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Exists(string giftCode)
        {
            return dal.Exists(giftCode);
        }

        /// <summary>
        /// 根据礼品码或礼品名得到数据表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet GetGiftItem(string giftCodeOrgiftName)
        {
            // The single string is passed through as it is, so whether it matches by gift code or
            // gift name is decided entirely by the data layer's GetItem.
            return dal.GetItem(giftCodeOrgiftName); ;
        }
        /// <summary>
        /// 得到数据表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet GetList()
        {
            return dal.GetList();
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(ModelExchangGift model)
        {
            return dal.Update(model);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        #endregion
    }
}
