/*
 * Wraps a data-access object made by DataAccess.CreateProductKickback and turns the DataTable it
 * returns into ModelProductKickback objects. Each row goes through DB2ModelConver.DataRow2Model
 * with the five column names held in fields. One overload collects every row for a product code
 * into a list. The other accepts a department and product code only when exactly one row matches.
 */
using System.Collections.Generic;
using System.Data;

using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.IDAL;
using JaldaLio.CysaLix.DALFty;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    ///  业务逻辑类ProductKickback 的摘要说明。
    /// </summary>
    public class ProductKickback
    {
        private readonly IProductKickback dal ;
        private readonly string[] fields ;
        public ProductKickback()
        {
            dal = DataAccess.CreateProductKickback();
            fields = new string[] { "ID", "ProductCode", "DepId", "MoneyType", "MoneyLimit" };
        }

        /// <summary>
        /// 获取产品提成列表
        /// </summary>
        public List<ModelProductKickback> GetProductKickbackList(string productCode)
        {
            List<ModelProductKickback> list = new List<ModelProductKickback>();
            DataTable dt = dal.GetProductKickback(productCode);
            // A null table or one with no rows yields an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ModelProductKickback item = new ModelProductKickback();
                    DB2ModelConver.DataRow2Model(row, item, fields);
                    list.Add(item);
                }
            }

            return list;
        }

        public ModelProductKickback GetProductKickbackList(int depId, string productCode)
        {
            ModelProductKickback item = new ModelProductKickback();
            DataTable dt = dal.GetProductKickback(depId, productCode);
            if (dt == null)
            {
                return null;
            }
            // Zero rows and more than one row both return null. The loop below therefore runs
            // once, filling the single item.
            if (dt.Rows.Count != 1)
            {
                return null;
            }
            foreach (DataRow row in dt.Rows)
            {
                DB2ModelConver.DataRow2Model(row, item, fields);
            }
            return item;
        }
    }
}
