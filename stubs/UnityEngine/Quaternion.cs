// Stand-in for the Unity engine's Quaternion: a rotation, kept here as its Euler angles (degrees).
namespace UnityEngine
{
	public struct Quaternion
	{
		Vector3 euler;

		public static Quaternion identity => new Quaternion();

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { euler = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)) };
		}

		public Vector3 eulerAngles => euler;

		static float Wrap(float a)
		{
			a %= 360f;
			return a < 0 ? a + 360f : a;
		}

		public override string ToString() => "Euler" + euler;
	}
}
