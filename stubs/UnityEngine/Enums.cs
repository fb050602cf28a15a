// Stand-in for the Unity engine's enums the scripts name: platforms, languages, keys, reachability,
// texture formats and SendMessage options (numbered as in Unity).
namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }

	public enum SystemLanguage
	{
		Arabic = 1, Chinese = 6, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23,
		Portuguese = 28, Russian = 30, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
	}

	public enum KeyCode { Escape = 27, Home = 278, Menu = 319 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum TextureFormat { RGB24 = 3 }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
