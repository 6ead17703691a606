/*
 * Holds the program's global settings as public static fields and fills them from an INI store.
 * LoadZENRARENConfig reads an encrypted XML block from the config/arguments entry, decrypts it
 * with DESEncrypt and copies each attribute of its root element into a field through the typed
 * get...Value helpers; if decryption or parsing fails, it writes and uses a fallback block. It
 * also reads two plain list-field entries, an encrypted '|'-separated SMSAuth entry and an
 * encrypted email entry. UpdateAutoRemindField, UpdateDBBakField and UpdateAutoUpdateFiled each
 * decrypt the block, change attributes and write it back. LoadDefaultZENRARENConfig overwrites the
 * block, and none of these writers refresh the fields, so LoadZENRARENConfig must run again for
 * changes to show.
 */
using System;
using System.Text;
using System.Xml;
using JaldaLio.Common;
using JaldaLio.CysaLix.Model;
using DESEncrypt = JaldaLio.Common.DEncrypt.DESEncrypt;
using JaldaLio.CysaLix.BLL;
namespace JaldaLio.Modules
{
    /// <summary>
    /// ÃÃëÕâÀïË÷ÏëÏµÍ³µÄÈ«¾ÖÅäÖÃÏî
    /// </summary>
    public class ZENRARENConfig
    {
        /// <summary>
        /// ÊÇ·ñÕýÊ½°æ
        /// </summary>
        public static bool isNormal = true;
        /// <summary>
        /// ÏÔÊÒÊý£¨»áÔ±£©ÏÞÖÆ
        /// (²»±£ÁôµÄ¹¦ÄÜ&&À©Õ¹¹¦ÄÜ×îºóÒ»¶¨Òªµ÷Õû)
        /// </summary>
        public static int LimitNum = 20;
        /// <summary>
        /// ÏûºÄ¶©µ¥ÏÞÖÆ(00)
        /// (²»±£ÁôµÄ¹¦ÄÜ&&À©Õ¹¹¦ÄÜ×îºóÒ»¶¨Òªµ÷Õû)
        /// </summary>
        public static int LimitOrderNum = 200;
        /// <summary>
        /// ÏÔÊ¾°æ±¾ºÅ
        /// (²»±£ÁôµÄ¹¦ÄÜ&&À©Õ¹¹¦ÄÜ×îºóÒ»¶¨Òªµ÷Õû)
        /// </summary>
        public static string VesionInfo = "3.0";

