/*
 * Business layer for room area categories: it forwards calls to the data-access class of the same
 * name, adds duplicate-name checks, and converts DataTable rows into ModelAreaClass objects. Add
 * and Update report problems as integer codes (-2 for a name clash, 0 for no row written) rather
 * than exceptions, so callers must test the value. Only the columns named in the fields array are
 * passed to the row converter.
 */
using System.Data;
using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.DAL;

namespace JaldaLio.CysaLix.BLL
{
    /// <summary>
    /// 包间类别维护
    /// </summary>
    public class AreaClass
    {
        /// <summary>
        /// Created once in the constructor and used by every method in the class.
        /// </summary>
        private readonly JaldaLio.CysaLix.DAL.AreaClass dal;

        /// <summary>
        /// Column names handed to DB2ModelConver.DataRow2Model when a DataRow is mapped onto a
        /// ModelAreaClass; both mapping methods share this list.
        /// </summary>
        private readonly string[] fields = new string[] { "Id", "AreaName", "StandardRule", "CreateTime" };

        /// <summary>
        /// 构造函数
        /// </summary>
        public AreaClass()
        {
            dal = new JaldaLio.CysaLix.DAL.AreaClass();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">包间类型Model</param>
        /// <returns>0：新增失败 -2：该类型已经存在 正值：新增成功，返回的是新增加的包间类别的ID</returns>
        public int Add(ModelAreaClass model)
        {
            // The name check runs before the insert, so a duplicate AreaName returns -2 and
            // nothing is written.
            if (dal.Exists(model.AreaName))
            {
                return -2;//-2：该类型已经存在
            }

            int rowAffectd = dal.Add(model);
            if (rowAffectd == 0)
            {
                return 0;//新增失败
            }

            // The new ID is not read from the insert but looked up again by AreaName, which works
            // because the check above keeps names distinct. For example, an insert reporting 1 row
            // returns that name's ID, and an insert reporting 0 rows has already returned 0.
            return dal.GetAreaClassIdByName(model.AreaName);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string areaClassName)
        {
            return dal.Exists(areaClassName);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string areaClassName, int areaClassId)
        {
            return dal.Exists(areaClassName, areaClassId);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAreaClassAll()
        {
            return dal.GetAreaClassAll();
        }

        public DataTable GetAreaClassAllOrRuleName()
        {
            return dal.GetAreaClassAllOrRuleName();
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ModelAreaClass> GetAreaClassList()
        {
            List<ModelAreaClass> list = new List<ModelAreaClass>();
            DataTable dt = dal.GetAreaClassAll();
            // A null or empty table gives an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ModelAreaClass model = new ModelAreaClass();
                    DB2ModelConver.DataRow2Model(dr, model, fields);
                    list.Add(model);
                }
            }

            return list;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ModelAreaClass GetAreaClassModelById(int areaClassId)
        {
            DataTable dt = dal.GetAreaClassModelById(areaClassId);
            // Zero rows gives null; otherwise every row is passed to the converter with the same
            // model object.
            if (dt.Rows.Count == 0) return null;
            ModelAreaClass model = new ModelAreaClass();

            foreach (DataRow row in dt.Rows)
            {
                DB2ModelConver.DataRow2Model(row, model, fields);
            }

            return model;
        }

        /// <summary>
        /// 获取包厢类型ID
        /// </summary>
        /// <param name="areaName">包厢类型</param>
        /// <returns>根据包厢类型获取ID</returns>
        public int GetAreaIdByName(string areaName)
        {
            return dal.GetAreaClassIdByName(areaName);
        }

        /// <summary>
        /// 获取类型名称
        /// </summary>
        /// <param name="id">编码</param>
        /// <returns>类型名称</returns>
        public string GetAreaNameById(int id)
        {
            return dal.GetAreaNameById(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">房台类型</param>
        public int Update(ModelAreaClass model)
        {
            // The two-argument check receives both the name and the record's own Id; when it
            // reports true, nothing is updated and -2 is returned, the same code Add uses.
            if (dal.Exists(model.AreaName, model.Id))
            {
                return -2;
            }

            int count = dal.Update(model);

            if (count == 0)
            {
                return 0;//修改失败
            }

            // The DAL's affected-row count is returned unchanged, so any positive value is that
            // count.
            return count;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int areaClassId)
        {
            return dal.Delete(areaClassId);
        }
    }
}
