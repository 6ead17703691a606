/*
 * Declares the P/Invoke entry points into libmosquitto and the delegate types it calls back
 * through, with the C calling convention; the int results are cast to ReturnCode by the callers.
 * Each callback delegate takes the client pointer and the user object first, as libmosquitto
 * passes them.
 */
using System;
using System.Runtime.InteropServices;

namespace mosquitto.net
{
	/// <summary>
	/// The parts of libmosquitto's C API (mosquitto.h) that Mosquitto calls. Strings go out as
	/// UTF-8 (Mono's default for char*); C bool is one byte.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Resolved by the runtime's native loader on the first call, which throws
		/// DllNotFoundException when no library of this name can be found.
		/// </summary>
		private const string Library = "libmosquitto.so.1";

		/// <summary>
		/// One shape serves the connect, disconnect, publish and unsubscribe callbacks: value is a
		/// result code or a message id, depending on the setter it was passed to.
		/// </summary>
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )]
		public delegate void IntCallback( IntPtr mosq, IntPtr obj, int value );
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )]
		public delegate void MessageCallback( IntPtr mosq, IntPtr obj, IntPtr message );
		/// <summary>
		/// grantedQos points to qosCount ints, one granted QoS per filter; Mosquitto copies them
		/// out during the call.
		/// </summary>
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )]
		public delegate void SubscribeCallback( IntPtr mosq, IntPtr obj, int mid, int qosCount, IntPtr grantedQos );
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )]
		public delegate void LogCallback( IntPtr mosq, IntPtr obj, int level, IntPtr str );

		[DllImport( Library )] public static extern int mosquitto_lib_init();
		[DllImport( Library )] public static extern int mosquitto_lib_version( out int major, out int minor, out int revision );
		/// <summary>
		/// Returns IntPtr.Zero on failure, which Mosquitto turns into an exception; I1 marshals C
		/// bool as one byte instead of the four-byte default.
		/// </summary>
		[DllImport( Library )] public static extern IntPtr mosquitto_new( string id, [MarshalAs( UnmanagedType.I1 )] bool cleanSession, IntPtr obj );
		[DllImport( Library )] public static extern void mosquitto_destroy( IntPtr mosq );
		[DllImport( Library )] public static extern int mosquitto_threaded_set( IntPtr mosq, [MarshalAs( UnmanagedType.I1 )] bool threaded );
		[DllImport( Library )] public static extern int mosquitto_will_set( IntPtr mosq, string topic, int payloadlen, byte[] payload, int qos, [MarshalAs( UnmanagedType.I1 )] bool retain );
		[DllImport( Library )] public static extern int mosquitto_username_pw_set( IntPtr mosq, string username, string password );
		[DllImport( Library )] public static extern int mosquitto_connect( IntPtr mosq, string host, int port, int keepalive );
		[DllImport( Library )] public static extern int mosquitto_reconnect( IntPtr mosq );
		[DllImport( Library )] public static extern int mosquitto_disconnect( IntPtr mosq );
		/// <summary>
		/// mid is in/out: libmosquitto writes the message id it assigned.
		/// </summary>
		[DllImport( Library )] public static extern int mosquitto_subscribe( IntPtr mosq, ref int mid, string sub, int qos );
		[DllImport( Library )] public static extern int mosquitto_unsubscribe( IntPtr mosq, ref int mid, string sub );
		[DllImport( Library )] public static extern int mosquitto_publish( IntPtr mosq, out int mid, string topic, int payloadlen, byte[] payload, int qos, [MarshalAs( UnmanagedType.I1 )] bool retain );
		[DllImport( Library )] public static extern int mosquitto_loop( IntPtr mosq, int timeout, int maxPackets );
		[DllImport( Library )] public static extern int mosquitto_loop_write( IntPtr mosq, int maxPackets );
		/// <summary>
		/// TopicSubscription reads result only when the return is 0.
		/// </summary>
		[DllImport( Library )] public static extern int mosquitto_topic_matches_sub( string sub, string topic, [MarshalAs( UnmanagedType.I1 )] out bool result );
		/// <summary>
		/// The setters keep only a function pointer, so the delegates passed here must stay
		/// referenced by the caller or the collector may reclaim them while libmosquitto still
		/// calls them.
		/// </summary>
		[DllImport( Library )] public static extern void mosquitto_connect_callback_set( IntPtr mosq, IntCallback callback );
		[DllImport( Library )] public static extern void mosquitto_disconnect_callback_set( IntPtr mosq, IntCallback callback );
		[DllImport( Library )] public static extern void mosquitto_publish_callback_set( IntPtr mosq, IntCallback callback );
		[DllImport( Library )] public static extern void mosquitto_unsubscribe_callback_set( IntPtr mosq, IntCallback callback );
		[DllImport( Library )] public static extern void mosquitto_message_callback_set( IntPtr mosq, MessageCallback callback );
		[DllImport( Library )] public static extern void mosquitto_subscribe_callback_set( IntPtr mosq, SubscribeCallback callback );
		[DllImport( Library )] public static extern void mosquitto_log_callback_set( IntPtr mosq, LogCallback callback );
	}
}
