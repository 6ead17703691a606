/*
 * Runs five online payment operations, which are barcode pay, scan-to-pay, order query, refund and
 * merchant query, each on a background thread, and reports each outcome through a stored callback.
 * Each public entry point saves the caller's callback in a static field and calls a Core method.
 * The Core method copies the arguments into a static parameter object and starts a thread only
 * when no earlier thread for that operation is alive. The thread method reads those fields, sends
 * the request through SignedRequests, checks the response dictionary's keys, and calls whatever
 * callback the field holds when it ends. The two pay flows poll up to 15 times, sleeping 5 seconds
 * after each unfinished round.
 */
using System.Collections.Generic;
using System.Threading;

using Configuration;
using Payments;
using Payments.Gateway;
using Reporting;
using Scheduling;
using ZENRARENCommonFunction.Log;

namespace BelleRa
{
    public partial class OnlinePaymentManager
    {
        #region 成员变量
        // 线程变量
        private static Thread threadSubmitBarCodePay;
        /// <summary>
        /// Like the field above, each of these holds the last thread started for one operation; its
        /// Core method checks IsAlive on it to decide whether a new thread may start, so at most
        /// one job per operation runs at a time.
        /// </summary>
        private static Thread threadGetPayQuery;
        private static Thread threadGetPayRefund;
        private static Thread threadQueryMerchantsInfo;
        private static Thread threadUserScanQRCodeToPay;

        // 提交条码支付参数
        private static ReportBuilder mBarCodePayParameters = new ReportBuilder();

        // 用户扫码支付参数
        private static ReportBuilder mScanQRCodePayParameters = new ReportBuilder();

        // 查询交易订单状态参数
        private static TaskScheduler mPayQueryParameters = new TaskScheduler();

        // 交易退费调用参数
        private static PaymentProcessor mPayRefundParameters = new PaymentProcessor();

        // 查询商户参数
        private static ConfigLoader mMerchantsQueryParameters = new ConfigLoader();

        // 结果回调
        private static OnlinePaymentBarCodePayResultDelegate mOnlinePaymentBarCodePayResultDelegate = null;
        /// <summary>
        /// Scan-to-pay has its own callback field, of the barcode-pay type, so
        /// StopCurrentUserScanQRCodeToPay can clear it without touching a running barcode payment.
        /// </summary>
        private static OnlinePaymentBarCodePayResultDelegate mOnlinePaymentScanQRCodePayResultDelegate = null;
        /// <summary>
        /// Each callback field is read only when its worker thread finishes, not when the thread
        /// starts, so replacing it mid-job redirects that job's result.
        /// </summary>
        private static OnlinePaymentPayQueryResultDelegate mOnlinePaymentPayQueryResultDelegate = null;
        private static OnlinePaymentPayRefundResultDelegate mOnlinePaymentPayRefundResultDelegate = null;
        private static OnlinePaymentMerchantsQueryResultDelegate mOnlinePaymentMerchantsQueryResultDelegate = null;

        #endregion

        #region 接口操作

        /// <summary>
        /// 提交条码支付
        /// </summary>
        public static void BarCodePay(string merchant_no, string terminal_id, string access_token, 
            string terminal_trace, string auth_no, string total_fee, 
            OnlinePaymentBarCodePayResultDelegate delegateBarCodePayResult)
        {
            // 设置结果回调
            mOnlinePaymentBarCodePayResultDelegate = delegateBarCodePayResult;
            // The callback is stored even when a barcode payment is already running;
            // BarCodePayCore then keeps the old parameters, and the running job reports to this
            // new callback.
            BarCodePayCore(merchant_no, terminal_id, access_token, terminal_trace, auth_no, total_fee);
        }

        /// <summary>
        /// 查询交易订单状态
        /// </summary>
        /// <param name="merchant_no"></param>
        /// <param name="terminal_id"></param>
        /// <param name="access_token"></param>
        /// <param name="terminal_trace"></param>
        /// <param name="out_trade_no">第三方支付平台单号（非必填）</param>
        /// <param name="delegatePayQueryResult"></param>
        public static void PayQuery(string merchant_no, string terminal_id, 
            string access_token, string terminal_trace, string out_trade_no,
            OnlinePaymentPayQueryResultDelegate delegatePayQueryResult)
        {
            // 设置结果回调
            mOnlinePaymentPayQueryResultDelegate = delegatePayQueryResult;
            // If a query thread is still alive, PayQueryCore starts nothing and this call's
            // arguments are dropped, yet the callback set above still receives the running query's
            // result.
            PayQueryCore(merchant_no, terminal_id, access_token, terminal_trace, out_trade_no);
        }

