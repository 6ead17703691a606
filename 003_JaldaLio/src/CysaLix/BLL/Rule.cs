/*
 * Handles rules through two data-layer objects, one for rule rows and one for their item rows.
 * Queries return DataTables directly or map rows into ModelRule objects through DB2ModelConver
 * with the fields list. AddRule checks its inputs and the name, inserts the rule, reads back its
 * Id by name, then inserts the items with that Id. Update runs a name check first, and Delete
 * passes straight to the rule data layer.
 */
using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{
	public class Rule
	{
		private readonly JaldaLio.CysaLix.DAL.Rule dal = null;
		private readonly JaldaLio.CysaLix.DAL.RuleInfo ruleInfoDLL = null;
		
		/// <summary>
		/// These name the columns that DB2ModelConver copies from each row into a ModelRule.
		/// </summary>
		private readonly string[] fields = new string[] {
			"Id",
			"RuleName",
			"RuleChargeType",
			"RuleChargeTime",
			"RuleCreateTime"
			};

		public Rule()
		{
			dal = new JaldaLio.CysaLix.DAL.Rule();
			ruleInfoDLL = new JaldaLio.CysaLix.DAL.RuleInfo();
		}
		/// <summary>
		/// 获得全部计费规则
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetRuleAll()
		{
			return dal.GetRuleAll();
		}

		/// <summary>
		/// 获得某规则(新增,修改,重命名规则，检测名被引用)
		/// </summary>
		/// <param name="ruleId">规则Id</param>
		/// <returns>DataTable</returns>
		public DataTable GetRuleByRuleId(int ruleId)
		{
			return dal.GetRuleByRuleId(ruleId);
		}

		/// <summary>
		/// 根据Id获得计费规则model
		/// </summary>
		public ModelRule GetRuleModelById(int ruleId)
		{
			DataTable dt = dal.GetRuleByRuleId(ruleId);
			if (dt == null || dt.Rows.Count == 0) {
				return null;
			}

			ModelRule rule = new ModelRule();
			// The method returns inside the loop, so only the first row is mapped even when the
			// table holds several.
			foreach (DataRow dr in dt.Rows) {
				DB2ModelConver.DataRow2Model(dr, rule, fields);
				return rule;
			}
			return rule;
		}

		/// <summary>
		/// 根据所属区域的modelClass获得useRls集合
		/// </summary>
		/// <param name="areaClassId">分类的ID</param>
		/// <returns>List<ModelRule></returns>
		public List<ModelRule> GetRuleModelListByAreaClassId(int areaClassId)
		{
			List<ModelRule> rules = new List<ModelRule>();
			DataTable dt = dal.GetRuleListInAreaClass(areaClassId);
			// A null or empty table gives an empty list, never null.
			if (dt != null && dt.Rows.Count > 0) {
				foreach (DataRow dr in dt.Rows) {
					ModelRule rule = new ModelRule();
					DB2ModelConver.DataRow2Model(dr, rule, fields);
					rules.Add(rule);
				}
			}

			return rules;
		}

		/// <summary>
		/// 获得引用某规则的区域分类
		/// </summary>
		/// <param name="ruleId">规则ID</param>
		/// <returns>DataTable</returns>
		public DataTable GetAreaClassByRuleId(int ruleId)
		{
			return dal.GetAreaClassByRuleId(ruleId);
		}

		/// <summary>
		/// 新增一规则；成功返回1；失败返回0；重名返回-2；参数为空返回-1
		/// </summary>
		/// <param name="rule">规则model</param>
		/// <param name="ruleInfoList">规则子项</param>
		/// <returns>添加成功返回1;添加失败返回0;重名添加返回-2;参数为空返回-1</returns>
		public int AddRule(ModelRule rule, List<ModelRuleInfo> ruleInfoList)
		{
			// The codes are checked in this order: -1 for a null argument, -2 when the name
			// exists, and 0 when the rule insert reports 0. Otherwise the item insert decides
			// between 1 and 0.
			if (rule == null || ruleInfoList == null) {
				return -1;
			}
			if (dal.RuleIsExist(rule.RuleName)) {
				return -2;
			}
			if (0 == dal.AddRule(rule)) {
				return 0;
			}

			// The new rule's Id is read back by its name and written into every item before they
			// are inserted.
			int ruleId = dal.GetRuleId(rule.RuleName);

			foreach (ModelRuleInfo model in ruleInfoList) {
				model.RuleId = ruleId;
			}
			// When the item insert fails, 0 is returned and the rule row added above is not
			// removed here.
			return (ruleInfoDLL.AddRuleInfo(ruleInfoList) ? 1 : 0);
		}

		/// <summary>
		/// 更该规则
		/// </summary>
		/// <param name="rule">规则model</param>
		/// <param name="ruleInfoList">规则子项</param>
		/// <returns>布尔值</returns>
		public bool Update(ModelRule rule, List<ModelRuleInfo> ruleInfoList)
		{
			// A true result stops the update, so a false return covers both this check and a
			// failed UpdateRule.
			if (dal.RuleIsExist(rule.RuleName, rule.Id)) {
				return false;
			}
			return dal.UpdateRule(rule, ruleInfoList);
		}

		/// <summary>
		/// 根据Id, 删除该规则
		/// </summary>
		/// <param name="ruleId">规则Id</param>
		/// <returns>布尔值</returns>
		public bool Delete(int ruleId)
		{
			return dal.DeleteRule(ruleId);
		}
	}
}
