/*
 * Sends SMS messages and queries account balance and user details over a remote HTTP gateway,
 * turning each plain-text reply into an SmsHttpAPIRespondResult. Each public method builds a form
 * body with FormEncodeValue, logs it with the password masked, posts it through PostData, and then
 * maps the reply's leading status text onto a Send_Sms_Code value and a message. PostData returns
 * the sentinel "posterror" on any exception, and every caller checks for it before parsing. No
 * state is shared between calls; the only shared data are the read-only status strings, so the
 * methods may be called in any order.
 */
using System;
using System.Text;
using System.Net;

using System.IO;

using System.Xml;

namespace JaldaLio.SMS
{
    /// <summary>
    /// Stateless holder of the gateway calls; every member is static, so there is no instance state
    /// to set up before calling.
    /// </summary>
    class SMSHttpAPI
    {
        /// <summary>
        /// Carries one gateway reply back to the caller. Only errcode and errmsg are always set;
        /// each amount or id field stays null unless the method that fills it found that field in
        /// the reply.
        /// </summary>
        public struct SmsHttpAPIRespondResult 
        {
            /// <summary>
            /// Set from the reply's status text by an exact string match against the
            /// Send_Sms_Code_* constants below.
            /// </summary>
            public Send_Sms_Code errcode;
            public string errmsg;

            /// <summary>
            /// Holds the balance rendered as "0.00" by the send and user-info calls, but holds the
            /// raw reply text from the balance inquiry.
            /// </summary>
            public string strBalanceInquiry;
            /// <summary>
            /// Filled only by the send call, from the reply's "Send:" field with that prefix cut
            /// off.
            /// </summary>
            public string strDeductionFee;
            /// <summary>
            /// Filled only by the send call, from the "Consumption:" field, rendered with two
            /// decimals.
            /// </summary>
            public string strChargebackAmount;

            /// <summary>
            /// Filled only by the send call, from the "sid:" field with that prefix cut off.
            /// </summary>
            public string strNumber;

            /// <summary>
            /// Filled only by the user-info call, from the tenth '/'-separated field of the reply.
            /// </summary>
            public string strAffiliatedDealer;
        }

        /// <summary>
        /// Status strings as they appear at the start of a reply; C# string == compares them by
        /// value, so a reply must match one exactly, sign and leading zeros included.
        /// </summary>
        private readonly static string Send_Sms_Code_OK = "000";//成功
        private readonly static string Send_Sms_Code_Insufficient_Balance = "-01";//余额不足
        private readonly static string Send_Sms_Code_Unopened_Interface_Authorization = "-02";//未开通接口授权
        private readonly static string Send_Sms_Code_Account_Password_Is_Wrong = "-03";//账号密码错误
        private readonly static string Send_Sms_Code_Parameters_Error = "-04";//参数错误
        private readonly static string Send_Sms_Code_IP_Is_Limited = "-110";//IP被限制
        private readonly static string Send_Sms_Code_Other_Error = "-12";//其他错误

        /// <summary>
        /// The members get implicit ordinals 0 to 6 that have no relation to the wire strings; the
        /// mapping is done only by the if/else chains in each method.
        /// </summary>
        public enum Send_Sms_Code 
        {
            Send_Sms_Code_OK,
            Send_Sms_Code_Insufficient_Balance,
            Send_Sms_Code_Unopened_Interface_Authorization,
            Send_Sms_Code_Account_Password_Is_Wrong,
            Send_Sms_Code_Parameters_Error,
            Send_Sms_Code_IP_Is_Limited,
            Send_Sms_Code_Other_Error
        }

