// Stand-in for the Unity engine's Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool on = true;

		/// <summary>A script switched off gets no Start/Update; switching it on again calls OnEnable.</summary>
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour mb && awoken && gameObject.activeInHierarchy)
					Messages.Call(mb, value ? "OnEnable" : "OnDisable", null, false);
			}
		}

		public bool isActiveAndEnabled => on && !destroyed && gameObject.activeInHierarchy;
	}
}