        #region ÏµÍ³ÅäÖÃ
        /// <summary>
        /// LoadZENRARENConfig never assigns these three Soft_ fields, so they keep their initial
        /// values; the loaded display flag is Sys_ShowGarmeRixMessage.
        /// </summary>
        public static bool Soft_ShowGarmeRixMessage = true;
        public static string Soft_GarmeRixUpdateInfo;
        public static string Soft_PrintAdMsg = "";
        #endregion
        #region ÇÞÌì¿ª¹Ø
        /// <summary>
        /// »áÔ±²é¿´¹¦ÄÜÁÐ
        /// </summary>
        public static string Face_MListField = "";
        /// <summary>
        /// ÉÌÆ·²é¿´¹¦ÄÜÁÐ
        /// </summary>
        public static string Face_GListField = "";
        /// <summary>
        /// ÏµÍ³ÌáÐÑ(µÇÂ¼ÏÔÊ¾ÐÅÏ¢ÁÐ±í)
        /// </summary>
        public static bool EnableSystemRemind = true;
        /// <summary>
        /// ÔÚÏµÍ³ÌáÐÑÀïÏÔÊ¾»áÔ±Éú»ÕÐÅÏ¢
        /// </summary>
        public static bool EnableRemindBirthday = true;
        /// <summary>
        /// ÔÚÏµÍ³ÌáÐÑÀïÏÔÊ¾»áÔ±²úÆ·ÐÅÏ¢
        /// </summary>
        public static bool EnableRemindProduct = true;
        /// <summary>
        /// ¿â´æÉÌÆ·±¨¾¯ÏÞ¶î
        /// </summary>
        public static int Remind_GoodsWarningNumber = 100;
        /// <summary>
        /// ×Ô¶¯·¢ËÍ¹ýÆÚ»áÔ±¶ÌÐÅÌáÐÑ(0) //Î´¼ÓÈë
        /// </summary>
        public static bool Remind_SendPastSms = false;
        /// <summary>
        /// ×Ô¶¯·¢ËÍ¹ýÆÚ»áÔ±¶ÌÐÅÊ±¼äÇ°×¼±¸ÌìÊý(0)£¬ÕâÊÇÒ»ÖÆÐÔÎÊÌâ£»
        /// </summary>
        public static int PastSmsSendDay = 5;
        /// <summary>
        /// ÊÇ·ñÆôÓÃÖ§³ÖÌØ¼Û»áÔ±(0)
        /// </summary>
        public static bool SysIsMemPrice = false;
        /// <summary>
        /// ÊÇ·ñÖ§³ÖÌØ¼ÛÈÕ(0)
        /// </summary>
        public static bool SysIsMemDay = false;
        /// <summary>
        /// ÌØ¼Û£¨×¼û£©ÈÕÀàÐÍ(0)(ÕâÊÇÒ»¸öºÜÉÙÓÃµÄÅäÖÃÏîÄ¿£¬²»ÓÃÇýÖð)
        /// </summary>
        public static int SysMemDayTimeType = 0;
        /// <summary>
        /// ÌØ¼ÛÈÕ¿ªÊ¼ÈÕÆÚ²ÎÊý(0)
        /// </summary>
        public static DateTime SysMemDayStartTime = DateTime.Now;
        /// <summary>
        /// ÌØ¼ÛÈÕ¿ªÊ¼½áÊøÈÕÆÚ(0)
        /// </summary>
        public static DateTime SysMemDayEndTime = DateTime.Now;
        /// <summary>
        /// ÌØ¼Û×¼ûÈÕÎª¸÷ÔÂ²ÎÊý(0)
        /// </summary>
        public static int SysMemDayMonthTime = 8;
        /// <summary>
        /// ÌØ¼Û×¼ûÈÕÕÛ¿Û£¨0-9£©(0)
        /// </summary>
        public static decimal SysMemDayDiscount = 9;
        /// <summary>
        /// ÏûºÄ½áÕÊºó¶ÔÏÔÊÒÊýÇåÁã
        /// </summary>
        public static bool Order_ComplededClearMem = false;
        /// <summary>
        /// ÔÊÐí¿ÍÈË²¦´ò¹¦ÄÜ
        /// </summary>
        public static bool Order_AllowTravelerMem = true;
        /// <summary>
        /// ÔÊÐíÏûºÄ½áÕÊµ¥¾Ý¿Õ°×
        /// </summary>
        public static bool Order_AllowEmptyBills = true;
        /// <summary>
        /// ÏûºÄ²»³éÈ¡±ÈÀý
        /// </summary>
        public static bool Order_AllowNoMoney = true;
        /// <summary>
        /// ÏûºÄ¼ÇÈëÏÔÊÒÊýÊý¾Ý
        /// </summary>
        public static bool Order_AllowCountOrderPoint = false;
        /// <summary>
        /// ÊÇ·ñ¹²ÏíÏÔÊÒ
        /// </summary>
        public static bool Order_AllowNoMoneyPoint = false;
        /// <summary>
        /// ÔÊÐí¶Ô¼ÇÈë½ðÄ¬µÄÅäÖÃÖÖÖÐÅÌµã½øÐÐÐÞ¸ÄÅäÖÃ
        /// </summary>
        public static bool Order_AllowChangeMoney = true;
        /// <summary>
        /// ÐÞ¸ÄÖÐÅÌµã£¬µãÊýÊÇ·ñÐÞ¸Ä£¬
        /// </summary>
        public static bool Order_ChangeMoneyRePoint = false;
        /// <summary>
        /// ÌáÈ¡Ä£Ê½
        /// </summary>
        public static bool Order_AllowStaffMoney = false;
        /// <summary>
        /// 提成规则类型
        /// </summary>
        public static int StaffMoneyType = 1;
        /// <summary>
        /// Both default blocks write "0" for this, so a fresh store loads it as 0.
        /// </summary>
        public static int Order_DecimalType = 0;
        /// <summary>
        /// 充值的积分点
        /// </summary>
        public static double Point_Number = 10;
        /// <summary>
        /// 积分点金额
        /// </summary>
        public static decimal Point_Cash = 5;
        /// <summary>
        /// 折扣方式
        /// </summary>
        public static int Order_Type = 0;
        /// <summary>
        /// 活动方式
        /// </summary>
        public static int Activity_BirthdayAndCustom = 0;
        /// <summary>
        /// 活动优先级
        /// </summary>
        public static bool Activity_DiscountMoney = true;
        /// <summary>
        /// 小时会员值
        /// </summary>
        public static decimal HourMoney = 0;
        /// <summary>
        /// Neither default block writes a ThanTime attribute, so after LoadZENRARENConfig runs on
        /// fresh defaults this is 0 (getIntValue's missing-attribute result).
        /// </summary>
        public static int ThanTime = 0;
        /// <summary>
        /// 自动降级
        /// </summary>
        public static bool Member_AutoLessenLevel = false;
        /// <summary>
        /// 会员密码
        /// </summary>
        public static bool Member_AllowEmptyPwd = false;
        /// <summary>
        /// Both default blocks write "1" here, so this loads as true; any stored text other than
        /// exactly "1" loads as false.
        /// </summary>
        public static bool Member_EnablePassword = true;
        /// <summary>
        /// 修改限制
        /// </summary>
        public static bool Member_AllowEditMoneyInfo = false;
        /// <summary>
        /// 充值限额
        /// </summary>
        public static decimal Member_RechargeLimit = 0;
        /// <summary>
        /// 充值次数限额
        /// </summary>
        public static int Member_RechargeCountLimit = 0;
        /// <summary>
        /// 初始化余额
        /// </summary>
        public static bool Member_NotAllowInitMoney = false;
        /// <summary>
        /// 初始化点数
        /// </summary>
        public static bool Member_NotAllowInitPoint = false;
        /// <summary>
        /// 开启升张卡
        /// </summary>
        public static bool Member_IsPlushCard = false;
        /// <summary>
        /// Loaded from the Member_IsCardmianID attribute, which both default blocks write as "0".
        /// </summary>
        public static bool Member_IsCardmianID = false;
        /// <summary>
        /// 会员签到
        /// </summary>
        public static bool Member_IsQianDao = false;
        /// <summary>
        /// 会员签到赠送积分
        /// </summary>
        public static int Member_QianDaoGivePoint = 0;
        /// <summary>
        /// 系统维护
        /// </summary>
        public static bool Batch_ClearMemPoint = false;
        /// <summary>
        /// 系统维护，同样
        /// </summary>
        public static bool Batch_ClearAllMemPoint = false;
        /// <summary>
        /// 推荐会员多少奖励
        /// </summary>
        public static int Point_RefererRegNumber = 100;
        /// <summary>
        /// 推荐会员返多少比例
        /// </summary>
        public static int Point_RefererOrderType = 0;
        /// <summary>
        /// 会员推荐百分比
        /// </summary>
        public static int Point_RefererOrderPercent = 10;
        /// <summary>
        /// ¶¨Ê±»á¼ø£¨0£©//Î´¼ÓÈë
        /// </summary>
        public static bool Sys_RechargeTime = false;
        /// <summary>
        /// ÏµÍ³¶¨Ê±»ý·Ö £¨0£©//Î´¼ÓÈë
        /// </summary>
        public static bool Sys_PointClear = false;
        /// <summary>
        /// ÏµÍ³¶¨Ê±»ý·ÖÀàÐÍ ²ÎÊý£¨0£©//Î´¼ÓÈë
        /// </summary>
        public static int Sys_PointClearType = 0;
        /// <summary>
        /// 退出系统自动备份数据库
        /// </summary>
        public static bool Sys_ExitAutoDBBak = true;
        /// <summary>
        /// Êý¾Ý¿â±¸·ÝÂ·¾¶
        /// </summary>
        public static string dataBackupPath = "D:/示例会员管理系统数据备份";
        /// <summary>
        /// ×Ô¶¯Çå³ýÈÕÖ¾£¨0£©
        /// </summary>
        public static bool Sys_AutoClearLog = false;
        /// <summary>
        /// Çå¿Õ´æ´¢ÊÇ·ñÔÚÒ»¶¨Ê±¼äÄÚµÄÈÕÖ¾£¨0109m¢£¨0£©
        /// </summary>
        public static int Sys_ClearLogBeforeDays = 10;
        /// <summary>
        /// ÏÔÊ¾ÖÇÂäÐÅÏ¢
        /// </summary>
        public static bool Sys_ShowGarmeRixMessage = true;
        /// <summary>
        /// 启动软件自动更新(0)
        /// </summary>
        public static bool Sys_AutoUpdate = true;
        /// <summary>
        /// LoadZENRARENConfig fills this by casting the stored integer to ICCardType. A missing
        /// attribute (as in LoadDefaultZENRARENConfig's block) and the fallback's "0" both give the
        /// enum value 0.
        /// </summary>
        public static ICCardType Sys_UseICCard = ICCardType.Normal;
        #endregion

        #region ÅäÖÃ¶ÌÐÅÑé¶ÔÐÅÏ¢
        /// <summary>
        /// ×¢²á»áÔ±¶ÌÐÅ
        /// </summary>
        public static bool bolSmsRegister;
        /// <summary>
        /// ³äÖµ»áÔ±¾ÉÀô
        /// </summary>
        public static bool bolSmsRechargeMoney;
        /// <summary>
        /// ³äÖµ¼ÆÊ±¶ÌÐÅ
        /// </summary>
        public static bool bolSmsRechargeCount;
        /// <summary>
        /// ×¢²á»áÔ±¶ÌÐÅ
        /// </summary>
        public static bool bolSmsPointExchange;
        /// <summary>
        /// ×¢²á»áÔ±¶ÌÐÅ
        /// </summary>
        public static bool bolSmsGoodsConsume;
        /// <summary>
        /// ×¢²á»áÔ±¶ÌÐÅ
        /// </summary>
        public static bool bolSmsQuickConsume;
        /// <summary>
        /// ×¢²á»áÔ±¶ÌÐÅ
        /// </summary>
        public static bool bolSmsCountConsume;
        /// <summary>
        /// ×¢²á»áÔ±¶ÌÐÅ
        /// </summary>
        public static bool bolSmsQuickCountConsume;


