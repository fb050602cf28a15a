// Stand-in for the Unity engine's TextAsset: a text resource.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; }

		public TextAsset(string text) { this.text = text; }

		public override string ToString() => text;
	}
}