        /// <summary>
        /// 发送短信。采用 Http POST 方式。
        /// </summary>
        /// <param name="uid">账号</param>
        /// <param name="pwd">密码</param>
        /// <param name="mob">接收短信的手机号。</param>
        /// <param name="msg">短信内容，字符串格式。</param>
        /// <returns>错误代码、余额、扣费及短信编号</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SmsHttpAPIRespondResult zenrarenToJxtSendSMS(object uid, object pwd, object mob, object msg)
        {
            // No answer ("posterror") or one that cannot be read is a failure; the default errcode
            // would be Send_Sms_Code_OK.
            SmsHttpAPIRespondResult __result = new SmsHttpAPIRespondResult { errcode = Send_Sms_Code.Send_Sms_Code_Other_Error, errmsg = "其他错误" };

            // Posts one message and splits the reply on '/'. With at least five parts, part 0 is
            // the status and parts 1 to 4 carry the fee, consumption, balance and id, each behind
            // a fixed prefix.
            string strAPIPath;
            string strPostData;
            string strLogPostData;
            string strBackInfo;
            string[] strBackInfoSplite;

            string strErrorCode;

            string Send;
            string Consumption;
            string Tmoney;

            string Sid;

            // The trailing '?' is part of the request address; the parameters travel in the POST
            // body, not the query string.
            strAPIPath = "http://service.winic.org:8009/sys_port/gateway/index.asp?";

            // Every value is percent-encoded as GB2312 bytes; the "time" parameter is sent empty.
            strPostData = String.Concat(
                                            "id=", FormEncodeValue(uid),
                                            "&pwd=", FormEncodeValue(pwd),
                                            "&to=", FormEncodeValue(mob),
                                            "&content=", FormEncodeValue(msg),
                                            "&time="
                                        );

            // Copy of the body for logging only, with raw values and the password replaced by
            // asterisks, so the secret never reaches the debug log.
            strLogPostData = String.Concat(
                                            "id=", uid,
                                            "&pwd=", "******",
                                            "&to=", mob,
                                            "&content=", msg,
                                            "&time="
                                        );

            ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                          String.Format("zenrarenToJxtSendSMS(...), strAPIPath = {0} request, post parameter = {1}",
                                                                        strAPIPath,
                                                                        strLogPostData)
                                                        );

            // Blocks for up to the 30 second timeout set in PostData.
            strBackInfo = PostData(strAPIPath, strPostData);
            ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                          String.Format("zenrarenToJxtSendSMS(...), strAPIPath = {0} request, post parameter = {1}, return backinfo = {2}",
                                                                        strAPIPath,
                                                                        strLogPostData,
                                                                        strBackInfo)
                                                        );
            
