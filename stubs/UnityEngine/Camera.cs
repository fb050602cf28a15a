// Stand-in for the Unity engine's Camera: an orthographic camera centred on its transform.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 3.6f;

		/// <summary>The active camera tagged "MainCamera" or named "Main Camera".</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.Live<Camera>())
					if (c.isActiveAndEnabled && (c.tag == "MainCamera" || c.name == "Main Camera")) return c;
				return null;
			}
		}

		/// <summary>Pixels from the bottom-left; z is the distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			float halfH = Screen.height / 2f, halfW = Screen.width / 2f;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3(halfW + d.x / (orthographicSize * aspect) * halfW, halfH + d.y / orthographicSize * halfH, d.z);
		}
	}
}
