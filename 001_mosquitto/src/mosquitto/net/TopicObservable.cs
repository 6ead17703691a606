using System;

namespace mosquitto.net
{
	/// <summary>
	/// The messages of one topic as an IObservable: each observer that subscribes is subscribed at
	/// the broker through Mosquitto's handler form, until it disposes the handle it gets back.
	/// </summary>
	internal class TopicObservable : IObservable<Message>
	{
		private readonly Mosquitto client;
		private readonly string topic;
		private readonly Qos qos;

		public TopicObservable( Mosquitto client, string topic, Qos qos )
		{
			this.client = client;
			this.topic = topic;
			this.qos = qos;
		}

		public IDisposable Subscribe( IObserver<Message> observer )
		{
			return client.Subscribe( topic, qos, observer.OnNext );
		}
	}
}
