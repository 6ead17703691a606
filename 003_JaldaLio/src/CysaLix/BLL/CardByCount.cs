/*
 * Business-layer access to count-based card items, placed over the data-layer class of the same
 * name. Most methods forward their arguments to that class and return its DataSet or result
 * unchanged. GetMemPayPerList reduces the result to its first table or null. GetModel and
 * GetModelList turn rows into ModelCardByCount objects through DB2ModelConver, using the same
 * eleven column names. The single data-layer instance is created in the constructor and shared by
 * all calls.
 */
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;
namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// BLLCardByCount 的摘要说明
    /// </summary>
    public class CardByCount
    {
        /// <summary>
        /// The type is written with its full namespace because inside namespace BLL the bare name
        /// CardByCount resolves to this class itself, not to the DAL class brought in by the using
        /// directive.
        /// </summary>
        private readonly JaldaLio.CysaLix.DAL.CardByCount dal;

        public CardByCount()
        {
            // Full qualification is needed here for the same reason as on the field, otherwise the
            // constructor would try to build another BLL object.
            dal = new JaldaLio.CysaLix.DAL.CardByCount();
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ModelCardByCount model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            dal.Delete(ID);
        }

        /// <summary>
        /// 根据id判断是否存在该记录
        /// </summary>
        /// <returns></returns>
        public bool Exists(int ID) {
            return dal.Exists(ID);
        }

        /// <summary>
        /// 根据id获取卡内项目次数
        /// </summary>
        /// <param name="cardID"></param>
        /// <returns></returns>
        public int GetCountNumber(string cardID) {
            // The card ID is passed as a string here, while Delete, Exists and GetModel take the
            // integer record ID.
            return dal.GetCountNumber(cardID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetList()
        {
            // The GetList overloads are chosen by argument types: GetList(5) queries by goods ID,
            // GetList("5") by card ID, so a caller holding a card ID as an int would hit the
            // goods-ID query.
            return dal.GetList();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int goodsId)
        {
            return dal.GetList(goodsId);
        }
        /// <summary>
        /// 根据卡ID获得数据列表
        /// </summary>
        /// <param name="cardId">卡ID</param>
        /// <returns></returns>
        public DataSet GetList(string cardId)
        {
            return dal.GetList(cardId);
        }
        /// <summary>
        /// 根据商品ID和卡ID查看计次项目有效期
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="cardId">卡ID</param>
        /// <returns></returns>
        public DataSet GetList(int goodsId, string cardId)
        {
            return dal.GetList(goodsId, cardId);
        }

        /// <summary>
        /// 根据现金支付明细ID获取计次项目
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(int classId,string cardId, int mark) {
            // Three arguments select this overload, which passes class ID, card ID and mark to the
            // data layer in that order.
            return dal.GetList(classId, cardId, mark);
        }
        /// <summary>
        /// 取得计次项目使用次数--根据传入的条件
        /// </summary>
        /// <param name="strWhere">必须以 AND开头</param>
        public DataSet GetMemCountList(string strWhere)
        {
            return dal.GetMemCountList(strWhere);
        }

        /// <summary>
        /// 取得计次项目使用次数--根据传入的卡号ID
        /// </summary>
        public DataSet GetMemCountTbByCardID(string cardid)
        {
            return dal.GetMemCountTbByCardID(cardid);
        }

        /// <summary>
        /// 获取该卡内投资项目可办次数
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public DataTable GetMemPayPerList(string cardId)
        {
            DataTable dt = null;
            DataSet ds = dal.GetMemPayPerList(cardId);
            // The checks run left to right and stop early, so a null DataSet never has its Tables
            // read; a DataSet with no tables at all would still fail on Tables[0].
            if (ds!=null&&ds.Tables[0] != null&&ds.Tables[0].Rows.Count>0)
            {
                dt = ds.Tables[0];
            }
            // Returns null both when nothing was found and when the table has zero rows, so
            // callers must test for null rather than for an empty table.
            return dt;
        }

        /// <summary>
        /// 获得数据实体
        /// </summary>
        public ModelCardByCount GetModel(int ID)
        {
            DataSet ds = dal.GetItem(ID);
            // A missing row gives null; the DataSet returned by GetItem is used without a null
            // check.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ModelCardByCount model = new ModelCardByCount();
                // All rows are written into one model, so with several rows a later row is applied
                // over an earlier one.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string[] fields = new string[] { "ID" ,
                                                    "CardID" ,
                                                    "GoodsID" ,
                                                    "ClassID" ,
                                                    "Msg" ,
                                                    "Money" ,
                                                    "StartTime" ,
                                                    "EndTime" ,
                                                    "TotalCount" ,
                                                    "OverCount" ,
                                                    "CreateTime" };
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                }
                return model;
            }
            else
            {
                return null;
            }
        }
        #endregion  BasicMethod

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ModelCardByCount model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 根据cardid获取会员卡次卡信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public List<ModelCardByCount> GetModelList(string cardId)
        {
            // Uses the same card-ID query as GetList(string) and converts each row instead of
            // returning the raw DataSet.
            DataSet ds = dal.GetList(cardId);
            List<ModelCardByCount> list = new List<ModelCardByCount>();
            // No rows gives an empty list, never null, unlike GetModel.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A fresh model per row keeps each list entry independent, so three rows give
                // three separate objects.
                ModelCardByCount model = new ModelCardByCount();
                string[] fields = new string[] { "ID" ,
                                                    "CardID" ,
                                                    "GoodsID" ,
                                                    "ClassID" ,
                                                    "Msg" ,
                                                    "Money" ,
                                                    "StartTime" ,
                                                    "EndTime" ,
                                                    "TotalCount" ,
                                                    "OverCount" ,
                                                    "CreateTime" };
                DB2ModelConver.DataRow2Model(dr, model, fields);
                list.Add(model);
            }
            return list;
        }
    }
}
