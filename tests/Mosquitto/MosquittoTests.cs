/*
 * Exercises the mosquitto.net client against a local broker: connecting, each subscribe form,
 * unsubscribing, wills, failed connections and logging in. Callbacks arrive asynchronously once
 * Start has begun the network loop, so every test passes results through BlockingCollection
 * instances and waits with a bounded TryTake, failing instead of hanging. Connected is the shared
 * setup and returns a client only after OnConnection reports acceptance. Topic gives each test
 * fresh topics, so tests do not share them.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using mosquitto.net;
using Xunit;

namespace JaldaLio.Tests
{
    /// <summary>
    /// Against the broker .ci/run starts from tests/Mosquitto/mosquitto.conf: 127.0.0.1:1883 takes
    /// anyone, 127.0.0.1:1884 refuses anonymous clients and takes the user shop/secret.
    /// </summary>
    public class MosquittoTests
    {
        private const string Host = "127.0.0.1";
        private const int Port = 1883;
        private const int RefusingPort = 1884;
        /// <summary>
        /// Bound for every wait on a callback: a missing event fails the test after five seconds
        /// instead of blocking it.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds( 5 );

        // A started client whose broker accepted it, with every message it receives in received.
        private static Mosquitto Connected( BlockingCollection<Message> received = null )
        {
            var client = new Mosquitto();
            var accepted = new BlockingCollection<ConnectionResult>();
            // Attached before Start, so the broker's answer cannot arrive before anyone listens
            // for it.
            client.OnConnection += ( c, result ) => accepted.Add( result );
            if ( received != null )
                client.OnMessage += ( c, message ) => received.Add( message );
            // Success here only means the connection was opened with a keep-alive of 10; whether
            // the broker accepts it comes later through OnConnection.
            Assert.Equal( ReturnCode.Success, client.Connect( Host, Port, 10 ) );
            client.Start();
            // A refusal would arrive here as a result other than Success, as
            // BadPortOrRefusal_GivesMatchingResult shows.
            Assert.True( accepted.TryTake( out var result, Wait ) );
            Assert.Equal( ConnectionResult.Success, result );
            return client;
        }

        /// <summary>
        /// Each call puts a fresh 32-hex-digit GUID segment under tests/, so messages from other
        /// tests or runs cannot match.
        /// </summary>
        private static string Topic( string name ) => "tests/" + Guid.NewGuid().ToString( "N" ) + "/" + name;

        private static void Publish( IMosquitto client, string topic, string text )
        {
            ushort mid = 0;
            Assert.Equal( ReturnCode.Success, client.Publish( ref mid, topic, Encoding.UTF8.GetBytes( text ), Qos.Confirmation, false ) );
        }

        private static string Next( BlockingCollection<Message> messages )
        {
            Assert.True( messages.TryTake( out var message, Wait ), "no message arrived" );
            // Renders a message as topic=payload so one string comparison checks both; payload a
            // on topic T gives T=a.
            return message.Topic + "=" + Encoding.UTF8.GetString( message.Payload );
        }

        [Fact]
        public void ConnectAsync_ReportsSuccessThroughCallbackAndOnConnection()
        {
            using ( var client = new Mosquitto() )
            {
                // Holds the callback's ReturnCode and the later ConnectionResult as objects in one
                // queue, so their order is checked too: the callback's code first, then the
                // broker's acceptance.
                var results = new BlockingCollection<object>();
                client.OnConnection += ( c, result ) => results.Add( result );
                // Here the loop starts before the asynchronous connect, unlike in Connected.
                client.Start();
                client.ConnectAsync( Host, Port, 10, rc => results.Add( rc ) );
                Assert.True( results.TryTake( out var first, Wait ) );
                Assert.Equal( ReturnCode.Success, first );
                Assert.True( results.TryTake( out var second, Wait ) );
                Assert.Equal( ConnectionResult.Success, second );
            }
        }

        [Fact]
        public void EachSubscribeForm_ReceivesWhatIsPublished()
        {
            var received = new BlockingCollection<string>();
            var onMessage = new BlockingCollection<Message>();
            var granted = new BlockingCollection<Tuple<int, byte[]>>();
            var published = new BlockingCollection<ushort>();
            using ( var client = Connected( onMessage ) )
            {
                client.OnSubscribe += ( c, id, qos ) => granted.Add( Tuple.Create( id, qos ) );
                client.OnPublished += ( c, id ) => published.Add( id );
                string plain = Topic( "plain" ), observed = Topic( "observed" ), handled = Topic( "handled" ), filtered = Topic( "filtered" );

                var mid = 0;
                // Subscribe writes its message id into mid, and OnSubscribe must report the same
                // id.
                Assert.Equal( ReturnCode.Success, client.Subscribe( ref mid, plain, Qos.Confirmation ) );
                Assert.True( granted.TryTake( out var ack, Wait ) );
                Assert.Equal( mid, ack.Item1 );
                // One granted QoS byte for the single topic, with value 1.
                Assert.Equal( new byte[] { 1 }, ack.Item2 );
                ushort pmid = 0;
                Assert.Equal( ReturnCode.Success, client.Publish( ref pmid, plain, Encoding.UTF8.GetBytes( "a" ), Qos.Confirmation, false ) );
                Assert.Equal( plain + "=a", Next( onMessage ) );
                // OnPublished reports the same id that Publish wrote into pmid.
                Assert.True( published.TryTake( out var done, Wait ) );
                Assert.Equal( pmid, done );

                // Three subscribe forms at once: an observable, a plain handler, and a handler
                // with a predicate on a # wildcard topic that covers both filtered/x and
                // filtered/y.
                using ( client.Subscribe( observed, Qos.Once ).Subscribe( new Observer( m => received.Add( "observed:" + Encoding.UTF8.GetString( m.Payload ) ) ) ) )
                using ( client.Subscribe( handled, Qos.Once, m => received.Add( "handled:" + Encoding.UTF8.GetString( m.Payload ) ) ) )
                using ( client.Subscribe( filtered + "/#", Qos.Once, m => received.Add( "filtered:" + m.Topic ), m => m.Payload.Length > 1 ) )
                {
                    Publish( client, observed, "b" );
                    Publish( client, handled, "c" );
                    // The predicate drops this one-byte payload, while the four-byte payload on
                    // filtered/y passes, so the third expected entry is that topic.
                    Publish( client, filtered + "/x", "d" );
                    Publish( client, filtered + "/y", "long" );
                    Assert.True( received.TryTake( out var first, Wait ) );
                    Assert.True( received.TryTake( out var second, Wait ) );
                    Assert.True( received.TryTake( out var third, Wait ) );
                    // The expected order is publishing order, which the test relies on the broker
                    // keeping for one client.
                    Assert.Equal( new[] { "observed:b", "handled:c", "filtered:" + filtered + "/y" }, new[] { first, second, third } );
                }
            }
        }

        [Fact]
        public void Unsubscribe_StopsDelivery()
        {
            var onMessage = new BlockingCollection<Message>();
            var handled = new BlockingCollection<Message>();
            var unsubscribed = new BlockingCollection<int>();
            using ( var client = Connected( onMessage ) )
            {
                client.OnUnsubscribe += ( c, id ) => unsubscribed.Add( id );
                string plain = Topic( "plain" ), handle = Topic( "handle" ), control = Topic( "control" );
                var mid = 0;
                Assert.Equal( ReturnCode.Success, client.Subscribe( ref mid, plain, Qos.Confirmation ) );
                Assert.Equal( ReturnCode.Success, client.Subscribe( ref mid, control, Qos.Confirmation ) );
                // A handler subscription, which delivery stops reaching once it is disposed; plain
                // and control use the ref-mid form instead.
                var subscription = client.Subscribe( handle, Qos.Confirmation, handled.Add );
                Publish( client, handle, "before" );
                Assert.True( handled.TryTake( out _, Wait ) );
                Assert.Equal( handle + "=before", Next( onMessage ) );

                // mid is reused, so it now holds the unsubscribe id that OnUnsubscribe must echo.
                Assert.Equal( ReturnCode.Success, client.Unsubscribe( ref mid, plain ) );
                Assert.True( unsubscribed.TryTake( out var id, Wait ) );
                Assert.Equal( mid, id );
                subscription.Dispose();
                Publish( client, plain, "after" );
                Publish( client, handle, "after" );
                Publish( client, control, "last" );
                // The broker handles one client's packets in order: the control message comes after
                // anything the other two would have brought.
                Assert.Equal( control + "=last", Next( onMessage ) );
                // Had the disposed handler still received the message published to handle after
                // disposal, that message would already be in handled by now.
                Assert.Empty( handled );
            }
        }

        [Fact]
        public void Will_IsDeliveredWhenTheClientDrops()
        {
            var onMessage = new BlockingCollection<Message>();
            var topic = Topic( "will" );
            using ( var watcher = Connected( onMessage ) )
            {
                var mid = 0;
                Assert.Equal( ReturnCode.Success, watcher.Subscribe( ref mid, topic, Qos.Confirmation ) );
                using ( var dropped = new Mosquitto() )
                {
                    var will = Encoding.UTF8.GetBytes( "gone!" );
                    // The payload length passed is 4, so only the first four bytes of gone! form
                    // the will, which the watcher sees as gone.
                    Assert.Equal( ReturnCode.Success, dropped.SetWill( topic, 4, will, Qos.Confirmation, false ) );
                    var accepted = new ManualResetEventSlim();
                    dropped.OnConnection += ( c, result ) => accepted.Set();
                    Assert.Equal( ReturnCode.Success, dropped.Connect( Host, Port, 10 ) );
                    dropped.Start();
                    Assert.True( accepted.Wait( Wait ) );
                    // A round trip through the watcher confirms its subscription is active before
                    // the other client drops.
                    Publish( watcher, topic, "alive" );
                    Assert.Equal( topic + "=alive", Next( onMessage ) );
                    dropped.Dispose(); // closes the socket without DISCONNECT
                    Assert.Equal( topic + "=gone", Next( onMessage ) );
                }
            }
        }

        [Fact]
        public void BadPortOrRefusal_GivesMatchingResult()
        {
            // Binding port 0 lets the system pick a free port; stopping the listener leaves
            // nothing listening there, so connecting to it is refused.
            var listener = new TcpListener( IPAddress.Loopback, 0 );
            listener.Start();
            var closedPort = ( (IPEndPoint)listener.LocalEndpoint ).Port;
            listener.Stop();

            using ( var client = new Mosquitto() )
            {
                // 70000 is above the highest TCP port, 65535, so Connect rejects it as an invalid
                // argument.
                Assert.Equal( ReturnCode.InvalidArguments, client.Connect( Host, 70000, 10 ) );
                // A refused TCP connection gives Errno, both from Connect and through the
                // ConnectAsync callback.
                Assert.Equal( ReturnCode.Errno, client.Connect( Host, closedPort, 10 ) );
                var async = new BlockingCollection<ReturnCode>();
                client.ConnectAsync( Host, closedPort, 10, async.Add );
                Assert.True( async.TryTake( out var rc, Wait ) );
                Assert.Equal( ReturnCode.Errno, rc );

                var refused = new BlockingCollection<ConnectionResult>();
                var disconnected = new BlockingCollection<ReturnCode>();
                client.OnConnection += ( c, result ) => refused.Add( result );
                client.OnDisconnect += ( c, code ) => disconnected.Add( code );
                // On the refusing listener the TCP connection itself succeeds; the rejection
                // arrives only after Start, first as NotAuthorized through OnConnection, then as a
                // non-Success code through OnDisconnect.
                Assert.Equal( ReturnCode.Success, client.Connect( Host, RefusingPort, 10 ) );
                client.Start();
                Assert.True( refused.TryTake( out var result, Wait ) );
                Assert.Equal( ConnectionResult.NotAuthorized, result );
                Assert.True( disconnected.TryTake( out var code, Wait ) );
                Assert.NotEqual( ReturnCode.Success, code );
            }
        }

        [Fact]
        public void AUserNameGetsPastTheRefusingListenerAndTheLogReportsIt()
        {
            using ( var client = new Mosquitto() )
            {
                var results = new BlockingCollection<ConnectionResult>();
                var log = new BlockingCollection<string>();
                client.OnConnection += ( c, result ) => results.Add( result );
                client.OnLog += ( c, level, text ) => log.Add( text );
                // Logging is set up before connecting; the test only requires at least one line to
                // reach OnLog.
                Assert.Equal( ReturnCode.Success, client.InitialiseLog() );
                // Set before Connect, so the credentials are in place when the refusing listener
                // checks the connection.
                Assert.Equal( ReturnCode.Success, client.SetUserNamePassword( "shop", "secret" ) );
                Assert.Equal( ReturnCode.Success, client.Connect( Host, RefusingPort, 10 ) );
                // Before the network loop runs, a reconnect opens the connection anew.
                Assert.Equal( ReturnCode.Success, client.Reconnect() );
                client.Start();
                Assert.True( results.TryTake( out var accepted, Wait ) );
                Assert.Equal( ConnectionResult.Success, accepted );
                Assert.True( log.TryTake( out var line, Wait ) );
                client.Disconnect();
            }
        }

        /// <summary>
        /// Adapts a delegate to IObserver for the observable subscribe form; errors and completion
        /// are ignored.
        /// </summary>
        private class Observer : IObserver<Message>
        {
            private readonly Action<Message> next;
            public Observer( Action<Message> next ) { this.next = next; }
            public void OnNext( Message value ) => next( value );
            public void OnError( Exception error ) { }
            public void OnCompleted() { }
        }
    }
}
