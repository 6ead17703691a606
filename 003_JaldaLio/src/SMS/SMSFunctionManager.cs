/*
 * Sends member SMS notices through SMSHttpAPI and runs balance and account-info queries, each on
 * its own background thread. The three notify methods and SendSMSToClient read the account,
 * password and template from member settings, then pass them to SendSMSInfo. SendSMSInfo fills a
 * SendSMSInfoObject, stores the caller's callback in a static slot and starts a send thread. That
 * thread makes either one comma-joined batch call or one call per member, depending on whether the
 * text holds a placeholder code from SmsGroupSendManager, and writes sms_rzjl log rows after each
 * API call. The query entry points store their callback the same way and start a worker that maps
 * the API error code to a success flag, and every callback runs on the worker thread, not the
 * caller's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.SMS
{
    /// <summary>
    /// A static service: every send, query and callback slot is process-wide, so concurrent callers
    /// share one callback each; sends wait their turn and queries run one at a time.
    /// </summary>
    class SMSFunctionManager
    {
        /// <summary>
        /// 短信发送账户名称
        /// </summary>
        public static string ZENRAREN_JXT_SMS_ACCOUNT = "demoaccount";

        #region 构造函数
        // 构造
        public SMSFunctionManager()
        {
        }

        // 静态构造函数
        static SMSFunctionManager()
        {
            // All three callback slots start empty, so no worker raises a callback until an entry
            // point has stored one in its slot.
            delegateSendSMSInfoResult = null;
            delegateQuerySMSBalanceResult = null;
            delegateQuerySMSUserInfoResult = null;

            // Both send loops read this flag before each mobile or member; false lets a send run
            // through its whole list.
            m_bThreadStop = false;
        }
        #endregion

        #region 会员发卡短信提醒
        /// <summary>
        /// 发送会员发卡通知短信
        /// </summary>
        /// <param name="allMemberContacts">Array of member contacts</param>
        public static bool SendSMSNofityForSendCard(List<JaldaLio.CysaLix.Model.ModelMemCard> allMemberContacts)                                                     
        {
            // This value is returned unchanged on every path in this method. The send itself
            // happens later, on a background thread started by SendSMSInfo.
            bool bSendResult = false;

            // A null or empty list ends the method before any setting is read or any thread is
            // started.
            if (allMemberContacts == null || allMemberContacts.Count == 0)
            {
                return bSendResult;
            }

            // Settings are reloaded from the database first, so the account, switch and template
            // read below reflect the latest saved values.
            Modules.MemberManagerParameterSetting.UpdateMemberManagerParameterSettingFromDatabase();

            // 短信账号和密码
            string strSMSAccount = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_account);                        
            string strSMSPassword = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_password);
            // A missing account or password stops the notice here. Empty strings pass this check
            // and are rejected later inside SendSMSInfo.
            if (strSMSAccount == null || strSMSPassword == null)
            {
                return bSendResult;
            }

            // 是否发送短信提醒
            string strNotify = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.i_enable_send_card_notify);
            // A missing switch counts as disabled. int.Parse throws FormatException on a
            // non-numeric value and nothing here catches it; any non-zero number, such as 1 or 2,
            // enables the notice.
            if (strNotify != null)
            {
                if (int.Parse(strNotify) == 0)
                {
                    return bSendResult;
                }
            }
            else
            {
                return bSendResult;
            }

            // 短信内容
            string strGroupSMSInfo = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_send_card_sms_content);            
            
            // A null or empty template leaves nothing to send, so the method stops before building
            // any contacts.
            if (strGroupSMSInfo == null || strGroupSMSInfo.Length == 0)
            {
                return bSendResult;
            }

            // Notices go to their own members: the member list serves templates with a member
            // placeholder (one by one), the mobile list the others (one batch).
            SendSMSContactsObject groupSendMemberContacts = new SendSMSContactsObject();           
            groupSendMemberContacts.m_allMemberContacts = allMemberContacts;
            // Null mobiles stay in this list. The batch join turns each one into an empty entry,
            // so mobiles 138, null, 139 give "138,,139".
            groupSendMemberContacts.m_listStrMobile = allMemberContacts.ConvertAll(member => member.Mobile);

            // The title becomes the title of each log row. The null callback is stored in the
            // shared slot, so this send raises no result callback unless a later call replaces the
            // slot before the worker reads it.
            SendSMSInfo(strSMSAccount,
                        strSMSPassword,
                        groupSendMemberContacts,
                        strGroupSMSInfo,
                        "会员发卡通知", null);

            return bSendResult;
        }
        #endregion

        #region 会员充值短信提醒
        /// <summary>
        /// 发送会员充值通知短信
        /// </summary>
        /// <param name="allMemberContacts">Array of member contacts</param>
        public static bool SendSMSNofityForChongZhi(List<JaldaLio.CysaLix.Model.ModelMemCard> allMemberContacts)
        {
            // Same steps as the card notice; only the switch key, the template key and the title
            // differ.
            bool bSendResult = false;

            if (allMemberContacts == null || allMemberContacts.Count == 0)
            {
                return bSendResult;
            }

            // Reloading first means a switch turned off a moment ago in settings already takes
            // effect for this call.
            Modules.MemberManagerParameterSetting.UpdateMemberManagerParameterSettingFromDatabase();

            // 短信账号和密码
            string strSMSAccount = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_account);
            string strSMSPassword = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_password);
            if (strSMSAccount == null || strSMSPassword == null)
            {
                return bSendResult;
            }

            // 是否发送短信提醒
            string strNotify = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.i_enable_chong_zhi_notify);
            // Recharge notices have their own switch; a missing value or 0 disables them, and a
            // non-numeric value throws from int.Parse.
            if (strNotify != null)
            {
                if (int.Parse(strNotify) == 0)
                {
                    return bSendResult;
                }
            }
            else
            {
                return bSendResult;
            }

            // 短信内容
            string strGroupSMSInfo = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_chong_zhi_sms_content);

            if (strGroupSMSInfo == null || strGroupSMSInfo.Length == 0)
            {
                return bSendResult;
            }

            SendSMSContactsObject groupSendMemberContacts = new SendSMSContactsObject();
            groupSendMemberContacts.m_allMemberContacts = allMemberContacts;
            // Each member's mobile is copied in list order, so the batch string follows the order
            // of allMemberContacts.
            groupSendMemberContacts.m_listStrMobile = allMemberContacts.ConvertAll(member => member.Mobile);

            // Hands off to the same send path as the other notices, with its own title for the log
            // rows.
            SendSMSInfo(strSMSAccount,
                        strSMSPassword,
                        groupSendMemberContacts,
                        strGroupSMSInfo,
                        "会员充值通知", null);

            return bSendResult;
        }
        #endregion

        #region 会员消费短信提醒
        /// <summary>
        /// 发送会员消费通知短信
        /// </summary>
        /// <param name="allMemberContacts">Array of member contacts</param>
        public static bool SendSMSNofityForXiaoFei(List<JaldaLio.CysaLix.Model.ModelMemCard> allMemberContacts)
        {
            // Consumption notices follow the same steps with their own switch, template and title.
            bool bSendResult = false;

            if (allMemberContacts == null || allMemberContacts.Count == 0)
            {
                return bSendResult;
            }

            Modules.MemberManagerParameterSetting.UpdateMemberManagerParameterSettingFromDatabase();

            // 短信账号和密码
            string strSMSAccount = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_account);            
            string strSMSPassword = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_password);
            if (strSMSAccount == null || strSMSPassword == null)
            {
                return bSendResult;
            }

            // 是否发送短信提醒
            string strNotify = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.i_enable_xiao_fei_notify);
            // A missing value or 0 disables consumption notices; a non-numeric value throws from
            // int.Parse.
            if (strNotify != null)
            {
                if (int.Parse(strNotify) == 0)
                {
                    return bSendResult;
                }
            }
            else
            {
                return bSendResult;
            }

            // 短信内容
            string strGroupSMSInfo = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_xiao_fei_sms_content);

            if (strGroupSMSInfo == null || strGroupSMSInfo.Length == 0)
            {
                return bSendResult;
            }

            SendSMSContactsObject groupSendMemberContacts = new SendSMSContactsObject();
            groupSendMemberContacts.m_allMemberContacts = allMemberContacts;
            // Both the member list and the mobile list are filled, so either send path can serve
            // whatever template is configured.
            groupSendMemberContacts.m_listStrMobile = allMemberContacts.ConvertAll(member => member.Mobile);

            // The null callback replaces whatever the shared slot held, in the same way as the
            // other notices.
            SendSMSInfo(strSMSAccount,
                        strSMSPassword,
                        groupSendMemberContacts,
                        strGroupSMSInfo,
                        "会员消费通知", null);

            return bSendResult;
        }
        #endregion

        #region 直接发送短信
        /// <summary>
        /// 直接发送短信
        /// </summary>
        /// <param name="strSMS"></param>
        /// <param name="type"></param>
        /// <param name="strTitle"></param>
        /// <param name="Mobile"></param>
        /// <returns></returns>
        public static bool SendSMSToClient(object strSMS, object type, object strTitle, object Mobile)
        {
            // Returned unchanged on every path, and the callback passed on is null, so the send
            // outcome never comes back through this method.
            bool bSendResult = false;
            string strSMSAccount;
            string strSMSPassword;

            // Any exception, such as an InvalidCastException when Mobile or strSMS is not a
            // string, is swallowed and the method still returns false.
            try
            {
                SendSMSContactsObject groupSendMemberContacts = new SendSMSContactsObject();
                // With no member records, the log rows are written from the mobile list with an
                // empty member name and number. A text holding a member placeholder sends nothing,
                // because the per-member path needs member records.
                groupSendMemberContacts.m_allMemberContacts = null;

                groupSendMemberContacts.m_listStrMobile = new List<string>();
                groupSendMemberContacts.m_listStrMobile.Add((string)Mobile);

                // Unlike the notify methods, settings are not reloaded from the database here, so
                // the values already cached in MemberManagerParameterSetting are used.
                strSMSAccount = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_account);
                strSMSPassword = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_password);

                // Missing credentials skip the send silently; the method still returns false.
                if (strSMSAccount != null && strSMSPassword != null)
                {
                    SendSMSInfo(strSMSAccount,
                                strSMSPassword,
                                groupSendMemberContacts,
                                strSMS,
                                strTitle, null);
                }
            }
            catch (Exception )
            {

            }
            return bSendResult;
        }
        #endregion
        #region 发送短信的函数接口
        /// <summary>
        /// 发送短信的函数接口
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="groupSendMemberContacts"></param>
        /// <param name="msgContent"></param>
        /// <param name="msgTitle"></param>
        /// <param name="delegateSendSMSInfo"></param>
        /// <returns></returns>
        public static bool SendSMSInfo(object account,
                                       object password,
                                       object groupSendMemberContacts,
                                       object msgContent,
                                       object msgTitle,
                                       object delegateSendSMSInfo)
        {
            // Becomes true only once a send thread has been started; the API outcome itself
            // reaches the caller only through the callback.
            bool bSendResult = false;

            // account and password are cast to string here, so a non-string value throws
            // InvalidCastException. groupSendMemberContacts must be a SendSMSContactsObject, but
            // only its presence is checked at this point.
            if (account == null ||
                (string)account == "" ||
                password == null ||
                (string)password == "" ||
                groupSendMemberContacts == null ||
                msgContent == null ||
                msgContent.ToString().Length == 0)
            {
                return bSendResult;
            }

            // The password is written as asterisks. Account, contacts, content and title go to the
            // debug log as given.
            string strLog = string.Format("SendSMSInfo(account = {0}, password = {1}, groupSendMemberContacts = {2}, msgContent = {3}, msgTitle = {4}, delegateSendSMSInfo = {5})",
                                           account,
                                           "******",
                                           groupSendMemberContacts,
                                           msgContent,
                                           msgTitle,
                                           delegateSendSMSInfo);
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), strLog);

            // 替换短信签名
            if (((string)msgContent).Contains("【<短信签名>】"))
            {
                // The signature marker is replaced only when the setting exists; otherwise the
                // marker is sent exactly as written.
                string strMsgSignature = (string)Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(Modules.MemberManagerParameterSetting.v_member_jxt_sms_message_signatures);
                if (strMsgSignature != null)
                {
                    msgContent = ((string)msgContent).Replace("【<短信签名>】", strMsgSignature);
                }
            }

            // This object carries everything the worker needs, because the thread receives only
            // this one argument.
            SendSMSInfoObject sendSMSInfoObject = new SendSMSInfoObject();
            sendSMSInfoObject.m_strAccount = account;
            sendSMSInfoObject.m_strPassword = password;
            sendSMSInfoObject.m_groupSendMemberContacts = groupSendMemberContacts;
            sendSMSInfoObject.m_strMsgContent = msgContent;
            sendSMSInfoObject.m_strMsgTitle = msgTitle;
            // The creation time is stamped now. The send time is stamped later, once per API call,
            // in SendGroupSMSMessage.
            sendSMSInfoObject.m_timeCreateDateTime = System.DateTime.Now;
            
            // 开启发送短信线程处理
            delegateSendSMSInfoResult = delegateSendSMSInfo;            
            // StartSendSMSInfoThread always returns true, so this method returns true whenever
            // validation passes. The callback stored just above is shared, and a later SendSMSInfo
            // call replaces it for sends still queued or running.
            bSendResult = StartSendSMSInfoThread(sendSMSInfoObject);

            return bSendResult;
        }
        #endregion

        #region 查询余额接口
        /// <summary>
        /// Callback for balance queries. bSuccess is true only for the OK code, and the raw API
        /// result is passed in every case that raises it.
        /// </summary>
        public delegate void QuerySMSBalanceResultDelegate(bool bSuccess, SMSHttpAPI.SmsHttpAPIRespondResult queryBalanceAPIResult);
        /// <summary>
        /// Held as object and cast only when raised, so a delegate of another type throws
        /// InvalidCastException on the worker thread.
        /// </summary>
        public static object delegateQuerySMSBalanceResult;
        /// <summary>
        /// 查询余额接口
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>        
        /// <param name="delegateQuerySMSBalance"></param>
        /// <returns></returns>
        public static bool QuerySMSBalance(object account,
                                           object password,                                            
                                           object delegateQuerySMSBalance)
        {
            // Account and password are not validated here; the API call receives whatever is
            // passed.
            string strLog = string.Format("QuerySMSBalance(account = {0}, password = {1}, delegateQuerySMSBalance = {2})",
                               account,
                               "******",                               
                               delegateQuerySMSBalance);
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), strLog);

            // Only the credentials are filled; the query worker reads no other field of this
            // object.
            SendSMSInfoObject sendSMSInfoObject = new SendSMSInfoObject();
            sendSMSInfoObject.m_strAccount = account;
            sendSMSInfoObject.m_strPassword = password;

            // The slot is set before the running-query check. If a query is still running, this
            // call is dropped, yet its callback receives that running query's result.
            delegateQuerySMSBalanceResult = delegateQuerySMSBalance;
            return StartQuerySMSBalanceThread(sendSMSInfoObject);
        }
        #endregion

        #region 查询用户接口信息
        /// <summary>
        /// Callback for account-info queries; its arguments mean the same as in the balance
        /// callback.
        /// </summary>
        public delegate void QuerySMSUserInfoResultDelegate(bool bSuccess, SMSHttpAPI.SmsHttpAPIRespondResult queryUserInfoAPIResult);
        public static object delegateQuerySMSUserInfoResult;
        public static bool QuerySMSUserInfo(object account,
                                            object password,                                            
                                            object delegateQuerySMSUserInfo)
        {
            // Mirrors QuerySMSBalance: log with a masked password, fill the credentials, store the
            // callback, then start the worker.
            string strLog = string.Format("QuerySMSUserInfo(account = {0}, password = {1}, delegateQuerySMSUserInfo = {2})",
                               account,
                               "******",                               
                               delegateQuerySMSUserInfo);
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), strLog);

            SendSMSInfoObject sendSMSInfoObject = new SendSMSInfoObject();
            sendSMSInfoObject.m_strAccount = account;
            sendSMSInfoObject.m_strPassword = password;

            // Stored before the start check, with the same effect as in the balance query when a
            // query is already running.
            delegateQuerySMSUserInfoResult = delegateQuerySMSUserInfo;
            return StartQuerySMSUserInfoThread(sendSMSInfoObject);    
        }
        #endregion

        #region 短信发送线程处理
        /// <summary>
        /// bBatchGroupSend tells the receiver which path produced the result: true for one
        /// comma-joined call, false for the single summary raised after per-member sends.
        /// </summary>
        public delegate void SendSMSInfoResultDelegate(bool bSuccess, bool bBatchGroupSend, SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult);
        /// <summary>
        /// Shared by all sends and read by the worker when it raises the callback, not when the
        /// send was queued.
        /// </summary>
        public static object delegateSendSMSInfoResult;
        /// <summary>
        /// Holds the newest send thread; each new send thread waits on it, which forms a chain of
        /// sends.
        /// </summary>
        private static object m_threadSendSMSInfo;
        /// <summary>
        /// The query thread fields let a new query tell whether the previous one of the same kind
        /// is still alive.
        /// </summary>
        private static object m_threadQuerySMSBalance;
        private static object m_threadQuerySMSUserInfo;
        /// <summary>
        /// When true, both send loops stop before their next mobile or member.
        /// </summary>
        private static bool   m_bThreadStop;
        /// <summary>
        /// 开启短信发送线程处理
        /// </summary>
        /// <param name="objectSendSMSInfo"></param>
        /// <returns></returns>
        private static bool StartSendSMSInfoThread(object objectSendSMSInfo)
        {
            // Written before the running-thread check, so every call appears in the debug log even
            // when it ends up queued.
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartSendSMSInfoThread()");

            // 发送线程正在运行
            Thread previous = null;
            // A finished thread is not waited on; previous stays null and the new send starts at
            // once.
            if (m_threadSendSMSInfo != null)
            {
                // Only one send runs at a time. A call made while one is still alive waits for it
                // on its own thread, so each message goes out in turn.
                if (((System.Threading.Thread)m_threadSendSMSInfo).IsAlive)
                {
                    previous = (Thread)m_threadSendSMSInfo;
                }
            }

            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartSendSMSInfoThread() begin");

            // 发送短信线程处理
            m_threadSendSMSInfo = new Thread(delegate(object o) { if (previous != null) previous.Join(); ThreadSendSMSInfoMethod(o); });
            ((System.Threading.Thread)m_threadSendSMSInfo).Start(objectSendSMSInfo);

            // Returns without waiting; the send, its callback and its log rows all happen on the
            // new thread. Example: calls A, B and C made while A runs give B joining A and C
            // joining B, so they finish in call order. The thread is a foreground thread by
            // default, so a queued send keeps the process alive until it ends.
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartSendSMSInfoThread() end");

            return true;
        }

        /// <summary>
        /// 线程处理
        /// </summary>
        /// <param name="smsSendInfoObject"></param>
        private static void ThreadSendSMSInfoMethod(object smsSendInfoObject)
        {
            // The worker receives one SendSMSInfoObject and chooses the send path from its message
            // text.
            SendSMSInfoObject sendSMSInfo;
            bool bBatchGroupSend;

            // A null or differently typed argument ends the thread with no callback and no log
            // row.
            if (smsSendInfoObject == null)
            {
                return;
            }

            // The type check is exact, so a subclass of SendSMSInfoObject is rejected too.
            if (smsSendInfoObject.GetType() != typeof(SendSMSInfoObject))
            {
                return;
            }

            sendSMSInfo = (SendSMSInfoObject)smsSendInfoObject;

            // Batch is the default; finding any placeholder code in the content switches to
            // per-member sends.
            bBatchGroupSend = true;

            // 短信中含有会员参数时需要一条一条发送
            foreach (JaldaLio.CysaLix.Model.sms_cs tmpItem in JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.getAllSmsCsModelList())
            {
                // A plain substring match, so a code anywhere in the text counts, and the first
                // match ends the scan.
                if (((string)sendSMSInfo.m_strMsgContent).Contains((string)tmpItem.v_code))
                {
                    bBatchGroupSend = false;
                    break;
                }
            }

            // The batch path raises its callback inside SendGroupSMSMessage; the per-member path
            // raises one summary callback after its loop.
            if (bBatchGroupSend)
            {
                BatchSendGroupSMSFunction(sendSMSInfo);
            }
            else
            {
                OneByOneSendGroupSMSFunction(sendSMSInfo);
            }
        }

        /// <summary>
        /// 批量发送短信群发功能
        /// </summary>
        /// <param name="objectSendSMSInfo"></param>
        /// <returns></returns>
        private static bool BatchSendGroupSMSFunction(object objectSendSMSInfo)
        {            
            // 发送成功和失败
            bool bSendResult = false;

            // 发送的电话号码
            string strAllMobile = null;

            // The batch path reads only the mobile list, never the member records, so it serves
            // SendSMSToClient as well as the notices.
            List<string> listStrMobile = ((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_listStrMobile;

            // 拼接所有电话号码
            for (int i = 0; i < listStrMobile.Count; i++)
            {
                // 确定是否停止发送
                if (m_bThreadStop)
                {
                    // Stopping here still sends to the numbers joined so far, as one batch call.
                    break;
                }

                // Appending to a null string yields just the number, so the first pass needs no
                // special case. Example: 138 and 139 give "138,139"; an empty list leaves
                // strAllMobile null, and that null is what the API call receives.
                strAllMobile = strAllMobile + listStrMobile[i];
                if (i != listStrMobile.Count - 1)
                {
                    strAllMobile = strAllMobile + ",";
                }
            }

            // 发送短信实现
            SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult = SendGroupSMSMessage(true, objectSendSMSInfo, strAllMobile, ((SendSMSInfoObject)objectSendSMSInfo).m_strMsgContent, null);
            // The success flag comes from comparing errcode with 0. The callback for the listed
            // codes has already been raised inside SendGroupSMSMessage by this point.
            if ((int)sendSMSInfoResult.errcode == 0)
            {
                bSendResult = true;
            }

            return bSendResult;
        }

        /// <summary>
        /// 一条一条发送短信
        /// </summary>
        /// <param name="objectSendSMSInfo"></param>
        /// <returns></returns>
        private static bool OneByOneSendGroupSMSFunction(object objectSendSMSInfo)
        {
            // 发送成功和失败
            bool bSendResult = false;

            // Stays at its default when no member gets a send, and that default is what the
            // summary callback then carries.
            SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult = default(SMSHttpAPI.SmsHttpAPIRespondResult);

            // These early returns raise no callback, so the caller hears nothing when the contacts
            // object has no member records.
            if (((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts == null)
                return bSendResult;

            List<JaldaLio.CysaLix.Model.ModelMemCard> tmList =  ((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_allMemberContacts;
            if (tmList == null || tmList.Count <= 0) 
                return bSendResult;

            // 一条一条短信发送处理
            foreach (JaldaLio.CysaLix.Model.ModelMemCard item in tmList)
            {
                // 确定是否停止发送
                if (m_bThreadStop)
                {
                    break;
                }

                // Null members are skipped without a send or a log row.
                if (item == null) continue;

                string mm = (string)item.Mobile;

                // Members with a null or empty mobile are skipped without a log record.
                if (string.IsNullOrEmpty(mm)) continue;

                // 替换短信中的会员数据内容
                string strSendContent = ReplaceSmsParameterToMemberData(((SendSMSInfoObject)objectSendSMSInfo).m_strMsgContent, item);

                // 开始发送短信
                sendSMSInfoResult = SendGroupSMSMessage(false, objectSendSMSInfo, item.Mobile, strSendContent, item);
                // One success is enough for true, and later failures don't reset it. Example:
                // three members answering OK, error, error give true, while the callback receives
                // only the third member's result.
                if (sendSMSInfoResult.errcode == SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_OK) bSendResult = true;
            }

            // Per-member sends raise the callback once, after the loop. It carries whether any
            // send succeeded and the result of the last send only. If no send happened, it
            // carries false and the default result.
            if (delegateSendSMSInfoResult != null)
            {
                ((SMSFunctionManager.SendSMSInfoResultDelegate)delegateSendSMSInfoResult)(bSendResult, false, sendSMSInfoResult);            
            }

            return bSendResult;
        }

        /// <summary>
        /// Replace sms parameter content to member data
        /// </summary>
        /// <param name="strMsgContent"></param>
        /// <param name="oneMemberInfo"></param>
        /// <returns></returns>
        private static string ReplaceSmsParameterToMemberData(object strMsgContent, object oneMemberInfo)
        {
            // Each code found in the text is replaced in turn, so one template may mix several
            // placeholders.
            string strReplaceSmsParameterMsgContent = (string)strMsgContent;
            JaldaLio.CysaLix.Model.ModelMemCard memberInfo = (JaldaLio.CysaLix.Model.ModelMemCard)oneMemberInfo;

            // getAllSmsCsModelList is called again on each invocation, which means once per member
            // during per-member sends.
            foreach (JaldaLio.CysaLix.Model.sms_cs tmpItem in JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.getAllSmsCsModelList())
            {
                if (!strReplaceSmsParameterMsgContent.Contains((string)tmpItem.v_code))
                {
                    continue;
                }

                // 替换短信中的会员数据内容
                string strParameterName;
                strParameterName = (string)tmpItem.v_code;
                // Only the five codes below are filled; any other code in the list falls to
                // default and stays in the text unchanged.
                switch (strParameterName)
                {
                    case "<姓名>":
                        // string.Replace swaps every occurrence of the code, so a placeholder used
                        // twice is filled twice.
                        strReplaceSmsParameterMsgContent = strReplaceSmsParameterMsgContent.Replace("<姓名>", memberInfo.Name);
                        break;

                    case "<性别>":
                        // Sex 0 gives 先生 and 1 gives 女士; any other value leaves <性别> in the sent
                        // text.
                        if (memberInfo.Sex == 0)
                        {
                            strReplaceSmsParameterMsgContent = strReplaceSmsParameterMsgContent.Replace("<性别>", "先生");
                        }
                        else if (memberInfo.Sex == 1)
                        {
                            strReplaceSmsParameterMsgContent = strReplaceSmsParameterMsgContent.Replace("<性别>", "女士");
                        }
                        break;

                    case "<卡号>":
                        strReplaceSmsParameterMsgContent = strReplaceSmsParameterMsgContent.Replace("<卡号>", memberInfo.CardID);
                        break;

                    case "<剩余金额>":
                        // Formatted to two decimals, so 12.5 becomes "12.50".
                        strReplaceSmsParameterMsgContent = strReplaceSmsParameterMsgContent.Replace("<剩余金额>", memberInfo.TotalMoney.ToString("0.00"));
                        break;

                    case "<累计积分>":
                        // Formatted the same way, so 3 becomes "3.00".
                        strReplaceSmsParameterMsgContent = strReplaceSmsParameterMsgContent.Replace("<累计积分>", memberInfo.Point.ToString("0.00"));
                        break;

                    default:
                        break;
                }
            }

            return strReplaceSmsParameterMsgContent;
        }

        /// <summary>
        /// 发送短信实现
        /// </summary>
        /// <param name="bBatchGroupSend"></param>
        /// <param name="objectSendSMSInfo"></param>
        /// <param name="strAllMobile"></param>
        /// <param name="strReplaceSmsParameterContent"></param>
        /// <param name="oneMemberInfo">the member of a per-member send, null for a batch send</param>
        private static SMSHttpAPI.SmsHttpAPIRespondResult SendGroupSMSMessage(bool bBatchGroupSend,
                                                                              object objectSendSMSInfo,
                                                                              object strAllMobile,
                                                                              object strReplaceSmsParameterContent,
                                                                              object oneMemberInfo)
        {
            // 发送成功和失败
            bool bSendResult = false;

            // 响应值
            SMSHttpAPI.SmsHttpAPIRespondResult sendSMSInfoResult;

            // 短信发送时间
            ((SendSMSInfoObject)objectSendSMSInfo).m_timeSendDateTime = System.DateTime.Now;

            // The send time was stamped just before this call. In per-member sends each call
            // overwrites it, so each member's log row carries its own send time.
            sendSMSInfoResult = SMSHttpAPI.zenrarenToJxtSendSMS(((SendSMSInfoObject)objectSendSMSInfo).m_strAccount, ((SendSMSInfoObject)objectSendSMSInfo).m_strPassword, strAllMobile, strReplaceSmsParameterContent);
            SMSHttpAPI.Send_Sms_Code rev;
            // errcode is cast to Send_Sms_Code; a value outside the listed cases falls to default.
            rev = (SMSHttpAPI.Send_Sms_Code)sendSMSInfoResult.errcode;
            switch (rev)
            {
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_OK:
                    {
                        // bSendResult is true only for the OK code, so every other code is logged
                        // as a failed send.
                        bSendResult = true;

                        // Per-member sends don't call back here; OneByOneSendGroupSMSFunction
                        // raises one summary callback after its loop.
                        if (bBatchGroupSend)
                        {
                            if (delegateSendSMSInfoResult != null)
                            {
                                ((SMSFunctionManager.SendSMSInfoResultDelegate)delegateSendSMSInfoResult)(true, bBatchGroupSend, sendSMSInfoResult);
                            }
                        }

                        break;
                    }

                // These six failure codes raise a false callback, but only in batch mode.
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Insufficient_Balance:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Unopened_Interface_Authorization:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Account_Password_Is_Wrong:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Parameters_Error:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_IP_Is_Limited:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Other_Error:
                    {
                        if (bBatchGroupSend)
                        {
                            if (delegateSendSMSInfoResult != null)
                            {
                                ((SMSFunctionManager.SendSMSInfoResultDelegate)delegateSendSMSInfoResult)(false, bBatchGroupSend, sendSMSInfoResult);
                            }
                        }

                        break;
                    }

                // Unlisted codes raise no callback, even in batch mode, but the log rows below are
                // still written as failures.
                default:
                    {
                        break;
                    }
            }

            // 保存短信发送记录到数据库
            SaveSMSSendLogRecordsToDB(objectSendSMSInfo, bSendResult, oneMemberInfo);

            // Logging runs after the callback, so a callback sees the result before its rows are
            // saved.
            return sendSMSInfoResult;
        }

        /// <summary>
        /// 把群发信息存入到数据库中
        /// </summary>
        /// <param name="objectSendSMSInfo"></param>
        /// <param name="bSendResult"></param>
        /// <param name="oneMemberInfo">the member of a per-member send, null for a batch send</param>
        /// <returns></returns>
        private static bool SaveSMSSendLogRecordsToDB(object objectSendSMSInfo, bool bSendResult, object oneMemberInfo)
        {
            // Returns the result of the last row added, or false when no row is written.
            bool bSaveResult = false;

            // 保存群发记录
            if (((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts != null)
            {
                // When member records are present, a batch send logs one row per member in the
                // list; a per-member send logs only the member it went to.
                if (((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_allMemberContacts != null &&
                    ((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_allMemberContacts.Count > 0)
                {
                    // In a batch send every member record is logged, including members whose
                    // mobile is null or empty.
                    foreach (JaldaLio.CysaLix.Model.ModelMemCard tmpItem in ((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_allMemberContacts)
                    {
                        // Compared with !=; during per-member sends only the matching entry in the
                        // list gets a row.
                        if (oneMemberInfo != null && tmpItem != oneMemberInfo) continue;
                        // 创建保存短信发送记录对象
                        JaldaLio.CysaLix.Model.sms_rzjl 短信发送记录对象 = new JaldaLio.CysaLix.Model.sms_rzjl();

                        // 短信发送状态
                        短信发送记录对象.i_sms_send_status = (bSendResult == true) ? 1 : 0;

                        // 短信接收会员姓名和会员ID号
                        短信发送记录对象.v_hy_name = tmpItem.Name;
                        // The member ID is turned to text for the member-number column.
                        短信发送记录对象.v_hy_no = tmpItem.ID.ToString();

                        // 短信接收手机和短信内容
                        短信发送记录对象.v_hy_phone = tmpItem.Mobile;
                        // The stored content is the shared message after signature replacement,
                        // not the per-member text with its placeholders filled.
                        短信发送记录对象.v_sms_msg_content = (string)((SendSMSInfoObject)objectSendSMSInfo).m_strMsgContent;

                        // 操作者名称
                        短信发送记录对象.i_operator_pk = JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeePK();
                        // The operator is whoever is logged in at the moment the worker thread
                        // writes the row.
                        短信发送记录对象.v_operator_name = JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName();

                        // 短信创建时间和短信发送时间
                        短信发送记录对象.t_create_time = ((SendSMSInfoObject)objectSendSMSInfo).m_timeCreateDateTime;
                        // All rows of one batch send share the same creation and send times.
                        短信发送记录对象.t_sms_send_time = ((SendSMSInfoObject)objectSendSMSInfo).m_timeSendDateTime;

                        // 短信标题
                        短信发送记录对象.v_sms_msg_title = (string)((SendSMSInfoObject)objectSendSMSInfo).m_strMsgTitle;

                        //  保存一条会员短信发送记录
                        bSaveResult = JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.smsRzjlAdd(短信发送记录对象);
                    }
                }
                else if (((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_listStrMobile != null &&
                         ((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_listStrMobile.Count > 0)
                {
                    // Used when there are no member records, as with SendSMSToClient; one row per
                    // mobile, with an empty member name and number.
                    foreach (string tmpItem in ((SendSMSContactsObject)((SendSMSInfoObject)objectSendSMSInfo).m_groupSendMemberContacts).m_listStrMobile)
                    {
                        // 创建保存短信发送记录对象
                        JaldaLio.CysaLix.Model.sms_rzjl 短信发送记录对象 = new JaldaLio.CysaLix.Model.sms_rzjl();

                        // 短信发送状态
                        短信发送记录对象.i_sms_send_status = (bSendResult == true) ? 1 : 0;

                        // 短信接收会员姓名和会员ID号
                        短信发送记录对象.v_hy_name = "";
                        短信发送记录对象.v_hy_no = "";

                        // 短信接收手机和短信内容
                        短信发送记录对象.v_hy_phone = tmpItem;
                        短信发送记录对象.v_sms_msg_content = (string)((SendSMSInfoObject)objectSendSMSInfo).m_strMsgContent;

                        // 操作者名称
                        短信发送记录对象.i_operator_pk = JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeePK();
                        短信发送记录对象.v_operator_name = JaldaLio.CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName();

                        // 短信创建时间和短信发送时间
                        短信发送记录对象.t_create_time = ((SendSMSInfoObject)objectSendSMSInfo).m_timeCreateDateTime;
                        短信发送记录对象.t_sms_send_time = ((SendSMSInfoObject)objectSendSMSInfo).m_timeSendDateTime;

                        // 短信标题
                        短信发送记录对象.v_sms_msg_title = (string)((SendSMSInfoObject)objectSendSMSInfo).m_strMsgTitle;

                        //  保存一条会员短信发送记录
                        bSaveResult = JaldaLio.CysaLix.BLL.SmsGroupSendManager.Instance.smsRzjlAdd(短信发送记录对象);
                    }
                }               
            }

            return bSaveResult;
        }

        #endregion

        #region 查询短信余额线程处理
        /// <summary>
        /// 开启查询短信余额线程
        /// </summary>
        /// <param name="objectSendSMSInfo"></param>
        /// <returns></returns>
        public static bool StartQuerySMSBalanceThread(object objectSendSMSInfo)
        {
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartQuerySMSBalanceThread()");            

            // One query at a time: while a query is alive, a new call is dropped but returns true.
            if (m_threadQuerySMSBalance != null)
            {
                // A query thread that has already finished is replaced by a new one.
                if (((System.Threading.Thread)m_threadQuerySMSBalance).IsAlive)
                {
                    return true;
                }
            }

            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartQuerySMSBalanceThread() begin");            

            // 开启查询短信余额线程
            m_threadQuerySMSBalance = new Thread(new ParameterizedThreadStart(ThreadQuerySMSBalanceMethod));
            ((System.Threading.Thread)m_threadQuerySMSBalance).Start(objectSendSMSInfo);           

            // Returns before the query completes; the callback reports the outcome later on the
            // worker thread.
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartQuerySMSBalanceThread() end");            

            return true;
        }

        /// <summary>
        /// 查询短信余额线程处理
        /// </summary>
        /// <param name="smsSendInfoObject"></param>
        private static void ThreadQuerySMSBalanceMethod(object smsSendInfoObject)
        {
            SendSMSInfoObject sendSMSInfoObject;
            SMSHttpAPI.SmsHttpAPIRespondResult queryBalanceAPIResult;
            SMSHttpAPI.Send_Sms_Code rev;

            // A null or differently typed argument ends the query with no callback.
            if (smsSendInfoObject == null)
            {
                return;
            }

            if (smsSendInfoObject.GetType() != typeof(SendSMSInfoObject))
            {
                return;
            }
            sendSMSInfoObject = (SendSMSInfoObject)smsSendInfoObject;

            // The API result is handed to the callback unchanged, whatever its code.
            queryBalanceAPIResult = SMSHttpAPI.zenrarenToJxtBalanceInquiry(sendSMSInfoObject.m_strAccount, sendSMSInfoObject.m_strPassword);

            rev = (SMSHttpAPI.Send_Sms_Code)queryBalanceAPIResult.errcode;
            switch (rev)
            {
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_OK:
                    {
                        if (delegateQuerySMSBalanceResult != null)
                        {
                            ((SMSFunctionManager.QuerySMSBalanceResultDelegate)delegateQuerySMSBalanceResult)(true, queryBalanceAPIResult);
                        }

                        break;
                    }

                // Insufficient balance counts as failure for this query, yet the callback still
                // receives the full API result.
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Insufficient_Balance:
                    {
                        if (delegateQuerySMSBalanceResult != null)
                        {
                            ((SMSFunctionManager.QuerySMSBalanceResultDelegate)delegateQuerySMSBalanceResult)(false, queryBalanceAPIResult);
                        }

                        break;
                    }

                // The remaining known failure codes also report false.
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Unopened_Interface_Authorization:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Account_Password_Is_Wrong:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Parameters_Error:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_IP_Is_Limited:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Other_Error:
                    {
                        if (delegateQuerySMSBalanceResult != null)
                        {
                            ((SMSFunctionManager.QuerySMSBalanceResultDelegate)delegateQuerySMSBalanceResult)(false, queryBalanceAPIResult);
                        }

                        break;
                    }

                // Unlisted codes raise no callback.
                default:
                    {
                        break;
                    }
            }
        }
        #endregion

        #region 开启查询短信账号信息线程处理
        /// <summary>
        /// 开启查询短信账号信息线程
        /// </summary>
        /// <param name="objectSendSMSInfo"></param>
        /// <returns></returns>
        public static bool StartQuerySMSUserInfoThread(object objectSendSMSInfo)
        {
            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartQuerySMSUserInfoThread()");

            // Same rule as the balance query: a call made while one is running is dropped and
            // still returns true.
            if (m_threadQuerySMSUserInfo != null)
            {
                if (((System.Threading.Thread)m_threadQuerySMSUserInfo).IsAlive)
                {
                    return true;
                }
            }

            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartQuerySMSUserInfoThread() begin");

            // IsBackground keeps its default of false, so a running query keeps the process alive
            // until it ends.
            m_threadQuerySMSUserInfo = new Thread(new ParameterizedThreadStart(ThreadQuerySMSUserInfoMethod));
            ((System.Threading.Thread)m_threadQuerySMSUserInfo).Start(objectSendSMSInfo);

            LogHelper.WriteDebugLog(typeof(SMSFunctionManager), "StartQuerySMSUserInfoThread() end");

            return true;
        }

        /// <summary>
        /// 查询短信账号信息线程处理
        /// </summary>
        /// <param name="smsSendInfoObject"></param>
        private static void ThreadQuerySMSUserInfoMethod(object smsSendInfoObject)
        {
            SendSMSInfoObject sendSMSInfoObject;
            SMSHttpAPI.SmsHttpAPIRespondResult queryUserInfoAPIResult;
            SMSHttpAPI.Send_Sms_Code rev;

            // A null or differently typed argument ends the query with no callback.
            if (smsSendInfoObject == null)
            {
                return;
            }

            if (smsSendInfoObject.GetType() != typeof(SendSMSInfoObject))
            {
                return;
            }
            sendSMSInfoObject = (SendSMSInfoObject)smsSendInfoObject;

            // Mirrors the balance worker, but calls zenrarenToJxtGetUserInfo and raises its own
            // callback slot.
            queryUserInfoAPIResult = SMSHttpAPI.zenrarenToJxtGetUserInfo(sendSMSInfoObject.m_strAccount, sendSMSInfoObject.m_strPassword);

            rev = (SMSHttpAPI.Send_Sms_Code)queryUserInfoAPIResult.errcode;
            switch (rev)
            {
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_OK:
                    {
                        if (delegateQuerySMSUserInfoResult != null)
                        {
                            ((SMSFunctionManager.QuerySMSUserInfoResultDelegate)delegateQuerySMSUserInfoResult)(true, queryUserInfoAPIResult);
                        }

                        break;
                    }

                // Insufficient balance is reported as false here too, with the API result
                // attached.
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Insufficient_Balance:
                    {
                        if (delegateQuerySMSUserInfoResult != null)
                        {
                            ((SMSFunctionManager.QuerySMSUserInfoResultDelegate)delegateQuerySMSUserInfoResult)(false, queryUserInfoAPIResult);
                        }

                        break;
                    }

                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Unopened_Interface_Authorization:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Account_Password_Is_Wrong:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Parameters_Error:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_IP_Is_Limited:
                case SMSHttpAPI.Send_Sms_Code.Send_Sms_Code_Other_Error:
                    {
                        if (delegateQuerySMSUserInfoResult != null)
                        {
                            ((SMSFunctionManager.QuerySMSUserInfoResultDelegate)delegateQuerySMSUserInfoResult)(false, queryUserInfoAPIResult);
                        }

                        break;
                    }

                // Unlisted codes raise no callback.
                default:
                    {
                        break;
                    }
            }
        }
        #endregion
    }
}
