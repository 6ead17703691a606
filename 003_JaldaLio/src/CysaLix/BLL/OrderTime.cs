using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 计时消费 (hy_dd_jsxf_t): the calls of the timing screen, passed to the data layer.
    /// </summary>
    public class OrderTime
    {
        private readonly JaldaLio.CysaLix.DAL.OrderTime dal = new JaldaLio.CysaLix.DAL.OrderTime();

        /// <summary>
        /// -1 when the card or plate is already being timed, else 1.
        /// </summary>
        public int Exists(string cardId)
        {
            return dal.Exists(cardId);
        }

        public void Add(ModelOrderTime model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// Ends the running timing of model.CardID.
        /// </summary>
        public bool Update(ModelOrderTime model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        public bool UpdateOrderState(int id)
        {
            return dal.UpdateOrderState(id);
        }

        /// <summary>
        /// One page (pageIndex from 0) of timings matching the condition; count gets the number of rows.
        /// </summary>
        public DataSet GetList(int pageIndex, int pageSize, ref int count, string where)
        {
            return dal.GetList(pageSize, pageIndex, new[] { where }, ref count);
        }
    }
}
