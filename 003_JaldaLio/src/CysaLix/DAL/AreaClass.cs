/*
 * Reads and writes room area types in the hy_fj_lx_t table through the DbHelperOleDb helpers, and
 * each query is built as SQL text with OleDb parameters. The two Exists overloads serve as
 * duplicate-name checks, one before adding a type and one before renaming it.
 * GetAreaClassAllOrRuleName also joins in the name of each type's calculation rule from
 * hy_kt_xfgz_t.
 */
using System.Data;
using System.Text;
using System.Data.OleDb;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using System.Collections;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 房间位置类型数据层
    /// </summary>
    public class AreaClass
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ModelAreaClass model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_fj_lx_t(");
            strSql.Append("AreaName,StandardRule,CreateTime)");
            strSql.Append(" values (");
            // CreateTime is written into the SQL text as a #...# date literal, so only AreaName
            // and StandardRule are passed as parameters.
            strSql.Append("@AreaName,@StandardRule,#"+model.CreateTime+"#)");
            // OleDb matches parameters by position, so this array has to follow the order of the
            // placeholders in the SQL.
            OleDbParameter[] parameters = {
					new OleDbParameter("@AreaName", model.AreaName),
					new OleDbParameter("@StandardRule", model.StandardRule)
					};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过名称查询房间类型ID
        /// </summary>
        public int GetAreaClassIdByName(string areaName)
        {
            string strSql = "select ID from hy_fj_lx_t where AreaName =@areaName";
            OleDbParameter[] parameters = { new OleDbParameter("@areaName", areaName) };

            // GetSingle returns an object, and it is unboxed directly here, so the ID column must
            // come back as a boxed int.
            return (int)DbHelperOleDb.GetSingle(strSql, parameters);
        }

        /// <summary>
        /// 通过ID查询房间类型
        /// </summary>
        public string GetAreaNameById(int id)
        {
            string strSql = "select AreaName from hy_fj_lx_t where ID =@id";
            OleDbParameter[] parameters = { new OleDbParameter("@id", id) };
            // The AreaName value is turned into a string with ToString before it is returned.
            return DbHelperOleDb.GetSingle(strSql, parameters).ToString();
        }

        /// <summary>
        /// 获取全部的房间类型
        /// </summary>
        public DataTable GetAreaClassAll()
        {
            // There is only one SELECT, so Tables[0] is the whole result.
            return DbHelperOleDb.Query("select ID,AreaName,StandardRule,CreateTime from hy_fj_lx_t").Tables[0];
        }

        /// <summary>
        /// 判断房间类型是否存在
        /// </summary>
        public bool Exists(string aeraClassName)
        {
            StringBuilder strSql = new StringBuilder();
            // This check is for adding a type: any row with the same name counts as a duplicate.
            strSql.Append("SELECT ID from hy_fj_lx_t WHERE AreaName=@aeraClassName ");
            OleDbParameter[] parameters = { new OleDbParameter("@aeraClassName", aeraClassName) };
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 是否存在该记录(更新房间类型时调用)
        /// </summary>
        /// <param name="areaClassName">房间类型名称</param>
        /// <param name="areaClassId">房间类型Id</param>
        /// <returns>bool</returns>
        public bool Exists(string areaClassName, int areaClassId)
        {
            StringBuilder strSql = new StringBuilder();
            // The row's own ID is left out, so keeping a type's current name is not a duplicate.
            // For example, if ID 5 is "A", then Exists("A", 5) is false unless another row is also
            // named "A".
            strSql.Append("SELECT ID from hy_fj_lx_t WHERE AreaName=@aeraClassName and ID<>@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@aeraClassName", areaClassName),
                    new OleDbParameter("@id",areaClassId)
					};
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 通过Id获取房间类型
        /// </summary>
        /// <param name="areaClassId"></param>
        /// <returns>DataTable</returns>
        public DataTable GetAreaClassModelById(int areaClassId)
        {
            string strSql = "select ID,AreaName,StandardRule,CreateTime from hy_fj_lx_t where ID =@id";
            OleDbParameter[] parameters = { new OleDbParameter("@id", areaClassId) };

            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }
        /// <summary>
        /// 修改房间类型
        /// </summary>
        public int Update(ModelAreaClass model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE hy_fj_lx_t SET ");
            strSql.Append("AreaName=@AreaName,");

            
            strSql.Append("StandardRule=@StandardRule");
            
            strSql.Append(" WHERE");
            // Only the name and the rule change here, and CreateTime keeps its value.
            strSql.Append(" ID=@id");

            // The order AreaName, StandardRule, id matches the placeholders, which matters because
            // OleDb binds parameters by position.
            OleDbParameter[] parameters = {
					new OleDbParameter("@AreaName", model.AreaName),
					new OleDbParameter("@StandardRule", model.StandardRule),
                      new OleDbParameter("@id", model.Id)
					};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
         /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int areaClassId)
        {
            ArrayList list = new ArrayList();
            string strSql1 = "DELETE FROM hy_fj_lx_t WHERE ID=@areaClassId";
            OleDbParameter[] parameters1 = {
					                                                       new OleDbParameter("@areaClassId", areaClassId)
					                                                       };
            // Each list entry pairs SQL text with its parameters for ExecuteSqlTranPara, and this
            // delete adds just one entry.
            list.Add(new DictionaryEntry(strSql1, parameters1));
            return DbHelperOleDb.ExecuteSqlTranPara(list);
        }

        /// <summary>
        /// 获取房间类型(带计算规则的)
        /// </summary>
        public DataTable GetAreaClassAllOrRuleName()
        {
            StringBuilder strSql = new StringBuilder();
            // The subquery looks up the rule name by the StandardRule ID, and it gives NULL for
            // StandardRuleName when no rule has that ID.
            strSql.Append(@"select a.ID,a.AreaName,(select ruleName from hy_kt_xfgz_t where ID=a.StandardRule) as StandardRuleName , ");
            strSql.Append(@"a.StandardRule ");
            strSql.Append(" from hy_fj_lx_t a ");
            
            return DbHelperOleDb.Query(strSql.ToString()).Tables[0];
        
        }

        
    }
}
