/*
 * Business-layer wrapper over the exchange-log data access object: it forwards writes and queries
 * to that object and turns a few result sets into a table or a model. It holds no state beyond
 * that one data access instance, so calls may come in any order.
 */
namespace JaldaLio.CysaLix.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class ExchangLog
    {
        private readonly JaldaLio.CysaLix.DAL.ExchangLog dal = new JaldaLio.CysaLix.DAL.ExchangLog();

        public bool Add(List<JaldaLio.CysaLix.Model.ModelExchangLog> exchangList)
        {
            return this.dal.Add(exchangList);
        }

        /// <summary>
        /// Returns null rather than an empty table when the data layer returns no data set;
        /// otherwise only its first table is used.
        /// </summary>
        public DataTable GetConvertGiftHistoryByCardID(string cardId)
        {
            DataTable table = null;
            DataSet set = this.dal.GetConvertGiftHistoryByCardID(cardId);
            if (set != null)
            {
                table = (DataTable) set.Tables[0];
            }
            return table;
        }

        /// <summary>
        /// Yields null when the first table has no rows, so callers must check the result before
        /// use.
        /// </summary>
        public JaldaLio.CysaLix.Model.ModelExchangLog GetExchangeLogInfo(int id)
        {
            DataSet set = this.dal.GetItem(id);
            if ((set.Tables[0].Rows.Count > 0) && (set.Tables[0].Rows.Count > 0))
            {
                JaldaLio.CysaLix.Model.ModelExchangLog model = new JaldaLio.CysaLix.Model.ModelExchangLog();
                string[] fields = new string[] { "ID", "MemID", "GoodsCode", "Number", "Point", "MasterID", "MasterName", "CreateTime" };
                // Every returned row is mapped onto the same single model instance, with the
                // columns named in the fields array.
                foreach (DataRow row in set.Tables[0].Rows)
                {
                    DB2ModelConver.DataRow2Model(row, model, fields);
                }
                return model;
            }
            return null;
        }

        public DataSet GetGiftList()
        {
            return this.dal.GetGiftList();
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetReportList(string condition)
        {
            return this.dal.GetReportList(condition);
        }

        public DataSet GetReportList(string memCardID, string cardMianID, string mobile)
        {
            return this.dal.GetReportList(memCardID, cardMianID, mobile);
        }
    }
}
