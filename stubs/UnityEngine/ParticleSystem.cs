// Stand-in for the Unity engine's ParticleSystem: nothing is drawn, so Play does nothing.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public void Play() { }
	}
}
