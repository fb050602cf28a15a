// Stand-in for the Unity engine's UnityEngine.UI namespace: some scripts import it and use nothing from it.
namespace UnityEngine.UI
{
	internal static class Unused { }
}
