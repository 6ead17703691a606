/*
 * Business layer for areas, called rooms in the comments, over one DAL.Area instance. Write
 * methods validate their input and check for the record or a clashing code before calling the DAL,
 * then turn the DAL's affected-row count into a ReturnEnum value cast to int. Read methods copy
 * each DataRow into a new ModelArea through DB2ModelConver, using either fields or namedFields
 * depending on which columns the query returns. When no rows come back, some list readers return
 * an empty list and others return null. GetAreaListByAreaCode and GetLeisureAreaByAreaClassId
 * catch exceptions, log them with ErrorLog and return whatever list they have built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// Area
    /// </summary>
    public class Area
    {
        /// <summary>
        /// Each BLL instance creates its own DAL object once, and every method in the class goes
        /// through it.
        /// </summary>
        private readonly JaldaLio.CysaLix.DAL.Area dal = new JaldaLio.CysaLix.DAL.Area();
        /// <summary>
        /// Column names copied from each DataRow into ModelArea by the list and single-record
        /// readers below that do not use namedFields; a column missing here cannot reach the model
        /// through this array.
        /// </summary>
        private readonly string[] fields = new string[] { "ID", "AreaCode", "AreaClassID", "AreaStatus", "CreateTime", "AreaRent" };
        /// <summary>
        /// The readers whose queries also return the room's name and rent flag copy them too.
        /// </summary>
        private readonly string[] namedFields = new string[] { "ID", "AreaCode", "AreaClassID", "AreaStatus", "CreateTime", "AreaRent", "IsExistRent", "AreaName" };

        /// <summary>
        /// 增加房间
        /// </summary>
        /// <param name="model">房间实体</param>
        /// <returns>256 非法操作</returns>
        /// <returns>257 已存在相同编号</returns>
        /// <returns>336 操作失败</returns>
        /// <returns>512 操作成功</returns>
        public int Add(ModelArea model)
        {
            // A null model is rejected before any database call is made.
            if (model == null)
            {
                return (int)ReturnEnum.ParError;
            }

            // The duplicate check runs before the insert and uses the code together with the class
            // ID, so a clash returns ObjectExist and nothing is written.
            if (dal.Exists(model.AreaCode, model.AreaClassID))
            {
                return (int)ReturnEnum.ObjectExist;
            }


            // Success requires exactly one affected row. A result of 0, or of more than 1, is
            // reported as Failing.
            if (dal.Add(model) == 1)
            {
                return (int)ReturnEnum.Success;
            }
            else
            {
                return (int)ReturnEnum.Failing;
            }

        }

        /// <summary>
        /// 增加房间列表
        /// </summary>
        /// <param name="areaList">房间列表</param>
        /// <returns>true成功 false 失败</returns>
        public bool Add(List<ModelArea> areaList, Common.TransProcess transDele)
        {
            // The batch insert is passed straight through with the transDele callback. No null or
            // duplicate checks are made here, and the DAL's bool is returned unchanged.
            return dal.Add(areaList, transDele);
        }

        /// <summary>
        /// 删除一条房间信息
        /// </summary>
        /// <param name="areaId">房间ID</param>
        /// <returns>256 非法操作</returns>
        /// <returns>258 数据中找不到相应的信息</returns>
        /// <returns>336 操作失败</returns>
        /// <returns>512 操作成功</returns>
        public int Delete(int areaId)
        {
            // Only 0 is rejected as a parameter error. Negative IDs go on to the existence lookup,
            // which is expected to report them missing.
            if (areaId == 0)
            {
                return (int)ReturnEnum.ParError;
            }

            // 该房间ID不在数据中
            if (!dal.Exists(areaId))
            {
                return (int)ReturnEnum.ObjectNoExist;
            }

            // As in Add, only a single affected row counts as success.
            if (dal.Delete(areaId) == 1)
            {
                return (int)ReturnEnum.Success;
            }
            else
            {
                return (int)ReturnEnum.Failing;
            }
        }


        /// <summary>
        /// 删除单类型下的所有房间信息
        /// </summary>
        /// <param name="areaClassId">区域类型ID</param>
        /// <returns></returns>
        public int DeleteAreaInAreaClassId(int areaClassId)
        {
            // The class ID is not validated, and the DAL's return value is handed back as it is.
            return dal.DeleteAreaInAreaClassId(areaClassId);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="aredId">房间ID</param>
        /// <param name="status">要验证的状态</param>
        /// <returns></returns>
        public bool Exists(int aredId, int status)
        {
            // UpdateStatus(int, int, int) also relies on this ID-and-status check before it
            // changes a status.
            return dal.Exists(aredId, status);
        }

        /// <summary>
        /// 是否存在该房间编号
        /// </summary>
        /// <param name="areaCode">区域编号</param>
        /// <param name="id">房间ID</param>
        /// <returns>除该房间ID外</returns>
        /// <returns></returns>
        public bool Exists(string areaCode, int id)
        {
            return dal.Exists(areaCode, id);
        }

        /// <summary>
        /// 是否存在相同类型下的包间号码
        /// </summary>
        /// <param name="areaCode">包间号</param>
        /// <param name="areaClassId">区域类型ＩＤ</param>
        /// <returns></returns>
        public bool ExistsInAreaClass(string areaCode, int areaClassId)
        {
            return dal.ExistsInAreaClass(areaCode, areaClassId);
        }
        /// <summary>
        /// 获得所有房间数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAreaAll()
        {
            return this.dal.GetAreaAll();
        }

        /// <summary>
        /// 根据区域类型ＩＤ获取该类型下的所有包间信息
        /// </summary>
        /// <param name="areaClassId">区域类型ＩＤ</param>
        /// <returns></returns>
        public DataTable GetAreaByAreaClassId(int areaClassId)
        {
            return this.dal.GetAreaByAreaClassId(areaClassId);
        }

        /// <summary>
        /// 获取房间编号和区域类型名
        /// </summary>
        /// <returns></returns>
        public DataTable GetAreaCodeAndAreaClassName()
        {
            return this.dal.GetAreaCodeAndAreaClassName();
        }

        /// <summary>
        /// 获取房间记录数量
        /// </summary>
        /// <returns></returns>
        public int GetAreaCount()
        {
            return this.dal.GetCount();
        }

        /// <summary>
        /// 获取指定状态的房间数量
        /// </summary>
        /// <param name="status">状态</param>
        /// <returns></returns>
        public int GetAreaCount(int status)
        {
            return this.dal.GetCount(status);
        }

        /// <summary>
        /// 获取房间列表
        /// </summary>
        /// <returns></returns>
        public List<ModelArea> GetAreaList()
        {
            // The list starts out empty, so this method never returns null. A null table or one
            // with no rows gives an empty list.
            List<ModelArea> areaList = new List<ModelArea>();
            System.Data.DataTable dtArea = dal.GetAreaAll();
            if (dtArea != null && dtArea.Rows.Count != 0)
            {
                foreach (DataRow row in dtArea.Rows)
                {
                    ModelArea area = new ModelArea();
                    // fields has no IsExistRent or AreaName, so those properties keep their
                    // defaults on models built here.
                    DB2ModelConver.DataRow2Model(row, area, fields);
                    areaList.Add(area);
                }

            }


            return areaList;
        }

        /// <summary>
        /// 获取指定区域类型下的所有房间信息
        /// </summary>
        /// <param name="areaClassId">区域类型ＩＤ</param>
        public List<ModelArea> GetAreaListByAreaClassId(int areaClassId)
        {
            // Unlike GetAreaList, this returns null when the query yields nothing, so callers must
            // check for null before iterating.
            List<JaldaLio.CysaLix.Model.ModelArea> areaList = null;
            System.Data.DataTable dtArea = dal.GetAreaByAreaClassId(areaClassId);
            if (dtArea != null && dtArea.Rows.Count != 0)
            {
                areaList = new List<JaldaLio.CysaLix.Model.ModelArea>();
                foreach (DataRow row in dtArea.Rows)
                {
                    ModelArea area = new ModelArea();
                    DB2ModelConver.DataRow2Model(row, area, namedFields);
                    areaList.Add(area);
                }

            }
            return areaList;

        }

        /// <summary>
        /// Same as the one-argument overload, except strAreaName is also passed to the DAL query.
        /// It maps with namedFields and returns null when there are no rows.
        /// </summary>
        public List<ModelArea> GetAreaListByAreaClassId(int areaClassId,string strAreaName)
        {
            List<JaldaLio.CysaLix.Model.ModelArea> areaList = null;
            System.Data.DataTable dtArea = dal.GetAreaByAreaClassId(areaClassId,strAreaName);
            if (dtArea != null && dtArea.Rows.Count != 0)
            {
                areaList = new List<JaldaLio.CysaLix.Model.ModelArea>();
                foreach (DataRow row in dtArea.Rows)
                {
                    ModelArea area = new ModelArea();
                    DB2ModelConver.DataRow2Model(row, area, namedFields);
                    areaList.Add(area);
                }

            }
            return areaList;

        }

        /// <summary>
        /// 获取指定区域类型的包间经营信息
        /// </summary>
        /// <param name="areaClassId">区域类型ＩＤ</param>
        /// <returns></returns>
        public List<ModelArea> GetAreaListByAreaClassIdAndOrderCode(int areaClassId, string orderCode)
        {
            // The class ID and order code both go to the DAL, and rows are mapped with
            // namedFields. A null table or an empty result gives null, not an empty list.
            List<JaldaLio.CysaLix.Model.ModelArea> areaList = null;
            System.Data.DataTable dtArea =dal.GetAreaListByAreaClassIdAndOrderCode(areaClassId,orderCode);
            if (dtArea != null && dtArea.Rows.Count != 0)
            {
                areaList = new List<JaldaLio.CysaLix.Model.ModelArea>();
                foreach (DataRow row in dtArea.Rows)
                {
                    ModelArea area = new ModelArea();
                    DB2ModelConver.DataRow2Model(row, area, namedFields);
                    areaList.Add(area);
                }

            }
            return areaList;

        }

        /// <summary>
        /// 根据包间编号模糊获取包间信息
        /// </summary>
        /// <param name="areaCode">包间编号</param>
        /// <returns></returns>
        public List<ModelArea> GetAreaListByAreaCode(string areaCode)
        {
            List<ModelArea> areaList = new List<ModelArea>();
            System.Data.DataTable dtArea = null;
            // Exceptions from the DAL call or from row conversion are logged and swallowed. If
            // conversion fails partway, the caller gets the rows already added rather than an
            // error.
            try
            {
                dtArea = dal.GetAreaListByAreaCode(areaCode);
                if (dtArea == null || dtArea.Rows.Count == 0)
                {
                    return areaList;
                }

                foreach (DataRow row in dtArea.Rows)
                {
                    ModelArea area = new ModelArea();
                    DB2ModelConver.DataRow2Model(row, area, fields);
                    areaList.Add(area);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Add("查询错误", ex.Message, "包间编号模糊查询");
            }

            return areaList;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public JaldaLio.CysaLix.Model.ModelArea GetAreaModel(int id)
        {
            // The table is used without a null check, so a null from the DAL would throw here.
            DataTable ds = this.dal.GetAreaModel(id);
            JaldaLio.CysaLix.Model.ModelArea areaModel = null;
            // A model is built only when exactly one row matches. Zero rows, or two and more,
            // return null.
            if (ds.Rows.Count == 1)
            {
                areaModel = new JaldaLio.CysaLix.Model.ModelArea();
                // This loop runs exactly once, because the row count was checked to be 1.
                foreach (DataRow row in ds.Rows)
                {
                    DB2ModelConver.DataRow2Model(row, areaModel, fields);
                }
            }
            return areaModel;
        }



        /// <summary>
        /// 根据条件分页
        /// </summary>
        /// <param name="PageSize">每页显示行数</param>
        /// <param name="PageIndex">当前页号</param>
        /// <param name="resCount">需返回的结果集数量</param>
        /// <returns></returns>
        public System.Data.DataTable GetAreaTablePage(int areaClassId, int PageSize, int PageIndex, ref int resCount)
        {
            // Passing resCount by ref lets the DAL method assign it for the caller, and the table
            // comes back unchanged.
            return dal.GetAreaTablePage(areaClassId, PageSize, PageIndex, ref resCount);
        }
        /// <summary>
        /// 获取空闲包间
        /// </summary>
        /// <param name="areaClassId"></param>
        /// <returns></returns>
        public List<ModelArea> GetLeisureAreaByAreaClassId(int areaClassId)
        {
            List<JaldaLio.CysaLix.Model.ModelArea> areaList = new List<JaldaLio.CysaLix.Model.ModelArea>();
            try
            {
                // Rows are mapped with fields, so AreaName and IsExistRent are not filled. An
                // empty or null result returns the empty list made above.
                System.Data.DataTable dtArea = dal.GetLeisureAreaByAreaClassId(areaClassId); if (dtArea == null || dtArea.Rows.Count == 0)
                {
                    return areaList;
                }

                foreach (DataRow row in dtArea.Rows)
                {
                    ModelArea area = new ModelArea();
                    DB2ModelConver.DataRow2Model(row, area, fields);
                    areaList.Add(area);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged rather than rethrown, so the caller sees an empty list, or a
                // partial one, instead of an exception.
                ErrorLog.Add("获取空闲包间信息", ex.Message, "更换包间");
            }
            return areaList;
        }
        /// <summary>
        /// 修改房间信息
        /// </summary>
        /// <param name="model">要修改的房间信息</param>
        /// <returns>256 非法操作</returns>
        /// <returns>257 已存在相同编号</returns>
        /// <returns>258 数据中找不到相应的信息</returns>
        /// <returns>336 操作失败</returns>
        /// <returns>512 操作成功</returns>
        public int Update(ModelArea model)
        {
            // The checks run in this order: null model, then missing ID, then a code clash. So an
            // ID that does not exist reports ObjectNoExist even when its code would also clash.
            if (model == null)
            {
                return (int)ReturnEnum.ParError;
            }

            if (!dal.Exists(model.ID))
            {
                return (int)ReturnEnum.ObjectNoExist;
            }

            // The three-argument lookup passes the model's own ID, so the record being updated is
            // not counted as a clash with itself.
            if (dal.Exists(model.AreaCode, model.AreaClassID, model.ID))
            {
                return (int)ReturnEnum.ObjectExist;
            }

            // As in Add, only one affected row is reported as Success, and anything else is
            // Failing.
            if (dal.Update(model) == 1)
            {
                return (int)ReturnEnum.Success;
            }
            else
            {
                return (int)ReturnEnum.Failing;
            }

        }
        /// <summary>
        /// （强制修改）修改房间状态
        /// </summary>
        /// <param name="areaId">房间ＩＤ</param>
        /// <param name="status">房间状态</param>
        /// <returns></returns>
        public bool UpdateStatus(int areaId, int status)
        {
            // The status is written with no check of the current state, and the DAL's bool is
            // returned directly.
            return dal.ForceUpdateStatus(areaId, status);
        }
        /// <summary>
        /// （正常修改）修改房间状态
        /// </summary>
        /// <param name="areaId">房间ＩＤ</param>
        /// <param name="status">房间状态</param>
        /// <returns></returns>
        public int UpdateStatus(int areaId, int status, int updateStatused)
        {


            // The status is changed only when the area currently has the expected status. For
            // example, UpdateStatus(5, 0, 1) sets area 5 to 1 only if dal.Exists(5, 0) is true,
            // and otherwise returns the literal -2, which is not a ReturnEnum value.
            if (!dal.Exists(areaId, status))
            {
                return -2;
            }
            else
            {
                // The check and the update are two separate DAL calls, and the update's int result
                // is returned unchanged.
                return dal.UpdateStatus(areaId, updateStatused);
            }

        }
    }
}
