/*
 * Passes goods-discount reads and writes straight through to a data-access object built by the
 * DataAccess factory, with no caching. GetModel maps the ID, GoodsID, LevelID and Discount columns
 * onto a ModelGoodsDiscount.
 */
using System;
using System.Data;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DALFty;
using JaldaLio.CysaLix.IDAL;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 商品折扣信息
    /// </summary>
    public class GoodsDiscount
    {
        private readonly IGoodsDiscount dal = DataAccess.CreateGoodsDiscount();
        public GoodsDiscount()
        { }


        #region BasicMethod

        public void Add(ModelGoodsDiscount model)
        {
            dal.Add(model);
        }

        public void Delete(int ID)
        {
            dal.Delete(ID);
        }

        public DataSet GetList(string strWhere)
        {
            return (DataSet)dal.GetList(strWhere);
        }

        /// <summary>
        /// Looks up discounts by goods ID alone, whereas GetModel needs both a goods ID and a level
        /// ID.
        /// </summary>
        public DataSet GetListC(int GoodsID)
        {
            return (DataSet)dal.GetListC(GoodsID);
        }

        /// <summary>
        /// Returns null when no row matches. If several rows match, each is mapped onto one object,
        /// so the last row's values remain.
        /// </summary>
        public ModelGoodsDiscount GetModel(int GoodsID, int LevelID)
        {
            DataSet data = (DataSet)dal.GetItem(GoodsID, LevelID);
            if (data.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            ModelGoodsDiscount model = new ModelGoodsDiscount();
            foreach (DataRow row in data.Tables[0].Rows)
            {
                string[] mappings = new string[] { "ID", "GoodsID", "LevelID", "Discount" };
                DB2ModelConver.DataRow2Model(row, model, mappings);
            }
            return model;
        }

        public void Update(ModelGoodsDiscount model)
        {
            dal.Update(model);
        }

        #endregion  BasicMethod
    }
}
