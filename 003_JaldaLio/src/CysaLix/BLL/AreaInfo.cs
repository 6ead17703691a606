/*
 * Business layer for the records that link an order to the rooms opened for it. Most calls are
 * forwarded to the AreaInfo data-access class, and DataTable rows are mapped into ModelAreaInfo
 * objects through the fields array. The three-argument OpenArea is the only method that works on
 * two tables: for each room in the list it sets the room's status through the Area data-access
 * class and then inserts an info record. ChangeArea catches and logs failures and returns false,
 * while the other methods let exceptions reach the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.DAL;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
    public class AreaInfo
    {
        /// <summary>
        /// Used only by the three-argument OpenArea to set each opened room's status.
        /// </summary>
        private readonly JaldaLio.CysaLix.DAL.Area areaDal;
        private readonly JaldaLio.CysaLix.DAL.AreaInfo dal;
        /// <summary>
        /// The ten columns copied from each DataRow into a ModelAreaInfo by
        /// DB2ModelConver.DataRow2Model; every mapping method here shares this list.
        /// </summary>
        private readonly string[] fields = new string[] { "ID", "OrderCode", "CardID", "MemName", "AreaID", "Deposit", "StartTime", "EndTime", "State", "Remark" };


        public AreaInfo()
        {
            dal = new JaldaLio.CysaLix.DAL.AreaInfo();
            areaDal = new JaldaLio.CysaLix.DAL.Area();
        }

        /// <summary>
        /// 添加开通包间明细记录
        /// </summary>
        /// <param name="info">实体</param>
        public int Add(ModelAreaInfo info)
        {
            return dal.Add(info);
        }

        /// <summary>
        /// 更换包间
        /// </summary>
        /// <param name="parAreaId">原包间ID</param>
        /// <param name="areaId">修改后的包间ID</param>
        /// <param name="orderCode">订单号</param>
        /// <returns></returns>
        public bool ChangeArea(int parAreaId, int areaId, string orderCode)
        {
            bool rst = false;
            try
            {
                // Any exception is logged and swallowed, so a false result can mean either that
                // the DAL reported failure or that it threw.
                rst = dal.ChangeArea(parAreaId, areaId, orderCode);
            }
            catch (System.Exception exp)
            {
                ErrorLog.Add("更新包间", exp.Message, "更换包间");
            }
            return rst;
        }

        /// <summary>
        /// 根据订单号删除开通包间表;成功之后删除开通包间表
        /// </summary>
        /// <param name="orderCode">订单号</param>
        public int DeleteByOrderCode(string orderCode)
        {
            return dal.DeleteByOrderCode(orderCode);
        }

        /// <summary>
        /// 根据包间ID和订单号表开包间的订单明细
        /// </summary>
        /// <param name="areaId">包间ID</param>
        /// <returns></returns>
        public System.Data.DataTable GetAreaInfo(int areaId)
        {
            return dal.GetAreaInfo(areaId);
        }

        /// <summary>
        /// 根据包厢ID查询开了此包厢的订单集合
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public ModelAreaInfo GetAreaInfoByAreaId(int areaId)
        {
            DataTable dt = dal.GetAreaInfoByAreaId(areaId);

            // Exactly one row is required: a result of zero rows or of two or more rows returns
            // null, so the loop below runs only once.
            if (dt.Rows.Count != 1) return null;
            ModelAreaInfo model = new ModelAreaInfo();

            foreach (DataRow row in dt.Rows)
            {
                DB2ModelConver.DataRow2Model(row, model, fields);
            }
            return model;
        }

        /// <summary>
        /// 根据开通包间表ID得到实体对象
        /// </summary>
        /// <param name="areaId">开通包间表ID</param>
        /// <returns>实体对象</returns>
        public ModelAreaInfo GetAreaInfoByAreaIdAndOrderCode(int areaId, string orderCode)
        {
            DataTable dt = dal.GetAreaInfoByAreaIdAndOrderCode(areaId, orderCode);

            // Uses the same single-row rule as GetAreaInfoByAreaId, filtered here by both room ID
            // and order code.
            if (dt.Rows.Count != 1) return null;
            ModelAreaInfo model = new ModelAreaInfo();

            foreach (DataRow row in dt.Rows)
            {
                DB2ModelConver.DataRow2Model(row, model, fields);
            }
            return model;
        }

        public List<ModelAreaInfo> GetAreaInfoListAll()
        {
            List<ModelAreaInfo> list = new List<ModelAreaInfo>();
            DataTable dt = dal.GetAreaInfoListAll();
            // A null or empty table gives an empty list rather than null.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ModelAreaInfo model = new ModelAreaInfo();
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                    list.Add(model);
                }
            }

            return list;
        }

        /// <summary>
        /// 根据订单号得到开通包间表的实体对象
        /// </summary>
        /// <param name="orderCode">订单号</param>
        /// <returns>开通包间表的实体对象</returns>
        public List<ModelAreaInfo> GetAreaInfoListByOrderCode(string orderCode)
        {
            List<ModelAreaInfo> list = new List<ModelAreaInfo>();
            DataTable dt = dal.GetAreaInfoListByOrderCode(orderCode);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ModelAreaInfo model = new ModelAreaInfo();
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                    list.Add(model);
                }
            }

            return list;
        }

        /// <summary>
        /// 开包间
        /// </summary>
        /// <param name="areaArr">包间列表</param>
        /// <param name="info">开包间信息实体</param>
        /// <returns></returns>
        public bool OpenArea(List<ModelArea> areaArr, ModelAreaInfo info)
        {
            return dal.OpenArea(areaArr, info);
        }

        /// <summary>
        /// 开包间
        /// </summary>
        /// <param name="areaArr">包间列表</param>
        /// <param name="info">开包间信息实体</param>
        /// <returns></returns>
        public int OpenArea(string orderCode, List<ModelArea> areaArr, ModelAreaInfo info)
        {
            // Starts at the failure code and changes to 0x200 only after every room in the list
            // has been processed.
            int result = 0x150;
            try
            {
                // The same info object is reused for every room: its AreaID is overwritten on each
                // pass and the object is inserted once per room, so afterwards info.AreaID holds
                // the last room's ID. An empty list skips the loop and still returns 0x200.
                foreach (ModelArea model in areaArr)
                {
                    //修改该开包间的状态为使用
                    areaDal.UpdateStatus(model.ID, 1);
                    //记录开了哪几个包间
                    info.AreaID = model.ID;
                    //写入开包房间ID
                    dal.Add(info);
                }
                result = 0x200;//开包间所有操作成功
            }
            catch (Exception ex)
            {
                // The exception is rethrown, so this value never reaches the caller; this method
                // does not reverse status changes or inserts already made for earlier rooms.
                result = 0x150;
                throw ex;
            }
            return result;
        }
    }
}
