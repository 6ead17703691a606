/*
 * Lays out a message for marshalling, with fields in declared order and 8-byte packing; payload
 * points to payloadlen bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace mosquitto.net
{
	// Message object
	[StructLayout( LayoutKind.Sequential, Pack = 8)]
	public struct _Message
	{
		public UInt16 mid;
		public string topic;
		public IntPtr payload;
		public UInt32 payloadlen;
		public int qos;
		public Boolean retain;
	}
}
