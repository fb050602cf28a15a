// Stand-in for the Unity engine's Java bridge (AndroidJavaClass/AndroidJavaObject): the UnityPlayer class's
// static "currentActivity" reaches the activity stand-in (stubs/Android/Activity.cs); nothing else exists.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal readonly string className;

		internal AndroidJavaObject(string className, bool unused) { this.className = className; }

		/// <summary>
		/// An unknown method or static is only logged here (GetStatic gives default), where Unity
		/// throws AndroidJavaException.
		/// </summary>
		public void Call(string methodName, params object[] args)
		{
			if (className == "currentActivity") StandIns.Android.Activity.Call(methodName, args);
			else Engine.Log("[Android] " + className + " has no method " + methodName);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, false) { }

		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" && typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject("currentActivity", false);
			Engine.Log("[Android] " + className + " has no static " + fieldName);
			return default(T);
		}
	}
}
