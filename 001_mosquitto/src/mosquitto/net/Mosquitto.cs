using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace mosquitto.net
{
	/// <summary>
	/// IMosquitto over libmosquitto (libmosquitto.so.1). A worker runs ConnectAsync and, once Start
	/// is called, the network loop (mosquitto_loop), so events are raised on that worker (only
	/// Dispose's last write raises them on the caller); a handler's exception is rethrown there once
	/// libmosquitto has returned. Dispose drops the connection without a DISCONNECT, so the broker
	/// sends the will: call Disconnect first to end the connection cleanly.
	/// </summary>
	public class Mosquitto : IMosquitto
	{
		private const int LoopTimeout = 100;
		private const int RetryDelay = 100;

		private readonly IActiveObject worker = new ActiveObject();
		private readonly List<TopicSubscription> subscriptions = new List<TopicSubscription>();
		// libmosquitto holds these as function pointers: the fields keep the delegates alive.
		private readonly NativeMethods.IntCallback connectCallback, disconnectCallback, publishCallback, unsubscribeCallback;
		private readonly NativeMethods.SubscribeCallback subscribeCallback;
		private readonly NativeMethods.MessageCallback messageCallback;
		private readonly NativeMethods.LogCallback logCallback;
		private IntPtr handle;
		private int started;
		private Exception fault;

		static Mosquitto()
		{
			NativeMethods.mosquitto_lib_init();
		}

		/// <summary>
		/// A null id lets libmosquitto make a random one, which needs cleanSession.
		/// </summary>
		public Mosquitto( string id = null, bool cleanSession = true )
		{
			handle = NativeMethods.mosquitto_new( id, cleanSession, IntPtr.Zero );
			if ( handle == IntPtr.Zero )
				throw new ArgumentException( "libmosquitto could not create a client with this id", nameof( id ) );
			NativeMethods.mosquitto_threaded_set( handle, true );

			connectCallback = ( m, o, rc ) => Guard( () => OnConnection?.Invoke( this,
				rc >= 0 && rc < (int)ConnectionResult.Unknown ? (ConnectionResult)rc : ConnectionResult.Unknown ) );
			disconnectCallback = ( m, o, rc ) => Guard( () => OnDisconnect?.Invoke( this, (ReturnCode)rc ) );
			publishCallback = ( m, o, mid ) => Guard( () => OnPublished?.Invoke( this, (UInt16)mid ) );
			unsubscribeCallback = ( m, o, mid ) => Guard( () => OnUnsubscribe?.Invoke( this, mid ) );
			subscribeCallback = ( m, o, mid, count, granted ) => Guard( () =>
			{
				var qos = new int[ count ];
				if ( count > 0 )
					Marshal.Copy( granted, qos, 0, count );
				OnSubscribe?.Invoke( this, mid, Array.ConvertAll( qos, q => (byte)q ) );
			} );
			messageCallback = ( m, o, message ) => Guard( () => Deliver( new Message( (_Message)Marshal.PtrToStructure( message, typeof( _Message ) ) ) ) );
			logCallback = ( m, o, level, text ) => Guard( () => OnLog?.Invoke( this, (LogPriority)level, Marshal.PtrToStringAnsi( text ) ) );

			NativeMethods.mosquitto_connect_callback_set( handle, connectCallback );
			NativeMethods.mosquitto_disconnect_callback_set( handle, disconnectCallback );
			NativeMethods.mosquitto_publish_callback_set( handle, publishCallback );
			NativeMethods.mosquitto_unsubscribe_callback_set( handle, unsubscribeCallback );
			NativeMethods.mosquitto_subscribe_callback_set( handle, subscribeCallback );
			NativeMethods.mosquitto_message_callback_set( handle, messageCallback );
			worker.Start();
		}

		public string Version
		{
			get
			{
				int major, minor, revision;
				NativeMethods.mosquitto_lib_version( out major, out minor, out revision );
				return major + "." + minor + "." + revision;
			}
		}

		public event Action<IMosquitto, ConnectionResult> OnConnection;
		public event Action<IMosquitto, ReturnCode> OnDisconnect;
		public event Action<IMosquitto, ReturnCode> OnError;
		public event Action<IMosquitto, LogPriority, string> OnLog;
		public event Action<IMosquitto, int, byte[]> OnSubscribe;
		public event Action<IMosquitto, Message> OnMessage;
		public event Action<IMosquitto, int> OnUnsubscribe;
		public event Action<IMosquitto, UInt16> OnPublished;

		/// <summary>
		/// Turns on libmosquitto's log callback, which raises OnLog.
		/// </summary>
		public ReturnCode InitialiseLog()
		{
			NativeMethods.mosquitto_log_callback_set( handle, logCallback );
			return ReturnCode.Success;
		}

		public ReturnCode SetWill( String topic, uint payloadlen, Byte[] payload, Qos qos, Boolean retain )
		{
			if ( payloadlen > ( payload?.Length ?? 0 ) )
				return ReturnCode.InvalidArguments;
			return (ReturnCode)NativeMethods.mosquitto_will_set( handle, topic, (int)payloadlen, payload, (int)qos, retain );
		}

		public ReturnCode SetUserNamePassword( string username, string password )
		{
			return (ReturnCode)NativeMethods.mosquitto_username_pw_set( handle, username, password );
		}

		/// <summary>
		/// Opens the connection and sends CONNECT; the broker's answer arrives through OnConnection
		/// once Start runs the network loop.
		/// </summary>
		public ReturnCode Connect( string host, int port, int keepalive )
		{
			return (ReturnCode)NativeMethods.mosquitto_connect( handle, host, port, keepalive );
		}

		public void ConnectAsync( string host, int port, int keepalive, Action<ReturnCode> callback )
		{
			worker.Enqueue( () =>
			{
				var rc = Connect( host, port, keepalive );
				callback?.Invoke( rc );
			} );
		}

		/// <summary>
		/// Starts the network loop on the worker (once). An error of the loop other than "not
		/// connected" raises OnError; while the loop fails it is retried every RetryDelay ms.
		/// </summary>
		public void Start()
		{
			if ( Interlocked.Exchange( ref started, 1 ) == 0 )
				worker.Enqueue( Loop );
		}

		public ReturnCode Reconnect()
		{
			return (ReturnCode)NativeMethods.mosquitto_reconnect( handle );
		}

		public ReturnCode Disconnect()
		{
			return (ReturnCode)NativeMethods.mosquitto_disconnect( handle );
		}

		public ReturnCode Subscribe( ref int mid, string sub, Qos qos )
		{
			return (ReturnCode)NativeMethods.mosquitto_subscribe( handle, ref mid, sub, (int)qos );
		}

		public ReturnCode Unsubscribe( ref int mid, string sub )
		{
			return (ReturnCode)NativeMethods.mosquitto_unsubscribe( handle, ref mid, sub );
		}

		public IObservable<Message> Subscribe( string topic, Qos qos )
		{
			return new TopicObservable( this, topic, qos );
		}

		public IDisposable Subscribe( string topic, Qos qos, Action<Message> subscribe )
		{
			return Subscribe( topic, qos, subscribe, null );
		}

		/// <summary>
		/// Subscribes at the broker and hands each message whose topic matches (wildcards included)
		/// and that passes where to subscribe. Throws when libmosquitto refuses the subscription.
		/// </summary>
		public IDisposable Subscribe( string topic, Qos qos, Action<Message> subscribe, Func<Message, bool> where )
		{
			var subscription = new TopicSubscription( this, topic, subscribe, where );
			lock ( subscriptions )
				subscriptions.Add( subscription );
			var mid = 0;
			var rc = Subscribe( ref mid, topic, qos );
			if ( rc != ReturnCode.Success )
			{
				lock ( subscriptions )
					subscriptions.Remove( subscription );
				throw new InvalidOperationException( "Subscribe to " + topic + " failed: " + rc );
			}
			return subscription;
		}

		/// <summary>
		/// Ends a handle's subscription; the broker is told only when no other handle has the topic.
		/// </summary>
		internal void EndSubscription( TopicSubscription subscription )
		{
			lock ( subscriptions )
			{
				if ( !subscriptions.Remove( subscription ) || subscriptions.Exists( s => s.Topic == subscription.Topic ) )
					return;
			}
			var mid = 0;
			Unsubscribe( ref mid, subscription.Topic );
		}

		public ReturnCode Publish( ref UInt16 mid, string topic, byte[] payload, Qos qos, bool retain )
		{
			int id;
			var rc = (ReturnCode)NativeMethods.mosquitto_publish( handle, out id, topic, payload?.Length ?? 0, payload, (int)qos, retain );
			mid = (UInt16)id;
			return rc;
		}

		/// <summary>
		/// Stops the worker, writes what is still queued (e.g. Disconnect's DISCONNECT) and frees the
		/// client.
		/// </summary>
		public void Dispose()
		{
			worker.Stop();
			if ( handle == IntPtr.Zero )
				return;
			NativeMethods.mosquitto_loop_write( handle, 1 );
			NativeMethods.mosquitto_destroy( handle );
			handle = IntPtr.Zero;
			lock ( subscriptions )
				subscriptions.Clear();
			ThrowFault();
		}

		private void Loop()
		{
			var rc = (ReturnCode)NativeMethods.mosquitto_loop( handle, LoopTimeout, 1 );
			ThrowFault();
			if ( rc != ReturnCode.Success && rc != ReturnCode.NoConnection )
				OnError?.Invoke( this, rc );
			worker.Enqueue( Loop, rc == ReturnCode.Success ? 0 : RetryDelay );
		}

		private void Deliver( Message message )
		{
			OnMessage?.Invoke( this, message );
			TopicSubscription[] current;
			lock ( subscriptions )
				current = subscriptions.ToArray();
			foreach ( var subscription in current )
				subscription.Deliver( message );
		}

		// A handler's exception must not unwind through libmosquitto: it is kept until libmosquitto
		// has returned.
		private void Guard( Action raise )
		{
			try
			{
				raise();
			}
			catch ( Exception e )
			{
				fault = fault ?? e;
			}
		}

		private void ThrowFault()
		{
			var e = fault;
			fault = null;
			if ( e != null )
				ExceptionDispatchInfo.Capture( e ).Throw();
		}
	}
}
