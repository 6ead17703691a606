using System;
using System.Runtime.InteropServices;

namespace mosquitto.net
{
	/// <summary>
	/// A received message, copied out of libmosquitto's _Message, which is only valid during the
	/// callback.
	/// </summary>
	public class Message
	{
		public Message( _Message message )
		{
			Mid = message.mid;
			Topic = message.topic;
			Payload = new byte[ message.payloadlen ];
			if ( message.payloadlen > 0 )
				Marshal.Copy( message.payload, Payload, 0, (int)message.payloadlen );
			Qos = (Qos)message.qos;
			Retain = message.retain;
		}

		public UInt16 Mid { get; private set; }
		public string Topic { get; private set; }
		public byte[] Payload { get; private set; }
		public Qos Qos { get; private set; }
		public Boolean Retain { get; private set; }
	}
}
