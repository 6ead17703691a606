/*
 * Stores SMS templates in the SmsTemplate table through DbHelperOleDb, building the SQL text
 * directly and passing text values through EscapeSql. Add, Update and Delete report success only
 * when exactly one row is affected. UpdateSmsTemp restores the seven built-in templates with IDs 1
 * to 7 in one batch unless all seven already exist under their expected names.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using JaldaLio.CysaLix.DBUtility;

namespace JaldaLio.CysaLix.BLL
{
	/// <summary>
	/// 短信模板管理类
	/// </summary>
	public class SmsTemplate
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(Model.ModelSmsTemplate model)
		{
			StringBuilder strSql=new StringBuilder();
            // ID is not supplied, so the table assigns it.
            strSql.Append("Insert into SmsTemplate(TempName,TempContent) values('" + EscapeSql(model.TempName) + "','" + EscapeSql(model.TempContent) + "')");
            // Anything but exactly one affected row, including zero, gives false.
            return DbHelperOleDb.ExecuteSql(strSql.ToString()) == 1;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.ModelSmsTemplate model)
		{
			// The ID goes in as a bare number; an ID with no row affects 0 rows and so returns
			// false.
			string strSql=string.Format("Update SmsTemplate set TempName='{0}',TempContent='{1}' where ID={2}", 
                EscapeSql(model.TempName), EscapeSql(model.TempContent), model.ID);
			return DbHelperOleDb.ExecuteSql(strSql) == 1;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(int id)
		{
			string strSql="delete from SmsTemplate where ID="+id;
            return DbHelperOleDb.ExecuteSql(strSql) == 1;
		}

		/// <summary>
		/// 获得所有短信模板
		/// </summary>
        public DataSet GetList()
        {
            return DbHelperOleDb.Query("select * from SmsTemplate");
		}
        /// <summary>
        /// 获得ID大于8且不为11、12的短信模板
        /// </summary>
        public DataSet GetListT()
        {
            // Leaves out IDs 1 to 8 and 11 and 12, so the built-in templates 1 to 7 never appear
            // here.
            return DbHelperOleDb.Query("select * from SmsTemplate where id>8  and id not in(11,12)");
        }


        /// <summary>
        /// 按ID获取短信模板
        /// </summary>
        public DataSet GetListT(int smsType)
        {
            // smsType is used directly as the template ID.
            return DbHelperOleDb.Query("select * from SmsTemplate where id=" + smsType);
        }
		/// <summary>
		/// 更新短信模板
		/// </summary>
		public void UpdateSmsTemp()
		{
			// Each clause pairs an ID with its expected name, so the count reaches 7 only when all
			// built-ins are intact; a renamed ID 3 gives 6 and triggers the rebuild.
			if(DbHelperOleDb.Query("select ID from SmsTemplate where (ID=1 and TempName='消费短信') or (ID=2 and TempName='充值短信') or (ID=3 and TempName='充次短信') or (ID=4 and TempName='积分兑换') or (ID=5 and TempName='计次消费') or (ID=6 and TempName='会员登记') or (ID=7 and TempName='生日短信')").Tables[0].Rows.Count==7)return;
			ArrayList list=new ArrayList();
			// The delete must stay ahead of the inserts, since they reuse IDs 1 to 7; any edits to
			// those seven templates are replaced.
			list.Add("delete from SmsTemplate where ID in(1,2,3,4,5,6,7)");
			list.Add("insert into SmsTemplate([ID],TempName,TempContent) values(1,'消费短信','您尾号为{LCardID}的会员卡,于{Time}在本店消费{TempMoney}元,余额{Money}元,感谢您的光临!【示例美发店】')");
			list.Add("insert into SmsTemplate([ID],TempName,TempContent) values(2,'充值短信','您尾号为{LCardID}的会员卡,于{Time}在本店充值{TempMoney}元,余额{Money}元,感谢您的光临!【示例美发店】')");
			list.Add("insert into SmsTemplate([ID],TempName,TempContent) values(3,'充次短信','您尾号为{LCardID}的计次卡,于{Time}在本店充次{TempMoney}元,剩余{Count}次,感谢您的光临!【示例美发店】')");
			list.Add("insert into SmsTemplate([ID],TempName,TempContent) values(4,'积分兑换','您尾号为{LCardID}的会员卡,于{Time}在本店花费{TempPoint}分兑换礼品,剩余{Point}分,感谢您的光临!【示例美发店】')");
			list.Add("insert into SmsTemplate([ID],TempName,TempContent) values(5,'计次消费','您尾号为{LCardID}的会员卡,于{Time}在本店计次消费{TempCount}次,剩余{Count}次,感谢您的光临!【示例美发店】')");
				list.Add("insert into SmsTemplate([ID],TempName,TempContent) values(6,'会员登记','恭喜您!您于{Time}成为本店会员,会员卡号为{CardID},感谢您的光临!【示例美发店】')");
			list.Add("insert into SmsTemplate([ID],TempName,TempContent) values(7,'生日短信','您好,今天是您的生日,祝您生日快乐,心想事成!【示例美发店】')");
			DbHelperOleDb.ExecuteSqlTran(list);
		}

		private static string EscapeSql(string value)
		{
			// Null passes through unchanged; "it's" becomes "it''s".
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
