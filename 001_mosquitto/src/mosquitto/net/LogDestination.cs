/*
 * Flag values for log output targets; Stdout and Stderr can be combined.
 */
using System;

namespace mosquitto.net
{
	[Flags]
	public enum LogDestination
	{
		MosqLogNone = 0,
		MosqLogStdout = 1 << 2,
		MosqLogStderr = 1 << 3,
	}
}
