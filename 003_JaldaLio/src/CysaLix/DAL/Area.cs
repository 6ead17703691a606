/*
 * Reads and writes rows of the hy_fj_zl_t table, one row per area, through the static
 * DbHelperOleDb helper. Each method builds its SQL text, binds values with OleDbParameter, and
 * passes both to one helper call: ExecuteSql for single writes, Exists for presence checks, Query
 * for row sets (only the first table is returned), GetSingle for scalars, ExecuteSqlTran or
 * ExecuteSqlTranPara for batches, and ExecutePager for pages. Joins with hy_fj_lx_t add the area
 * class name, and hy_fj_xf_t links areas to order codes. The class keeps no state of its own; the
 * batch Add attaches a handler to the helper's static EventTransExecut event only while its call
 * runs.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using JaldaLio.CysaLix.DBUtility;

namespace JaldaLio.CysaLix.DAL
{
	/// <summary>
	/// 场所管理
	/// </summary>
	public class Area
	{

        public Area()
		{
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(JaldaLio.CysaLix.Model.ModelArea model)
        {
            // CreateTime is put into the SQL text between # signs, the Jet/Access date literal
            // form, instead of being bound as a parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_fj_zl_t(");
            strSql.Append("AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent,AreaName)");
            strSql.Append(" values (");
            strSql.Append("@AreaCode,@AreaClassID,@AreaStatus,@IsExistRent,#" + model.CreateTime + "#,@AreaRent,@AreaName)");

            // OleDb binds parameters by position, not by name, so these six values must stay in
            // the order of the six @ placeholders above.
            var parameters = new[] { 
					new OleDbParameter("@AreaCode",model.AreaCode),
					new OleDbParameter("@AreaClassID",model.AreaClassID),
					new OleDbParameter("@AreaStatus",model.AreaStatus),
					new OleDbParameter("@IsExistRent",model.IsExistRent),
					new OleDbParameter("@AreaRent",model.AreaRent),
                    new OleDbParameter("@AreaName",model.AreaName)};

            // Returns whatever ExecuteSql reports for the insert; the new row's ID is not read
            // back here.
            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据场所编号和场所类型Id判断场所是否存在
        /// </summary>
        public bool Exists(string areaCode, int areaClassId)
        {

            var strSql = new StringBuilder();
            strSql.Append("SELECT ID from hy_fj_zl_t ");
            // Matches on the pair AreaCode plus AreaClassID, so the same code may appear under
            // different area classes.
            strSql.Append(" WHERE AreaCode=@areaCode and AreaClassID=@AreaClassID");

            var parameters = new[] { 
					new OleDbParameter("@areaCode", areaCode),
					new OleDbParameter("@AreaClassID", areaClassId)
				};

            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据场所编号和场所类型Id判断场所是否存在
        /// </summary>
        public bool Exists(string areaCode, int areaClassId,int ID)
        {

            var strSql = new StringBuilder();
            strSql.Append("SELECT ID from hy_fj_zl_t ");
            // Leaves out the row whose ID is given, so the result is true only when some other row
            // already has this code and class, for example when a record is being edited.
            strSql.Append(" WHERE AreaCode=@areaCode and AreaClassID=@areaClassId and ID<>@id");

            var parameters = new[] { 
					new OleDbParameter("@areaCode", areaCode),
					new OleDbParameter("@areaClassId", areaClassId),
					new OleDbParameter("@id", ID)
				};

            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据场所Id判断场所是否存
        /// </summary>
        public bool Exists(int areaId,int status)
        {

            var strSql = new StringBuilder();
            strSql.Append("SELECT ID from hy_fj_zl_t ");
            // True only when the row exists and also has the given status; a row with another
            // status counts as absent.
            strSql.Append(" WHERE ID=@areaId AND AreaStatus=@AreaStatus");

            var parameters = new[] { 
					new OleDbParameter("@areaId",areaId),
					new OleDbParameter("@AreaStatus",status)
				};

            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据场所Id判断场所是否存
        /// </summary>
        public bool Exists(int id)
        {

            var strSql = new StringBuilder();
            strSql.Append("SELECT ID from  hy_fj_zl_t ");
            // Checks only that the ID is present, whatever its status.
            strSql.Append(" WHERE ID = @id ");

            var parameters = new[] { 
					new OleDbParameter("@id",id)
				};

            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据场所类型及场所编码判断场所是否存在
        /// </summary>
        public bool ExistsInAreaClass(string areaCode, int areaClassId)
        {

            var strSql = new StringBuilder();
            strSql.Append("SELECT ID from  hy_fj_zl_t ");
            strSql.Append(" WHERE AreaCode=@areaCode and AreaClassID = @areaClassId ");

            // Values bind by position, so the second value fills the AreaClassID placeholder even
            // though its name differs.
            var parameters = new[] { 
					new OleDbParameter("@areaCode",areaCode),
					new OleDbParameter("@id",areaClassId)
				};

            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条场所
        /// </summary>
        public int Delete(int id)
        {
            // The query is a plain string here, and the single value fills the one placeholder
            // whatever its name's case.
            string strSql = "DELETE FROM hy_fj_zl_t WHERE ID=@id ";
            var parameters = new[] { 
					new OleDbParameter("@ID",id)
				};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一条场所信息
        /// </summary>
        public DataTable GetAreaModel(int id)
        {

            var strSql = new StringBuilder();
            // The column list leaves out AreaName; GetAreaByAreaClassId and the other queries that
            // list it return that column.
            strSql.Append("SELECT ID,AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent");
            strSql.Append(" from hy_fj_zl_t ");
            strSql.Append(" WHERE ID=@id ");

            var parameters = new[] { 
					new OleDbParameter("@id", id)
				};

            // Returns an empty table, not null, when no row has this ID, as long as Query returns
            // a table.
            return DbHelperOleDb.Query(strSql.ToString(), parameters).Tables[0];

        }

        /// <summary>
        /// 获得所有数据
        /// </summary>
        public DataTable GetAreaAll()
        {

            var strSql = new StringBuilder();
            // Unfiltered and unsorted, so row order is whatever the database gives.
            strSql.Append("SELECT ID,AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent ");
            strSql.Append(" FROM hy_fj_zl_t");
            return DbHelperOleDb.Query(strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(JaldaLio.CysaLix.Model.ModelArea model)
        {
            var strSql = new StringBuilder();
            // AreaStatus and CreateTime are not changed here; status changes go through
            // UpdateStatus or ForceUpdateStatus.
            strSql.Append("update hy_fj_zl_t set ");
            strSql.Append("AreaCode=@AreaCode,");
            strSql.Append("AreaClassID=@AreaClassID,");
            strSql.Append("IsExistRent=@IsExistRent,");
            strSql.Append("AreaName=@AreaName,");
            strSql.Append("AreaRent=@AreaRent");
            strSql.Append(" where ID=@ID");

            // Positional binding again: ID is last because the WHERE placeholder comes after the
            // five SET placeholders.
            var parameters = new[] { 
					new OleDbParameter("@AreaCode",model.AreaCode),
					new OleDbParameter("@AreaClassID",model.AreaClassID),
					new OleDbParameter("@IsExistRent",model.IsExistRent),
                    new OleDbParameter("@AreaName",model.AreaName),
					new OleDbParameter("@AreaRent",model.AreaRent),
					new OleDbParameter("@ID",model.ID)};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新场所状态
        /// </summary>
        public int UpdateStatus(int id, int status)
        {

            var strSql = new StringBuilder();
            strSql.Append("update hy_fj_zl_t set ");
            strSql.Append("AreaStatus=@AreaStatus");
            strSql.Append(" where ID=@id");

            // Status first, then ID, matching the order of the placeholders in the text.
            var parameters = new[] { 
					new OleDbParameter("@AreaStatus",status),
					new OleDbParameter("@ID",id)};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 强制更改场所状态(同时删除场所相关的不足一天房费订单信息)
        /// </summary>
        /// <param name="areaId">场所Id</param>
        /// <param name="status">场所状态</param>
        /// <returns></returns>
        public bool ForceUpdateStatus(int areaId, int status)
        {
            // Each entry pairs one SQL string (Key) with its parameter array (Value) for
            // ExecuteSqlTranPara.
            var list = new ArrayList();

            // The new status is always 0 here, the same value GetLeisureAreaByAreaClassId treats
            // as free, whatever status is passed in.
            string strSql1 = "update hy_fj_zl_t set AreaStatus=0 where ID=@areaId";
            var parameters1 = new[] { 
					new OleDbParameter("@areaId",areaId)
            };
            list.Add(new DictionaryEntry(strSql1, parameters1));

            // Removes every hy_fj_xf_t row whose AreaID is this area, with no other condition.
            string strSql2 = "DELETE FROM hy_fj_xf_t where AreaID=@areaId ";
            var parameters2 = new[] { 
				new OleDbParameter("@areaId",areaId)
			};
            list.Add(new DictionaryEntry(strSql2, parameters2));

            // Both statements are passed together, in this order, and the bool result comes from
            // the helper.
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }

        /// <summary>
        /// 获得场所数量
        /// </summary>
        public int GetCount()
        {
            // The scalar is cast straight to int, so an empty table gives 0 from COUNT rather than
            // null.
            return (int)DbHelperOleDb.GetSingle("SELECT COUNT(ID) FROM hy_fj_zl_t");
        }

        /// <summary>
        /// 获得场所数量
        /// </summary>
        public int GetCount(int status)
        {

            // Counts only rows with exactly this status value.
            string strSql = "SELECT COUNT(ID) FROM hy_fj_zl_t WHERE AreaStatus=@status";
            var parameters = new[] { 
					new OleDbParameter("@status",status)
				};
            return (int)DbHelperOleDb.GetSingle(strSql, parameters);
        }

        /// <summary>
        /// 获得场所数量
        /// </summary>
        public int GetCountByType(int areaClassId, int status)
        {
            // Class first, then status, matching the placeholder order; for class 3 and status 0
            // it counts free areas of class 3.
            string strSql = "SELECT COUNT(ID) FROM hy_fj_zl_t WHERE AreaClassID=@AreaClassID AND AreaStatus=@status ";
            var parameters = new[] { 
					new OleDbParameter("@AreaClassID",areaClassId),
					new OleDbParameter("@status",status)
				};
            return (int)DbHelperOleDb.GetSingle(strSql, parameters);
        }

        /// <summary>
        /// 根据场所类型Id得到场所
        /// </summary>
        public DataTable GetAreaByAreaClassId(int areaClassId)
        {
            var strSql = new StringBuilder();
            // Unlike GetAreaModel, this list includes AreaName.
            strSql.Append("SELECT ID,AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent,AreaName");
            strSql.Append(" from hy_fj_zl_t ");
            strSql.Append(" WHERE AreaClassID=@areaClassId");

            var parameters = new[] { 
					new OleDbParameter("@areaClassId", areaClassId)
				};

            return DbHelperOleDb.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 根据场所类型Id得到场所台标名称为strArea的场所
        /// </summary>
        public DataTable GetAreaByAreaClassId(int areaClassId, string strArea)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT ID,AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent,AreaName");
            strSql.Append(" from hy_fj_zl_t ");
            // Both conditions must match: the area class ID and an exact AreaName.
            strSql.Append(" WHERE AreaClassID=@areaClassId and AreaName=@AreaName");

            var parameters = new[] { 
					new OleDbParameter("@areaClassId", areaClassId),
					new OleDbParameter("@AreaName", strArea)
				};

            return DbHelperOleDb.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 根据场所类型Id得到场所(可用)
        /// </summary>
        public DataTable GetLeisureAreaByAreaClassId(int areaClassId)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT ID,AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent");
            strSql.Append(" from hy_fj_zl_t ");
            // Only rows with AreaStatus 0 are returned, the state ForceUpdateStatus resets areas
            // to.
            strSql.Append(" WHERE AreaClassID=@areaClassId and AreaStatus =0 ");

            var parameters = new[] { 
					new OleDbParameter("@areaClassId", areaClassId)
				};
            return DbHelperOleDb.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 获得场所编号和场所类型名称
        /// </summary>
        public DataTable GetAreaCodeAndAreaClassName()
        {
            var strSql = new StringBuilder();
            // a.AreaName is not selected here; c.AreaName is the class name from hy_fj_lx_t and
            // appears under that column name.
            strSql.Append("SELECT a.ID as areaId,a.AreaCode,c.AreaName,c.ID as areaClassId ");
            strSql.Append(" FROM hy_fj_zl_t a ,hy_fj_lx_t c ");
            // A comma join with this condition acts as an inner join, so an area whose AreaClassID
            // has no row in hy_fj_lx_t is left out.
            strSql.Append(" where a.AreaClassID=c.ID");
            return DbHelperOleDb.Query(strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 得到场所状态
        /// </summary>
        public JaldaLio.Common.AreaStatus GetAreaStatus(int areaId)
        {
            string strSql = "SELECT AreaStatus FROM hy_fj_zl_t WHERE ID=@id";
            var parameters = new[] { 
					new OleDbParameter("@id", areaId)
				};
            // GetSingle gives null when the ID is not found, and that case falls to ErrorStatus
            // below.
            object resObj = DbHelperOleDb.GetSingle(strSql, parameters);
            if (resObj != null)
            {
                // The stored number is unboxed as int and then cast to the enum, so a stored 1
                // becomes (AreaStatus)1 even if the enum has no name for it.
                return (JaldaLio.Common.AreaStatus)(int)resObj;
            }
            else
            {
                // A missing row is reported as ErrorStatus rather than thrown.
                return JaldaLio.Common.AreaStatus.ErrorStatus;
            }
        }

        /// <summary>
        /// 根据场所类型Id，订单号得到场所记录
        /// </summary>
        public DataTable GetAreaListByAreaClassIdAndOrderCode(int areaClassId, string orderCode)
        {
            // The subquery picks every area linked to the order in hy_fj_xf_t, and the outer
            // condition keeps only those in the given class; orderCode binds first because its
            // placeholder comes first.
            string strSql = "select ID,AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent,AreaName from hy_fj_zl_t Where ID in (SELECT AreaID from hy_fj_xf_t where OrderCode=@orderCode) and AreaClassID=@areaClassId";
            var parameters = new[] { 
					new OleDbParameter("@orderCode",orderCode),
					new OleDbParameter("@areaClassId", areaClassId)
				};
            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 删除Id为areaClassId的区域的所有场所
        /// </summary>
        public int DeleteAreaInAreaClassId(int areaClassId)
        {
            // Only areas with AreaStatus 0 are removed; areas in any other status stay in the
            // class.
            string strSql = "DELETE FROM hy_fj_zl_t WHERE AreaClassID=@AreaClassId AND AreaStatus=0 ";
            var parameters = new[] { 
					new OleDbParameter("@AreaClassId",areaClassId)
				};
            return DbHelperOleDb.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 增加列表中的记录
        /// </summary>
        /// <returns></returns>
        public bool Add(System.Collections.Generic.List<JaldaLio.CysaLix.Model.ModelArea> areaList, JaldaLio.Common.TransProcess transDele)
        {
            // The handler goes onto a static event shared by every caller of the helper, so it is
            // removed in the finally block below even if the batch throws.
            DbHelperOleDb.EventTransExecut += transDele;
            ArrayList list = null;
            // For a null or empty areaList, list stays null and null is what ExecuteSqlTran
            // receives.
            if (areaList != null && areaList.Count > 0)
            {
                list = new ArrayList();
                foreach (JaldaLio.CysaLix.Model.ModelArea model in areaList)
                {
                    // Unlike the single Add, this one puts every value into the SQL text instead
                    // of using parameters, so each statement is a complete string.
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into hy_fj_zl_t(");
                    strSql.Append("AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent,AreaName)");
                    strSql.Append(" values (");
                    // Prefixing "" turns a null code into an empty string, and doubling single
                    // quotes keeps quotes inside the literal: a code A'1 becomes 'A''1'.
                    strSql.Append("'" + ("" + model.AreaCode).Replace("'", "''") + "', ");
                    // Numbers are appended through their default ToString, unquoted.
                    strSql.Append(model.AreaClassID +", ");
                    strSql.Append(model.AreaStatus + ", ");
                    strSql.Append(model.IsExistRent +", ");
                    // The date is written between # signs, the same as in the single-row Add.
                    strSql.Append("#"+model.CreateTime+"#,");
                    strSql.Append(model.AreaRent+", ");
                    strSql.Append("'" + ("" + model.AreaName).Replace("'", "''") + "')");
                    // The StringBuilder itself is added, not its string; ExecuteSqlTran receives a
                    // list of builders.
                    list.Add(strSql);
                }
            }
            try
            {
                // The batch's outcome comes back as the helper's bool.
                return DbHelperOleDb.ExecuteSqlTran(list);
            }
            finally
            {
                // Removing the same delegate that was added leaves the event as it was before this
                // call.
                DbHelperOleDb.EventTransExecut -= transDele;
            }
        }

        /// <summary>
        /// 获得场所分页数据
        /// </summary>
        /// <param name="areaClassId">场所类型Id</param>
        /// <param name="PageSize">每页显示记录数</param>
        /// <param name="PageIndex">要查询的页码,如果设置为－1，不分页查询</param>
        /// <param name="resCount">返回查询的记录总数</param>
        /// <returns></returns>
        public DataTable GetAreaTablePage(int areaClassId,int PageSize, int PageIndex,ref int resCount)
        {
            // ExecutePager fills this by ref but the value is not used; only resCount is passed
            // back to the caller.
            int tempPageIndex = -1;
            string strWhere = "";
            // A class ID of 0 means no filter, so every area is paged; any other value adds a
            // filter such as " WHERE AreaClassID=5", which is built from an int and holds only
            // digits.
            if (areaClassId != 0)
            {
                strWhere = " WHERE AreaClassID=" + areaClassId.ToString();
            }
            else
            {
                strWhere = "";
            }
            // Results are sorted newest ID first; a.AreaName comes back as ZoneName so it does not
            // collide with the class name c.AreaName.
            return DbHelperOleDb.ExecutePager(PageIndex, PageSize,
                "*",
                "SELECT a.ID as ID,a.AreaCode,a.AreaName as ZoneName,c.AreaName,c.ID as areaClassId,a.AreaStatus,a.IsExistRent,a.CreateTime,a.AreaRent " +
                "FROM hy_fj_zl_t a ,hy_fj_lx_t c where a.AreaClassID=c.ID ",
                strWhere, "ID desc", ref tempPageIndex, ref resCount).Tables[0];
        }

        /// <summary>
        /// 根据场所编号得到场所记录列表
        /// </summary>
        /// <param name="areaCode"></param> 
        /// <returns></returns>
        public DataTable GetAreaListByAreaCode(string areaCode)
        {
            // Matches the code in every area class, so more than one row can come back.
            string strSql = "select ID,AreaCode,AreaClassID,AreaStatus,IsExistRent,CreateTime,AreaRent from hy_fj_zl_t Where AreaCode=@areaCode";
            // The value binds by position to the single @areaCode placeholder, whatever name the
            // parameter has.
            var parameters = new[] { 
					new OleDbParameter("@orderCode",areaCode)
			};
            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }
	}
}