        /// <summary>
        /// 调用交易退费
        /// </summary>
        /// <param name="pay_type">退费回传支付方式</param>
        /// <param name="merchant_no">退费回传商户号</param>
        /// <param name="terminal_id">退费回传终端号</param>
        /// <param name="access_token">退费回传Access_token</param>
        /// <param name="terminal_trace">退费回传终端流水</param>
        /// <param name="refund_fee">退费回传退费金额</param>
        /// <param name="out_trade_no">三方订单号</param>
        /// <param name="delegatePayRefundResult">退费回调</param>
        public static void PayRefund(
            PayType pay_type,
            string merchant_no, 
            string terminal_id, 
            string access_token, 
            string terminal_trace, 
            string refund_fee,
            string out_trade_no,
            OnlinePaymentPayRefundResultDelegate delegatePayRefundResult)
        {
            // 设置结果回调
            mOnlinePaymentPayRefundResultDelegate = delegatePayRefundResult;
            // Same pattern as the query: while a refund thread is alive, these arguments are
            // ignored but the new callback receives the running refund's result.
            PayRefundCore(pay_type, merchant_no, terminal_id, access_token, terminal_trace, refund_fee, out_trade_no);
        }


        /// <summary>
        ///  用户扫商户二维码
        /// </summary>
        /// <param name="merchant_no"></param>
        /// <param name="terminal_id"></param>
        /// <param name="access_token"></param>
        /// <param name="terminal_trace"></param>
        /// <param name="total_fee"></param>
        /// <param name="delegateBarCodePayResult"></param>
        /// <returns></returns>
        public static string UserScanQRCodeToPay(string merchant_no, string terminal_id,
            string access_token, string terminal_trace, string total_fee,
            OnlinePaymentBarCodePayResultDelegate delegateBarCodePayResult)
        {
            // A scan still polling is for an earlier payload, so it is stopped first; polling then
            // starts for this payload's auth code. The callback is set before that polling starts.
            StopCurrentUserScanQRCodeToPay();
            mOnlinePaymentScanQRCodePayResultDelegate = delegateBarCodePayResult;

            // C# requires the out parameter to be assigned by the called method, so this initial
            // value is always replaced.
            string auth_code = "";

            // The returned value goes back to the caller unchanged; the auth_code from the same
            // call is what the polling thread sends in every round.
            string result = SignedRequests.ComputeSignedPayload(merchant_no, terminal_id, access_token, terminal_trace, total_fee, out auth_code);
            // The stop above leaves the thread field null or holding a dead thread, so the Core
            // check passes and a fresh polling thread starts with these arguments.
            ScanQRCodePayCore(merchant_no, terminal_id, access_token, terminal_trace, total_fee, auth_code);

            return result;
        }

        /// <summary>
        /// 停止用户扫码支付
        /// </summary>
        /// <returns>正在执行的扫码支付被停止时返回 true</returns>
        public static bool StopCurrentUserScanQRCodeToPay()
        {
            bool success = false;

            // The callback is cleared before any abort and even when no thread runs, so a poll
            // that ends without being aborted finds null and reports nothing.
            mOnlinePaymentScanQRCodePayResultDelegate = null;

            if (threadUserScanQRCodeToPay != null && threadUserScanQRCodeToPay.IsAlive)
            {
                threadUserScanQRCodeToPay.Abort();
                // The field is nulled right after Abort so the next Core call starts a new thread
                // without waiting for the aborted one to end.
                threadUserScanQRCodeToPay = null;
                success = true;
            }

            // False means no live thread was found; the callback has been cleared in either case.
            return success;
        }

