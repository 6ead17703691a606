/*
 * Builds SMS text for member-card events by loading a template row from the SmsTemplate list and
 * replacing its brace placeholders with values from a ModelMemCard, call arguments and the current
 * time. Most methods first return early when sending is switched off, the member is null or the
 * mobile number fails validation. Each method then selects its template by ID, needs exactly one
 * matching row, and applies a fixed series of StringBuilder.Replace calls. No state is kept
 * between calls, and every call reloads the template list. ProcessTemplate_Jici also looks up the
 * remaining count and writes it back onto the member object it was given.
 */
using System.Linq;
using System.Text;
using JaldaLio.CysaLix.Model;
using JaldaLio.Modules;

namespace JaldaLio.SMS
{
    /// <summary>
    /// Holds only static methods and no fields, so calls can be made in any order and from any
    /// caller.
    /// </summary>
    public class SMSTemplateFunction
    {
        /// <summary>
        /// 批量充值时的消费模板
        /// </summary>
        /// <param name="memInfo">充值会员</param>
        /// <param name="money">充值金额</param>
        /// <param name="typeID">模板ID</param>
        public static string GetSMSContentForTemplate(ModelMemCard memInfo, decimal money, int typeID, int changePoint)
        {
            #region 参数验证
            // Checking the global switch first means that when sending is off the method returns
            // an empty string before it queries the database.
            if (JaldaLio.Modules.ZENRARENConfig.isSendSMS == false)
                return "";

            if (memInfo == null)
                return "";

            // A member whose Mobile fails validation gets an empty result, even when a template
            // exists.
            if (!JaldaLio.Common.StringPlus.IsRightfulMobile(memInfo.Mobile))
                return "";

            // Loads the whole template table, then filters it with a DataTable.Select expression;
            // typeID 3 gives the filter "ID=3". Because typeID is an int, the expression is always
            // a plain numeric comparison.
            System.Data.DataRow[] drSmsTemplate = new CysaLix.BLL.SmsTemplate().GetList().Tables[0].Select("ID=" + typeID);
            // Zero matching rows and duplicate rows for the same ID both end in an empty string.
            if (drSmsTemplate.Length != 1)
                return "";
            #endregion

            // The template text is read with ToString, so a DBNull TempContent becomes an empty
            // string and the method returns "".
            StringBuilder strb = new StringBuilder(drSmsTemplate[0]["TempContent"].ToString());
            //{Date}、{CardID}、{LCardID}、{Name}、{Money}、{Count}、{Date}
            strb.Replace("{Date}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            // Replace order matters only in one way: text already inserted is scanned by later
            // Replace calls, so a name containing a later placeholder such as {Money} would also
            // be substituted.
            strb.Replace("{Time}", System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
            strb.Replace("{CardID}", memInfo.CardID);
            // {LCardID} keeps the last three characters of the card number: "A001234" becomes
            // "234", and a card number of three characters or fewer, such as "12", is used whole.
            strb.Replace("{LCardID}", memInfo.CardID.Length > 3 ? memInfo.CardID.Substring(memInfo.CardID.Length - 3) : memInfo.CardID);
            strb.Replace("{Name}", memInfo.Name);
            // {TempMoney} is the amount passed in, formatted with two decimals, so 12.5 becomes
            // "12.50". The decimal separator follows the current culture.
            strb.Replace("{TempMoney}", money.ToString("0.00"));
            // {Money} is the member's stored balance, which is separate from the money argument.
            strb.Replace("{Money}", memInfo.Money.ToString("0.00"));
            strb.Replace("{Count}", memInfo.OverCount.ToString());
            strb.Replace("{Point}", memInfo.Point.ToString());
            // {TempPoint} carries the point change passed by the caller.
            strb.Replace("{TempPoint}", changePoint.ToString());

            return strb.ToString();
        }

        /// <summary>
        /// 批量充值时的消费模板
        /// </summary>
        /// <param name="memInfo">充值会员</param>
        /// <param name="money">充值金额</param>
        /// <param name="typeID">模板ID</param>
        public static string GetSMSContentForTemplate(ModelMemCard memInfo, decimal money, int typeID)
        {
            #region 参数验证
            // Runs the same steps as the overload that takes changePoint, except that {TempPoint}
            // is always filled with "0".
            if (JaldaLio.Modules.ZENRARENConfig.isSendSMS == false)
                return "";

            if (memInfo == null)
                return "";

            if (!JaldaLio.Common.StringPlus.IsRightfulMobile(memInfo.Mobile))
                return "";

            System.Data.DataRow[] drSmsTemplate = new CysaLix.BLL.SmsTemplate().GetList().Tables[0].Select("ID=" + typeID);
            if (drSmsTemplate.Length != 1)
                return "";
            #endregion

            StringBuilder strb = new StringBuilder(drSmsTemplate[0]["TempContent"].ToString());
            //{Date}、{CardID}、{LCardID}、{Name}、{Money}、{Count}、{Date}
            strb.Replace("{Date}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            strb.Replace("{Time}", System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
            strb.Replace("{CardID}", memInfo.CardID);
            strb.Replace("{LCardID}", memInfo.CardID.Length > 3 ? memInfo.CardID.Substring(memInfo.CardID.Length - 3) : memInfo.CardID);
            strb.Replace("{Name}", memInfo.Name);
            strb.Replace("{TempMoney}", money.ToString("0.00"));
            strb.Replace("{Money}", memInfo.Money.ToString("0.00"));
            strb.Replace("{Count}", memInfo.OverCount.ToString());
            strb.Replace("{Point}", memInfo.Point.ToString());
            // A fixed "0" takes the place of a point change, so templates that show {TempPoint}
            // still read cleanly.
            strb.Replace("{TempPoint}", "0");

            return strb.ToString();
        }

        /// <summary>
        /// 批量充值时的充值模板
        /// </summary>
        /// <param name="memInfo">充值会员</param>
        /// <param name="money">充值金额</param>
        /// <param name="typeID">模板ID</param>
        public static string GetSMSContentForTemplate_jicichongzhi(ModelMemCard memInfo, decimal money, int typeID, int counts)
        {
            #region 参数验证
            // Follows the same steps as GetSMSContentForTemplate, but fills {TempCount} with
            // counts instead of filling {TempPoint}. Any {TempPoint} left in this template stays
            // as literal text.
            if (JaldaLio.Modules.ZENRARENConfig.isSendSMS == false)
                return "";

            if (memInfo == null)
                return "";

            if (!JaldaLio.Common.StringPlus.IsRightfulMobile(memInfo.Mobile))
                return "";

            System.Data.DataRow[] drSmsTemplate = new CysaLix.BLL.SmsTemplate().GetList().Tables[0].Select("ID=" + typeID);
            if (drSmsTemplate.Length != 1)
                return "";
            #endregion

            StringBuilder strb = new StringBuilder(drSmsTemplate[0]["TempContent"].ToString());
            //{Date}、{CardID}、{LCardID}、{Name}、{Money}、{Count}、{Date}
            strb.Replace("{Date}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            strb.Replace("{Time}", System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
            strb.Replace("{CardID}", memInfo.CardID);
            strb.Replace("{LCardID}", memInfo.CardID.Length > 3 ? memInfo.CardID.Substring(memInfo.CardID.Length - 3) : memInfo.CardID);
            strb.Replace("{Name}", memInfo.Name);
            strb.Replace("{TempMoney}", money.ToString("0.00"));
            strb.Replace("{Money}", memInfo.Money.ToString("0.00"));
            strb.Replace("{Count}", memInfo.OverCount.ToString());
            strb.Replace("{Point}", memInfo.Point.ToString());
            // counts is the number added in this operation, while {Count} above shows the member's
            // OverCount.
            strb.Replace("{TempCount}", counts.ToString());

            return strb.ToString();
        }

        /// <summary>
        /// 处理次卡短信模板
        /// </summary>
        /// <param name="counts">充值次数</param>
        /// <param name="memInfo">充值会员</param>
        public static string ProcessTemplate_Jici(ModelMemCard memInfo, int counts, int changepoint)
        {
            // 参数验证
            if (JaldaLio.Modules.ZENRARENConfig.isSendSMS == false)
                return "";

            // The remaining count is fetched and stored on memInfo before the template is checked,
            // so the caller's object is changed even when the method returns "".
            if (memInfo == null)
                return "";

            if (!JaldaLio.Common.StringPlus.IsRightfulMobile(memInfo.Mobile))
                return "";

            // 获取次卡剩余
            int cishu = new CysaLix.BLL.CardByCount().GetCountNumber(memInfo.CardID);
            // 保存值到会员
            memInfo.OverCount = cishu;

            // The template ID is fixed at 5 instead of being passed in.
            System.Data.DataRow[] drSmsTemplate = new CysaLix.BLL.SmsTemplate().GetList().Tables[0].Select("ID=5");
            if (drSmsTemplate.Length != 1)
                return "";

            StringBuilder strb = new StringBuilder(drSmsTemplate[0]["TempContent"].ToString());
            strb.Replace("{Date}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            strb.Replace("{Time}", System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
            strb.Replace("{CardID}", memInfo.CardID);
            strb.Replace("{LCardID}", memInfo.CardID.Length > 3 ? memInfo.CardID.Substring(memInfo.CardID.Length - 3) : memInfo.CardID);
            strb.Replace("{Name}", memInfo.Name);
            strb.Replace("{TempCount}", counts.ToString());
            strb.Replace("{Money}", memInfo.Money.ToString("0.00"));
            // {Count} now shows the value just fetched from CardByCount, not whatever OverCount
            // held before the call.
            strb.Replace("{Count}", memInfo.OverCount.ToString());
            strb.Replace("{Point}", memInfo.Point.ToString());
            // {TempPoint} comes from changepoint here, so this template can report both a count
            // change and a point change.
            strb.Replace("{TempPoint}", changepoint.ToString());

            return strb.ToString();
        }

        /// <summary>
        /// 处理会员注册模板
        /// </summary>
        /// <param name="memInfo">会员信息</param>
        public static string ProcessTemplate_RegisterSms(ModelMemCard memInfo)
        {
            #region 参数验证
            // The registration method does not check the send switch. It returns "1" for a null
            // member or a bad mobile but "" for a missing template, so callers can tell the two
            // cases apart.
            if (memInfo == null)
                return "1";

            if (!JaldaLio.Common.StringPlus.IsRightfulMobile(memInfo.Mobile))
                return "1";

            System.Data.DataRow[] drSmsTemplate = new CysaLix.BLL.SmsTemplate().GetList().Tables[0].Select("ID=6");
            if (drSmsTemplate.Length != 1)
                return "";

            #endregion
            StringBuilder strb = new StringBuilder(drSmsTemplate[0]["TempContent"].ToString());
            // Only {Time}, {CardID} and {Name} are filled, so any other placeholder in template 6
            // remains as written.
            strb.Replace("{Time}", System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
            strb.Replace("{CardID}", memInfo.CardID);
            strb.Replace("{Name}", memInfo.Name);
            return strb.ToString();
        }

        /// <summary>
        /// 处理补发短信模板
        /// </summary>
        /// <param name="meminfo">会员信息对象</param>
        public static string ProcessTemplate_SendPastSms(ModelMemCard meminfo)
        {
            // Has no null or mobile checks, so meminfo must not be null; its CardID is read
            // without a guard below.
            System.Data.DataRow[] drTemplate = new CysaLix.BLL.SmsTemplate().GetList().Tables[0].Select("ID=9");
            if (drTemplate.Length != 1)
                return "";

            StringBuilder strb = new StringBuilder(drTemplate[0]["TempContent"].ToString());

            // {PastTime} is filled with today's date, not with any date taken from the member.
            strb.Replace("{PastTime}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            // Filling {LCardID} before {CardID} is harmless because neither placeholder text
            // contains the other.
            strb.Replace("{LCardID}", meminfo.CardID.Length > 3 ? meminfo.CardID.Substring(meminfo.CardID.Length - 3) : meminfo.CardID);
            strb.Replace("{CardID}", meminfo.CardID);

            return strb.ToString();
        }

        /// <summary>
        /// 处理积分短信模板
        /// </summary>
        /// <param name="memInfo">会员信息</param>
        /// <param name="point">积分数量</param>
        public static string ProcessTemplate_Point(ModelMemCard memInfo, int point)
        {
            #region 参数验证

            if (JaldaLio.Modules.ZENRARENConfig.isSendSMS == false)
                return "";

            if (memInfo == null)
                return "";

            if (!JaldaLio.Common.StringPlus.IsRightfulMobile(memInfo.Mobile))
                return "";

            // The point template is fixed at ID 4.
            System.Data.DataRow[] drSmsTemplate = new CysaLix.BLL.SmsTemplate().GetList().Tables[0].Select("ID=4");
            if (drSmsTemplate.Length != 1)
                return "";
            #endregion

            StringBuilder strb = new StringBuilder(drSmsTemplate[0]["TempContent"].ToString());
            strb.Replace("{Date}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            strb.Replace("{Time}", System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
            strb.Replace("{CardID}", memInfo.CardID);
            strb.Replace("{LCardID}", memInfo.CardID.Length > 3 ? memInfo.CardID.Substring(memInfo.CardID.Length - 3) : memInfo.CardID);
            strb.Replace("{Name}", memInfo.Name);
            // {TempPoint} is the point amount passed in and {Point} is the member's stored total.
            // Neither placeholder's text contains the other, so their order does not matter.
            strb.Replace("{TempPoint}", point.ToString());
            strb.Replace("{Point}", memInfo.Point.ToString());

            return strb.ToString();
        }
    }
}