        /// <summary>
        /// ÆäËüÎª³äÖµ¶ÌÐÅ·¢ËÍ¶ÌÐÅ
        /// </summary>
        public static bool isSendSMS = false;
        /// <summary>
        /// Æô¶¯Èí¼þ×Ô¶¯ÐÅÏàÓ¦ÉèÖÃµÄ¶ÌÐÅ (0)
        /// </summary>
        public static bool EnableAutoSendRemind = false;
        /// <summary>
        /// These six SMS account fields are only assigned when the decrypted SMSAuth entry splits
        /// into at least 14 '|' fields. Otherwise they stay empty strings.
        /// </summary>
        public static string SMSEnterpriseIDNormal = string.Empty;
        public static string SMSACCountNormal = string.Empty;
        public static string SMSPasswordNormal = string.Empty;
        public static string SMSEnterpriseIDMarketing = string.Empty;
        public static string SMSACCountMarketing = string.Empty;
        public static string SMSPasswordMarketing = string.Empty;
        /// <summary>
        /// Í¨ÖªÓÊÏäÃû³Æ
        /// </summary>
        public static string Sys_EmailPersonName = "";
        /// <summary>
        /// Í¨ÖªÓÊÏäµØÖ·
        /// </summary>
        public static string Sys_FromEmailAddress = "";
        /// <summary>
        /// Í¨ÖªÓÊÏäÃÜÂë
        /// </summary>
        public static string Sys_FromEmailPassword = "";
        /// <summary>
        /// Í¨ÖªÓÊÏäÉÏ´«·þÎñÆ÷
        /// </summary>
        public static string Sys_EmailHostName = "";
        /// <summary>
        /// Í¨ÖªÓÊÏä½ÓÊÕËùÓÃÓÊÏäÃû³Æ
        /// </summary>
        public static string Sys_ReEmailName = "";
        #endregion
        #region Íâ²¿Éè±¸
        /// <summary>
        /// ×Ô¶¯À¹½Ø×ÊÔ´À¸À´µçÌáÐÑÇÒ×Ô¶¯Êä³öËùÓÐµçÏ¶ËëÊý¾Ý£¨0£©
        /// </summary>
        public static bool Sys_AutoPhone = false;
        /// <summary>
        /// ×Ô¶¯×ÊÔ´À¸À´µçÌáÐÑÇÒ×Ô¶¯Êä³öËùÀ¸À´µçÌáËùÔÚºÅÂë£¨0£©
        /// </summary>
        public static bool Sys_AutoRecord = false;
        /// <summary>
        /// ×Ô¶¯×ÊÀ¸À´µçÌáÐÑÇÒ×Ô¶¯Êä³öËùÔÚºÅÂëÂ¼Òô¸ñÊ½£¨0£©
        /// </summary>
        public static int Sys_Recformat = 0;
        /// <summary>
        /// 录音存放目录(0104)
        /// </summary>
        public static string Sys_RecPath = @"D:\示例会员管理系统录音文件";
        #endregion

        #region ¶Ë¿Ú³£ÓÃÅäÖÃ
        /// <summary>
        /// 是否启用端口波特率默认设置 false
        /// </summary>
        public static bool G_PortBuad = false;
        /// <summary>
        /// 外围设备端口
        /// </summary>
        public static string G_Port = "COM1";
        /// <summary>
        /// 波特率
        /// </summary>
        public static string G_Buad = "2400";
        #endregion
        #region Ö¸ÎÆÊ¶±ðÏµÍ³ÉèÖÃ
        /// <summary>
        /// ÊÇ·ñÆôÓÃÖ¸ÎÆÊ¶±ðÏµÍ³
        /// </summary>
        public static bool SysIsFinger = false;
        /// <summary>
        /// Both fingerprint flags come from attributes that only the fallback block writes (as
        /// "0"); with LoadDefaultZENRARENConfig's block they are missing and load as false.
        /// </summary>
        public static bool SysIsFingerPwd = false;
        #endregion
        #region ´òÓ¡»úÉèÖÃ
        /// <summary>
        /// ×Ô¶¯´òÓ¡(0)
        /// </summary>
        public static bool Print_AutoPrint = false;
        /// <summary>
        /// 设置打印的设备
        /// </summary>
        public static string Print_Printer = "";
        /// <summary>
        /// 打印（RMB:充值）Buf1
        /// </summary>
        public static int Print_Type = 0;
        /// <summary>
        /// 打印纸尺寸
        /// </summary>
        public static float Print_GaugeWidth = 8.5f;
        /// <summary>
        /// 打印的头部信息(0)
        /// </summary>
        public static string Print_Title = "";
        /// <summary>
        /// 打印的尾部信息(0)
        /// </summary>
        public static string Print_FootNote = "";
        /// <summary>
        /// 三联小票模板 (report template of the three-part receipt, beside the program)
        /// </summary>
        public static string ThreeReportPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "OrderPrintThree.frx");
        /// <summary>
        /// 打印的份数(BUF23)
        /// </summary>
        public static int Print_Number = 1;
        /// <summary>
        /// 打印余额
        /// </summary>
        public static bool Print_Balance = false;
        #endregion
        #region ¼ÓÃÜÐÅÏ¢
        /// <summary>
        /// The key is kept in the .NET XML RSA key format (an RSAKeyValue element holding Modulus
        /// and Exponent).
        /// </summary>
        public static string Security_PublicKey = "<RSAKeyValue><Modulus>rqzBajvAl3wDrmR5Hlr4RnmOBIkSTk8bjyaKrfcd6pHOERVgtDcW7vxDgDglpfysMrzn1o3KUPfq2XBeUWMWkhQQ1c1FOSZyYl8BlV+SwaLkcfBvME4EtQ16F+QjLmZzsKMl279KdeXAGP0Bs8g3Z4QzaiNYU8l0NlzGg14vE0M=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        public static int Security_LimitCount = 0;
        public static string Security_RegisterMachine = "";
        public static string Security_RegisterCode = "";
        #endregion
        #region »ñÈ¡ÅäÖÃÏî¸÷ÖÖÊµÏÖ
        /// <summary>
        /// »ñÈ¡²¼¶ûÀàÐÍµÄÅäÖÃÏî
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        private static bool getBoolValue(XmlDocument xmlDocument, string keyString)
        {
            // The indexer on the root's attribute collection returns null when the attribute is
            // absent. Only the exact text "1" gives true; "0", "true", " 1" and a missing
            // attribute all give false.
            XmlAttribute node=(XmlAttribute)xmlDocument.DocumentElement.Attributes[keyString];            if (node != null && node.Value == "1")
                return true;
            else
                return false;
        }

        /// <summary>
        /// »ñÈ¡Õû·ÖÀàÐÍµÄÅäÖÃÏî
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        private static int getIntValue(XmlDocument xmlDocument, string keyString)
        {
            // A missing attribute gives 0. A present one goes through int.Parse, which throws on
            // text such as "" or "1.5" and on values beyond Int32. Nothing here catches that, so
            // the exception leaves LoadZENRARENConfig partway through.
            XmlAttribute node = (XmlAttribute)xmlDocument.DocumentElement.Attributes[keyString];
            if (node == null)
                return 0;
            else
                return int.Parse(node.Value);
        }



        /// <summary>
        /// »ñÈ¡ÈÕÆÚµÄÅäÖÃÏî
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        private static DateTime getDateTimeValue(XmlDocument xmlDocument, string keyString)
        {
            // A missing attribute gives the current time at the moment of the call, so the start
            // and end dates may differ by a few ticks. DateTime.Parse reads the text with the
            // current culture.
            XmlAttribute node = (XmlAttribute)xmlDocument.DocumentElement.Attributes[keyString];
            if (node == null)
                return DateTime.Now;
            else
                return DateTime.Parse(node.Value);
        }

        /// <summary>
        /// »ñÈ¡×Ö·û´®ÀàÐÍµÄÅäÖÃÏî
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        private static string getStringValue(XmlDocument xmlDocument, string keyString)
        {
            // A missing attribute and an attribute holding "" both return "", so callers cannot
            // tell them apart.
            XmlAttribute node = (XmlAttribute)xmlDocument.DocumentElement.Attributes[keyString];
            if (node == null)
                return "";
            else
                return node.Value;
        }

        /// <summary>
        /// »ñÈ¡ÏÔÊ¾ÅäÖÃÏî
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        private static float getFloatValue(XmlDocument xmlDocument, string keyString)
        {
            // A missing attribute gives 0. float.Parse uses the current culture's number format,
            // and a bad value throws out of the loader just as in getIntValue.
            XmlAttribute node = (XmlAttribute)xmlDocument.DocumentElement.Attributes[keyString];
            if (node == null)
                return 0;
            else
                return float.Parse(node.Value);
        }

