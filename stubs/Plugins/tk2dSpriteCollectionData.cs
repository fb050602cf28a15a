// Stand-in for 2D Toolkit's tk2dSpriteCollectionData: a sprite collection, here only its sprite names;
// a sprite's id is its index in spriteNames. The host fills the names; the art is not kept.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
	public List<string> spriteNames = new List<string>();

	public string GetSpriteNameById(int id)
	{
		return id >= 0 && id < spriteNames.Count ? spriteNames[id] : "";
	}
}
