/*
 * Business-layer wrapper for member cards that holds one data-access object and mostly forwards
 * calls to it unchanged. It adds some logic of its own. Before inserting or updating, it runs
 * duplicate checks and turns them into integer result codes. It builds XML reminder payloads for
 * birthday, expired and inactive members. It maps query rows onto ModelMemCard through
 * DB2ModelConver.DataRow2Model, using per-method field lists, and attaches the matching card level
 * loaded from CardLevel. Read methods return null when the data layer yields no usable row, so
 * callers must null-check.
 */
using System;
using System.Data;
using System.Text;
using JaldaLio.Common;
using System.Collections;
using System.Collections.Generic;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.BLL 
{
	/// <summary>
	/// MemCard
	/// </summary>
	public class MemCard
	{
         /// <summary>
         /// Every method goes through this single data-access instance. It is created along with
         /// the business object, so each new MemCard gets its own.
         /// </summary>
         private readonly JaldaLio.CysaLix.DAL.MemCard dal=new JaldaLio.CysaLix.DAL.MemCard();
		public MemCard()
		{
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(JaldaLio.CysaLix.Model.ModelMemCard model)
		{
			// Result codes come from Exists on the not-found path: only a value of 1 lets the
			// insert run, and then 1 means inserted and 0 means the insert failed.
			int result ;
			// Only the card number is checked here; mobile and the third identifier are passed as
			// empty strings, so duplicates of those are not looked for on this path.
			int Istrue=Exists(model.CardID,"","");
            if (Istrue == 1)
			{
				 if(dal.Add(model))
				 {
                    result= 1;
				 }
				 else
				 {
			        result =0;
				 }									
			}
			else
			{
                // Any code other than 1 from Exists is handed back as-is, so the caller sees the
                // same values the three-argument Exists produces.
                result = Istrue;
			}
			return result;
		}

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="cardList"></param>
        /// <returns></returns>
        public bool Add(List<ModelMemCard> cardList,TransProcess transDele)
        {
           // The transTele-style delegate is not used here; it is passed straight through, so any
           // progress reporting or transaction handling happens inside the data layer.
           return dal.Add(cardList, transDele);
        }

        /// <summary>
        /// 增加一条数据 返回-1=会员账号存在 0=会员手机号存在 1=成功
        /// </summary>
        public int Add(JaldaLio.CysaLix.Model.ModelMemCard model, Hashtable customHash,
            List<ModelCardByCount> countList, List<ModelRechargeLog> recList, List<ModelPointLog> pointList,
            List<ModelRemindRule> listRemindRule)
        {
            // All three identifiers are checked in one call. Per the summary, -1 means the card
            // account exists and 0 means the mobile exists; either value returns before any write.
            int result = Exists(model.CardID, model.Mobile, model.CardmianID);
            if (result != 1)
            {
                return result;
            }
            // The member row and its custom fields, count cards, recharge, point and remind-rule
            // lists all go to one data-layer call. The data layer decides whether they succeed or
            // fail together.
            bool istrue = dal.Add(model, customHash, countList, recList, pointList, listRemindRule);
            if (istrue)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 绑定会员等级
        /// </summary>
        /// <param name="memInfo">对象实体</param>
        public void BindMemLevel(ModelMemCard memInfo)
        {
            // The full level list is reloaded on every call; for large batches, callers may prefer
            // loading it once and matching themselves.
            List<ModelCardLevel> levelList = new CardLevel().GetCardLevelList();
            // A null or empty level list leaves memInfo.CardLevel exactly as it was rather than
            // clearing it.
            if (levelList == null)
            {
                return;
            }
            if (levelList.Count <= 0)
            {
                return;
            }
            // The first level whose ID equals memInfo.LevelID wins; if none matches, CardLevel is
            // left unchanged.
            foreach (ModelCardLevel model in levelList)
            {
                if (model.ID != memInfo.LevelID)
                {
                    continue;
                }
                memInfo.CardLevel = model;
                break;
            }
        }

        /// <summary>
        /// 升级会员卡
        /// </summary>
        /// <param name="memInfo">原有信息</param>
        /// <param name="newCardID">新的信息</param>
        /// <param name="newPwd">密码</param>
        /// <returns></returns>
        public bool ChangeCard(ModelMemCard memInfo, string newCardID, string newPwd)
        {
            return dal.ChangeCard(memInfo, newCardID, newPwd);
        }

        /// <summary>
        /// 创建散客会员卡
        /// </summary>
        public void CreateTravelerCard()
        {
            dal.CreateTravelerCard();
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID,string cardID)
		{
			return dal.Delete(ID,cardID);
		}

        /// <summary>
        /// 会员批量删除
        /// </summary>
        /// <param name="deleteLog"></param>
        /// <param name="cardLog"></param>
        /// <returns></returns>
        public bool Delete(string deleteLog,string cardLog)
        {
            return dal.Delete(deleteLog, cardLog);
        }

		/// <summary>
		/// 检查卡号是否存在
		/// </summary>
		public bool Exists(string cardId)
		{
			return dal.Exists(cardId);
		}

		/// <summary>
		/// 检查手机号是否存在
		/// </summary>
		public int Exists(int id,string mobile)
		{
			return dal.Exists(id,mobile);
		}

        /// <summary>
        /// 检查会员是否存在
        /// </summary>
        /// <param name="cardID"></param>
        /// <param name="mobile"></param>
        /// <param name="cardmianID"></param>
        /// <returns></returns>
        public int Exists(string cardID, string mobile, string cardmianID)
        {
            return dal.Exists(cardID, mobile, cardmianID);
        }

        /// <summary>
        /// 当天会员生日
        /// </summary>
        public ModelRemindLog GetBirthdayMember(DateTime dateTime)
        {
            // Only the first table of the returned DataSet is read. No rows means no reminder, and
            // the method returns null instead of an empty log.
            DataTable table = dal.GetListWhereDate(dateTime).Tables[0];
            if (table.Rows.Count == 0)
            {
                return null;
            }
            StringBuilder builder = new StringBuilder();
            string title = string.Format("系统提醒:今天是{0},今天过生日的会员有:", dateTime.ToString("yyyy年MM月dd日"));
            // The payload is an XML string: a root element holding one content title, then one R
            // element per member. Each R contains C elements carrying a label in Text and the
            // column value in Value.
            builder.Append("<root><content>" + title + "</content>");
            foreach (DataRow row in table.Rows)
            {
                builder.Append("<R>");
                builder.Append("<C Text=\"会员卡号\" Value=\"" + row["CardID"].ToString() + "\" />");
                // Only the name is XML-escaped; card number, balance, total spend and points are
                // written raw into the attribute, so they must not contain quotes or angle
                // brackets.
                builder.Append("<C Text=\"姓名\" Value=\"" + System.Security.SecurityElement.Escape(row["Name"].ToString()) + "\" />");
                builder.Append("<C Text=\"账户余额\" Value=\"" + row["Money"].ToString() + "\" />");
                builder.Append("<C Text=\"累计消费\" Value=\"" + row["TotalMoney"].ToString() + "\" />");
                builder.Append("<C Text=\"积分\" Value=\"" + row["Point"].ToString() + "\" />");
                builder.Append("</R>");
            }
            builder.Append("</root>");
            ModelRemindLog log = new ModelRemindLog();
            log.Title = "今日生日自动提醒";
            log.Content = builder.ToString();
            return log; 
        }

        /// <summary>
        /// 获取当天生日所有会员
        /// </summary>
        public DataTable GetBirthdayMemberList(DateTime Date)
        {
            // The year is ignored, so a birthday matches on the same month and day in any year.
            // Only members with EnableBirthday equal to 0 are included.
            string strWhere = string.Format("( EnableBirthday=0 and month(Birthday)='{0}' and day(Birthday)='{1}')", Date.Date.Month, Date.Date.Day);
            return dal.GetList(strWhere).Tables[0];
        }

        /// <summary>
        /// 获取生日会员
        /// </summary>
        /// <param name="Date1"></param>
        /// <param name="Date2"></param>
        /// <returns></returns>
        public DataTable GetBirthdayMemberList(DateTime Date1,DateTime Date2)
        {
            string sql=string.Empty;
            // Birthdays are compared as month*100+day, so March 5 becomes 305. A start month later
            // than the end month is treated as a range that wraps past year end.
            if (Date1.Month > Date2.Month)
            {
                // For example, Date1 in December on day 20 and Date2 in January on day 10 give >=
                // 1220 or <= 110. Because SQL binds AND before OR, the <> 0 test applies only to
                // the second comparison.
                sql = "month(Birthday)*100+day(Birthday) >= {0}*100+{1} or month(Birthday)*100+day(Birthday)<={2}*100+{3} and month(Birthday)*100+day(Birthday) <> 0";
            }
            else
            {
                // Within the same year, both ends are inclusive: April 1 to April 30 becomes
                // between 401 and 430.
                sql = "month(Birthday)*100+day(Birthday) between {0}*100+{1} and {2}*100+{3}";
            }
            sql = string.Format(sql, Date1.Month, Date1.Day, Date2.Month, Date2.Day);
            return dal.GetList(sql).Tables[0];
        }

        /// <summary>
        /// 获取过期会员
        /// </summary>
        public ModelRemindLog GetDeadlineMember()
        {
            // This uses the same reminder XML layout as the birthday reminder, but with mobile and
            // points columns, and the title carries the member count.
            DataTable table = dal.GetDeadlineMember().Tables[0];
            if (table.Rows.Count == 0)
            {
                return null;
            }
            StringBuilder builder = new StringBuilder();
            string title = string.Format("系统提醒:以下是过期的会员共: {0} 位.", table.Rows.Count);
            builder.Append("<root><content>" + title + "</content>");
            foreach (DataRow row in table.Rows)
            {
                builder.Append("<R>");
                builder.Append("<C Text=\"会员卡号\" Value=\"" + row["CardID"].ToString() + "\" />");
                builder.Append("<C Text=\"会员姓名\" Value=\"" + System.Security.SecurityElement.Escape(row["Name"].ToString()) + "\" />");
                builder.Append("<C Text=\"手机号码\" Value=\"" + row["Mobile"].ToString() + "\" />");
                builder.Append("<C Text=\"积分\" Value=\"" + row["Point"].ToString() + "\" />");
                builder.Append("</R>");
            }
            builder.Append("</root>");
            ModelRemindLog log = new ModelRemindLog();
            log.Title = "过期会员自动提醒";
            log.Content = builder.ToString();
            return log;
        }

        /// <summary>
        /// 获取会员信息
        /// </summary>
        public DataSet GetItemAll(int ID)
        {
            return dal.GetItemAll(ID);
        }

        /// <summary>
        /// 获取会员信息
        /// </summary>
        /// <param name="cardIDOrMobile">会员卡号 或者 手机号码</param>
        /// <param name="dtItem">查询结果</param>
        public ModelMemCard GetItemAll(string cardIDOrMobile, out DataTable dtItem)
        {
            // dtItem is always assigned, even when no member is found, so callers can still
            // inspect the raw table when the method returns null.
            dtItem = dal.GetItemAll(cardIDOrMobile).Tables[0];
            ModelMemCard model = new ModelMemCard();
            if (dtItem.Rows.Count > 0)
            {
                // Every row is mapped onto the same model object, so with several matches the
                // values from the last row processed are the ones left in place.
                foreach (DataRow row in dtItem.Rows)
                {
                    // This field list has no Sex or Remark, so a model from here leaves those
                    // properties at their defaults.
                    string[] fileds = new string[] { "ID", "CardID", "Password", "Name", "Mobile", "Photo", "LevelID", 
                        "Birthday_Month", "Birthday_Day", "BirthdayType", "IsPast", "PastTime", "Point", "Money", "TotalMoney", 
                        "OverCount", "State","IsPointAuto", "RefererID", "RefererCard", "RefererName", "CreateTime", "Email", "EnableBirthday", "Birthday", "IDCard", "v_zhiwen1", "v_zhiwen2", "v_zhiwen3" };
                    DB2ModelConver.DataRow2Model(row, model, fileds);
                }
                return model;
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		///获得数据列表
		/// </summary>
		public DataSet GetList()
		{
			return dal.GetList();
		}

		/// <summary>
		///获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string cardId, string memName, string mobile)
        {
            return dal.GetList(cardId, memName, mobile);
        }

		/// <summary>
		/// 获得查询分页数据(存储过程)
		/// </summary>
        public DataSet GetList(int PageSize, int PageIndex, ref int resCount, params string[] strWhere)
		{
            // The argument order changes on the way down: the filter strings come before resCount,
            // which the data layer fills with the total count.
            return dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
		}

        /// <summary>
        /// 获取会员列表
        /// </summary>
        public DataSet GetList(int number, string sort, bool isAsc, string strWhere)
        {
            return dal.GetList(number, sort, isAsc, strWhere);
        }

		/// <summary>
		///获得会员列表
		/// </summary>
		public DataSet GetListForSMS(string strWhere)
		{
			return dal.GetSMSList(strWhere);
		}

		/// <summary>
		/// 获得查询分页数据(SQL方式)
		/// </summary>
		public DataSet GetListss(int PageSize,int PageIndex,ref int resCount,params string[] strWhere)
		{
			return dal.GetListss(PageSize,PageIndex,strWhere,ref resCount);
		}
        
        /// <summary>
        /// 获取会员密码
        /// </summary>
        /// <param name="cardID">会员卡号</param>
        /// <returns>会员密码</returns>
        public string GetMemberPwd(string cardID)
        {
            return dal.GetMemberPwd(cardID);
        }

        /// <summary>
        /// 获取会员消费信息
        /// </summary>
        /// <param name="cardID">会员卡号</param>
        /// <returns>消费明细</returns>
        public ModelMemCard GetMemCardInfo(string cardID)
        {
           DataSet ds=dal.GetMemCardInfo(cardID);
           ModelMemCard model = null;
 
           // Exactly one row is required. Zero rows, or several rows for the same identifier, both
           // end in a null return.
           if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
           {
               model = new ModelMemCard();
               foreach (DataRow dr in ds.Tables[0].Rows)
               {
                   // Unlike GetItemAll, this list includes Remark, but it still leaves out Sex.
                   string[] fileds = new string[] { "ID", "CardID", "Password", "Name", "Mobile", "Photo", "LevelID", 
                        "Birthday_Month", "Birthday_Day", "BirthdayType", "IsPast", "PastTime", "Point", "Money", "TotalMoney", 
                        "OverCount", "State","IsPointAuto", "RefererID", "RefererCard", "RefererName", "CreateTime", "Email", "Remark", "EnableBirthday", "Birthday", "IDCard", "v_zhiwen1", "v_zhiwen2", "v_zhiwen3" };

                   DB2ModelConver.DataRow2Model(dr, model, fileds);
               }
           }
 
            // The level is resolved here inline, the same way BindMemLevel does it; if no level ID
            // matches, CardLevel stays unset.
            if (model!=null)//查询出会员
           {
               List<ModelCardLevel> cardLKevelList = new CardLevel().GetCardLevelList();

               if (cardLKevelList!=null)
               {
                   foreach (ModelCardLevel item in cardLKevelList)
                   {
                       if (model.LevelID==item.ID)
                       {
                           model.CardLevel = item;
                           break;
                       }
                   }
               }

               return model;
           }
           return null;
      }
        
        /// <summary>
        /// 获取会员信息-根据卡号或手机号
        /// </summary>
        /// <param name="cardOrMobile"></param>
        /// <returns></returns>
        public DataTable GetMemCardInfoByCardIdOrMobile(string cardOrMobile)
        {
            DataTable dt;
            // This uses the same data-layer lookup as GetMemCardInfo, but returns the raw table
            // rather than a model.
            DataSet tempDs = dal.GetMemCardInfo(cardOrMobile);
            // Ambiguous lookups return null: a value that matches more than one member gives more
            // than one row.
            if ((tempDs != null) && (tempDs.Tables[0] != null) && (tempDs.Tables[0].Rows.Count == 1))
            {
                dt = tempDs.Tables[0];
            }
            else
            {
                dt = null;
            }
            return dt;
        }

        /// <summary>
        /// 获取该等级的顾客id
        /// </summary>
        /// <param name="levelID">会员等级ID</param>
        /// <returns>该等级的会员ID 都在若名字符格式 例如’1001‘,'1002',</returns>
        public string GetMemIDByLevelID(int levelID)
        {
            return dal.GetMemIDByLevelID(levelID);
        }

        /// <summary>
        /// 根据会员信息查会员id
        /// </summary>
        /// <param name="SearchInfo"></param>
        /// <returns>该等级的会员ID 都在若名字符格式 例如’1001‘,'1002',</returns>
        public string GetMemIDBySearchInfo(string SearchInfo)
        {
            return dal.GetMemIDBySearchInfo(SearchInfo);
        }

        /// <summary>
        /// 获取推荐人列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetMemRecommendList(string sql)
        {
            return dal.GetMemRecommendList(sql);
        }
        
        /// <summary>
        /// 获取未消费3个月未消费会员
        /// </summary>
        public ModelRemindLog GetMemTime(int type)
        {
            // The type argument is passed only to the data layer. The reminder title text is fixed
            // and does not change with it.
            DataTable table = dal.GetNoConsumerMember(type).Tables[0];
            if (table.Rows.Count == 0)
            {
                return null;
            }
            // The count in the title is the row count of the returned table.
            string title = "系统提醒:近三个月未消费的会员有" + table.Rows.Count + "人";
            StringBuilder builder = new StringBuilder();
            builder.Append("<root><content>" + title + "</content>");
            foreach (DataRow row in table.Rows)
            {
                builder.Append("<R>");
                builder.Append("<C Text=\"卡号\" Value=\"" + row["CardID"].ToString() + "\" />");
                builder.Append("<C Text=\"姓名\" Value=\"" + System.Security.SecurityElement.Escape(row["Name"].ToString()) + "\" />");
                builder.Append("<C Text=\"手机号码\" Value=\"" + row["Mobile"].ToString() + "\" />");
                builder.Append("<C Text=\"积分\" Value=\"" + row["Point"].ToString() + "\" />");
                // LastTime is written using the column value's default ToString, so its format
                // depends on the current culture.
                builder.Append("<C Text=\"上次消费时间\" Value=\"" + row["LastTime"].ToString() + "\" />");
                builder.Append("</R>");
            }
            builder.Append("</root>");
            ModelRemindLog log = new ModelRemindLog();
            log.Title = "未消费会员提醒";
            log.Content = builder.ToString();
            return log;
        }

        /// <summary>
        /// 获取会员余额总经
        /// </summary>
        public DataTable GetMemTotalMoney(int MemID)
        {
            DataTable table = null;
            DataSet set = dal.GetMemTotalMoney(MemID);
            // Any answer other than exactly one row, including an empty result, returns null.
            if ((set == null) || (set.Tables[0] == null) || (set.Tables[0].Rows.Count != 1))
            {
                return table;
            }
            table = set.Tables[0];
            return table;
        }

        /// <summary>
        /// 获取会员手机号码
        /// </summary>
        public DataSet GetMobileList()
        {
            return dal.GetMobileList();
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public JaldaLio.CysaLix.Model.ModelMemCard GetModel(int ID)
		{

			// Unlike GetMemCardInfo, the DataSet is not null-checked and any row count above zero
			// is accepted; with several rows, the last one processed is what remains.
			DataSet ds=dal.GetItem(ID);
            ModelMemCard model = null;             
			if(ds.Tables[0].Rows.Count>0)
			{
				model=new ModelMemCard();
				
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
                    // This is the only field list that includes MasterID and PastDay. It leaves
                    // out Remark, so Remark is not filled from this lookup.
                    string[] fileds = new string[] { "ID", "CardID", "Password", "Name", "Sex", "Mobile", "Photo", "LevelID", 
                        "Birthday_Month", "Birthday_Day", "BirthdayType", "IsPast", "PastTime", "Point", "Money", "TotalMoney", 
                        "OverCount", "State","IsPointAuto", "RefererID", "RefererCard", "RefererName", "CreateTime", "Email", "EnableBirthday", "Birthday", "MasterID", "PastDay", "IDCard", "v_zhiwen1", "v_zhiwen2", "v_zhiwen3" };

                    DB2ModelConver.DataRow2Model(dr, model, fileds);
				}		
			}
            return model;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public ModelMemCard GetModel(string cardID)
        {
            DataSet ds = dal.GetItem(cardID);
            ModelMemCard model = null;             
            if (ds.Tables[0].Rows.Count>0)
            {
                model=new ModelMemCard();
                
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Lookup by card number maps Sex and Remark but not MasterID or PastDay, so
                    // models from the two GetModel overloads differ in which properties are
                    // populated.
                    string[] fileds = new string[] { "ID", "CardID", "Password", "Name", "Sex", "Mobile", "Photo", "LevelID", 
                        "Birthday_Month", "Birthday_Day", "BirthdayType", "IsPast", "PastTime", "Point", "Money", "TotalMoney", 
                        "OverCount", "State","IsPointAuto", "RefererID", "RefererCard", "RefererName", "CreateTime", "Email", "Remark", "EnableBirthday", "Birthday", "IDCard", "v_zhiwen1", "v_zhiwen2", "v_zhiwen3" };

                    DB2ModelConver.DataRow2Model(dr, model, fileds);
                }		
            }
            return model;
        }

        /// <summary>
        /// 获取会员积分信息
        /// </summary>
        public int getPointByCardID(string cardid)
        {
            return dal.getPointByCardID(cardid);
        }

        /// <summary>
        /// 获取推荐人列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetRefererList(string strWhere)
        {
            return dal.GetRefererList(strWhere);
        }

        /// <summary>
        /// 获取推荐人列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetRefererLists(string strWhere)
        {
            return dal.GetRefererLists(strWhere);
        }

        /// <summary>
        /// 获取会员报表
        /// </summary>
        /// <returns></returns>
        public DataSet GetReportList(string condition)
        {
            return dal.GetReportList(condition);
        }

        /// <summary>
        /// 获取当天过期的会员
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public DataTable GetSendPastSmsMemList(DateTime Date)
        {
            // This selects members with a mobile number, the IsPast flag set to 1, and an expiry
            // whose year, month and day all equal the given date; the time of day is ignored.
            string strWhere = string.Format("( Mobile<>'' and IsPast=1 and year(PastTime)='{0}' and month(PastTime)='{1}' and day(PastTime)='{2}')", Date.Date.Year, Date.Date.Month, Date.Date.Day);
            return dal.GetList(strWhere).Tables[0];
        }

        /// <summary>
        /// 充值处理过程
        /// </summary>
        public bool MemMoneyChnage(ModelMemCard model, decimal money)
        {
            return dal.MemMoneyChnage(model, money);
        }

        /// <summary>
        /// 添加散客会员
        /// </summary>
        public ModelMemCard NewGetModel(string cardID)
        {
            // This reads through NewGetItem rather than GetItem. It returns null on no rows and
            // otherwise maps the same fields as GetModel by card number, minus Sex.
            DataSet dsMem = dal.NewGetItem(cardID);
            ModelMemCard model = null;
            if (dsMem.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            model = new ModelMemCard();
            foreach (DataRow row in dsMem.Tables[0].Rows)
            {
                string[] fields = new string[] { "ID", "CardID", "Password", "Name", "Mobile", "Photo", "LevelID", 
                        "Birthday_Month", "Birthday_Day", "BirthdayType", "IsPast", "PastTime", "Point", "Money", "TotalMoney", 
                        "OverCount", "State","IsPointAuto", "RefererID", "RefererCard", "RefererName", "CreateTime", "Email", "Remark", "EnableBirthday", "Birthday", "IDCard", "v_zhiwen1", "v_zhiwen2", "v_zhiwen3" };
                DB2ModelConver.DataRow2Model(row, model, fields);
            }
            return model;
        }

        /// <summary>
        /// 积分处理过程
        /// </summary>
        public bool PointChange(ModelMemCard model, int type,decimal point)
        {
            return dal.PointChange(model, type, point);
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(JaldaLio.CysaLix.Model.ModelMemCard model, Hashtable customHash, 
            List<ModelRemindRule> listRemindRule) 
		{
            // The mobile-duplicate check runs only when a mobile is supplied. The member's own ID
            // is passed so the data layer can compare against other members.
            if (model.Mobile != string.Empty)
            {
                // Only -1 from the mobile check blocks the update; every other value continues to
                // the write.
                if (Exists(model.ID, model.Mobile) == -1)
                {
                    return -1;
                }
            }
			// The member row, custom fields and remind rules are written in one data-layer call. A
			// true result gives 1 and a false result gives 0.
			if(dal.Update(model, customHash,listRemindRule))
			{
				return  1;
			}
			else
			{
				return  0;
			}
		}

        /// <summary>
        /// 升级会员
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="levelID"></param>
        public void UpdateLevel(int ID, int levelID)
        {
            dal.UpdateLevel(ID, levelID);
        }

        /// <summary>
        /// 根据id更新会员余额
        /// </summary>
        public void UpdateMemMoney(int id, decimal money)
        {
            dal.UpdateMemMoney(id, money);
        }

        /// <summary>
        /// 修改会员密码
        /// </summary>
        /// <param name="id">会员编号</param>
        /// <param name="newPwd">新密码</param>
        /// <returns>成功或失败</returns>
        public bool UpdateMemPwd(int id, string newPwd)
        {
            // The data layer returns an integer; success is reported only when it equals exactly
            // 1, so 0 or any other number counts as failure.
            return dal.UpdateMemPwd(id, newPwd) == 1;
        }

        /// <summary>
        /// 更状态
        /// </summary>
        public void UpdatePastMemState(DateTime NowTime, int state, int IsPast)
        {
            // The date, target state and IsPast flag are all passed through; the filtering of
            // which members change is done by the data layer.
            dal.UpdatePastMemState(NowTime, state, IsPast);
        }

        /// <summary>
        /// 更新会员状态
        /// </summary>
        public void UpdateState(int ID, int state)
        {
            dal.UpdateState(ID, state);
        }

        /// <summary>
        /// 弹框点击确定，做会员积分清零
        /// </summary>
        /// <param name="listCard"></param>
        public bool UpdateZero(List<string> listCard)
        {
            // Points are cleared only for the card numbers listed; the data layer's bool tells the
            // caller whether it succeeded.
            return dal.UpdateZero(listCard);
        }

        /// <summary>
        /// 更新所有积分为0
        /// </summary>
        public void UpdateZeroAll()
        {
            // This overload passes no log text, while the other one forwards a deleteLog string to
            // the data layer.
            dal.UpdateZeroAll();
        }

        /// <summary>
        /// 会员积分清零
        /// </summary>
        public void UpdateZeroAll(string deleteLog)
        {
            dal.UpdateZeroAll(deleteLog);
        }

        /// <summary>
        /// 按状态获取会员列表
        /// </summary>
        public List<ModelMemCard> getAllPhoneOfMemberByStatus(int status)
        {
            List<ModelMemCard> retList = new List<ModelMemCard>();
            // The status is formatted straight into the filter, for example status 2 gives
            // State=2.
            string strWhere = string.Format("State={0}", status);
            // A status of -1 means no filter: the empty condition asks the data layer for all
            // members.
            if (status == -1)
            {
                strWhere = string.Empty;
            }

            DataSet dataSetRecord = dal.GetList(strWhere );
            //检查DataSet是否有效
            if (dataSetRecord == null || dataSetRecord.Tables.Count == 0)
            {
                return null;
            }

            DataTable dataTable = dataSetRecord.Tables[0];

            ModelMemCard item = null;
            foreach (DataRow row in dataTable.Rows)
            {
                // Rows are converted by the data layer's own DataRowToModel, not by the field
                // lists used above, and rows that convert to null are skipped.
                item = dal.DataRowToModel(row);
                if (item != null)
                {
                    retList.Add(item);
                }
            }

            return retList;
        }
        #endregion
    }
}