        /// <summary>
        /// »ñÈ¡Ð¡Êý
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        private static decimal getDecimalValue(XmlDocument xmlDocument, string keyString)
        {
            // Same missing-gives-0 rule as the other numeric helpers. decimal.Parse keeps the
            // stored text's digits exactly, which matters for money values such as Point_Cash.
            XmlAttribute node = (XmlAttribute)xmlDocument.DocumentElement.Attributes[keyString];
            if (node == null)
                return 0;
            else
                return decimal.Parse(node.Value);
        }
        #endregion
        #region ÒÔ´¦Àí¹ýµÄÅäÖÃÏîÀ´ÉèÖÃÅäÖÃÐÅÏ¢
        /// <summary>
        /// ¸üÐÂÊÇ·ñÏÔÊ¾ÏµÍ³ÌáÐÑ£¨»áÔ±Éú»£©£¨»áÔ±²úÆ·ÐÅÏ¢£©ÁÐ±í
        /// </summary>
        /// <param name="autoRemind"></param>
        public static void UpdateAutoRemindField(bool autoRemind)
        {
            #region ¶ÁÈ¡ÅäÖÃÎÄ¼þÐÅÏ¢
            // Reads the raw encrypted block. Decrypt runs before the try, so a decryption
            // exception is not caught here.
            string configString = new INIFile().IniReadLongValue("config", "arguments");
            configString = DESEncrypt.Decrypt(configString);
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                // When parsing fails, the catch only logs. The document then has no root element,
                // and the attribute write below cannot proceed.
                xmlDocument.LoadXml(configString);
            }
            catch
            {
                ErrorLog.Add("获取参数失败", "", "");
            }
            #endregion
            #region ÒÔ´¦Àí¹ýµÄÅäÖÃÏîÀ´ÉèÖÃÅäÖÃÇåµ¥ÐÅÏ¢
            // Precondition: the stored block must already contain Remind_LoginShow, as both
            // default blocks ensure; the indexer does not create missing attributes.
            // LoadZENRARENConfig later copies this attribute into EnableSystemRemind.
            xmlDocument.DocumentElement.Attributes["Remind_LoginShow"].Value = autoRemind ? "1" : "0";
            // The whole document is re-serialized, re-encrypted and written over the old entry.
            // EnableSystemRemind itself keeps its current value until the next LoadZENRARENConfig.
            new INIFile().IniWriteValue("config", "arguments", DESEncrypt.Encrypt(xmlDocument.InnerXml));
            #endregion
        }
        /// <summary>
        /// 修改商品列表显示字段
        /// </summary>
        /// <param name="fields"></param>
        public void UpdateGoodsListField(string fields)
        {
            // This value is stored in plain text outside the encrypted "arguments" block.
            // LoadZENRARENConfig reads it back into Face_GListField only on its next run.
            new INIFile().IniWriteValue("config", "ProductVisibleField", fields);
        }
        /// <summary>
        /// 修改会员列表显示字段
        /// </summary>
        /// <param name="fields"></param>
        public void UpdateMemberListField(string fields)
        {
            // This is plain text like the product field list. It is read back into Face_MListField
            // by LoadZENRARENConfig.
            new INIFile().IniWriteValue("config", "MemberVisibleField", fields);
        }
        /// <summary>
        /// ¸üÐÂÊÇ·ñÍË³öÊý¾Ý¿â×Ô¶¯±¸·Ý
        /// </summary>
        /// <param name="exitAutoBak"></param>
        /// <param name="bakPath"></param>
        public void UpdateDBBakField(bool exitAutoBak, string bakPath)
        {
            #region ¶ÁÈ¡ÅäÖÃÎÄ¼þÐÅÏ¢
            // Same read-decrypt-parse sequence as UpdateAutoRemindField. This is an instance
            // method, so a caller needs a ZENRARENConfig object even though no instance state is
            // used.
            string configString = new INIFile().IniReadLongValue("config", "arguments");
            configString = DESEncrypt.Decrypt(configString);
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                xmlDocument.LoadXml(configString);
            }
            catch
            {
                ErrorLog.Add("获取参数失败", "", "");
            }
            #endregion
            #region ÒÔ´¦Àí¹ýµÄÅäÖÃÏîÀ´ÉèÖÃÅäÖÃÇåµ¥ÐÅÏ¢
            // Sys_ExitAutoDBBak must already exist in the block. Like the other flags, it is
            // stored as "1" or "0" so that getBoolValue reads it back correctly.
            xmlDocument.DocumentElement.Attributes["Sys_ExitAutoDBBak"].Value = exitAutoBak ? "1" : "0";
            // An empty bakPath leaves the stored path unchanged, so callers can switch the flag
            // alone. Example: (false, "") only turns off exit backups.
            if (bakPath != "")
            {
                // Sys_DBBakPath is the attribute LoadZENRARENConfig copies into dataBackupPath. The
                // static field itself is not refreshed here.
                xmlDocument.DocumentElement.Attributes["Sys_DBBakPath"].Value = bakPath;
            }
            // Writes the modified document back. Sys_ExitAutoDBBak is never read by
            // LoadZENRARENConfig, so the declared value of that static field is not refreshed by a
            // reload either.
            new INIFile().IniWriteValue("config", "arguments", DESEncrypt.Encrypt(xmlDocument.InnerXml));
            #endregion
        }
        /// <summary>
        /// 自动升级
        /// </summary>
        /// <param name="autoUpdate"></param>
        public static void UpdateAutoUpdateFiled(bool autoUpdate)
        {
            #region ¶ÁÈ¡ÅäÖÃÎÄ¼þÐÅÏ¢
            // Same sequence again, for the Sys_AutoUpdate attribute.
            string configString = new INIFile().IniReadLongValue("config", "arguments");
            configString = DESEncrypt.Decrypt(configString);

            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                xmlDocument.LoadXml(configString);
            }
            catch
            {
                ErrorLog.Add("获取参数失败", "", "");
            }
            #endregion
            #region ÒÔ´¦Àí¹ýµÄÅäÖÃÏîÀ´ÉèÖÃÅäÖÃÇåµ¥ÐÅÏ¢
            // Stored as "1"/"0". LoadZENRARENConfig reads this attribute into Sys_AutoUpdate on
            // its next run.
            xmlDocument.DocumentElement.Attributes["Sys_AutoUpdate"].Value = autoUpdate ? "1" : "0";
            new INIFile().IniWriteValue("config", "arguments", DESEncrypt.Encrypt(xmlDocument.InnerXml));
            #endregion
        }

        /// <summary>
        /// ¼ÓÔØÈí¼þÐèÒªµÄÅäÖÃÇåµ¥-Õâ¸öº¯ÊýÓÃÀ´ÅäÖÃÈí¼þÔÚÆô¶¯Ê±£¬²ÅÒª¼ÓÔØµÄÈ«¾ÖÅäÖÃÐÅÏ¢
        /// </summary>
        public static void LoadZENRARENConfig()
        {
            // The two list-field settings are plain entries, read before the encrypted block.
            Face_GListField = new INIFile().IniReadValue("config", "ProductVisibleField");
            Face_MListField = new INIFile().IniReadValue("config", "MemberVisibleField");

            #region ¼ÓÔØÏµÍ³ÉùÒô²¥±¨É¨ÃèÊýÁ¿ÐÅºÅ
            // Only the read is outside the try. Decryption happens inside it, so both a decryption
            // failure and an XML parse failure lead to the fallback below.
            string configString = new INIFile().IniReadLongValue("config", "arguments");

            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                // The decrypted text must be XML with a single root element. Every setting is an
                // attribute of that root, which is where all the get...Value helpers look.
                configString = DESEncrypt.Decrypt(configString);
                xmlDocument.LoadXml(configString);
            }
            catch
            {
                // Fallback (first start, or a broken store): this writes a fresh default settings
                // string and then loads the fields from it like a stored one.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
               
                // These values differ from LoadDefaultZENRARENConfig. For example, Point_Number and
                // Point_Cash are 6 and 6 here but 20 and 10 there, and the goods warning level is
                // 50 here but 80 there.
                sb.Append("<arguments Point_Number=\"6\" ");
                sb.Append("Point_Cash=\"6\" ");
                sb.Append("Remind_LoginShow=\"1\" ");
                sb.Append("Remind_ShowBirthday=\"1\" ");
                sb.Append("Remind_ShowGoods=\"1\" ");
                // Each attribute value is text; numbers and flags are parsed later by the typed
                // helpers, so "50" becomes int 50 and "1" becomes true.
                sb.Append("Remind_GoodsWarningNumber=\"50\" ");
                sb.Append("Order_ComplededClearMem=\"1\" ");
                sb.Append("Order_AllowTravelerMem=\"1\" ");
                sb.Append("Order_AllowEmptyBills=\"1\" ");
                sb.Append("Order_AllowNoMoney=\"0\" ");
                sb.Append("Order_AllowCountOrderPoint=\"0\" ");
                sb.Append("Order_AllowNoMoneyPoint=\"0\" ");
                sb.Append("Order_AllowChangeMoney=\"0\" ");
                sb.Append("Order_AllowStaffMoney=\"0\" ");
                sb.Append("Order_ChangeMoneyRePoint=\"1\" ");
                sb.Append("Order_DecimalType=\"0\" ");
                sb.Append("Activity_BirthdayAndCustom=\"0\" ");
                sb.Append("Activity_DiscountMoney=\"1\" ");
                sb.Append("Member_AutoLessenLevel=\"0\" ");
                sb.Append("Member_AllowEmptyPwd=\"0\" ");
                sb.Append("Member_EnablePassword=\"1\" ");
                sb.Append("Member_AllowEditMoneyInfo=\"0\" ");
                sb.Append("Member_RechargeLimit=\"0\" ");
                sb.Append("Member_RechargeCountLimit=\"0\" ");
                sb.Append("Member_NotAllowInitMoney=\"1\" ");
                sb.Append("Member_NotAllowInitPoint=\"0\" ");
                sb.Append("Member_IsPlushCard=\"0\" ");
                sb.Append("Member_IsCardmianID=\"0\" ");
                sb.Append("Member_IsQianDao=\"0\" ");
                sb.Append("Member_QianDaoGivePoint=\"0\" ");
                sb.Append("Remind_SendPastSms=\"0\" ");
                // Fallback gives 6 here; LoadDefaultZENRARENConfig's block gives 5.
                sb.Append("PastSmsSendDay=\"6\" ");
                sb.Append("SysIsMemPrice=\"0\" ");
                sb.Append("SysIsMemDay=\"0\" ");
                sb.Append("SysMemDayTimeType=\"0\" ");
                // Only the fallback writes these two date attributes. getDateTimeValue parses them
                // with DateTime.Parse.
                sb.Append("SysMemDayStartTime=\"2018-04-08\" ");
                sb.Append("SysMemDayEndTime=\"2018-04-08\" ");
                sb.Append("SysMemDayMonthTime=\"6\" ");
                // Read later through getDecimalValue, so this fallback gives SysMemDayDiscount 6.
                sb.Append("SysMemDayDiscount=\"6\" ");
                sb.Append("Batch_ClearMemPoint=\"0\" ");
                sb.Append("Batch_ClearAllMemPoint=\"0\" ");
                sb.Append("Sys_RechargeTime=\"0\" ");
                sb.Append("Order_CrashOH=\"0\" ");
                sb.Append("Point_RefererRegNumber=\"60\" ");
                sb.Append("Point_RefererOrderType=\"0\" ");
                sb.Append("Point_RefererOrderPercent=\"60\" ");
                sb.Append("Sys_ExitAutoDBBak=\"1\" ");
                // The C# escape "\\" puts a single backslash into the XML. LoadZENRARENConfig
                // copies this attribute into dataBackupPath.
                sb.Append("Sys_DBBakPath=\"D:\\示例会员管理系统数据备份\" ");
                sb.Append("Sys_AutoClearLog=\"0\" ");
                sb.Append("Sys_ClearLogBeforeDays=\"10\" ");
                sb.Append("Sys_ShowGarmeRixMessage=\"1\" ");
                sb.Append("Sys_AutoUpdate=\"0\" ");
                // Sys_UseICCard and the two fingerprint attributes below appear only in the
                // fallback block, not in LoadDefaultZENRARENConfig's.
                sb.Append("Sys_UseICCard=\"0\" ");
                sb.Append("Sys_AutoSMS=\"0\" ");
                sb.Append("Sys_AutoSystemSMS=\"0\" ");
                sb.Append("SysIsFinger=\"0\" ");
                sb.Append("SysIsFingerPwd=\"0\" ");
                sb.Append("Print_AutoPrint=\"0\" ");
                sb.Append("Print_Printer=\"\" ");
                sb.Append("Print_Type=\"0\" ");
                // Print_GaugeWidth is read as a float, so this gives 10, not the declared 8.5.
                sb.Append("Print_GaugeWidth=\"10\" ");
                sb.Append("Print_Balance=\"1\" ");
                sb.Append("Print_Title=\"示例软件\" ");
                // The footer is stored as one '|'-separated string; LoadZENRARENConfig keeps it
                // whole in Print_FootNote.
                sb.Append("Print_FootNote=\"13000000000|示例路|备注|外设支持处的打印设置处进行修改\" ");
                sb.Append("Print_Number=\"1\" /> ");
                 // The default string is encrypted with the same DESEncrypt pair that the read
                 // path decrypts with, so the next start parses it successfully.
                 new INIFile().IniWriteValue("config", "arguments", DESEncrypt.Encrypt(sb.ToString()));
                 // The log entry is written after the defaults are saved, so one failed start both
                 // records the failure and repairs the store.
                 ErrorLog.Add("获取参数失败", "", "");
                 // The document is loaded from the plain string, not from the encrypted copy, so
                 // no second decryption is needed.
                 xmlDocument.LoadXml(sb.ToString());
            }
            // From here on every field is taken from xmlDocument, which holds either the stored
            // block or the fallback; attributes missing from it get each helper's default (false,
            // 0, "" or now).
            Sys_ShowGarmeRixMessage = getBoolValue(xmlDocument, "Sys_ShowGarmeRixMessage");
            Sys_AutoUpdate = getBoolValue(xmlDocument, "Sys_AutoUpdate");      //启动软件自动更新

            #endregion

            #region »ù´¡´¦Àí²Ù×÷
            // The attribute name differs from the field name. This is the attribute
            // UpdateAutoRemindField rewrites.
            EnableSystemRemind = getBoolValue(xmlDocument, "Remind_LoginShow");
            EnableRemindBirthday = getBoolValue(xmlDocument, "Remind_ShowBirthday");
            EnableRemindProduct = getBoolValue(xmlDocument, "Remind_ShowGoods");
            // A stored value overrides the declared 100. Example: a block from
            // LoadDefaultZENRARENConfig gives 80.
            Remind_GoodsWarningNumber = getIntValue(xmlDocument, "Remind_GoodsWarningNumber");

            #endregion
            #region »áÔ±ÏûºÄ²Ù×÷
            Order_ComplededClearMem = getBoolValue(xmlDocument, "Order_ComplededClearMem"); //ÏûºÄ½áÕÊºó¶ÔÏÔÊÒÊýÇåÁã
            Order_AllowTravelerMem = getBoolValue(xmlDocument, "Order_AllowTravelerMem");  //ÖÐÅÌ½Ó´ý¿ÍÊý
            Order_AllowEmptyBills = getBoolValue(xmlDocument, "Order_AllowEmptyBills");//½áÕÊµ¥¾Ý¿Õ°×
            Order_AllowNoMoney = getBoolValue(xmlDocument, "Order_AllowNoMoney");//Ö§³Ö½ðÄ¬·½Ê½
            Order_AllowCountOrderPoint = getBoolValue(xmlDocument, "Order_AllowCountOrderPoint");//¼ÇÈëÏÔÊÒÊýÊý¾Ý
            Order_AllowNoMoneyPoint = getBoolValue(xmlDocument, "Order_AllowNoMoneyPoint");//°´ÏÔÊÒÊý¼ÇÈë
            Order_AllowChangeMoney = getBoolValue(xmlDocument, "Order_AllowChangeMoney");//ÔÊÐí¶Ô¼ÇÈë½ðÄ¬½ðÖÖ½øÐÐÐÞ¸ÄÀ¸À´µçÍ¨¼Í×Ë·ÎÖµ
            Order_AllowStaffMoney = getBoolValue(xmlDocument, "Order_AllowStaffMoney");//ÊÇ·ñÒÔÌáÈ¡Ä£Ê½ÎªÊ¦¸µÌá³É		
            // Neither default block writes StaffMoneyType, so on fresh defaults this becomes 0
            // rather than the declared 1.
            StaffMoneyType = getIntValue(xmlDocument, "StaffMoneyType");
            Order_ChangeMoneyRePoint = getBoolValue(xmlDocument, "Order_ChangeMoneyRePoint");//ÏûºÄ½ðÄ¬½ÏÐÞ¸ÄºóµãÊýÊÇ·ñ±ä»¯
            Order_DecimalType = getIntValue(xmlDocument, "Order_DecimalType");//ÏûºÄ¼ÆËãË«²»²é¿Õ×´Ì¬
            // getFloatValue returns a float, which widens to the double field.
            Point_Number = getFloatValue(xmlDocument, "Point_Number");
            Point_Cash = getDecimalValue(xmlDocument, "Point_Cash");
            // Order_Type, HourMoney and ThanTime are written by neither default block, so all
            // three load as 0 unless the stored block adds them.
            Order_Type = getIntValue(xmlDocument, "Order_Type");  //ÓÅ»Ý·½Ê½
            HourMoney = getDecimalValue(xmlDocument, "HourMoney");
            ThanTime = getIntValue(xmlDocument, "ThanTime");

            #endregion
            #region »´Ô±»îÔ¾´¦Àí
            Activity_BirthdayAndCustom = getIntValue(xmlDocument, "Activity_BirthdayAndCustom");
            Activity_DiscountMoney = getBoolValue(xmlDocument, "Activity_DiscountMoney");
            #endregion

            #region »´Ô±¼¶±ð
            Member_AutoLessenLevel = getBoolValue(xmlDocument, "Member_AutoLessenLevel");
            Member_AllowEmptyPwd = getBoolValue(xmlDocument, "Member_AllowEmptyPwd");
            // Both default blocks store "1", so passwords stay enabled after a reset.
            Member_EnablePassword = getBoolValue(xmlDocument, "Member_EnablePassword");
            Member_AllowEditMoneyInfo = getBoolValue(xmlDocument, "Member_AllowEditMoneyInfo");//¶ÔÏÔÊÒÊý£¬½ðÄ¬½ðÖÖ½øÐÐÐÞ¸ÄÀ¸À´µçÍ¨¼Í×Ë·ÎÖµ
            Member_RechargeLimit = getDecimalValue(xmlDocument, "Member_RechargeLimit");
            Member_RechargeCountLimit = getIntValue(xmlDocument, "Member_RechargeCountLimit");
            Member_NotAllowInitMoney = getBoolValue(xmlDocument, "Member_NotAllowInitMoney");
            Member_NotAllowInitPoint = getBoolValue(xmlDocument, "Member_NotAllowInitPoint");
            Member_IsPlushCard = getBoolValue(xmlDocument, "Member_IsPlushCard");         //Éý¿¨
            Member_IsCardmianID = getBoolValue(xmlDocument, "Member_IsCardmianID");        //ÃâÈçÄæÌ×
            Member_IsQianDao = getBoolValue(xmlDocument, "Member_IsQianDao");              //»áÔ±Ç©µ½
            Member_QianDaoGivePoint = getIntValue(xmlDocument, "Member_QianDaoGivePoint");  //»áÔ±Ç©µ½Ôùµã
            #endregion

            Remind_SendPastSms = getBoolValue(xmlDocument, "Remind_SendPastSms");
            PastSmsSendDay = getIntValue(xmlDocument, "PastSmsSendDay");
            SysIsMemPrice = getBoolValue(xmlDocument, "SysIsMemPrice");
            SysIsMemDay = getBoolValue(xmlDocument, "SysIsMemDay");
            // Only the fallback writes SysMemDayTimeType; a block without it gives 0.
            SysMemDayTimeType = getIntValue(xmlDocument, "SysMemDayTimeType");
            // Neither the defaults written by LoadDefaultZENRARENConfig nor a store without these
            // attributes holds these dates. In that case both dates become the load time.
            SysMemDayStartTime = getDateTimeValue(xmlDocument, "SysMemDayStartTime");
            SysMemDayEndTime = getDateTimeValue(xmlDocument, "SysMemDayEndTime");
            // Fallback gives 6; LoadDefaultZENRARENConfig's block has no attribute, giving 0
            // instead of the declared 8.
            SysMemDayMonthTime = getIntValue(xmlDocument, "SysMemDayMonthTime");
            // The declared initial value is 9, but fresh defaults from LoadDefaultZENRARENConfig
            // carry no attribute, so this becomes 0.
            SysMemDayDiscount = getDecimalValue(xmlDocument, "SysMemDayDiscount");

            #region ÏµÍ³Î¬»¤
            Batch_ClearMemPoint = getBoolValue(xmlDocument, "Batch_ClearMemPoint");
            Batch_ClearAllMemPoint = getBoolValue(xmlDocument, "Batch_ClearAllMemPoint");
            #endregion

            #region ÍÆ¼ö»énº½
            // Both default blocks write all three referral values, for example 100, 0 and 10 from
            // LoadDefaultZENRARENConfig.
            Point_RefererRegNumber = getIntValue(xmlDocument, "Point_RefererRegNumber");              //¶¯Ì¬À¸À´µç»áÔ±¶î
            Point_RefererOrderType = getIntValue(xmlDocument, "Point_RefererOrderType");              //ÍÆ¼ö»áÔ±Ô½Ì¬
            Point_RefererOrderPercent = getIntValue(xmlDocument, "Point_RefererOrderPercent");        //»áÔ±ÍÆ¼ö°Ôñ±ÈÀý
            #endregion

            #region ¶¨Ê±´¦Àí²Ù×÷
            Sys_RechargeTime = getBoolValue(xmlDocument, "Sys_RechargeTime");
            // Neither default block writes Sys_PointClear or Sys_PointClearType, so they load as
            // false and 0.
            Sys_PointClear = getBoolValue(xmlDocument, "Sys_PointClear");
            Sys_PointClearType = getIntValue(xmlDocument, "Sys_PointClearType");
            #endregion

            #region Êý¾Ý¿â²Ù×÷
            Sys_AutoClearLog = getBoolValue(xmlDocument, "Sys_AutoClearLog");
            // Both default blocks store "10".
            Sys_ClearLogBeforeDays = getIntValue(xmlDocument, "Sys_ClearLogBeforeDays");
            #endregion

            // A C# enum cast accepts any integer, so a stored number with no matching ICCardType
            // member still loads without error.
            Sys_UseICCard = (ICCardType)getIntValue(xmlDocument, "Sys_UseICCard");

            #region ¼ÓÔØÖ¸ÎÆÊ¶±ðÏµÍ³ÉèÖÃ
            SysIsFinger = getBoolValue(xmlDocument, "SysIsFinger");
            SysIsFingerPwd = getBoolValue(xmlDocument, "SysIsFingerPwd");
            #endregion
            #region ¼ÓÔØÈí¼þÏµÍ³´òÓ¡Ïà¹ØÉèÖÃ
            // All eight print settings come from the same block. Print_Printer is "" in both
            // defaults, and getStringValue also gives "" if it is missing.
            Print_AutoPrint = getBoolValue(xmlDocument, "Print_AutoPrint");
            Print_Printer = getStringValue(xmlDocument, "Print_Printer");
            Print_Type = getIntValue(xmlDocument, "Print_Type");
            // Both default blocks store "10", so this loads as 10.0f, replacing the declared 8.5f.
            Print_GaugeWidth = getFloatValue(xmlDocument, "Print_GaugeWidth");
            Print_Title = getStringValue(xmlDocument, "Print_Title");
            Print_FootNote = getStringValue(xmlDocument, "Print_FootNote");
            // Both default blocks store "1".
            Print_Number = getIntValue(xmlDocument, "Print_Number");
            Print_Balance = getBoolValue(xmlDocument, "Print_Balance");
            #endregion  

            #region ¼ÓÔØÏµÍ³ÉùÒô²¥¶ÔÐÅÏ¢
            // This flag comes from the Sys_AutoSMS attribute of the arguments block, while
            // EnableAutoSendRemind below comes from the separate SMSAuth entry.
            isSendSMS = getBoolValue(xmlDocument, "Sys_AutoSMS"); //[6]ÆäËüÎª³äÖµ¶ÌÐÅ·¢ËÍ¶ÌÐÅ

            // SMSAuth is a separate encrypted INI entry of '|'-separated fields. The code below
            // needs at least 14 fields. Fields 0 to 2 must each hold two '&'-separated parts: the
            // normal value first, then the marketing value. A missing or shorter entry (no SMS
            // account set up yet) leaves the SMS fields as they are and the load goes on.
            configString = new INIFile().IniReadLongValue("config", "SMSAuth");
            // An empty entry skips decryption. Example: "" splits into one empty element, so the
            // length test below fails and the SMS fields are left untouched.
            string[] SMSCheckMessage = (configString.Length == 0 ? "" : DESEncrypt.Decrypt(configString)).Split(new char[] { '|' });
            if (SMSCheckMessage.Length >= 14)
            {
            string[] Passwords = SMSCheckMessage[2].Split(new char[] { '&' });
            // True only when field 5, after trimming, is exactly "Sys_AutoSystemSMS=1";
            // "Sys_AutoSystemSMS=0" or any other text gives false.
            EnableAutoSendRemind = SMSCheckMessage[5].Trim() == "Sys_AutoSystemSMS=1";//Æô¶¯Èí¼þ×Ô¶¯ÐÅÏàÓ¦ÉèÖÃµÄ¶ÌÐÅ
            string[] enterpriseID = SMSCheckMessage[0].Split(new char[] { '&' });
            string[] Accounts = SMSCheckMessage[1].Split(new char[] { '&' });
            // Index 0 of each '&' pair fills the Normal fields and index 1 the Marketing fields.
            SMSEnterpriseIDNormal = enterpriseID[0];
            SMSEnterpriseIDMarketing = enterpriseID[1];
            SMSACCountNormal = Accounts[0];
            SMSACCountMarketing = Accounts[1];
            SMSPasswordNormal = Passwords[0];
            SMSPasswordMarketing = Passwords[1];

            // Each flag needs its own field to read exactly "name=1" after trimming outer spaces.
            // Example: " bolSmsRegister=1 " is true, but "bolSmsRegister = 1" is false.
            bolSmsRegister = SMSCheckMessage[6].Trim() == "bolSmsRegister=1"; //×¢²á»áÔ±¶ÌÐÅ
            bolSmsRechargeMoney = SMSCheckMessage[7].Trim() == "bolSmsRechargeMoney=1";//³äÖµ»áÔ±¾ÉÀô
            bolSmsRechargeCount = SMSCheckMessage[8].Trim() == "bolSmsRechargeCount=1";//³äÖµ»áÔ±¶ÌÐÅ
            bolSmsPointExchange = SMSCheckMessage[9].Trim() == "bolSmsPointExchange=1"; //Åä²ÍÏûºÄ¶ÌÐÅ
            bolSmsGoodsConsume = SMSCheckMessage[10].Trim() == "bolSmsGoodsConsume=1"; //ÉÌÆ·ÏûºÄ¶ÌÐÅ
            bolSmsQuickConsume = SMSCheckMessage[11].Trim() == "bolSmsQuickConsume=1";//¼ò¿ìÏûºÄ¶ÌÐÅ
            bolSmsCountConsume = SMSCheckMessage[12].Trim() == "bolSmsCountConsume=1"; //¼ÆÊ±ÏûºÄ¶ÌÐÅ
            bolSmsQuickCountConsume = SMSCheckMessage[13].Trim() == "bolSmsQuickCountConsume=1";//¼ò¿ì¼ÆÊ±ÏûºÄ¶ÌÐÅ
            }
            #endregion

            #region ¼ÓÔØÈí¼þ¶Ë¿Ú²¨ÌØÂÊÉèÖÃ
            // Neither default block writes these three attributes, so fresh defaults give false,
            // "" and "", replacing the declared "COM1" and "2400".
            G_PortBuad = getBoolValue(xmlDocument, "G_PortBuad");
            G_Port = getStringValue(xmlDocument, "G_Port");
            G_Buad = getStringValue(xmlDocument, "G_Buad");
            #endregion

            #region ¼ÓÔØÏµÍ³ÉùÒô²¥±¨Óʼþ
            // The email settings live in their own INI entry, separate from the arguments block.
            string email = new INIFile().IniReadValue("config", "email");

            // An empty entry clears all four sender fields. Sys_ReEmailName is not touched here;
            // it comes from the arguments block at the end.
            if (email == "")
            {
                Sys_EmailPersonName = "";
                Sys_FromEmailAddress = "";
                Sys_FromEmailPassword = "";
                Sys_EmailHostName = "";
            }
            else
            {
                // Precondition: the decrypted text must have at least four '|'-separated fields,
                // in the order name, address, password, host.
                string[] emailString = DESEncrypt.Decrypt(email).Split(new char[] { '|' });
                Sys_EmailPersonName = emailString[0];
                Sys_FromEmailAddress = emailString[1];
                Sys_FromEmailPassword = emailString[2];
                Sys_EmailHostName = emailString[3];
            }
            #endregion
            #region ¼ÓÔØÏµÍ³ÍâÉèÉè±¸
            // Neither default block writes the four phone/recording attributes, so they load as
            // false, false, 0 and "".
            Sys_AutoPhone = getBoolValue(xmlDocument, "Sys_AutoPhone");
            Sys_AutoRecord = getBoolValue(xmlDocument, "Sys_AutoRecord");
            Sys_Recformat = getIntValue(xmlDocument, "Sys_Recformat");
            // With either default block this becomes "", replacing the declared recording folder.
            Sys_RecPath = getStringValue(xmlDocument, "Sys_RecPath");
            #endregion

            // Sys_DBBakPath is the attribute UpdateDBBakField changes. If it is missing,
            // dataBackupPath becomes "".
            dataBackupPath = getStringValue(xmlDocument, "Sys_DBBakPath");
            // Read last from the arguments block. Neither default block writes it, so it is
            // normally "".
            Sys_ReEmailName = getStringValue(xmlDocument, "Sys_ReEmailName");
        }



        /// <summary>
        /// ¼ÓÔØÈí¼þÐèÒªµÄÅäÖÃÇåµ¥-Õâ¸öº¯ÊýÓÃÀ´ÅäÖÃÈí¼þÔÚÆô¶¯Ê±£¬ÄÜ¼ÓÔØµÄ¡°Ä¬ÈÏÈ«¾ÖÅäÖÃÏî¡±Ó¶¨ÏµÍ³»Ö¸£¨0£©ÅäÖÃ¶ÌÐÅ£¨Ö®ÂäÐÅÏ¢¼ÓÔØ£¨0£©
        /// </summary>
        public static void LoadDefaultZENRARENConfig()
        {
            // This overwrites any stored "arguments" value without reading it first. It does not
            // reload the static fields, so LoadZENRARENConfig must run afterwards for them to take
            // effect.
            StringBuilder sb = new StringBuilder();
            // These Face_ attributes are written here only. LoadZENRARENConfig never reads them.
            sb.Append("<arguments Face_Title=\"示例软件\" ");
            sb.Append("Face_Telephone=\"13000000000\" ");
            sb.Append("Face_Address=\"示例路\" ");
            sb.Append("Face_Detail=\"示例软件,72小时竭诚为您服务.\" ");

            // LoadZENRARENConfig reads these two into Point_Number (double) and Point_Cash
            // (decimal).
            sb.Append("Point_Number=\"20\" ");
            sb.Append("Point_Cash=\"10\" ");

            sb.Append("Remind_LoginShow=\"1\" ");
            sb.Append("Remind_ShowBirthday=\"1\" ");
            sb.Append("Remind_ShowGoods=\"1\" ");
            // Becomes Remind_GoodsWarningNumber on the next load.
            sb.Append("Remind_GoodsWarningNumber=\"80\" ");

            sb.Append("Order_ComplededClearMem=\"1\" ");
            sb.Append("Order_AllowTravelerMem=\"1\" ");
            sb.Append("Order_AllowEmptyBills=\"1\" ");
            sb.Append("Order_AllowNoMoney=\"0\" ");
            sb.Append("Order_AllowCountOrderPoint=\"0\" ");
            sb.Append("Order_AllowNoMoneyPoint=\"0\" ");
            sb.Append("Order_AllowChangeMoney=\"0\" ");
            sb.Append("Order_AllowStaffMoney=\"0\" ");
            sb.Append("Order_ChangeMoneyRePoint=\"1\" ");
            sb.Append("Order_DecimalType=\"0\" ");

            sb.Append("Activity_BirthdayAndCustom=\"0\" ");
            sb.Append("Activity_DiscountMoney=\"1\" ");

            sb.Append("Member_AutoLessenLevel=\"0\" ");
            sb.Append("Member_AllowEmptyPwd=\"0\" ");
            sb.Append("Member_EnablePassword=\"1\" ");
            sb.Append("Member_AllowEditMoneyInfo=\"0\" ");
            sb.Append("Member_RechargeLimit=\"0\" ");
            sb.Append("Member_RechargeCountLimit=\"0\" ");
            sb.Append("Member_NotAllowInitMoney=\"1\" ");
            sb.Append("Member_NotAllowInitPoint=\"0\" ");
            sb.Append("Member_IsPlushCard=\"0\" ");
            sb.Append("Member_IsCardmianID=\"0\" ");
            sb.Append("Member_IsQianDao=\"0\" ");
            sb.Append("Member_QianDaoGivePoint=\"0\" ");

            sb.Append("Remind_SendPastSms=\"0\" ");
            // Loads as PastSmsSendDay 5, matching the declared value.
            sb.Append("PastSmsSendDay=\"5\" ");
            // Only SysIsMemPrice is written here; the other special-day attributes (SysIsMemDay,
            // type, dates, month, discount) are absent and load as false, 0, the current time, 0
            // and 0.
            sb.Append("SysIsMemPrice=\"0\" ");

            sb.Append("Batch_ClearMemPoint=\"0\" ");
            sb.Append("Batch_ClearAllMemPoint=\"0\" ");

            sb.Append("Sys_RechargeTime=\"0\" ");
            sb.Append("Order_CrashOH=\"0\" ");
            sb.Append("Point_RefererRegNumber=\"100\" ");
            sb.Append("Point_RefererOrderType=\"0\" ");
            sb.Append("Point_RefererOrderPercent=\"10\" ");

            sb.Append("Sys_ExitAutoDBBak=\"1\" ");
            // Same backslash escaping as in the fallback block; this is the path UpdateDBBakField
            // can later replace.
            sb.Append("Sys_DBBakPath=\"D:\\示例会员管理系统数据备份\" ");

            sb.Append("Sys_AutoClearLog=\"0\" ");
            sb.Append("Sys_ClearLogBeforeDays=\"10\" ");
            sb.Append("Sys_ShowGarmeRixMessage=\"1\" ");
            // Stored as "0", so Sys_AutoUpdate loads as false, although its declared initial value
            // is true.
            sb.Append("Sys_AutoUpdate=\"0\" ");
            // Becomes isSendSMS. Sys_AutoSystemSMS here is not read back; EnableAutoSendRemind
            // comes from SMSAuth instead.
            sb.Append("Sys_AutoSMS=\"0\" ");
            sb.Append("Sys_AutoSystemSMS=\"0\" ");

            sb.Append("Print_AutoPrint=\"0\" ");
            sb.Append("Print_Printer=\"\" ");
            sb.Append("Print_Type=\"0\" ");
            // Loads Print_GaugeWidth as 10.
            sb.Append("Print_GaugeWidth=\"10\" ");
            sb.Append("Print_Balance=\"1\" ");
            sb.Append("Print_Title=\"示例软件\" ");
            // Kept as a single attribute; its '|' separators stay inside Print_FootNote after
            // loading.
            sb.Append("Print_FootNote=\"示例软件竭诚为您服务|服务电话13000000000|修改小票打印的信息|请到系统管理-系统全局设置|外设支持处的打印设置界面进行修改\" ");
            // "/>" closes the root element. Without it, LoadZENRARENConfig would fail to parse the
            // block and write its own fallback defaults.
            sb.Append("Print_Number=\"1\" /> ");

            // The block is encrypted with the same DESEncrypt pair that LoadZENRARENConfig
            // decrypts with, so its next run parses this block instead of falling back.
            new INIFile().IniWriteValue("config", "arguments", DESEncrypt.Encrypt(sb.ToString()));
        }

        /// <summary>
        /// Builds one fixed card record, with card number "0" and ID 0, and stores it through the
        /// MemCard business class. Its Remark text marks it as added after data is cleared.
        /// </summary>
        public static void addNoMember()
        {
            // Every numeric balance and counter starts at 0 and every text field at "", so no
            // member data is inherited.
            ModelMemCard model = new ModelMemCard();
            model.CardID = "0";
            model.ID = 0;
            model.Name = "散客消费";
            model.Birthday_Month = 0;
            model.Birthday_Day = 0;
            model.BirthdayType = 0;
            model.IsPast = 0;
            // PastTime is set to a fixed constant date, and IsPast is 0 below.
            model.PastTime = DateTime.Parse("2099-01-01");
            model.CreateTime = DateTime.Now;
            // MasterID is fixed at 1 and LevelID at 0; MemCard.Add receives these values as given.
            model.MasterID = 1;
            model.LevelID = 0;
            model.Point = 0;
            model.Money = 0;
            model.TotalMoney = 0;
            model.TotalCount = 0;
            model.OverCount = 0;
            // The card is created in the CardState.Normal state, with an empty password.
            model.State = CardState.Normal;
            model.Password = "";
            model.Mobile = "";
            model.RefererCard = "";
            model.RefererID = 0;
            model.RefererName = "";
            model.Remark = "清空数据后添加";
            model.Email = "";
            model.CardmianID = "";
            model.IDCard = "";
            // The model is handed to MemCard.Add. This method neither checks for an existing card
            // "0" beforehand nor looks at any result.
            new MemCard().Add(model);
        }
        #endregion
    }
}
