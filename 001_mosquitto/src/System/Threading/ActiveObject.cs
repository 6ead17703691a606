using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace System.Threading
{
	/// <summary>
	/// Runs queued actions one at a time on its own background thread, each no earlier than its
	/// delay (milliseconds) after it was queued; actions due at the same time run in queue order.
	/// Stop waits for the running action to end; actions still queued stay for a later Start.
	/// </summary>
	public class ActiveObject : IActiveObject
	{
		private readonly object gate = new object();
		private readonly List<KeyValuePair<long, Action>> queue = new List<KeyValuePair<long, Action>>();
		private Thread thread;

		public void Start()
		{
			lock ( gate )
			{
				if ( thread != null )
					return;
				thread = new Thread( Run ) { IsBackground = true };
				thread.Start( thread );
			}
		}

		public void Stop()
		{
			Thread worker;
			lock ( gate )
			{
				worker = thread;
				thread = null;
				Monitor.PulseAll( gate );
			}
			if ( worker != null && worker != Thread.CurrentThread )
				worker.Join();
		}

		public void Enqueue( Action action, int delay = 0 )
		{
			var due = Now() + Math.Max( delay, 0 );
			lock ( gate )
			{
				var i = queue.Count;
				while ( i > 0 && queue[ i - 1 ].Key > due )
					i--;
				queue.Insert( i, new KeyValuePair<long, Action>( due, action ) );
				Monitor.PulseAll( gate );
			}
		}

		public void Enqueue( Action action, Action callback, int delay = 0 )
		{
			Enqueue( () => { action(); callback(); }, delay );
		}

		public void Enqueue( Task task, int delay = 0 )
		{
			Enqueue( task.RunSynchronously, delay );
		}

		private void Run( object self )
		{
			while ( true )
			{
				Action next;
				lock ( gate )
				{
					while ( true )
					{
						if ( thread != self )
							return;
						if ( queue.Count > 0 && queue[ 0 ].Key <= Now() )
							break;
						Monitor.Wait( gate, queue.Count > 0 ? (int)Math.Max( queue[ 0 ].Key - Now(), 0 ) : Timeout.Infinite );
					}
					next = queue[ 0 ].Value;
					queue.RemoveAt( 0 );
				}
				next();
			}
		}

		private static long Now()
		{
			return Stopwatch.GetTimestamp() / ( Stopwatch.Frequency / 1000 );
		}
	}
}
