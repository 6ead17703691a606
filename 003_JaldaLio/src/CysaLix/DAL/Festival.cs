/*
 * Reads and writes festival rows in the hy_jr_t table through the static DbHelperOleDb helpers,
 * building SQL text plus OleDbParameter arrays. Single inserts, deletes and updates go through
 * ExecuteSql. List inserts are collected as SQL/parameter pairs and passed together to
 * ExecuteSqlTranPara. Lookups by AreaClassId go through Query. Inserting and reading each come in
 * two forms, one without the RuleId column and one that also writes or returns it, and no state is
 * kept between calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.DAL
{
    public class Festival
    {
        #region 增删改
        /// <summary>
        /// 添加
        /// </summary>
        public int Add(ModelFestival model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_jr_t(");
            strSql.Append("[Type],[Name],AreaClassId,FestivalInfo,CreateTime)");
            strSql.Append(" values (");
            // CreateTime is not a parameter here: its string form is concatenated between #
            // delimiters, the Access date literal syntax, so the text that
            // ModelFestival.CreateTime yields must parse as a date there.
            strSql.Append("@Type,@Name,@AreaClassId,@FestivalInfo,#" + model.CreateTime + "#)");
            // OleDb binds these by position rather than by name, so the array must keep Type,
            // Name, AreaClassId, FestivalInfo in the same order as the placeholders in the VALUES
            // list.
            OleDbParameter[] parameters = {
					                   new OleDbParameter("@Type", model.Type),
					                   new OleDbParameter("@Name", model.Name),
					                   new OleDbParameter("@AreaClassId",model.AreaClassId),
					                   new OleDbParameter("@FestivalInfo", model.FestivalInfo) };
            return
                JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 批量导入节日信息
        /// </summary>
        public bool Add(List<ModelFestival> modelList)
        {
            // Each model yields one DictionaryEntry whose Key is the insert text and whose Value
            // is its parameter array; an empty list hands an empty ArrayList to the helper.
            var strSqlSet = new System.Collections.ArrayList();
            foreach (ModelFestival model in modelList)
            {
                var strSql = new StringBuilder();
                strSql.Append("insert into hy_jr_t(");
                strSql.Append("[Type],[Name],AreaClassId,FestivalInfo,CreateTime)");
                strSql.Append(" values (");
                strSql.Append("@Type,@Name,@AreaClassId,@FestivalInfo,#" + model.CreateTime + "#)");
                OleDbParameter[] spParameters = {
					                   new OleDbParameter("@Type", model.Type),
					                   new OleDbParameter("@Name", model.Name),
					                   new OleDbParameter("@AreaClassId",model.AreaClassId),
					                   new OleDbParameter("@FestivalInfo", model.FestivalInfo) };
                strSqlSet.Add(new System.Collections.DictionaryEntry(strSql.ToString(), spParameters));
            }
            // All entries reach ExecuteSqlTranPara in a single call, and its bool result is
            // returned unchanged.
            return JaldaLio.CysaLix.DBUtility.DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }

        /// <summary>
        /// 根据区域类别获取该类别下的节日信息
        /// </summary>
        /// <param name="areaClassId"></param>
        /// <returns></returns>
        public DataTable GetFestivalByAreaClassId(int areaClassId)
        {
            string sql = @"select ID,[Type],[Name],AreaClassId,FestivalInfo from hy_jr_t where AreaClassId=@areaClassId";
            OleDbParameter[] parameters = { new OleDbParameter("@areaClassId", areaClassId) };
            DataSet dataSet = DbHelperOleDb.Query(sql, parameters);
            // Only the first table of the returned DataSet is used; ID is selected so callers can
            // pass it on to Delete or Update.
            return dataSet.Tables[0];
        }

        /// <summary>
        /// 新增节日，带上按其计费的规则
        /// </summary>
        public bool AddWithRule(List<ModelFestival> modelList)
        {
            var strSqlSet = new System.Collections.ArrayList();
            foreach (ModelFestival model in modelList)
            {
                var strSql = new StringBuilder();
                strSql.Append("insert into hy_jr_t(");
                strSql.Append("[Type],[Name],AreaClassId,FestivalInfo,CreateTime,RuleId)");
                strSql.Append(" values (");
                // Unlike the other inserts, CreateTime here is a bound parameter, and RuleId must
                // stay sixth in the array to match its placeholder.
                strSql.Append("@Type,@Name,@AreaClassId,@FestivalInfo,@CreateTime,@RuleId)");
                OleDbParameter[] spParameters = {
					                   new OleDbParameter("@Type", model.Type),
					                   new OleDbParameter("@Name", model.Name),
					                   new OleDbParameter("@AreaClassId", model.AreaClassId),
					                   new OleDbParameter("@FestivalInfo", model.FestivalInfo),
					                   new OleDbParameter("@CreateTime", model.CreateTime),
					                   new OleDbParameter("@RuleId", model.RuleId) };
                strSqlSet.Add(new System.Collections.DictionaryEntry(strSql.ToString(), spParameters));
            }
            return DbHelperOleDb.ExecuteSqlTranPara(strSqlSet);
        }

        /// <summary>
        /// 根据区域类别获取该类别下的节日信息，带上按其计费的规则
        /// </summary>
        public DataTable GetFestivalRuleByAreaClassId(int areaClassId)
        {
            string sql = @"select ID,[Type],[Name],AreaClassId,FestivalInfo,RuleId from hy_jr_t where AreaClassId=@areaClassId";
            OleDbParameter[] parameters = { new OleDbParameter("@areaClassId", areaClassId) };
            // Same lookup as GetFestivalByAreaClassId, with RuleId added to the selected columns.
            return DbHelperOleDb.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(int id)
        {
            const string strSql = "DELETE from hy_jr_t WHERE ID=@id ";
            OleDbParameter[] parameters = {
					                   new OleDbParameter("@id", id) };
            // Returns the int that ExecuteSql gives for the DELETE matched on ID.
            return DbHelperOleDb.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// Only Name and FestivalInfo change, so Type, AreaClassId, CreateTime and RuleId keep
        /// their stored values. The row is matched on festival.Id, whose parameter comes last
        /// because positional binding fills the WHERE placeholder after the two SET placeholders.
        /// </summary>
        public int Update(ModelFestival festival)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE hy_jr_t");
            strSql.Append(" SET [Name]=@Name,");
            strSql.Append(" [FestivalInfo]=@FestivalInfo ");
            strSql.Append(" WHERE ID= @id");
            OleDbParameter[] parameters = {
					   new OleDbParameter("@Name", festival.Name),
					   new OleDbParameter("@FestivalInfo",festival.FestivalInfo),
					   new OleDbParameter("@id",festival.Id)
                      };

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        #endregion
    }
}
