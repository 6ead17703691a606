/*
 * Names the three quality-of-service levels, numbered 0 to 2.
 */
namespace mosquitto.net
{
	public enum Qos
	{
		Once = 0,
		Confirmation = 1,
		Handshake = 2
	}
}