        /// <summary>
        /// 查询商户信息
        /// </summary>
        /// <param name="inst_no"></param>
        /// <param name="trace_no"></param>
        /// <param name="merchant_no"></param>
        /// <param name="access_token"></param>
        /// <param name="delegatePayQueryResult"></param>
        public static void QueryMerchants(
            string inst_no,
            string trace_no,
            string merchant_no, 
            string access_token, 
            OnlinePaymentMerchantsQueryResultDelegate delegatePayQueryResult)
        {
            mOnlinePaymentMerchantsQueryResultDelegate = delegatePayQueryResult;
            // The merchant-query callback is replaced before the Core check, so a call made while
            // a query runs only changes who receives that query's result.
            MerchantsQueryCore(inst_no, trace_no, merchant_no, access_token);
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// Both branches set result to true, so the return value cannot tell a new start from a
        /// call ignored because a payment was running.
        /// </summary>
        private static bool BarCodePayCore(string merchant_no, string terminal_id, string access_token,
            string terminal_trace, string auth_no, string total_fee)
        {
            bool result;

            LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(0));
            result = false;

            // The parameters are written only when no thread is alive, so a running job never sees
            // them change midway. Scan-to-pay uses its own parameter object.
            if (threadSubmitBarCodePay == null || !threadSubmitBarCodePay.IsAlive)
            {
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(50));

                // The ReportBuilder properties carry the submit arguments: Title merchant_no,
                // Author terminal_id, CreatedDate access_token, Rows terminal_trace, Header
                // auth_no, Template total_fee; LaunchBarCodePay reads them back in that order.
                mBarCodePayParameters.Title = merchant_no;
                mBarCodePayParameters.Author = terminal_id;
                mBarCodePayParameters.CreatedDate = access_token;
                mBarCodePayParameters.Rows = terminal_trace;
                mBarCodePayParameters.Header = auth_no;
                mBarCodePayParameters.Template = total_fee;

                //
                // 在开始执行前对线程进行初始化
                //
                ThreadStart start = new ThreadStart(LaunchBarCodePay);
                threadSubmitBarCodePay = new Thread(start);
                // Start returns at once, so the outcome arrives later, and the callback runs on
                // the worker thread, not on the caller's thread.
                threadSubmitBarCodePay.Start();

                result = true;
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(112));
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Submits the payment once, then decides the outcome from the response; when the result
        /// code asks for it, polls the order by its trade number and reports that query response
        /// instead of the submit response.
        /// </summary>
        private static void LaunchBarCodePay()
        {
            Dictionary<string, string> ret;
            Dictionary<string, string> queryRet;
            bool result;
            bool useQueryResult;
            string message;

            ret = SignedRequests.PostSignedRequest(mBarCodePayParameters.Title, mBarCodePayParameters.Author,
                mBarCodePayParameters.CreatedDate, mBarCodePayParameters.Rows,
                mBarCodePayParameters.Header, mBarCodePayParameters.Template);

            // Defaults used when the response is null, empty or lacks the key at 182: the callback
            // receives false, the message at 170 and the submit response as it came.
            result = false;
            useQueryResult = false;
            message = ResourceLookup.X3Wib6fyIO(170);
            queryRet = null;

            if (ret != null && ret.Count > 0 && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(182)))
            {
                string returnCode = ret[ResourceLookup.X3Wib6fyIO(182)];
                if (returnCode == ResourceLookup.X3Wib6fyIO(208))
                {
                    // Result becomes true as soon as the return code matches the value at 208; if
                    // the key at 216 is then missing, it stays true with the default message.
                    result = true;

                    if (ret.ContainsKey(ResourceLookup.X3Wib6fyIO(216)))
                    {
                        string resultCode = ret[ResourceLookup.X3Wib6fyIO(216)];
                        // The trade number is read without a key check, and it is only needed by
                        // the polling branch below.
                        string outTradeNo = ret[ResourceLookup.X3Wib6fyIO(242)];

                        if (resultCode == ResourceLookup.X3Wib6fyIO(270))
                        {
                            // 等待用户确认，轮询交易结果
                            result = false;
                            // At most 15 rounds with a 5000 ms sleep after each unfinished round:
                            // a payment never settled waits 15 × 5 s = 75 s of sleep plus request
                            // time before the callback runs.
                            for (int time_out_timer = 0; time_out_timer < 15; time_out_timer++)
                            {
                                // Each round reuses the submit parameters and passes the trade
                                // number from the submit response, with null as the last argument.
                                queryRet = SignedRequests.PostOptionalSignedRequest(mBarCodePayParameters.Title,
                                    mBarCodePayParameters.Author, mBarCodePayParameters.CreatedDate,
                                    mBarCodePayParameters.Rows, outTradeNo, null);

                                if (queryRet != null && queryRet.Count > 0
                                    && queryRet.ContainsKey(ResourceLookup.X3Wib6fyIO(182))
                                    && queryRet[ResourceLookup.X3Wib6fyIO(182)] == ResourceLookup.X3Wib6fyIO(208)
                                    && queryRet.ContainsKey(ResourceLookup.X3Wib6fyIO(216)))
                                {
                                    string queryResultCode = queryRet[ResourceLookup.X3Wib6fyIO(216)];
                                    // A match on the value at 208 ends the loop at once, skipping
                                    // that round's sleep, and the callback receives true with this
                                    // query response.
                                    if (queryResultCode == ResourceLookup.X3Wib6fyIO(208))
                                    {
                                        result = true;
                                        useQueryResult = true;
                                        message = queryRet[ResourceLookup.X3Wib6fyIO(278)];
                                        break;
                                    }

                                    // A match on the value at 302 records false and its message
                                    // but does not stop polling; a later round matching 208 still
                                    // turns the result true. If no round matches either value,
                                    // useQueryResult stays false and the callback gets false, the
                                    // message at 170 and the submit response.
                                    if (queryResultCode == ResourceLookup.X3Wib6fyIO(302))
                                    {
                                        result = false;
                                        useQueryResult = true;
                                        message = queryRet[ResourceLookup.X3Wib6fyIO(278)];
                                    }
                                }

                                // 等待5s
                                Thread.Sleep(5000);
                            }
                        }
                        else
                        {
                            // With any non-pending result code, the submit response and its
                            // message are reported as they are. Result stays true from the
                            // return-code check unless the result code is the failure code.
                            if (resultCode == ResourceLookup.X3Wib6fyIO(302))
                                result = false;
                            useQueryResult = false;
                            message = ret[ResourceLookup.X3Wib6fyIO(278)];
                        }
                    }
                }
                else if (returnCode == ResourceLookup.X3Wib6fyIO(302))
                {
                    // This equals the default; the message stays the one at 170.
                    result = false;
                }
            }