            if (null != strBackInfo && ("posterror") != strBackInfo)
            {
                // Example reply "000/Send:1/Consumption:0.1/Tmoney:9.9/sid:abc" splits into five
                // parts, giving errcode OK, fee "1", consumption "0.10", balance "9.90" and number
                // "abc".
                strBackInfoSplite = strBackInfo.Split(new char[]{'/'});

                // With fewer than five parts nothing is parsed and the method returns the initial
                // Other_Error result with no fields filled.
                if (strBackInfoSplite.Length >= 5) 
                {
                    strErrorCode = strBackInfoSplite[0];

                    if (Send_Sms_Code_OK == strErrorCode)
                    {
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_OK;
                        __result.errmsg = "短信发送成功";
                    }
                    else if (Send_Sms_Code_Insufficient_Balance == strErrorCode)
                    {
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_Insufficient_Balance;
                        __result.errmsg = "账号余额不足";
                    }
                    else if (Send_Sms_Code_Unopened_Interface_Authorization == strErrorCode)
                    {
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_Unopened_Interface_Authorization;
                        __result.errmsg = "未开通接口授权";
                    }
                    else if (Send_Sms_Code_Account_Password_Is_Wrong == strErrorCode)
                    {
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_Account_Password_Is_Wrong;
                        __result.errmsg = "账号密码错误";
                    }
                    else if (Send_Sms_Code_Parameters_Error == strErrorCode)
                    {
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_Parameters_Error;
                        __result.errmsg = "参数个数不对或者参数类型错误";
                    }
                    else if (Send_Sms_Code_IP_Is_Limited == strErrorCode)
                    {
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_IP_Is_Limited;
                        __result.errmsg = "IP被限制";
                    }
                    else if (Send_Sms_Code_Other_Error == strErrorCode)
                    {
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_Other_Error;
                        __result.errmsg = "其他错误";
                    }
                    else 
                    {
                        // A status matching none of the known strings is reported as Other_Error.
                        // The field parsing below still runs whatever the status was.
                        __result = new SmsHttpAPIRespondResult();
                        __result.errcode = Send_Sms_Code.Send_Sms_Code_Other_Error;
                        __result.errmsg = "其他错误";
                    }

                    Send = strBackInfoSplite[1];

                    if (Send != null) 
                    {
                        if (Send.Length > 0) 
                        {
                            // The prefix is removed by its length, not by searching for it, so the
                            // text is assumed to start with "Send:" and be at least that long.
                            __result.strDeductionFee = Send.Substring("Send:".Length);
                        }
                    }

                    Consumption = strBackInfoSplite[2];

                    if (Consumption != null) 
                    {
                        if (Consumption.Length > 0) 
                        {
                            // decimal.Parse uses the current culture, and text that is not a
                            // number makes it throw out of this method, since nothing here catches
                            // it. Example: "Consumption:0.1" becomes "0.10".
                            __result.strChargebackAmount = String.Format("{0:0.00}", decimal.Parse(Consumption.Substring("Consumption:".Length)));
                        }
                    }

                    Tmoney = strBackInfoSplite[3];

                    if (Tmoney != null) 
                    {
                        if (Tmoney.Length > 0) 
                        {
                            // Same handling as the consumption field; "Tmoney:9.9" becomes "9.90".
                            __result.strBalanceInquiry = String.Format("{0:0.00}", decimal.Parse(Tmoney.Substring("Tmoney:".Length)));
                        }
                    }

                    Sid = strBackInfoSplite[4];

                    if (Sid != null) 
                    {
                        if (Sid.Length > 0) 
                        {
                            // Example: "sid:abc" gives "abc".
                            __result.strNumber = Sid.Substring("sid:".Length);
                        }
                    }
                }
            }

