// Stand-in for 2D Toolkit's tk2dSprite: shows one sprite, picked by name or id, of a tk2dSpriteCollectionData,
// with a tint colour and a sorting order. Nothing is drawn; the state is what the scripts and Engine.Show read.
using UnityEngine;

// A tk2d sprite always brings its renderer; scripts reach it through GetComponent<Renderer>().
[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	int id;

	public int spriteId
	{
		get { return id; }
		set { SetSprite(Collection, value); }
	}

	public void SetSprite(tk2dSpriteCollectionData collection, string name)
	{
		int i = collection == null ? -1 : collection.spriteNames.IndexOf(name);
		if (i < 0) { Engine.Log("[tk2d] sprite not found: " + name); return; }
		Collection = collection;
		id = i;
	}

	public void SetSprite(tk2dSpriteCollectionData collection, int newId)
	{
		if (collection == null || newId < 0 || newId >= collection.spriteNames.Count) { Engine.Log("[tk2d] sprite not found: " + newId); return; }
		Collection = collection;
		id = newId;
	}
}