            //调用回调函数
            if (mOnlinePaymentBarCodePayResultDelegate == null)
                return;

            // The dictionary passed is the last query response when a poll round decided the
            // outcome, otherwise the submit response.
            if (useQueryResult)
                mOnlinePaymentBarCodePayResultDelegate(result, message, queryRet);
            else
                mOnlinePaymentBarCodePayResultDelegate(result, message, ret);
        }

        /// <summary>
        /// Unlike BarCodePayCore, this returns false when a query thread is already alive.
        /// </summary>
        private static bool PayQueryCore(string merchant_no, string terminal_id, string access_token,
            string terminal_trace, string out_trade_no)
        {
            bool result;

            LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(310));
            result = false;

            if (threadGetPayQuery == null || !threadGetPayQuery.IsAlive)
            {
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(356));

                // TaskScheduler properties carry the query arguments: Queue merchant_no, Timeout
                // terminal_id, Retries access_token, Handlers terminal_trace, Tasks out_trade_no.
                mPayQueryParameters.Queue = merchant_no;
                mPayQueryParameters.Timeout = terminal_id;
                mPayQueryParameters.Retries = access_token;
                mPayQueryParameters.Handlers = terminal_trace;
                mPayQueryParameters.Tasks = out_trade_no;

                //
                // 在开始执行前对线程进行初始化
                // 
                ThreadStart start = new ThreadStart(LaunchGetPayQuery);
                threadGetPayQuery = new Thread(start);
                threadGetPayQuery.Start();

