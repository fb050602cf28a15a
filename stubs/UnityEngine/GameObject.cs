// Stand-in for the Unity engine's GameObject: a named node holding components, active or not,
// found by name among the active objects of the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Each object starts with its Transform as first component and registers with Engine when
	/// built. AddComponent first adds any RequireComponent types. It then calls Create and
	/// Engine.Added for Awake; Create alone skips Awake so Instantiate can copy fields. SetActive
	/// acts only when activeInHierarchy changes. It passes to Engine.Activated, or to Deactivated,
	/// which stops coroutines and sends OnDisable down through children that are active themselves.
	/// Lookups skip destroyed components, and Find also skips objects under an asset root.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		internal bool asset;
		bool active = true;
		Transform tf;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			tf = new Transform();
			tf.gameObject = this;
			components.Add(tf);
			Engine.Register(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform => tf;

		public GameObject gameObject => this;

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (tf.parent == null || tf.parent.gameObject.activeInHierarchy);

		/// <summary>True for a prefab or registered resource: outside the scene, never found or updated.</summary>
		internal bool IsAsset => tf.root.gameObject.asset;

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool wasActive = activeInHierarchy;
			active = value;
			if (!wasActive && activeInHierarchy) Engine.Activated(this);
			else if (wasActive && !activeInHierarchy) Deactivated(this);
		}

		static void Deactivated(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb)
				{
					Coroutines.StopAll(mb);
					if (mb.awoken && mb.enabled) Messages.Call(mb, "OnDisable", null, false);
				}
			foreach (Transform child in go.tf.children.ToArray())
				if (child.gameObject.activeSelf) Deactivated(child.gameObject);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent a in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(a.type) == null) AddComponent(a.type);
			Component c = Create(type);
			Engine.Added(c);
			return c;
		}

		/// <summary>A new component on this object without Awake (Instantiate copies fields first).</summary>
		internal Component Create(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
				if (c is T t && !c.destroyed) list.Add(t);
			return list.ToArray();
		}

		public void SendMessage(string methodName)
		{
			Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			Messages.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Messages.Send(this, methodName, value, value != null, options);
		}

		/// <summary>The first active object with that name, or a path "a/b/c" from an active object named "a".</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || go.IsAsset || go.name != parts[0] || !go.activeInHierarchy) continue;
				if (parts.Length == 1) return go;
				Transform t = go.tf.Find(parts[1]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
	}
}
