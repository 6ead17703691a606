/*
 * Defines a disposable broker client: set a will and credentials, connect either directly or with
 * a completion callback, then subscribe, unsubscribe and publish. Outcomes reach callers through
 * events for connection, disconnect, errors, logs, subscription changes, messages and publish
 * confirmations. Subscriptions are offered three ways: raw calls with a message id, an observable
 * message stream, or a disposable handler with an optional filter.
 */
using System;

namespace mosquitto.net {
	public interface IMosquitto : IDisposable {
		string Version { get; }
		event Action<IMosquitto, ConnectionResult> OnConnection;
		event Action<IMosquitto, ReturnCode> OnDisconnect;
		event Action<IMosquitto, ReturnCode> OnError;
		event Action<IMosquitto, LogPriority, string> OnLog;
		ReturnCode InitialiseLog ();
		ReturnCode SetWill (String topic , uint payloadlen, Byte[] payload, Qos qos, Boolean retain);
		ReturnCode SetUserNamePassword (string username, string password);
		ReturnCode Connect (string host, int port, int keepalive);
		void ConnectAsync (string host, int port, int keepalive, Action< ReturnCode > callback);
		void Start ();
		ReturnCode Reconnect ();
		ReturnCode Disconnect ();
		event Action< IMosquitto, int, byte[] > OnSubscribe;
		event Action< IMosquitto, Message > OnMessage;
		event Action< IMosquitto, int > OnUnsubscribe;
		/// <summary>
		/// The id goes by ref, so an implementation can write the id it assigned back into the
		/// caller's variable.
		/// </summary>
		ReturnCode Subscribe (ref int mid, string sub, Qos qos);
		ReturnCode Unsubscribe (ref int mid, string sub);
		IObservable<Message> Subscribe(string topic, Qos qos);
		IDisposable Subscribe(string topic, Qos qos, Action<Message> subscribe);
		IDisposable Subscribe(string topic, Qos qos, Action<Message> subscribe, Func<Message, bool> where);
		event Action<IMosquitto, UInt16> OnPublished;
		ReturnCode Publish(ref UInt16 mid, string topic, byte [] payload, Qos qos, bool retain);
	}
}
