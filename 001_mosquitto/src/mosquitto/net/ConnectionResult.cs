/*
 * Lists the outcomes a connection attempt can report, each with readable text in its Description
 * attribute.
 */
using System.ComponentModel;

namespace mosquitto.net
{
	public enum ConnectionResult
	{
		/// <summary>
		/// Members take implicit values 0 through 6 in declaration order, so reordering them
		/// changes their numbers.
		/// </summary>
		[Description( "Success" )] Success,
		[Description( "Unacceptable protocol version" )] IncorrectProtocol,
		[Description( "Identifier rejected" )] IndentifierRejected,
		[Description( "Broker unavailable" )] BrokerUnavailable,
		[Description( "Bad username or password" )] BadUsernameOrPassword,
		[Description( "Not authorized" )] NotAuthorized,
		[Description( "Unknown" )] Unknown
	}
}
