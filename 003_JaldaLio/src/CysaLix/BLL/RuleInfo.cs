/*
 * Reads rule items through the rule-item data layer, either as a raw DataTable or mapped into
 * ModelRuleInfo objects by DB2ModelConver with the fields list.
 */
using System.Collections.Generic;
using System.Data;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL
{ 
	public class RuleInfo
	{
		private readonly JaldaLio.CysaLix.DAL.RuleInfo dal = null;

		/// <summary>
		/// Both mapping methods copy these columns from each row.
		/// </summary>
		private readonly string[] fields = new string[] {
			"Id",
			"Start",
			"Stop",
			"Unit",
			"Price",
			"RuleId",
			"Sort",
			"CreateTime"
			};

		public RuleInfo()
		{
			dal = new JaldaLio.CysaLix.DAL.RuleInfo();
		}
		/// <summary>
		/// 根据规则ID获得规则子项
		/// </summary>
		public DataTable GetRuleInfoByRuleId(int ruleId)
		{
			return dal.GetRuleInfoByRuleId(ruleId);
		}

		/// <summary>
		/// 根据规则ID获得规则子项
		/// </summary>
		public List<ModelRuleInfo> GetRuleInfoModelByRuleId(int ruleId)
		{
			List<ModelRuleInfo> ruleInfos = new List<ModelRuleInfo>();
			DataTable dt = dal.GetRuleInfoByRuleId(ruleId);
			// Unlike the area-class lookup, no rows gives null rather than an empty list, so
			// callers must check for null.
			if (dt == null || dt.Rows.Count == 0) {
				return null;
			}

			foreach (DataRow dr in dt.Rows) {
				ModelRuleInfo ruleInfo = new ModelRuleInfo();
				DB2ModelConver.DataRow2Model(dr, ruleInfo, fields);
				ruleInfos.Add(ruleInfo);
			}
			return ruleInfos;
		}

		/// <summary>
		/// 根据所属区域的ID获得RuleInfo集合
		/// </summary>
		public List<ModelRuleInfo> GetRuleInfoModelListByAreaClassId(int areaClassId)
		{
			List<ModelRuleInfo> ruleInfos = new List<ModelRuleInfo>();
			DataTable dt = dal.GetRuleInfoListInAreaClass(areaClassId);
			// A null or empty table gives an empty list.
			if (dt != null && dt.Rows.Count > 0) {
				foreach (DataRow dr in dt.Rows) {
					ModelRuleInfo ruleInfo = new ModelRuleInfo();
					DB2ModelConver.DataRow2Model(dr, ruleInfo, fields);
					ruleInfos.Add(ruleInfo);
				}
			}

			return ruleInfos;
		}
	}
}