            return __result;
        }

        /// <summary>
        /// 余额查询。采用 Http POST 方式。
        /// </summary>
        /// <param name="uid">账号</param>
        /// <param name="pwd">密码</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SmsHttpAPIRespondResult zenrarenToJxtBalanceInquiry(object uid, object pwd)
        {
            // No answer ("posterror") or one that cannot be read is a failure; the default errcode
            // would be Send_Sms_Code_OK.
            SmsHttpAPIRespondResult __result = new SmsHttpAPIRespondResult { errcode = Send_Sms_Code.Send_Sms_Code_Other_Error, errmsg = "其他错误" };

            // Balance inquiry whose whole reply is either one of the status strings or the balance
            // itself; there is no '/' splitting here.
            string strAPIPath;
            string strPostData;
            string strLogPostData;
            string strBackInfo;
            string strBackInfoSplite;

            // The endpoint differs from the send call, and the account parameter is named "uid"
            // rather than "id".
            strAPIPath = "http://service.winic.org/webservice/public/remoney.asp?";

            strPostData = String.Concat(
                                        "uid=", FormEncodeValue(uid),
                                        "&pwd=", FormEncodeValue(pwd)
                                        );

            strLogPostData = String.Concat(
                                        "uid=", uid,
                                        "&pwd=", "******"
                                        );

            ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                          String.Format("zenrarenToJxtBalanceInquiry(...), strAPIPath = {0} request, post parameter = {1}",
                                                                        strAPIPath,
                                                                        strLogPostData)
                                                        );

            strBackInfo = PostData(strAPIPath, strPostData);
            ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                              String.Format("zenrarenToJxtSendSMS(...), strAPIPath = {0} request, post parameter = {1}, return backinfo = {2}",
                                                                            strAPIPath,
                                                                            strLogPostData,
                                                                            strBackInfo)
                                                            );

            // The whole reply is compared as one string, so a status followed by anything else,
            // even whitespace, falls through to the balance branch.
            strBackInfoSplite = strBackInfo;

            if (null != strBackInfoSplite && "posterror" != strBackInfoSplite)
            {
                if (Send_Sms_Code_OK == strBackInfoSplite)
                {
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_OK;
                    __result.errmsg = "短信发送成功";
                }
                else if (Send_Sms_Code_Insufficient_Balance == strBackInfoSplite)
                {
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_Insufficient_Balance;
                    __result.errmsg = "账号余额不足";
                }
                else if (Send_Sms_Code_Unopened_Interface_Authorization == strBackInfoSplite)
                {
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_Unopened_Interface_Authorization;
                    __result.errmsg = "未开通接口授权";
                }
                else if (Send_Sms_Code_Account_Password_Is_Wrong == strBackInfoSplite)
                {
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_Account_Password_Is_Wrong;
                    __result.errmsg = "账号密码错误";
                }
                else if (Send_Sms_Code_Parameters_Error == strBackInfoSplite)
                {
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_Parameters_Error;
                    __result.errmsg = "参数个数不对或者参数类型错误";
                }
                else if (Send_Sms_Code_IP_Is_Limited == strBackInfoSplite)
                {
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_IP_Is_Limited;
                    __result.errmsg = "IP被限制";
                }
                else if (Send_Sms_Code_Other_Error == strBackInfoSplite)
                {
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_Other_Error;
                    __result.errmsg = "其他错误";
                }
                else 
                {
                    // Any reply that is not a known status is taken as success and stored
                    // unformatted as the balance, e.g. "12.5" is kept as "12.5" rather than
                    // "12.50". The message text is the same one the send call uses.
                    __result.errcode = Send_Sms_Code.Send_Sms_Code_OK;

                    __result.errmsg = "短信发送成功";

                    if (null != strBackInfoSplite)
                    {
                        __result.strBalanceInquiry = strBackInfoSplite;
                    }
                }
            }

            return __result;
        }

        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="uid">账号</param>
        /// <param name="pwd">密码</param>
        /// <returns>余额及所属经销商。</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SmsHttpAPIRespondResult zenrarenToJxtGetUserInfo(object uid, object pwd)
        {
            // No answer ("posterror") or one that cannot be read is a failure; the default errcode
            // would be Send_Sms_Code_OK.
            SmsHttpAPIRespondResult __result = new SmsHttpAPIRespondResult { errcode = Send_Sms_Code.Send_Sms_Code_Other_Error, errmsg = "其他错误" };
            // Fetches account details as XML, takes the root element's text and splits it on '/'.
            // Field 0 is the status, field 2 the balance and field 9 the affiliated dealer.
            string strAPIPath;
            string strPostData;
            string strLogPostData;
            string strReturnXMLResult;
            string strReturnInfo;

            strAPIPath = "http://service2.winic.org/service.asmx/GetUserInfo?";

            strPostData = String.Concat(
                                        "uid=", FormEncodeValue(uid),
                                        "&pwd=", FormEncodeValue(pwd)
                                        );

            strLogPostData = String.Concat(
                                        "uid=", uid,
                                        "&pwd=", "******"
                                        );

            ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                          String.Format("zenrarenToJxtGetUserInfo(...), strAPIPath = {0} request, post parameter = {1}",
                                                                        strAPIPath,
                                                                        strLogPostData)
                                                        );

            // Starts empty so that an unreadable or oddly shaped XML reply skips the parsing below
            // and leaves the Other_Error default.
            strReturnInfo = "";

            // A transport failure returns "posterror", which is not XML; LoadXml then throws, the
            // exception is logged, and strReturnInfo stays empty.
            strReturnXMLResult = PostData(strAPIPath, strPostData);
            ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                          String.Format("zenrarenToJxtGetUserInfo(...), strAPIPath = {0} request, post parameter = {1}, return strXMLReturnResult = {2}",
                                                                        strAPIPath,
                                                                        strLogPostData,
                                                                        String.IsNullOrEmpty(strReturnXMLResult)?string.Empty:strReturnXMLResult)
                                                          );

            if (!String.IsNullOrEmpty(strReturnXMLResult))
            {
                try
                {
                    XmlDocument xd = new XmlDocument();
                    // With no resolver, XmlDocument fetches no external DTDs or entities while
                    // loading the reply.
                    xd.XmlResolver = null;
                    xd.LoadXml(strReturnXMLResult);
                    if (null != xd)
                    {
                        // Index 1 is used because, when the reply starts with an XML declaration,
                        // child 0 is that declaration and child 1 is the root element. A reply
                        // with no declaration has only one child, so nothing is read.
                        if (xd.ChildNodes.Count >= 2)
                        {
                            strReturnInfo = xd.ChildNodes[1].InnerText;
                        }
                    }
                }
                catch (Exception __exp)
                {
                    ZENRARENCommonFunction.Log.LogHelper.WriteErrorLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                                  "zenrarenToJxtGetUserInfo(...), ex.Message = " + __exp.Message,
                                                                  __exp);
                }

                if (!string.IsNullOrEmpty(strReturnInfo))
                {
                    string strErrorCode;

                    string strBalanceInquiry;
                    string strAffiliatedDealer;

                    string[] strReturnXMLSplite2;

                    strReturnXMLSplite2 = strReturnInfo.Split(new char[]{'/'});

                    // Fewer than ten fields, or a status outside the known list, leaves the
                    // initial Other_Error result unchanged.
                    if (strReturnXMLSplite2.Length >= 10)
                    {
                        strErrorCode = strReturnXMLSplite2[0];

                        if (Send_Sms_Code_OK == strErrorCode)
                        {
                            __result.errcode = Send_Sms_Code.Send_Sms_Code_OK;
                            __result.errmsg = "用户信息查询成功";

                            strBalanceInquiry = strReturnXMLSplite2[2];

                            if (strBalanceInquiry != null)
                            {
                                if (strBalanceInquiry.Length > 0)
                                {
                                    // Unlike the send call, the balance field here has no prefix
                                    // and is parsed whole; "9.9" becomes "9.90". Non-numeric text
                                    // throws out of the method.
                                    __result.strBalanceInquiry = String.Format(@"{0:0.00}", decimal.Parse(strBalanceInquiry));
                                }
                            }

                            strAffiliatedDealer = strReturnXMLSplite2[9];

                            if (strAffiliatedDealer != null) 
                            {
                                if (strAffiliatedDealer.Length > 0) 
                                {
                                    __result.strAffiliatedDealer = strAffiliatedDealer;
                                }
                            }
                        }
                        else if (Send_Sms_Code_Insufficient_Balance == strErrorCode)
                        {
                            // On any error status, neither the balance nor the dealer is filled
                            // in.
                            __result.errcode = Send_Sms_Code.Send_Sms_Code_Insufficient_Balance;
                            __result.errmsg = "账号余额不足";
                        }
                        else if (Send_Sms_Code_Unopened_Interface_Authorization == strErrorCode)
                        {
                            __result.errcode = Send_Sms_Code.Send_Sms_Code_Unopened_Interface_Authorization;
                            __result.errmsg = "未开通接口授权";
                        }
                        else if (Send_Sms_Code_Account_Password_Is_Wrong == strErrorCode)
                        {
                            __result.errcode = Send_Sms_Code.Send_Sms_Code_Account_Password_Is_Wrong;
                            __result.errmsg = "账号密码错误";
                        }
                        else if (Send_Sms_Code_Parameters_Error == strErrorCode)
                        {
                            __result.errcode = Send_Sms_Code.Send_Sms_Code_Parameters_Error;
                            __result.errmsg = "参数个数不对或者参数类型错误";
                        }
                        else if (Send_Sms_Code_IP_Is_Limited == strErrorCode)
                        {
                            __result.errcode = Send_Sms_Code.Send_Sms_Code_IP_Is_Limited;
                            __result.errmsg = "IP被限制";
                        }
                        else if (Send_Sms_Code_Other_Error == strErrorCode)
                        {
                            __result.errcode = Send_Sms_Code.Send_Sms_Code_Other_Error;
                            __result.errmsg = "其他错误";
                        }
                    }
                }
            }

            return __result;
        }

        /// <summary>
        /// Percent-encodes a value for a form body. The value's ToString() is converted to GB2312
        /// bytes; ASCII letters, digits and "-_.~" are kept, and every other byte becomes %XX with
        /// uppercase hex. A null value yields an empty string.
        /// </summary>
        private static string FormEncodeValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            byte[] bytes = System.Text.Encoding.GetEncoding("GB2312").GetBytes(value.ToString());
            // Capacity is the worst case of three output characters per byte.
            StringBuilder sb = new StringBuilder(bytes.Length * 3);

            foreach (byte b in bytes)
            {
                // Bytes 128 and above never fall in the kept ranges, so each byte of a multi-byte
                // character is escaped on its own. Example: "a b" becomes "a%20b".
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') ||
                    c == '-' || c == '_' || c == '.' || c == '~')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.AppendFormat("%{0:X2}", b);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Posts a form body and returns the reply text. Any exception, from connecting, timing out
        /// or getting an HTTP error status, is logged and turned into the string "posterror", which
        /// every caller checks for.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String PostData(String purl, String str)
        {
            HttpWebResponse HttpResp = null;
            StreamReader reader = null;
            char[] cs = null;
            int l = 0;
            StringBuilder sb = null;
            string _s = null;

            try
            {
                // The body is already percent-encoded ASCII, so GB2312 here only turns it into
                // bytes. ContentLength must be set from this array before the request stream is
                // written.
                byte[] bStr = System.Text.Encoding.GetEncoding("GB2312").GetBytes(str);

                HttpWebRequest HttpReq = (HttpWebRequest)WebRequest.Create(purl);

                // Timeout is in milliseconds, so each call blocks for at most 30 seconds waiting
                // for the response.
                HttpReq.Timeout = 30000;
                HttpReq.Method = "Post";
                HttpReq.ContentType = "application/x-www-form-urlencoded";
                HttpReq.ContentLength = bStr.Length;

                System.IO.Stream requestStream = HttpReq.GetRequestStream();
                requestStream.Write(bStr, 0, bStr.Length);
                // The request stream must be closed before GetResponse, or the request is not
                // completed.
                requestStream.Close();

                // get response from server
                HttpResp = (HttpWebResponse)HttpReq.GetResponse();

                // The reply is decoded as UTF-8, although the request body was built from GB2312
                // bytes.
                reader = new StreamReader(HttpResp.GetResponseStream(), Encoding.GetEncoding("UTF-8"));
                cs = new char[256];
                l = reader.Read(cs, 0, 256);
                sb = new StringBuilder("");

                // Reads in 256-character chunks until Read returns 0, the end of the stream.
                while (l > 0)
                {
                    _s = new String(cs, 0, l);
                    sb.Append(_s);

                    l = reader.Read(cs, 0, 256);
                }
                HttpResp.Close();
                reader.Close();
            }
            catch (Exception ex)
            {
                ZENRARENCommonFunction.Log.LogHelper.WriteErrorLog(global::JaldaLio.MyLogServer.MyLogServer.SysMeetDataBaseLogType,
                                                              "ex.Message: " + ex.Message,
                                                              ex);
                return "posterror";
            }

            // Reached only when the try block finished, so sb has always been created by this
            // point.
            return sb.ToString();
        }
    }
}
