// Stand-in for 2D Toolkit's tk2dSpriteAnimator: the scripts only switch it on and off (enabled);
// no frames are played.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
}
