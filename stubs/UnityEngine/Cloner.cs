// Stand-in for Unity's Instantiate: copies an object tree with its components and their serialized fields
// (public or [SerializeField]; every field of a stand-in component). References to objects and components
// inside the copied tree point to the copies; references outside stay. Awake runs after all fields are copied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly Assembly standIns = typeof(Cloner).Assembly;

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
			{
				Object copy = (Object)memberwise.Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<(Component src, Component copy)> made = new List<(Component, Component)>();
			GameObject root = CopyTree(src, null, map, made);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = position ?? src.transform.position;
			root.transform.localRotation = rotation ?? src.transform.rotation;
			foreach (var pair in made) CopyFields(pair.src, pair.copy, map);
			foreach (var pair in made) Engine.Added(pair.copy);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<(Component, Component)> made)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			go.SetActive(src.activeSelf);
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			if (parent != null) go.transform.SetParent(parent, false);
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component d = go.Create(c.GetType());
				if (c is Behaviour b) ((Behaviour)d).enabled = b.enabled;
				map[c] = d;
				made.Add((c, d));
			}
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, go.transform, map, made);
			return go;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(flags))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					bool standIn = t.Assembly == standIns;
					bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
					if (!standIn && !(serialized && Serializable(f.FieldType))) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
		}

		static bool Serializable(Type t)
		{
			// Any struct and any nested array or list passes; Unity takes only primitives, enums,
			// its own and [Serializable] structs, and no nested collections.
			if (t.IsPrimitive || t.IsEnum || t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !typeof(IDictionary).IsAssignableFrom(t);
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			// Structs are returned as is, so their references into the tree keep pointing at the
			// originals, and null stays null; Unity remaps those and gives a null [Serializable]
			// class field a new instance.
			if (value == null || value is string || value.GetType().IsValueType) return value;
			if (value is Object o) return map.TryGetValue(o, out object copy) ? copy : o;
			if (value is Array a)
			{
				Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(Remap(a.GetValue(i), map), i);
				return na;
			}
			if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) nl.Add(Remap(item, map));
				return nl;
			}
			// An instance reached twice is copied once and shared; Unity copies it separately for
			// each field.
			if (value.GetType().IsDefined(typeof(SerializableAttribute), false) && !(value is Delegate) && value.GetType().Assembly != standIns)
			{
				if (map.TryGetValue(value, out object done)) return done;
				object copy = memberwise.Invoke(value, null);
				map[value] = copy;
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}
	}
}
