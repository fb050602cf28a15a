// Stand-in for the Unity engine's Transform: the parent/child tree and position, rotation (kept as Euler
// angles) and scale. World values combine parents by translation and scale (rotation only adds angles).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the parent/child tree and derives world values from it. Unlike Unity, world position
	/// ignores the parent's rotation: it is the parent position plus the local position scaled by
	/// the parent's lossy scale. World rotation is the parent's Euler angles plus the local ones,
	/// not a quaternion product.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTf;

		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTf; }
			set { SetParent(value); }
		}

		/// <summary>Keeps the world position and scale, as Unity does.</summary>
		public void SetParent(Transform newParent)
		{
			SetParent(newParent, true);
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			bool wasActive = gameObject.activeInHierarchy;
			if (parentTf != null) parentTf.children.Remove(this);
			parentTf = newParent;
			if (newParent != null) newParent.children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = newParent != null ? newParent.lossyScale : Vector3.one;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			if (!wasActive && gameObject.activeInHierarchy) Engine.Activated(gameObject);
		}

		public Transform root => parentTf == null ? this : parentTf.root;

		public int childCount => children.Count;

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>A child by name, or a path "a/b" of children; inactive ones too.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.Find(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public Vector3 lossyScale
		{
			get
			{
				Vector3 ps = parentTf != null ? parentTf.lossyScale : Vector3.one;
				return new Vector3(ps.x * localScale.x, ps.y * localScale.y, ps.z * localScale.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if (parentTf == null) return localPosition;
				Vector3 ps = parentTf.lossyScale;
				return parentTf.position + new Vector3(ps.x * localPosition.x, ps.y * localPosition.y, ps.z * localPosition.z);
			}
			set
			{
				if (parentTf == null) { localPosition = value; return; }
				Vector3 d = value - parentTf.position, ps = parentTf.lossyScale;
				localPosition = new Vector3(Div(d.x, ps.x), Div(d.y, ps.y), Div(d.z, ps.z));
			}
		}

		public Quaternion rotation
		{
			get { return parentTf == null ? localRotation : Quaternion.Euler(parentTf.rotation.eulerAngles + localRotation.eulerAngles); }
			set { localRotation = parentTf == null ? value : Quaternion.Euler(value.eulerAngles - parentTf.rotation.eulerAngles); }
		}

		static float Div(float a, float b)
		{
			return b == 0 ? 0 : a / b;
		}
	}
}
