/*
 * Declares a start/stop work queue that takes actions, actions with callbacks, or tasks, each with
 * an optional delay.
 */
using System.Threading.Tasks;

namespace System.Threading
{
	public interface IActiveObject
	{
		void Start();
		void Stop();
		void Enqueue( Action action, int delay = 0 );
		void Enqueue( Action action, Action callback, int delay = 0 );
		void Enqueue( Task task, int delay = 0 );
	}
}
