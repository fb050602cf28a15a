// Stand-in for the Unity engine's AudioClip and AudioSource: no sound, plain state; each Play and
// PlayOneShot logs "[audio] play NAME", a Stop of a playing source "[audio] stop NAME".
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip() { }

		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Log("[audio] play " + (clip != null ? clip.name : "nothing"));
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.Log("[audio] play " + (clip != null ? clip.name : "nothing"));
		}

		public void Stop()
		{
			if (isPlaying) Engine.Log("[audio] stop " + (clip != null ? clip.name : "nothing"));
			isPlaying = false;
		}
	}
}
