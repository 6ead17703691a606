/*
 * Business layer for combo goods: adds, deletes and updates combo records through the data-access
 * class, and turns its DataSets into lists of ModelComboGoods. Add takes a ModelGoods plus a
 * Hashtable of custom values, both passed on to the data layer unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
	///<summary>
	///商品信息
	///</summary>
	public class ComboGoods
	{
		private readonly JaldaLio.CysaLix.DAL.ComboGoods dal=new JaldaLio.CysaLix.DAL.ComboGoods();
		private readonly string[] fields = { "ID", "ComboCode", "GoodsID", "GoodsCode", "Name", "Number", "Price" };
		public ComboGoods()
		{}
		#region  BasicMethod

		///<summary>
		///增加一条数据
		///</summary>
		public int Add(ModelGoods model,Hashtable customHash)
		{
            // The data layer's boolean result becomes 1 on success and 0 otherwise.
            if (dal.Add(model, customHash))
                return 1;
            return 0;
		}


		///<summary>
		///删除一条数据
		///</summary>
		public int Delete(int ID)
		{
			return dal.Delete(ID);
		}

        ///<summary>
        ///获得组合商品信息
        ///</summary>
        public List<ModelComboGoods> GetItemAll(string comboCode)
        {
            // Rows are looked up by combo code; each row becomes one new model, and an empty table
            // gives an empty list.
            DataSet ds = dal.GetList(comboCode);
            List<ModelComboGoods> lst = new List<ModelComboGoods>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelComboGoods model = new ModelComboGoods();
                string[] fields = new string[]{ "ID", "ComboCode", "GoodsID", "GoodsCode", "Name", "Number", "Price" };
                DB2ModelConver.DataRow2Model(dr, model, fields);
                lst.Add(model);
            }
            return lst;
        }
		///<summary>
        ///搜索数据库,返回一组满足条件的集合
		///</summary>
		public DataSet GetList(int PageSize,int PageIndex,ref int resCount,params string[] strWhere)
		{
            // The where fragments go before the ref argument in the data-layer signature; the
            // total row count it writes comes back to the caller through resCount.
            return dal.GetList(PageSize,PageIndex,strWhere,ref resCount);
		}

        public List<ModelComboGoods> GetModelList(string goodsCode)
        {
            // Same mapping as GetItemAll, but the rows are selected by goods code instead of combo
            // code.
            DataSet ds = dal.GetModelList(goodsCode);
            List<ModelComboGoods> lst = new List<ModelComboGoods>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelComboGoods model = new ModelComboGoods();
                string[] fields = new string[]{ "ID", "ComboCode", "GoodsID", "GoodsCode", "Name", "Number", "Price" };
                DB2ModelConver.DataRow2Model(dr, model, fields);
                lst.Add(model);
            }
            return lst;
        }

		///<summary>
		///更新一条数据
		///</summary>
		public bool Update(ModelGoods model,Hashtable customHash)
		{
            return dal.Update(model, customHash);
		}
		#endregion  BasicMethod
	}
}
