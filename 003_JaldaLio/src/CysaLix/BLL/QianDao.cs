/*
 * Forwards sign-in record reads and inserts directly to a DAL.QianDao instance created in the
 * constructor, adding no checks or conversion of its own.
 */
using System.Data;

using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.DALFty;

namespace JaldaLio.CysaLix.BLL
{
    public class QianDao
    {
        private readonly JaldaLio.CysaLix.DAL.QianDao dal;
        private readonly string[] fields ;
        public QianDao()
        {
            dal = new JaldaLio.CysaLix.DAL.QianDao();
            fields = new string[] { "ID", "CardID", "Name", "Time", "GetPoint" };
        }

        ///<summary>
        ///签到日期查询
        ///</summary>
        ///<param name="memCard">卡名</param>
        ///<param name="where">条件</param>
        ///<returns>总数据表</returns>
        public DataSet GetHadQianCount(string memCard,string where)
        {
            // memCard and where go to the DAL unchanged, and its DataSet is returned as is.
            return this.dal.GetHadQianCount(memCard,where);
        }

        /// <summary>
        /// 添加签到记录
        /// </summary>
        public int Add(ModelQianDao model)
        {
            // The int that the DAL's Add returns reaches the caller unchanged.
            return dal.Add(model);
        }

        /// <summary>
        /// 获得签到记录列表
        /// </summary>
        public DataSet GetList(string CurrCardID)
        {
            // The card ID is forwarded untouched, so any filtering by card happens in the DAL.
            return dal.GetList(CurrCardID);
        }

        /// <summary>
        /// 分页获取签到记录
        /// </summary>
        /// <param name="PageSize">一页数据量</param>
        /// <param name="PageIndex">页码</param>
        /// <returns>签到记录列表</returns>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere,ref int resCount)
        {
            // resCount is passed by ref, so any value the DAL writes to it lands in the caller's
            // variable alongside the returned page; PageSize and PageIndex are not validated here.
            return dal.GetList(PageSize, PageIndex, strWhere,ref resCount);
        }

        /// <summary>
        /// 获得签到记录列表
        /// </summary>
        public DataSet GetListAll(string strWhere)
        {
            // strWhere is handed to the DAL exactly as the caller supplied it.
            return dal.GetListAll(strWhere);
        }
    }
}
