/*
 * Inserts and reads detail rows of consumption rules in hy_kt_xfgz_xfxq_t through DbHelperOleDb.
 * AddRuleInfo queues one insert per item as a DictionaryEntry and passes them all to
 * ExecuteSqlTranPara in one call. The two read methods return the first table of their query: one
 * for a given rule ID, the other for the rule that an area class in hy_fj_lx_t points to.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;
using JaldaLio.CysaLix.Model;
using System.Collections;
using JaldaLio.CysaLix.DBUtility;

namespace JaldaLio.CysaLix.DAL
{
    /// <summary>
    /// 消费规则详情表
    /// </summary>
    public class RuleInfo
    {
        /// <summary>
        /// 增加消费规则详情的记录
        /// </summary>
        /// <param name="ruleInfoList">消费规则详情的记录</param>
        public bool AddRuleInfo(List<ModelRuleInfo> ruleInfoList)
        {
            ArrayList sqllist = new ArrayList();

            // Nothing runs inside the loop; it only queues statement/parameter pairs, and the
            // whole list is executed at the end.
            foreach (ModelRuleInfo rulerInfo in ruleInfoList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into hy_kt_xfgz_xfxq_t(");
                strSql.Append("start,stop,unit,price,ruleId,sort,createTime)");
                strSql.Append(" values (");
                // The item's CreateTime is written into the SQL text as a # date literal instead
                // of being passed as a parameter.
                strSql.Append("@start,@stop,@unit,@price,@sort,@ruleId,#" + rulerInfo.CreateTime + "#)");
                OleDbParameter[] parameters = {
					new OleDbParameter("@start", rulerInfo.Start),
					new OleDbParameter("@stop", rulerInfo.Stop),
                    new OleDbParameter("@unit", rulerInfo.Unit),
                    new OleDbParameter("@price",rulerInfo.Price),
                    new OleDbParameter("@ruleId", rulerInfo.RuleId),
                    new OleDbParameter("@sort",rulerInfo.Sort)};


                sqllist.Add(new DictionaryEntry(strSql.ToString(), parameters));
            }


            return DbHelperOleDb.ExecuteSqlTranPara(sqllist);
        }

        /// <summary>
        /// 根据规则ID获得规则记录
        /// </summary>
        public DataTable GetRuleInfoByRuleId(int ruleId)
        {
            // Sorting by sort ascending returns the details in the order their sort values give,
            // for example 1, 2, 3.
            string strSql = "SELECT [ID],[start],[stop],[unit],[price],[ruleId],[sort],[createTime] FROM hy_kt_xfgz_xfxq_t WHERE ruleId = @ruleId ORDER BY sort ASC";
            OleDbParameter[] parameters ={
                    new OleDbParameter("@ruleId", ruleId)	};

            return DbHelperOleDb.Query(strSql, parameters).Tables[0];
        }


        /// <summary>
        ///  根据区域ID查出对应所有规则ID组成的集合
        /// </summary>
        public DataTable GetRuleInfoListInAreaClass(int areaClassId)
        {
            StringBuilder strSql = new StringBuilder();
            // Three nested levels: the innermost finds the area class's StandardRule, the middle
            // selects the rule with that ID, and the outer returns all detail rows carrying that
            // ruleId.
            strSql.Append("select [ID],[start],[stop],[unit],[price],[ruleId],[sort],[createTime] from hy_kt_xfgz_xfxq_t where ruleId in ( ");
            strSql.Append("select ID from hy_kt_xfgz_t where ");
            strSql.Append("ID=(select StandardRule from hy_fj_lx_t where ID=@areaClassId) ");
            strSql.Append(")");
            OleDbParameter[] parameters = {
				new OleDbParameter("@areaClassId", areaClassId)};


            return DbHelperOleDb.Query(strSql.ToString(), parameters).Tables[0];
        }

    }
}
