// Stand-in for the iTween visual editor's iTweenEvent: a named tween kept on an object. Play() runs it
// as iTween.MoveTo to position over time, so an iTween component sits on the object until it ends.
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
	public string tweenName = "";
	public Vector3 position;
	public float time = 1f;

	// The event of that name on the object; throws when it has none.
	public static iTweenEvent GetEvent(GameObject obj, string name)
	{
		foreach (iTweenEvent e in obj.GetComponents<iTweenEvent>())
			if (e.tweenName == name)
				return e;
		throw new System.ArgumentException("no iTweenEvent named " + name + " on " + obj.name);
	}

	public void Play()
	{
		iTween.MoveTo(gameObject, position, time);
	}
}
