// Stand-in for the Spine runtime's Spine.AnimationState: only its Complete event, raised by
// SkeletonAnimation when an animation comes to its end.
namespace Spine
{
	public class AnimationState
	{
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

		public event CompleteDelegate Complete;

		internal void RaiseComplete(int trackIndex, int loopCount)
		{
			if (Complete != null)
				Complete(this, trackIndex, loopCount);
		}
	}
}
