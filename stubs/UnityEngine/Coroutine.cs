// Stand-in for Unity's coroutines: nested enumerators, WaitForSeconds in scaled time, WWW, one step a frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> all = new List<Coroutine>();
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		readonly MonoBehaviour owner;
		internal readonly string method;
		internal bool done;
		float resumeAt;
		int resumeFrame;
		Func<bool> waiting;

		Coroutine(MonoBehaviour owner, IEnumerator routine, string method) { this.owner = owner; this.method = method; stack.Push(routine); }

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine c = new Coroutine(owner, routine, method);
			all.Add(c);
			c.Run();
			return c;
		}

		internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in all.ToArray()) if (c.owner == (object)owner && which(c)) { c.done = true; all.Remove(c); }
		}

		internal bool Runs(IEnumerator routine) { return stack.Contains(routine); }

		internal static void Tick()
		{
			foreach (Coroutine c in all.ToArray())
				if (!c.done && Time.time >= c.resumeAt && Time.frameCount >= c.resumeFrame && (c.waiting == null || c.waiting())) c.Run();
			all.RemoveAll(c => c.done);
		}

		void Run()
		{
			waiting = null;
			resumeAt = 0f;
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool more = false;
				Engine.Guard(() => more = top.MoveNext());
				if (done) return;
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) { done = true; return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
				// Every yield other than these waits one frame here, while Unity resumes a
				// WaitForEndOfFrame later in the same frame and polls a CustomYieldInstruction's
				// keepWaiting.
				if (y is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine) { Coroutine inner = (Coroutine)y; waiting = () => inner.done; }
				else if (y is WWW) { WWW www = (WWW)y; waiting = () => www.isDone; }
				else resumeFrame = Time.frameCount + 1;
				return;
			}
		}
	}
}
