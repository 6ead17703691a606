/*
 * Builds signed requests for a payment gateway. Each public method puts fixed and caller-supplied
 * fields into a string dictionary and formats some of them into plain text. It appends a separator
 * and the caller's signKey, hashes that with MessageDigestAlgorithm5.GetMd5_32 and adds the digest
 * as one more field. The dictionary is serialized to JSON, logged, and posted with
 * HttpHelper.PostDataGetHtml to a URL built from the three UrlPart fields; a non-empty reply is
 * parsed back into a dictionary. ComputeSignedPayload signs the same way but returns a URL string
 * instead of posting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.DataAlgorithm;
using ZENRARENCommonFunction.Log;
using ZENRARENCommonFunction.Core;
using SharedUtilities;
using CoreLibrary;

namespace Payments.Gateway
{
	internal partial class SignedRequests
	{
		/// <summary>
		/// The static constructor sets this and the next two fields once. Every endpoint passes
		/// them, in order, as arguments 0, 1 and 2 of its URL format string.
		/// </summary>
		private static string UrlPart1;

		private static string UrlPart2;

		private static string UrlPart3;

		/// <summary>
		/// Signs and posts merchantId, terminalId, orderNo, a timestamp, firstValue and
		/// secondValue, plus three fixed pairs from ResourceLookup. Each object argument is cast to
		/// string, so a non-string throws InvalidCastException, while null passes through as a null
		/// entry. Returns null when the JSON or the reply is empty; otherwise it returns the parsed
		/// reply.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Dictionary<string, string> PostSignedRequest(object merchantId, object terminalId, object signKey, object orderNo, object firstValue, object secondValue)
		{
			string text = string.Format(ResourceLookup.X3Wib6fyIO(1074), UrlPart1, UrlPart2, UrlPart3);
			Dictionary<string, string> result = null;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			// The clock is read once, and the same string goes into both the dictionary and the
			// signed text. This keeps the digest matched to what is sent, since a second read
			// could fall on a different second.
			string timestamp = DateTime.Now.ToString(ResourceLookup.X3Wib6fyIO(1138));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1170), ResourceLookup.X3Wib6fyIO(1188));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1198), ResourceLookup.X3Wib6fyIO(1218));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1228), ResourceLookup.X3Wib6fyIO(1252));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1262), (string)merchantId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1288), (string)terminalId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1314), (string)orderNo);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1346), timestamp);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1376), (string)firstValue);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1394), (string)secondValue);
			// The signed text takes these six values in this argument order, and the format string
			// from entry 1416 decides their layout. The three fixed pairs are not among the format
			// arguments.
			string str = string.Format(ResourceLookup.X3Wib6fyIO(1416), merchantId, terminalId, orderNo, timestamp, firstValue, secondValue);
			// The secret key goes last, after separator entry 1688. The key itself never enters
			// the dictionary, so it reaches the gateway only through the digest.
			string str2 = str + ResourceLookup.X3Wib6fyIO(1688) + (string)signKey;
			string md5_ = MessageDigestAlgorithm5.GetMd5_32(str2);
			// The digest is added after signing, so it is not part of its own input.
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1720), md5_);
			string text2 = JsonHelper.ToJson(dictionary);
			// Only a non-empty JSON body is logged and posted; otherwise result stays null.
			if (text2 != null && text2.Length > 0)
			{
				string text3 = string.Format(ResourceLookup.X3Wib6fyIO(1740), text2);
				// The outgoing body is logged before the post, so it is recorded even if the post
				// throws.
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text3);
				string text4 = HttpHelper.PostDataGetHtml(text, text2, true, null);
				// A null or empty reply leaves result null, but the reply is still logged below
				// together with the request.
				if (text4 != null && text4.Length > 0)
				{
					result = JsonHelper.FromJson<Dictionary<string, string>>(text4);
				}
				text3 = string.Format(ResourceLookup.X3Wib6fyIO(1846), text2, text4);
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text3);
			}
			return result;
		}

		/// <summary>
		/// Follows the same flow as PostSignedRequest, but signs one value, uses the URL from entry
		/// 1992 and sends entry 2046 instead of 1252 under key 1228. When optionalValue is
		/// non-empty, it sends orderNo again under key 2056 and optionalValue under key 2078.
		/// Neither pair is among the signed format arguments, so the digest is the same with or
		/// without them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Dictionary<string, string> PostOptionalSignedRequest(object merchantId, object terminalId, object signKey, object orderNo, object value, object optionalValue)
		{
			string text = string.Format(ResourceLookup.X3Wib6fyIO(1992), UrlPart1, UrlPart2, UrlPart3);
			Dictionary<string, string> result = null;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			string timestamp = DateTime.Now.ToString(ResourceLookup.X3Wib6fyIO(1138));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1170), ResourceLookup.X3Wib6fyIO(1188));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1198), ResourceLookup.X3Wib6fyIO(1218));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1228), ResourceLookup.X3Wib6fyIO(2046));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1262), (string)merchantId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1288), (string)terminalId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1314), (string)orderNo);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1346), timestamp);
			if (optionalValue != null && ((string)optionalValue).Length > 0)
			{
				dictionary.Add(ResourceLookup.X3Wib6fyIO(2056), (string)orderNo);
				dictionary.Add(ResourceLookup.X3Wib6fyIO(2078), (string)optionalValue);
			}
			dictionary.Add(ResourceLookup.X3Wib6fyIO(242), (string)value);
			string str = string.Format(ResourceLookup.X3Wib6fyIO(2098), merchantId, terminalId, orderNo, timestamp, value);
			string str2 = str + ResourceLookup.X3Wib6fyIO(1688) + (string)signKey;
			string md5_ = MessageDigestAlgorithm5.GetMd5_32(str2);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1720), md5_);
			string text2 = JsonHelper.ToJson(dictionary);
			if (text2 != null && text2.Length > 0)
			{
				string text3 = string.Format(ResourceLookup.X3Wib6fyIO(2352), text2);
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text3);
				string text4 = HttpHelper.PostDataGetHtml(text, text2, true, null);
				if (text4 != null && text4.Length > 0)
				{
					result = JsonHelper.FromJson<Dictionary<string, string>>(text4);
				}
				text3 = string.Format(ResourceLookup.X3Wib6fyIO(2454), text2, text4);
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text3);
			}
			return result;
		}

		/// <summary>
		/// Unlike the other requests, the value under key 1198 depends on payType and is also the
		/// first signed argument, so the digest changes with the payment type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Dictionary<string, string> PostPayRequest(BelleRa.PayType payType, object merchantId, object terminalId, object signKey, object orderNo, object extraValue, object value)
		{
			string text = string.Format(ResourceLookup.X3Wib6fyIO(2596), UrlPart1, UrlPart2, UrlPart3);
			Dictionary<string, string> result = null;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			// This is the default for any payType not listed below. PayType_Cash picks the same
			// entry 2652, so Cash and unlisted types send the same value. Example: PayType_WeChat
			// picks entry 1252, the same entry that PostSignedRequest sends under key 1228.
			string text2 = ResourceLookup.X3Wib6fyIO(2652);
			switch (payType)
			{
			case BelleRa.PayType.PayType_WeChat:
				text2 = ResourceLookup.X3Wib6fyIO(1252);
				break;
			case BelleRa.PayType.PayType_Alipay:
				text2 = ResourceLookup.X3Wib6fyIO(2046);
				break;
			case BelleRa.PayType.PayType_Cash:
				text2 = ResourceLookup.X3Wib6fyIO(2652);
				break;
			case BelleRa.PayType.PayType_QQWallet:
				text2 = ResourceLookup.X3Wib6fyIO(2662);
				break;
			case BelleRa.PayType.PayType_JDWallet:
				text2 = ResourceLookup.X3Wib6fyIO(2672);
				break;
			case BelleRa.PayType.PayType_PublicPraise:
				text2 = ResourceLookup.X3Wib6fyIO(2682);
				break;
			case BelleRa.PayType.PayType_UnionpayQRCode:
				text2 = ResourceLookup.X3Wib6fyIO(2692);
				break;
			}
			string timestamp = DateTime.Now.ToString(ResourceLookup.X3Wib6fyIO(1138));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1170), ResourceLookup.X3Wib6fyIO(1188));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1198), text2);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1228), ResourceLookup.X3Wib6fyIO(2702));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1262), (string)merchantId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1288), (string)terminalId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1314), (string)orderNo);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1346), timestamp);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(2712), (string)extraValue);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(242), (string)value);
			// Seven signed arguments: the type value, merchantId, terminalId, orderNo, the
			// timestamp, extraValue and value, in that order.
			string str = string.Format(ResourceLookup.X3Wib6fyIO(2736), text2, merchantId, terminalId, orderNo, timestamp, extraValue, value);
			string str2 = str + ResourceLookup.X3Wib6fyIO(1688) + (string)signKey;
			string md5_ = MessageDigestAlgorithm5.GetMd5_32(str2);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1720), md5_);
			string text3 = JsonHelper.ToJson(dictionary);
			if (text3 != null && text3.Length > 0)
			{
				string text4 = string.Format(ResourceLookup.X3Wib6fyIO(3020), text3);
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text4);
				string text5 = HttpHelper.PostDataGetHtml(text, text3, true, null);
				if (text5 != null && text5.Length > 0)
				{
					result = JsonHelper.FromJson<Dictionary<string, string>>(text5);
				}
				text4 = string.Format(ResourceLookup.X3Wib6fyIO(3124), text3, text5);
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text4);
			}
			return result;
		}

		/// <summary>
		/// Builds a signed URL instead of posting: the base URL from entry 3268, then the signed
		/// text, then separator entry 3498, then the digest. The timestamp comes back through the
		/// out parameter, so the caller can reuse the exact string that was signed. The helper
		/// wrappers used here do the same work as direct string.Format, string.Concat and GetMd5_32
		/// calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ComputeSignedPayload(object merchantId, object terminalId, object signKey, object orderNo, object value, out string timestamp)
		{
			string url = (string)FormatString(ResourceLookup.X3Wib6fyIO(3268), UrlPart1, UrlPart2, UrlPart3);
			DateTime now = GetNow();
			timestamp = now.ToString(ResourceLookup.X3Wib6fyIO(1138));
			// Here the timestamp comes before orderNo, unlike in the other methods, so the format
			// string from entry 3330 has to expect this order.
			object[] array = new object[5];
			array[0] = merchantId;
			array[1] = terminalId;
			array[2] = timestamp;
			array[3] = orderNo;
			array[4] = value;
			string str2 = (string)FormatWithArray(ResourceLookup.X3Wib6fyIO(3330), array);
			// The signKey is hashed in but never appears in the returned URL.
			string text = (string)ConcatThree(str2, ResourceLookup.X3Wib6fyIO(1688), signKey);
			string str = (string)ComputeMd5(text);
			url = (string)ConcatFour(url, str2, ResourceLookup.X3Wib6fyIO(3498), str);
			return url;
		}

		/// <summary>
		/// Signs only queryId, merchantId and queryValue. It sends no timestamp, uses separator
		/// entry 3760 instead of 1688, and its first log line holds the target URL as well as the
		/// body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Dictionary<string, string> PostStatusQuery(object queryId, object queryValue, object merchantId, object signKey)
		{
			string text = string.Format(ResourceLookup.X3Wib6fyIO(3522), UrlPart1, UrlPart2, UrlPart3);
			Dictionary<string, string> result = null;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add(ResourceLookup.X3Wib6fyIO(3586), ResourceLookup.X3Wib6fyIO(3604));
			dictionary.Add(ResourceLookup.X3Wib6fyIO(3614), (string)queryId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1262), (string)merchantId);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(3632), (string)queryValue);
			string str = string.Format(ResourceLookup.X3Wib6fyIO(3652), queryId, merchantId, queryValue);
			string str2 = str + ResourceLookup.X3Wib6fyIO(3760) + (string)signKey;
			string md5_ = MessageDigestAlgorithm5.GetMd5_32(str2);
			dictionary.Add(ResourceLookup.X3Wib6fyIO(1720), md5_);
			string text2 = JsonHelper.ToJson(dictionary);
			if (text2 != null && text2.Length > 0)
			{
				string text3 = string.Format(ResourceLookup.X3Wib6fyIO(3774), text, text2);
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text3);
				string text4 = HttpHelper.PostDataGetHtml(text, text2, true, null);
				if (text4 != null && text4.Length > 0)
				{
					result = JsonHelper.FromJson<Dictionary<string, string>>(text4);
				}
				text3 = string.Format(ResourceLookup.X3Wib6fyIO(3922), text2, text4);
				LogHelper.WriteDebugLog(Type.GetTypeFromHandle(LoggerSource.rfS0LSQioxv17(33554445)), text3);
			}
			return result;
		}

		/// <summary>
		/// Runs InitializeLogger again and then the per-instance hook. All other public members are
		/// static, so callers need no instance to use them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignedRequests()
		{
			InitializeLogger();
			jprdnPTKgZ16f8edet(this);
		}

		/// <summary>
		/// Runs ResetState and InitializeLogger before the URL parts are assigned. The runtime runs
		/// this once before any static member is used, so every method sees the parts already set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static SignedRequests()
		{
			ResetState();
			InitializeLogger();
			UrlPart1 = ResourceLookup.X3Wib6fyIO(4076);
			UrlPart2 = ResourceLookup.X3Wib6fyIO(4090);
			UrlPart3 = ResourceLookup.X3Wib6fyIO(4116);
		}

		/// <summary>
		/// These wrappers serve ComputeSignedPayload, and each casts its object arguments to string
		/// or object[], so an argument of the wrong type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object format, object arg0, object arg1, object arg2)
		{
			return string.Format((string)format, arg0, arg1, arg2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatWithArray(object format, object args)
		{
			return string.Format((string)format, (object[])args);
		}

		/// <summary>
		/// string.Concat treats a null part as empty, so a null signKey yields text with nothing
		/// after the separator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeMd5(object text)
		{
			return MessageDigestAlgorithm5.GetMd5_32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		/// <summary>
		/// Per-instance start-up hook that the constructor calls; nothing is left to set up here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void jprdnPTKgZ16f8edet(object instance)
		{
		}

		/// <summary>
		/// Both constructors call this bootstrap routine, so creating an instance runs it a second
		/// time after the static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLogger()
		{
			Bootstrapper.O8u0LSKzmV1OU();
		}

		/// <summary>
		/// Only the static constructor calls this, before InitializeLogger.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetState()
		{
			CacheMaintenance.kLjw4iIsCLsZtxc4lksN0j();
		}
	}
}
