/*
 * Business-layer wrapper for goods records that passes calls to a single DAL.Goods instance and
 * turns the DataSet rows it returns into ModelGoods or ModelGoodsCheck objects through
 * DB2ModelConver.DataRow2Model, driven by a list of column names. Add and AddCombo check the goods
 * code first and return -1 for a duplicate, 1 for success and 0 for failure. GetWarningGoods turns
 * low-stock rows into an XML reminder body. GetModelCheckList walks the class tree in memory to
 * collect a class and all of its descendant ids, then asks the DAL for stock-check rows in those
 * classes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;
using System.Text;
namespace JaldaLio.CysaLix.BLL
{
	/// <summary>
	/// 数据访问类:Goods
	/// </summary>
	public class Goods
	{   
        /// <summary>
        /// The only DAL instance; it is created with this object, and every data call in the class
        /// goes through it.
        /// </summary>
        readonly JaldaLio.CysaLix.DAL.Goods dal=new JaldaLio.CysaLix.DAL.Goods();
        /// <summary>
        /// Shared column list used by both GetGoods overloads and GetModelCheckList. GetModel
        /// declares an identical local list, and GetModelList and GetCheckList use their own
        /// different lists.
        /// </summary>
        readonly string[] fields = new string[] { "ID","GoodsCode","ClassID","Name","Unit","Number","SaleNumber","Price","Point","MinPercent","GoodsType","IsPoint","CreateTime","NameCode","BuyPrice","MoneyType","MoneyLimit","MemPrice" };

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(JaldaLio.CysaLix.Model.ModelGoods model, Hashtable customHash)
		{
            // A goods code that already exists returns -1 before any insert is attempted, so
            // callers can tell a duplicate (-1) from a failed insert (0).
            if (Exists(model.GoodsCode))
                return -1;
            if (dal.Add(model, customHash))
                return 1;
            else return 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string goodsCode)
		{
			return dal.Exists(goodsCode);
		}
        

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public JaldaLio.CysaLix.Model.ModelGoods GetModel(int ID)
		{
			// The code reads Tables[0] without checking it, so it relies on the DAL returning a
			// DataSet that holds at least one table.
			DataSet ds=dal.GetItem(ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The loop returns on its first pass, so only the first matching row is mapped.
                // Any further rows are ignored, and no rows gives null.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ModelGoods pInfo = new ModelGoods();
                    string[] fields = new string[] { "ID", "GoodsCode", "ClassID", "Name", "Unit", "Number", "SaleNumber", "Price", "Point", "MinPercent", "GoodsType", "IsPoint", "CreateTime", "NameCode", "BuyPrice", "MoneyType", "MoneyLimit", "MemPrice" };
                    DB2ModelConver.DataRow2Model(dr, pInfo, fields);
                    return pInfo;
                }
            }
			return null;
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public JaldaLio.CysaLix.Model.ModelGoods GetModel(string goodsCode)
        {
            DataSet ds = dal.GetItem(goodsCode);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // As with the ID overload, only the first row for this goods code is mapped, and
                // null is returned when nothing matches.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ModelGoods pInfo = new ModelGoods();
                    string[] fields = new string[] { "ID", "GoodsCode", "ClassID", "Name", "Unit", "Number", "SaleNumber", "Price", "Point", "MinPercent", "GoodsType", "IsPoint", "CreateTime", "NameCode", "BuyPrice", "MoneyType", "MoneyLimit", "MemPrice" };
                    DB2ModelConver.DataRow2Model(dr, pInfo, fields);
                    return pInfo;
                }
            }
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<JaldaLio.CysaLix.Model.ModelGoods> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            var returnList = new List<JaldaLio.CysaLix.Model.ModelGoods>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelGoods proInfo = new ModelGoods();  // 产品 
                // This list is not the shared one. It adds "ClassIDs", leaves out NameCode,
                // BuyPrice and MemPrice, and names "Price" twice, so models built here can differ
                // from those built by GetModel.
                string[] fields = new string[] { "ID", "GoodsCode", "ClassID", "ClassIDs", "Name", "Unit", "Number", "SaleNumber", "Price", "Point", "MinPercent", "GoodsType", "IsPoint", "CreateTime","MoneyType","MoneyLimit","Price" };
                DB2ModelConver.DataRow2Model(dr, proInfo, fields);
                returnList.Add(proInfo);
            }
            return returnList;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// An empty condition string is passed through to GetList to ask for every row.
			return GetList("");
        }

        public DataSet GetList(int number, string sort, bool isAsc, string strWhere)
        {
            return dal.GetList(number,sort,isAsc,strWhere);
        }

        public DataSet GetList(int PageSize, int PageIndex, ref int resCount, params string[] strWhere)
        {
            // The arguments are reordered for the DAL signature, which takes the condition array
            // before the ref count. The DAL writes the total row count back into resCount for
            // paging.
            return dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }
       
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(JaldaLio.CysaLix.Model.ModelGoods model, Hashtable customHash)
        {
            return dal.Update(model,customHash);
        }

        #endregion  BasicMethod

        public void UpdateNum(JaldaLio.CysaLix.Model.ModelGoods ginfo)
        {
            dal.UpdateNum(ginfo);
        }

        /// <summary>
        /// 根据分类查询产品列表
        /// </summary>
        /// <param name="classId">分类编号</param>
        /// <returns></returns>
        public System.Data.DataSet GetList(int classId)
        {
            return dal.GetList(classId); 
        }

        /// <summary>
        /// 根据编号删除产品
        /// </summary>
        /// <param name="ID"></param>
        public int  Delete(int ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 根据分类id删除产品
        /// </summary>
        /// <param name="deleteLog"></param>
        public void Delete(string deleteLog)
        {
            dal.Delete(deleteLog);
        }

        /// <summary>
        /// 根据输入的名称和编号自动查询
        /// </summary>
        /// <param name="nameCode"></param>
        /// <returns></returns>
        public System.Data.DataSet GetListByNameCode(string nameCode)
        {
            return dal.GetListByNameCode(nameCode);
         
        }
        /// <summary>
        /// 根据输入的名称或编号自动查询
        /// </summary>
        /// <param name="CodeOrName"></param>
        /// <returns></returns>
        public System.Data.DataSet GetListByCodeOrName(string CodeOrName)
        {
            return dal.GetListByCodeOrName(CodeOrName);
        }

        public JaldaLio.CysaLix.Model.ModelRemindLog GetWarningGoods(System.Int32 warningNumber)
        {
            // warningNumber is an int, so the filter reads, for example, "[Number]<5 and
            // GoodsType=0" for 5. Only GoodsType 0 rows below that stock level are taken.
            DataTable dt = this.dal.GetList("[Number]<" + warningNumber + " and GoodsType=0").Tables[0];
            // With no low-stock goods there is nothing to report, and null is returned instead of
            // an empty log.
            if (dt.Rows.Count == 0)
                return null;
            JaldaLio.CysaLix.Model.ModelRemindLog remindLog = new JaldaLio.CysaLix.Model.ModelRemindLog();
            remindLog.Title = "产品库存报警自动提醒";
            string mss = string.Format("系统提醒:以下产品库存数量少于 {0} 件,请及时填充库存,以免影响销售:", warningNumber);
            System.Text.StringBuilder strsb = new System.Text.StringBuilder();
            // The content becomes a <root> element that holds the message, then one <R> element
            // per goods row. Each <R> has <C> children that pair a label (Text) with a value
            // (Value).
            strsb.Append("<root><content>" + mss + "</content>");
            foreach (DataRow dr in dt.Rows)
            {
                // The goods name has its double quotes replaced by spaces and is then passed
                // through SecurityElement.Escape, which escapes XML special characters so that the
                // name cannot break the attribute it is placed in.
                strsb.Append("<R>" + "<C Text=\"产品编号\" Value=\"" + dr["GoodsCode"].ToString() + "\" />"
                         + "<C Text=\"产品名称\" Value=\"" + System.Security.SecurityElement.Escape(dr["Name"].ToString().Replace("\"", " ")) + "\" />"
                         + "<C Text=\"库存数量\" Value=\"" + dr["Number"].ToString() + "\" />"
                         + "<C Text=\"销售数量\" Value=\"" + dr["SaleNumber"].ToString() + "\" />"
                         + "</R>");
            }
            strsb.Append("</root>");
            remindLog.Content = strsb.ToString();
            return remindLog;
        }

		public DataTable GetWarningGoodsList(System.Int32 warningNumber)
		{
			// Uses the same filter as GetWarningGoods but returns the raw table, so callers get
			// the rows without the XML wrapping.
			return  dal.GetList("[Number]<" + warningNumber + " and GoodsType=0").Tables[0];
		 
		}
        #region 余额明细
        public DataSet GetReportList(string[] condition)
        {
            return dal.GetReportList(condition);
        }
        #endregion

        #region 库存盘点
        public bool GoodsCheck(ModelGoodsCheck productCheck)
        {
            return dal.GoodsCheck(productCheck);
        }

        /// <summary>
        /// 获取表格中数据列表
        /// </summary>
        /// <param name="sqlWhere">sql语句条件</param>
        /// <returns></returns>
        public DataSet GetStockCheckList(string sqlWhere)
        {
            return dal.GetStockCheckList(sqlWhere);
        }

        /// <summary>
        /// 获得产品列表
        /// </summary>
        /// <returns></returns>
        public List<ModelGoods> GetGoods()
        {
            List<ModelGoods> goodsInfo = null;
            DataSet ds = dal.GetGoods();
            // Both a null DataSet and an empty first table give a null result rather than an empty
            // list, so callers must check for null.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                goodsInfo = new List<ModelGoods>();
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    ModelGoods proInfo = new ModelGoods();  // 产品表
                    DB2ModelConver.DataRow2Model(item, proInfo, fields);
                    goodsInfo.Add(proInfo);
                }
            }
            return goodsInfo;
        }

        /// <summary>
        /// 按条件获得产品列表
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public List<ModelGoods> GetGoods(string strwhere)
        {
            List<ModelGoods> goodsInfo = null;
            // Follows the same rules as the parameterless overload: null when nothing matches, and
            // otherwise models mapped with the shared field list.
            DataSet ds = dal.GetGoods(strwhere);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                goodsInfo = new List<ModelGoods>();
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    ModelGoods proInfo = new ModelGoods();  // 产品表
                    DB2ModelConver.DataRow2Model(item, proInfo, fields);
                    goodsInfo.Add(proInfo);
                }
            }
            return goodsInfo;
        }
        #endregion

        #region 产品盘点

        /// <summary>
        /// Depth-first, pre-order walk over the in-memory class table. Each id is appended before
        /// its children, with commas only between entries. For example, class 3 with children 7 and
        /// 9, where 7 has child 12, gives "3,7,12,9".
        /// </summary>
        private void GetClassFull(DataTable dt,string classId, ref string idStr)
        {
            // The empty-string check keeps a leading comma off the first entry. idStr must start
            // as "" for this to hold.
            idStr = idStr + (idStr == "" ? "" : ",") + classId;
            // The DataTable.Select filter is built from classId, so this matches child rows whose
            // parentID equals the current class.
            DataRow[] drs = dt.Select("parentID=" + classId);
            for (int i = 0; i < drs.Length; i++)
            {
                GetClassFull(dt, drs[i]["ID"].ToString(),ref idStr);
            }
        }

        /// <summary>
        /// 获得产品列表
        /// </summary>
        /// <returns></returns>
        public List<ModelGoods> GetModelCheckList(string classId)
        {
            // idStr has to start empty so that GetClassFull's comma rule produces a clean list.
            string idStr = "";
            GoodsClass clas = new GoodsClass();
            // The whole class table is loaded once through GetListByCache("") and walked in
            // memory, so no query is made per tree level.
            DataSet ds_Class = clas.GetListByCache("");
            GetClassFull(ds_Class.Tables[0], classId, ref idStr);
            // The comma-separated id list, the starting class followed by its descendants, is
            // handed to the DAL to fetch goods in any of those classes.
            DataSet ds = dal.GetCheckList(idStr);
            var returnList = new List<ModelGoods>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelGoods proInfo = new ModelGoods();  // 产品 
                DB2ModelConver.DataRow2Model(dr, proInfo, fields);
                returnList.Add(proInfo);
            }
            return returnList;
        }
        /// <summary>
        /// 获得产品检查记录表
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<ModelGoodsCheck> GetCheckList(string goodsCode, DateTime start, DateTime end, int type)
        {
            DataSet ds = dal.GetCheckList(goodsCode, start, end, type);
            var returnList = new List<ModelGoodsCheck>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ModelGoodsCheck proInfo = new ModelGoodsCheck();  // 产品 
                // Stock-check rows use their own column list, which includes OldNumber, CheckTime
                // and Remarks, and are mapped onto ModelGoodsCheck instead of ModelGoods.
                string[] fields = new string[] { "ID", "GoodsCode", "GoodsName", "Number", "Price", "OldNumber", "CheckTime", "Remarks" };
                DB2ModelConver.DataRow2Model(dr, proInfo, fields);
                returnList.Add(proInfo);
            }
            return returnList;
        }
        #endregion

        public bool CanelGoodsStock(int GoodsID,decimal totalNumber,int id)
        {
            return dal.CanelGoodsStock(GoodsID, totalNumber, id);
        }


        public bool Delete(int ID, string ComboCode)
        {
            return dal.Delete(ID, ComboCode);
        }

        /// <summary>
        /// 保存套餐产品
        /// </summary>
        /// <param name="model"></param>
        /// <param name="productList"></param>
        /// <param name="ProductKickbackList"></param>
        /// <returns></returns>
        public int AddCombo(ModelGoods model, List<ModelComboGoods> productList, List<ModelProductKickback> ProductKickbackList)
        {
            // Uses the same duplicate-code rule as Add: -1 for an existing goods code, 1 when the
            // DAL saves the combo and its lists, and 0 otherwise.
            if (Exists(model.GoodsCode))
                return -1;
            if (dal.AddCombo(model, productList, ProductKickbackList))
                return 1;
            else return 0;
        }
        /// <summary>
        /// 更新套餐产品
        /// </summary>
        /// <param name="model"></param>
        /// <param name="productList"></param>
        /// <param name="ProductKickbackList"></param>
        /// <returns></returns>
        public int UpdateCombo(ModelGoods model, List<ModelComboGoods> productList, List<ModelProductKickback> ProductKickbackList)
        {
            // Unlike AddCombo there is no existence check here, so only 1 (saved) or 0 (not saved)
            // can be returned.
            if (dal.UpdateCombo(model, productList, ProductKickbackList))
                return 1;
            else return 0;
        }

        /// <summary>
        /// 修改订单时，退款后，还原相关组合产品的库存数量
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public bool UpdateGoodsNumberByEditOrder(List<ModelOrderDetail> modelList)
        {
            return dal.UpdateGoodsNumberByEditOrder(modelList);
        }

        
        /// <summary>
        /// 根据产品id获取所有套餐中的产品列表
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public System.Data.DataSet GetItemAll(int ID)
        {
            return dal.GetItemAll(ID);
        }

      

	}
}
