/*
 * Gives names to libmosquitto's integer results so a native int can be cast straight to
 * ReturnCode; each member carries a Description with readable text.
 */
using System.ComponentModel;

namespace mosquitto.net
{
	/// <summary>
	/// libmosquitto's return codes (enum mosq_err_t of mosquitto.h); the values must not change.
	/// </summary>
	public enum ReturnCode
	{
		/// <summary>
		/// Negative values sort below Success; code that compares against Success alone, as
		/// Mosquitto's Loop does, treats them as failures and retries after its delay.
		/// </summary>
		[Description( "Continue with authentication" )] AuthContinue = -4,
		[Description( "No subscribers" )] NoSubscribers = -3,
		[Description( "Subscription already exists" )] SubscriptionExists = -2,
		[Description( "Connection pending" )] ConnectionPending = -1,
		[Description( "Success" )] Success = 0,
		[Description( "Out of memory" )] NoMemory = 1,
		[Description( "Protocol error" )] Protocol = 2,
		[Description( "Invalid function arguments" )] InvalidArguments = 3,
		/// <summary>
		/// The one failure Loop does not report through OnError, though it still waits RetryDelay
		/// before looping again.
		/// </summary>
		[Description( "Not connected" )] NoConnection = 4,
		[Description( "Connection refused" )] ConnectionRefused = 5,
		[Description( "Message not found" )] NotFound = 6,
		[Description( "Connection lost" )] ConnectionLost = 7,
		[Description( "TLS error" )] Tls = 8,
		[Description( "Payload too large" )] PayloadSize = 9,
		[Description( "Not supported" )] NotSupported = 10,
		[Description( "Authorisation failed" )] Auth = 11,
		[Description( "Access denied by ACL" )] AclDenied = 12,
		[Description( "Unknown error" )] Unknown = 13,
		/// <summary>
		/// The cause is in the system's errno, which this enum cannot carry.
		/// </summary>
		[Description( "System error (see errno)" )] Errno = 14,
		[Description( "Lookup error" )] Eai = 15,
		[Description( "Proxy error" )] Proxy = 16,
		[Description( "Plugin deferred" )] PluginDefer = 17,
		[Description( "Malformed UTF-8" )] MalformedUtf8 = 18,
		[Description( "Keepalive exceeded" )] Keepalive = 19,
		/// <summary>
		/// Shares its description text with Eai, so the text alone does not tell the two apart.
		/// </summary>
		[Description( "Lookup error" )] Lookup = 20,
		[Description( "Malformed packet" )] MalformedPacket = 21,
		[Description( "Duplicate property" )] DuplicateProperty = 22,
		[Description( "TLS handshake failed" )] TlsHandshake = 23,
		[Description( "QoS not supported" )] QosNotSupported = 24,
		[Description( "Packet too large" )] OversizePacket = 25,
		[Description( "OCSP error" )] Ocsp = 26,
		[Description( "Timeout" )] Timeout = 27,
		[Description( "Retain not supported" )] RetainNotSupported = 28,
		[Description( "Invalid topic alias" )] TopicAliasInvalid = 29,
		[Description( "Administrative action" )] AdministrativeAction = 30,
		/// <summary>
		/// A native result outside this list still casts without error, to an unnamed ReturnCode
		/// value.
		/// </summary>
		[Description( "Already exists" )] AlreadyExists = 31
	}
}
