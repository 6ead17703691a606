/*
 * Runs a round trip against a local broker: connects, starts the network loop, waits up to five
 * seconds for OnConnection, subscribes to example/#, publishes three messages under it and waits
 * for all three to come back; any failure gives exit code 1.
 */
using System;
using System.Text;
using System.Threading;
using mosquitto.net;

namespace mosquitto.example
{
	/// <summary>
	/// Connects to the broker on 127.0.0.1:1883, subscribes to example/#, publishes three messages
	/// and prints each message it receives.
	/// </summary>
	internal static class Program
	{
		private static int Main()
		{
			using ( var client = new Mosquitto() )
			using ( var received = new CountdownEvent( 3 ) )
			using ( var connected = new ManualResetEventSlim() )
			{
				Console.WriteLine( "libmosquitto " + client.Version );
				client.OnConnection += ( c, result ) =>
				{
					Console.WriteLine( "connection: " + result );
					connected.Set();
				};
				var rc = client.Connect( "127.0.0.1", 1883, 60 );
				if ( rc != ReturnCode.Success )
				{
					Console.WriteLine( "connect failed: " + rc );
					return 1;
				}
				client.Start();
				if ( !connected.Wait( 5000 ) )
					return 1;

				using ( client.Subscribe( "example/#", Qos.Confirmation, message =>
				{
					Console.WriteLine( "received " + message.Topic + ": " + Encoding.UTF8.GetString( message.Payload ) );
					received.Signal();
				} ) )
				{
					for ( var i = 1; i <= 3; i++ )
					{
						UInt16 mid = 0;
						client.Publish( ref mid, "example/" + i, Encoding.UTF8.GetBytes( "hello " + i ), Qos.Confirmation, false );
					}
					// The handler runs on the client's worker thread, and each matching message
					// signals once, so the countdown ends only when all three arrived.
					if ( !received.Wait( 5000 ) )
						Console.WriteLine( "not every message came back" );
				}
				client.Disconnect();
				// 0 only when the countdown reached zero, even if the wait above gave up.
				return received.IsSet ? 0 : 1;
			}
		}
	}
}
