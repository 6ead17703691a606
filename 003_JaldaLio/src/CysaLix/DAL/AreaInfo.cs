/*
 * Reads and writes area consumption records in the hy_fj_xf_t table through DbHelperOleDb, each
 * method building its own SQL and parameter array. OleDb binds parameters by position, not by
 * name, so each array must list values in the same order as the placeholders in its SQL.
 * Single-statement reads return the first table of the DataSet from DbHelperOleDb.Query.
 * ChangeArea and OpenArea each queue several statements into one list and pass it to
 * ExecuteSqlTranPara, returning that call's bool result.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DBUtility;
namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 数据访问类:AreaInfo
    /// </summary>
    public class AreaInfo
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ModelAreaInfo model)
        {
            // Inserts one hy_fj_xf_t row from the model and returns the count reported by
            // ExecuteSql. Unlike OpenArea, it writes State and leaves EndTime out and it does not
            // touch any area's AreaStatus.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_fj_xf_t(");
            strSql.Append("OrderCode,CardID,MemName,AreaID,Deposit,StartTime,State,Remark)");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@CardID,@MemName,@AreaID,@Deposit,@StartTime,@State,@Remark)");
            // Positional binding lets the "@AreaId" entry fill the "@AreaID" placeholder, because
            // it sits fourth in both lists. StartTime is created with OleDbType.Date so the value
            // is sent as a date type.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", model.OrderCode),
					new OleDbParameter("@CardID", model.CardID),
					new OleDbParameter("@MemName", model.MemName),
					new OleDbParameter("@AreaId", model.AreaID),
					new OleDbParameter("@Deposit", model.Deposit),
					new OleDbParameter("@StartTime", OleDbType.Date) { Value = model.StartTime },
					new OleDbParameter("@State", model.State),
					new OleDbParameter("@Remark", model.Remark)};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据区域ID查询区域使用信息
        /// </summary>
        /// <param name="areaId">区域ID</param>
        /// <returns></returns>
        public DataTable GetAreaInfo(int areaId)
        {
            // Returns only the listed columns for every record in the area, so callers get no
            // MemName or State here; GetAreaInfoByAreaId returns all columns for the same rows.
            string strSql = "SELECT ID,OrderCode,CardID,AreaID,Deposit,StartTime,EndTime,Remark FROM hy_fj_xf_t WHERE AreaID=@AreaID";
            OleDbParameter[] parameters = {
					new OleDbParameter("@AreaID", areaId)};
            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 根据区域ID查询区域使用信息
        /// </summary>
        /// <param name="areaId">区域ID</param>
        /// <returns></returns>
        public DataTable GetAreaInfoByAreaId(int areaId)
        {
            string strSql = " SELECT * FROM hy_fj_xf_t WHERE AreaID=@AreaID";
            OleDbParameter[] parameters = {
					new OleDbParameter("@AreaID", areaId)};
            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }

        public DataTable GetAreaInfoByAreaIdAndOrderCode(int areaId,string orderCode)
        {
            // Narrows the area lookup to one order, so the result is empty when that order has no
            // record in the given area.
            string strSql = " SELECT * FROM hy_fj_xf_t WHERE AreaID=@AreaID AND OrderCode=@orderCode";
            OleDbParameter[] parameters = {
					new OleDbParameter("@AreaID", areaId),
                    new OleDbParameter("@orderCode",orderCode)};
            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 查询全部区域消费信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAreaInfoListAll()
        {
            string strSql = "SELECT * FROM hy_fj_xf_t";

            return DbHelperOleDb.Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据订单号删除区域消费记录
        /// </summary>
        /// <returns>返回受影响的行数</returns>
        public int DeleteByOrderCode(string orderCode)
        {
            // Removes every consumption row that carries this order code, across all areas, and
            // returns how many rows were deleted.
            string strSql = "Delete from hy_fj_xf_t WHERE OrderCode =@orderCode";

            OleDbParameter[] parameters = {
					new OleDbParameter("@orderCode", orderCode)};

            return DbHelperOleDb.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 根据订单号更改订单区域
        /// </summary>
        /// <param name="parAreaId">源区域ID</param>
        /// <param name="areaId">修改后区域ID</param>
        /// <param name="orderCode">订单号</param>
        /// <returns></returns>
        public bool ChangeArea(int parAreaId, int areaId, string orderCode)
        {
            // Moves one order from area parAreaId to areaId in four queued statements, in this
            // order: the consumption rows, the hy_dd_sp_t rows for the same order, then marks the
            // old area 0 and the new area 1 in hy_fj_zl_t. For example, parAreaId 3 and areaId 5
            // give rows with AreaID 3 for that order set to 5, area 3 set to status 0 and area 5
            // set to status 1.
            System.Collections.ArrayList strSqlList = new System.Collections.ArrayList();
            string strSql = "";
            OleDbParameter[] parameters = {
					new OleDbParameter("@AreaID", areaId),
                     new OleDbParameter("@parAreaId", parAreaId),
                    new OleDbParameter("@orderCode", orderCode)
            };

            strSql = "Update hy_fj_xf_t SET AreaID=@AreaID WHERE AreaID=@parAreaId AND OrderCode=@orderCode";

            strSqlList.Add(new System.Collections.DictionaryEntry(strSql, parameters));

            string strSql2 = "update hy_dd_sp_t set AreaID=@AreaID where AreaID=@parAreaId AND OrderCode=@orderCode";
            // Each statement gets its own parameter array with values in its own placeholder
            // order, since the two updates cannot share one array.
            OleDbParameter[] parameters2 = {
                    new OleDbParameter("@AreaID", areaId),
                     new OleDbParameter("@parAreaId", parAreaId),
                    new OleDbParameter("@orderCode", orderCode)
                 };
            strSqlList.Add(new System.Collections.DictionaryEntry(strSql2, parameters2));

            string strCount = "update hy_fj_zl_t set AreaStatus=0 where ID=@parAreaId";
            OleDbParameter[] parametersCount = {
					new OleDbParameter("@parAreaId", parAreaId)};
            strSqlList.Add(new System.Collections.DictionaryEntry(strCount, parametersCount));

            string strCount2 = "update hy_fj_zl_t set AreaStatus=1 where ID=@areaId";
            OleDbParameter[] parametersCount2 = {
					new OleDbParameter("@areaId", areaId)};
            strSqlList.Add(new System.Collections.DictionaryEntry(strCount2, parametersCount2));

            return DbHelperOleDb.ExecuteSqlTranPara(strSqlList);
        }

        /// <summary>
        /// 获取区域开房列表通过服务单号
        /// </summary>
        /// <param name="orderCode">服务单号</param>
        public DataTable GetAreaInfoListByOrderCode(string orderCode)
        {
            string strSql = "SELECT ID,OrderCode,CardID,MemName,AreaID,Deposit,StartTime,EndTime,State,Remark FROM hy_fj_xf_t WHERE OrderCode=@orderCode";
            OleDbParameter[] parameters = {
					new OleDbParameter("@orderCode", orderCode)};
            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 开台
        /// </summary>
        /// <param name="areaArr">区域</param>
        /// <param name="info">房间信息</param>
        /// <returns></returns>
        public bool OpenArea(System.Collections.Generic.List<ModelArea> areaArr, ModelAreaInfo info)
        {
            // Opens every area in areaArr for one order by queuing, for each area, an update that
            // sets its AreaStatus to 1 and an insert that copies the shared info except AreaId.
            // That insert takes the item's ID. An empty list leaves only the optional deposit
            // statement.
            System.Collections.ArrayList strSqlList = new System.Collections.ArrayList();
            foreach (var item in areaArr)
            {
                string strSql2 = "update hy_fj_zl_t set AreaStatus=1  where ID=@ID";
                OleDbParameter[] parameter2 = {
					new OleDbParameter("@ID",item.ID)
                                              };
                strSqlList.Add(new System.Collections.DictionaryEntry(strSql2, parameter2));

                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into hy_fj_xf_t(");
                strSql.Append("OrderCode,CardID,MemName,AreaId,Deposit,StartTime,EndTime,Remark)");
                strSql.Append(" values (");
                strSql.Append("@OrderCode,@CardID,@MemName,@AreaId,@Deposit,@StartTime,@EndTime,@Remark)");
                OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", info.OrderCode),
					new OleDbParameter("@CardID", info.CardID),
					new OleDbParameter("@MemName", info.MemName),
					new OleDbParameter("@AreaId", item.ID),
					new OleDbParameter("@Deposit", info.Deposit),
					new OleDbParameter("@StartTime", OleDbType.Date) { Value = info.StartTime },
					new OleDbParameter("@EndTime", OleDbType.Date) { Value = info.EndTime },
					new OleDbParameter("@Remark", info.Remark)};

                strSqlList.Add(new System.Collections.DictionaryEntry(strSql.ToString(), parameters));
            }
            // The deposit is deducted once per call, not once per area, and only when the card is
            // not "0" and the deposit is positive. For example, two areas with a deposit of 100 on
            // card "A1" queue five statements: two status updates, two inserts, and one deduction
            // of 100.
            if (!info.CardID.Equals("0") && info.Deposit > 0)
            {
                // Money is a bracketed column name in this SQL and is reduced by the deposit with
                // no balance check in the statement.
                string strSql3 = "update hy_gl_zl set [Money]=[Money]- @money where CardID=@cardID ";
                OleDbParameter[] parameter = {
					new OleDbParameter("@money", info.Deposit),
					new OleDbParameter("@cardID", info.CardID)
                                              };
                strSqlList.Add(new System.Collections.DictionaryEntry(strSql3, parameter));
            }
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlList);
        }

    }
}
