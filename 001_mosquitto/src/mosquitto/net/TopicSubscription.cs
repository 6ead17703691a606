using System;

namespace mosquitto.net
{
	/// <summary>
	/// The handle of one of Mosquitto's handler subscriptions: it hands the client's messages for
	/// its topic (MQTT wildcards included) that pass where to its handler; Dispose ends it.
	/// </summary>
	internal class TopicSubscription : IDisposable
	{
		private readonly Mosquitto client;
		private readonly Action<Message> handler;
		private readonly Func<Message, bool> where;

		public TopicSubscription( Mosquitto client, string topic, Action<Message> handler, Func<Message, bool> where )
		{
			this.client = client;
			Topic = topic;
			this.handler = handler;
			this.where = where;
		}

		public string Topic { get; private set; }

		public void Deliver( Message message )
		{
			bool matches;
			if ( NativeMethods.mosquitto_topic_matches_sub( Topic, message.Topic, out matches ) == 0 && matches
				&& ( where == null || where( message ) ) )
				handler( message );
		}

		public void Dispose()
		{
			client.EndSubscription( this );
		}
	}
}