                result = true;
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(414));
            }

            return result;
        }

        private static void LaunchGetPayQuery()
        {
            Dictionary<string, string> ret;
            string resultCode;
            string message;

            // Defaults: the result code starts as the value at 302 and the message as the one at
            // 170, and both are passed on unchanged when the response fails the checks below.
            resultCode = ResourceLookup.X3Wib6fyIO(302);
            message = ResourceLookup.X3Wib6fyIO(170);

            // A single request with no polling; the trade number may be empty, and the last
            // argument is null as in the barcode poll.
            ret = SignedRequests.PostOptionalSignedRequest(mPayQueryParameters.Queue, mPayQueryParameters.Timeout,
                mPayQueryParameters.Retries, mPayQueryParameters.Handlers, mPayQueryParameters.Tasks, null);

            // Same four checks as the other workers: a non-null, non-empty response whose key at
            // 182 equals the value at 208 and which holds the key at 216; the message key at 278
            // is then read without its own check.
            if (ret != null && ret.Count > 0
                && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(182))
                && ret[ResourceLookup.X3Wib6fyIO(182)] == ResourceLookup.X3Wib6fyIO(208)
                && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(216)))
            {
                resultCode = ret[ResourceLookup.X3Wib6fyIO(216)];
                message = ret[ResourceLookup.X3Wib6fyIO(278)];
            }

            //调用回调函数
            if (mOnlinePaymentPayQueryResultDelegate != null)
                mOnlinePaymentPayQueryResultDelegate(resultCode, message, ret);
        }

        private static bool PayRefundCore(PayType pay_type, string merchant_no, string terminal_id,
            string access_token, string terminal_trace, string refund_fee, string out_trade_no)
        {
            bool result;

            LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(468));
            result = false;

            if (threadGetPayRefund == null || !threadGetPayRefund.IsAlive)
            {
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(516));

                // PaymentProcessor properties carry the refund arguments in call order:
                // PaymentMethod pay_type, Amount merchant_no, Currency terminal_id, Payee
                // access_token, Receipt terminal_trace, Fee refund_fee, Status out_trade_no.
                mPayRefundParameters.PaymentMethod = pay_type;
                mPayRefundParameters.Amount = merchant_no;
                mPayRefundParameters.Currency = terminal_id;
                mPayRefundParameters.Payee = access_token;
                mPayRefundParameters.Receipt = terminal_trace;
                mPayRefundParameters.Fee = refund_fee;
                mPayRefundParameters.Status = out_trade_no;

                //
                // 在开始执行前对线程进行初始化
                // 
                ThreadStart start = new ThreadStart(LaunchGetPayRefund);
                threadGetPayRefund = new Thread(start);
                threadGetPayRefund.Start();

                result = true;
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(576));
            }

            return result;
        }

        private static void LaunchGetPayRefund()
        {
            Dictionary<string, string> ret;
            string resultCode;
            string message;

            resultCode = ResourceLookup.X3Wib6fyIO(302);
            // The default message comes from 632, not the 170 used by the query, so a failed
            // refund reports its own text.
            message = ResourceLookup.X3Wib6fyIO(632);

            // The seven values are handed to PostPayRequest in the same order they were stored by
            // PayRefundCore.
            ret = SignedRequests.PostPayRequest(mPayRefundParameters.PaymentMethod, mPayRefundParameters.Amount,
                mPayRefundParameters.Currency, mPayRefundParameters.Payee, mPayRefundParameters.Receipt,
                mPayRefundParameters.Fee, mPayRefundParameters.Status);

            if (ret != null && ret.Count > 0
                && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(182))
                && ret[ResourceLookup.X3Wib6fyIO(182)] == ResourceLookup.X3Wib6fyIO(208)
                && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(216)))
            {
                resultCode = ret[ResourceLookup.X3Wib6fyIO(216)];
                message = ret[ResourceLookup.X3Wib6fyIO(278)];
            }

            if (mOnlinePaymentPayRefundResultDelegate != null)
                mOnlinePaymentPayRefundResultDelegate(resultCode, message, ret);
        }

        private static bool MerchantsQueryCore(string inst_no, string trace_no, string merchant_no, string access_token)
        {
            bool result;

            LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(868));
            result = false;

            if (threadQueryMerchantsInfo == null || !threadQueryMerchantsInfo.IsAlive)
            {
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(926));

                // Storage order differs from the argument order: Settings merchant_no, ElotbQXkE
                // inst_no, Logger access_token, Options trace_no; LaunchQueryMerchantsInfo reads
                // them back as inst_no, trace_no, merchant_no, access_token.
                mMerchantsQueryParameters.Settings = merchant_no;
                mMerchantsQueryParameters.ElotbQXkE = inst_no;
                mMerchantsQueryParameters.Logger = access_token;
                mMerchantsQueryParameters.Options = trace_no;

                //
                // 在开始执行前对线程进行初始化
                // 
                ThreadStart start = new ThreadStart(LaunchQueryMerchantsInfo);
                threadQueryMerchantsInfo = new Thread(start);
                threadQueryMerchantsInfo.Start();

                result = true;
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(996));
            }

            return result;
        }

        private static void LaunchQueryMerchantsInfo()
        {
            Dictionary<string, string> ret;
            string resultCode;
            string message;

            resultCode = ResourceLookup.X3Wib6fyIO(302);
            // The default message for the merchant query comes from 1062.
            message = ResourceLookup.X3Wib6fyIO(1062);

            ret = SignedRequests.PostStatusQuery(mMerchantsQueryParameters.ElotbQXkE, mMerchantsQueryParameters.Options,
                mMerchantsQueryParameters.Settings, mMerchantsQueryParameters.Logger);

            if (ret != null && ret.Count > 0
                && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(182))
                && ret[ResourceLookup.X3Wib6fyIO(182)] == ResourceLookup.X3Wib6fyIO(208)
                && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(216)))
            {
                resultCode = ret[ResourceLookup.X3Wib6fyIO(216)];
                message = ret[ResourceLookup.X3Wib6fyIO(278)];
            }

            if (mOnlinePaymentMerchantsQueryResultDelegate != null)
                mOnlinePaymentMerchantsQueryResultDelegate(resultCode, message, ret);
        }       

        /// <summary>
        /// Like BarCodePayCore, this returns true in both branches; the auth code goes into Footer
        /// rather than Header, and the payment fields sit on a separate ReportBuilder so a running
        /// barcode job is not disturbed.
        /// </summary>
        private static bool ScanQRCodePayCore(string merchant_no, string terminal_id, string access_token,
            string terminal_trace, string total_fee, string auth_code)
        {
            bool result;

            LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(644));
            result = false;

            if (threadUserScanQRCodeToPay == null || !threadUserScanQRCodeToPay.IsAlive)
            {
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(712));

                mScanQRCodePayParameters.Title = merchant_no;
                mScanQRCodePayParameters.Author = terminal_id;
                mScanQRCodePayParameters.CreatedDate = access_token;
                mScanQRCodePayParameters.Rows = terminal_trace;
                mScanQRCodePayParameters.Footer = auth_code;
                mScanQRCodePayParameters.Template = total_fee;

                //
                // 在开始执行前对线程进行初始化
                //
                ThreadStart start = new ThreadStart(LaunchUserScanQRCodToPay);
                threadUserScanQRCodeToPay = new Thread(start);
                threadUserScanQRCodeToPay.Start();

                result = true;
                LogHelper.WriteDebugLog(typeof(OnlinePaymentManager), ResourceLookup.X3Wib6fyIO(792));
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Polls without a submit step: each round passes an empty trade number and the auth code
        /// as the last argument. For example, if the third round's result code matches 208, the
        /// loop breaks after 10 s of sleep and the callback gets true with that response.
        /// </summary>
        private static void LaunchUserScanQRCodToPay()
        {
            Dictionary<string, string> ret;
            bool result;
            string message;

            result = false;
            message = ResourceLookup.X3Wib6fyIO(170);
            ret = null;

            // 轮询用户扫码支付结果
            for (int time_out_timer = 0; time_out_timer < 15; time_out_timer++)
            {
                ret = SignedRequests.PostOptionalSignedRequest(mScanQRCodePayParameters.Title, mScanQRCodePayParameters.Author,
                    mScanQRCodePayParameters.CreatedDate, mScanQRCodePayParameters.Rows, "", mScanQRCodePayParameters.Footer);

                if (ret != null && ret.Count > 0
                    && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(182))
                    && ret[ResourceLookup.X3Wib6fyIO(182)] == ResourceLookup.X3Wib6fyIO(208)
                    && ret.ContainsKey(ResourceLookup.X3Wib6fyIO(216)))
                {
                    string resultCode = ret[ResourceLookup.X3Wib6fyIO(216)];
                    if (resultCode == ResourceLookup.X3Wib6fyIO(208))
                    {
                        result = true;
                        message = ret[ResourceLookup.X3Wib6fyIO(278)];
                        break;
                    }

                    // The value at 302 records false and its message but polling continues, so a
                    // later success can still override it.
                    if (resultCode == ResourceLookup.X3Wib6fyIO(302))
                    {
                        result = false;
                        message = ret[ResourceLookup.X3Wib6fyIO(278)];
                    }
                }

                // 等待5s
                Thread.Sleep(5000);
            }

            // The callback receives the last round's response, which may be null. If no round
            // matched, the result is false and the message is the one at 170. After
            // StopCurrentUserScanQRCodeToPay the field is null, so nothing is reported.
            if (mOnlinePaymentScanQRCodePayResultDelegate != null)
                mOnlinePaymentScanQRCodePayResultDelegate(result, message, ret);
        }

        #endregion
    }
}
