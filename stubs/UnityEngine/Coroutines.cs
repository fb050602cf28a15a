// Stand-in for Unity's coroutine scheduler: runs a coroutine up to its first yield at once, then resumes it
// in the frame phase its yield asks for (next frame, seconds on the virtual clock, fixed update, end of frame,
// another coroutine, a nested IEnumerator, a finished WWW).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Coroutines
	{
		internal enum Wait { Frame, Seconds, Fixed, EndOfFrame, Other }

		static readonly List<Coroutine> running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy || owner.destroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			running.Add(co);
			Step(co);
			return co;
		}

		/// <summary>Runs the coroutine to its next yield and records what it waits for.</summary>
		static void Step(Coroutine co)
		{
			while (true)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Messages.Report(e);
					Finish(co);
					return;
				}
				if (co.done) return;
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { Finish(co); return; }
					continue;
				}
				object y = top.Current;
				co.yieldFrame = Engine.frameCount;
				co.wait = Wait.Frame;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (y is WaitForSeconds s) { co.wait = Wait.Seconds; co.until = Engine.Now + s.seconds; }
				else if (y is WaitForFixedUpdate) co.wait = Wait.Fixed;
				else if (y is WaitForEndOfFrame) co.wait = Wait.EndOfFrame;
				else if (y is Coroutine other && !other.done) { co.wait = Wait.Other; co.waitFor = other; }
				return;
			}
		}

		static void Finish(Coroutine co)
		{
			co.done = true;
			running.Remove(co);
		}

		/// <summary>Resumes the coroutines due in this phase of the current frame.</summary>
		internal static void Resume(Wait phase)
		{
			foreach (Coroutine co in running.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { Finish(co); continue; }
				bool due;
				switch (co.wait)
				{
					case Wait.Fixed: due = phase == Wait.Fixed && Engine.frameCount > co.yieldFrame; break;
					case Wait.EndOfFrame: due = phase == Wait.EndOfFrame; break;
					case Wait.Seconds: due = phase == Wait.Frame && Engine.frameCount > co.yieldFrame && Engine.Now >= co.until - 1e-6; break;
					case Wait.Other: due = phase == Wait.Frame && co.waitFor.done; break;
					default: due = phase == Wait.Frame && Engine.frameCount > co.yieldFrame; break;
				}
				if (due) Step(co);
			}
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine co in running.ToArray())
				if (ReferenceEquals(co.owner, owner)) Finish(co);
		}
	}
}
