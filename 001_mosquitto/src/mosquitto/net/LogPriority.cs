/*
 * Bit flags for log severities; All sets every one of the low eight bits.
 */
using System;

namespace mosquitto.net
{
	[Flags]
	public enum LogPriority
	{
		Info = 0x01,
		Notice = 0x02,
		Warning = 0x04,
		Error = 0x08,
		Debug = 0x10,
		All = 0xff
	}
}
