// Stands in for Unity's engine: coroutines and WaitForSeconds.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal string methodName;
		internal bool done;
		Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		int frame;           // the frame it last yielded in: it goes on in a later one
		double until = -1;   // game time a WaitForSeconds waits for
		Coroutine awaited;

		internal Coroutine (IEnumerator routine, string methodName)
		{
			stack.Push (routine);
			this.methodName = methodName;
		}

		internal bool Due ()
		{
			if (frame >= Time.frameCount)
				return false;
			if (awaited != null && !awaited.done)
				return false;
			return Host.clock >= until - 1e-6;
		}

		// runs on up to the next yield; false once it is over
		internal bool Step (MonoBehaviour owner)
		{
			awaited = null;
			until = -1;
			while (stack.Count > 0) {
				IEnumerator top = stack.Peek ();
				if (!top.MoveNext ()) {
					stack.Pop ();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) {
					stack.Push ((IEnumerator)y);
					continue;
				}
				if (y is WaitForSeconds)
					until = Host.clock + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine)
					awaited = (Coroutine)y;
				frame = Time.frameCount;
				return true;
			}
			done = true;
			owner.routines.Remove (this);
			return false;
		}
	}
}
