// Stand-in for the Unity engine's MonoBehaviour: the base of every game script. The engine calls its
// messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnMouse*, OnDestroy) by name.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Coroutines.Start(this, routine);
		}

		/// <summary>Starts the method of that name (private too) that returns IEnumerator.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator routine = Messages.Call(this, methodName, null, false, false) as IEnumerator;
			if (routine == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Coroutines.Start(this, routine);
		}
	}
}
