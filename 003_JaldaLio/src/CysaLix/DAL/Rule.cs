/*
 * Reads and writes consumption rules in hy_kt_xfgz_t and their detail rows in hy_kt_xfgz_xfxq_t
 * through DbHelperOleDb, using named placeholders with matching OleDbParameter arrays. Single
 * inserts and lookups run one statement each. Updating or deleting a rule touches both tables: it
 * queues statement/parameter pairs as DictionaryEntry items in an ArrayList and passes the whole
 * list to ExecuteSqlTranPara in one call. The three RuleIsExist overloads cover a name check for a
 * new rule, a name check while editing, and an ID check. The last two queries link rules to rows
 * of hy_fj_lx_t through its StandardRule column.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 消费规则表操作
    /// </summary>
    public class Rule
    {
        /// <summary>
        /// 插入规则
        /// </summary>
        public int AddRule(ModelRule rule)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hy_kt_xfgz_t(");
            strSql.Append("ruleName,ruleChargeType,ruleChargeTime,ruleCreateTime)");
            strSql.Append(" values (");
            // The creation time is not a parameter: it is written into the SQL text between #
            // signs, the date literal delimiter of Jet/Access SQL, in the default string form of
            // RuleCreateTime.
            strSql.Append("@ruleName,@ruleChargeType,ruleChargeTime,#" + rule.RuleCreateTime + "#)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ruleName", rule.RuleName),
					new OleDbParameter("@ruleChargeType", rule.RuleChargeType),
                    new OleDbParameter("@ruleChargeTime", rule.RuleChargeTime)};

            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 规则名称是否存在(非编辑时)
        /// </summary>
        /// <param name="ruleName">规则名称</param>
        /// <returns>存在返回true</returns>
        public bool RuleIsExist(string ruleName)
        {
            // Used when adding a rule: count(1) counts rows with the given name, and Exists turns
            // that count into the true/false result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hy_kt_xfgz_t");
            strSql.Append(" where ruleName=@ruleName ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ruleName", ruleName)

			};
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 规则名称是否存在(编辑时)
        /// </summary>
        public bool RuleIsExist(string ruleName, int ruleId)
        {
            // The ID<>@id condition leaves out the rule being edited, so keeping its own name is
            // not a clash. For example, rule 5 named "A" and saved again as "A" counts 0 rows and
            // gives false, while another rule already named "A" gives true.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hy_kt_xfgz_t");
            strSql.Append(" where ruleName=@ruleName and  ID<>@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ruleName", ruleName),
					new OleDbParameter("@id", ruleId)

			};
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 存在规则记录
        /// </summary>
        /// <param name="ruleId">规则记录Id</param>
        /// <returns>存在返回true</returns>
        public bool RuleIsExist(int ruleId)
        {
            // Checks only whether a row with this ID exists, whatever its name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hy_kt_xfgz_t");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", ruleId)
			};
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新消费规则及其消费详情
        /// </summary>
        /// <param name="rule">规则</param>
        /// <param name="ruleInfoList">消费详情</param>
        public bool UpdateRule(ModelRule rule, List<ModelRuleInfo> ruleInfoList)
        {
            // Rebuilds the rule's detail rows wholesale: update the header row, delete every
            // detail row of rule.Id, then insert one row per list item. The delete must come
            // before the inserts or it would remove the rows just added. An empty list leaves the
            // rule with no detail rows.
            ArrayList sqllist = new ArrayList();
            string strSql = "update hy_kt_xfgz_t set ruleName=@ruleName,ruleChargeType=@ruleChargeType,ruleChargeTime=@ruleChargeTime where ID=@id ";
            OleDbParameter[] parameters = {
					new OleDbParameter("@ruleName", rule.RuleName),
					new OleDbParameter("@ruleChargeType", rule.RuleChargeType),
                    new OleDbParameter("@ruleChargeTime", rule.RuleChargeTime),
				    new OleDbParameter("@id", rule.Id)};
            sqllist.Add(new DictionaryEntry(strSql, parameters));

            string strSql1 = "delete from hy_kt_xfgz_xfxq_t where ruleId=@ruleId";
            OleDbParameter[] parameters1 = {
				    new OleDbParameter("@ruleId", rule.Id)};
            sqllist.Add(new DictionaryEntry(strSql1, parameters1));

            // Each item adds one insert statement, and they run in list order after the delete.
            foreach (ModelRuleInfo info in ruleInfoList)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("insert into hy_kt_xfgz_xfxq_t(");
                strSql2.Append("start,stop,unit,price,ruleId,sort,createTime)");
                strSql2.Append(" values (");
                // The item's CreateTime goes into the SQL text as a # date literal, as in AddRule.
                strSql2.Append("@start,@stop,@unit,@price,@ruleId,@sort,#" + info.CreateTime + "#)");
                OleDbParameter[] parameters2 = {
					new OleDbParameter("@start", info.Start),
					new OleDbParameter("@stop", info.Stop),
                    new OleDbParameter("@unit", info.Unit),
                    new OleDbParameter("@price",info.Price),
                    new OleDbParameter("@ruleId", rule.Id),
                    new OleDbParameter("@sort",info.Sort)};
                sqllist.Add(new DictionaryEntry(strSql2.ToString(), parameters2));
            }

            return DbHelperOleDb.ExecuteSqlTranPara(sqllist);
        }

        /// <summary>
        /// 删除消费规则,同时删除消费详情表
        /// </summary>
        /// <param name="ruleId">消费规则ID</param>
        public bool DeleteRule(int ruleId)
        {
            // Detail rows are queued before the rule row, so the detail rows that point to the
            // rule are deleted before the rule itself.
            ArrayList sqllist = new ArrayList();
            string strSql;
            string strSql1;
            OleDbParameter[] parameters;
            OleDbParameter[] parameters1;

            strSql1 = "DELETE FROM hy_kt_xfgz_xfxq_t WHERE ruleId= @ruleId ";
            
            strSql = "DELETE FROM  hy_kt_xfgz_t WHERE ID= @ruleId ";
            // The two statements get separate parameter arrays because an OleDbParameter can
            // belong to only one parameter collection at a time.
            parameters = new OleDbParameter[]{
							new OleDbParameter("@ruleId",ruleId),
						};
            parameters1 = new OleDbParameter[]{
							new OleDbParameter("@ruleId",ruleId),
						};
           
            
            sqllist.Add(new DictionaryEntry(strSql1, parameters1));
            sqllist.Add(new DictionaryEntry(strSql, parameters));

            return DbHelperOleDb.ExecuteSqlTranPara(sqllist);
        }

        /// <summary>
        /// 根据规则名称获得规则ID
        /// </summary>
        public int GetRuleId(string ruleName)
        {
            string strSql = "SELECT ID FROM hy_kt_xfgz_t WHERE ruleName=@ruleName";
            OleDbParameter[] parameters = {
					new OleDbParameter("@ruleName", ruleName)
			};
            return (int)DbHelperOleDb.GetSingle(strSql, parameters);
        }

        /// <summary>
        /// 根据规则ID获得规则记录
        /// </summary>
        public DataTable GetRuleByRuleId(int ruleId)
        {
            string strSql = "SELECT [ID],[ruleName],[ruleChargeType],[ruleChargeTime],[ruleCreateTime] FROM hy_kt_xfgz_t WHERE ID=@id";
            OleDbParameter[] parameters ={
					new OleDbParameter("@id", ruleId)					};

            // Only the first table of the returned DataSet is used. An ID with no match gives a
            // table with no rows.
            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 获得所有规则记录
        /// </summary>
        public DataTable GetRuleAll()
        {
            string strSql = "SELECT [ID],[ruleName],[ruleChargeType],[ruleChargeTime],[ruleCreateTime] FROM hy_kt_xfgz_t";

            return DbHelperOleDb.Query(strSql).Tables[0];
        }


        /// <summary>
        /// 根据规则获得对应的分区
        /// </summary>
        public DataTable GetAreaClassByRuleId(int ruleId)
        {
            // Returns every column of each hy_fj_lx_t row whose StandardRule holds this rule ID,
            // that is, every area class that uses the rule.
            string strSql = "SELECT * from hy_fj_lx_t where StandardRule=@ruleId";
            OleDbParameter[] parameters ={
					new OleDbParameter("@ruleId", ruleId)					};

            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        ///  根据区域ID查出对应规则ID集合
        /// </summary>
        public DataTable GetRuleListInAreaClass(int areaClassId)
        {
            StringBuilder strSql = new StringBuilder();

            // The subquery reads the StandardRule of the area class with @areaClassId, and the
            // outer query returns the rule row with that ID. The result is the single rule
            // assigned to that area class, not a list of several rules.
            strSql.Append("select [ID],[ruleName],[ruleChargeType],[ruleChargeTime],[ruleCreateTime] from hy_kt_xfgz_t where ");
            strSql.Append("ID=(select StandardRule from hy_fj_lx_t where ID=@areaClassId)  ");
            OleDbParameter[] parameters = {
				new OleDbParameter("@areaClassId", areaClassId)};

            return DbHelperOleDb.Query(strSql.ToString(), parameters).Tables[0];
        }

    }
}
