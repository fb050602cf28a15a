// Stand-in for the Spine runtime's SkeletonAnimation: no skeleton is drawn. Setting AnimationName to a
// new name starts that animation; every animation lasts `duration` seconds of virtual time, then
// state raises Complete (each time round when loop is set, else once).
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
	public bool loop;
	public float duration = 1f;
	// Not copied by Instantiate: a copy gets its own state.
	[System.NonSerialized]
	public Spine.AnimationState state = new Spine.AnimationState();
	string animationName;
	float elapsed;
	int loops;
	bool playing;

	public string AnimationName
	{
		get { return animationName; }
		set
		{
			if (value == animationName)
				return;
			animationName = value;
			elapsed = 0f;
			loops = 0;
			playing = !string.IsNullOrEmpty(value);
		}
	}

	void Update()
	{
		if (!playing)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < duration)
			return;
		elapsed -= duration;
		loops++;
		if (!loop)
			playing = false;
		state.RaiseComplete(0, loops);
	}
}
