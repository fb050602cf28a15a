// Stand-in for the iTween tweening library: MoveTo adds an iTween component that moves the object's
// transform to a position over a time on the engine's virtual clock (Time.deltaTime), at an even pace,
// and removes itself when done; with LoopType.pingPong it heads back the other way instead.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none, pingPong }

	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;
	LoopType loopType;
	bool done;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	// Reads "position" (Vector3), "time" (float, 1 s when missing) and "looptype" (LoopType).
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>();
		if (tween == null || tween.done)
			tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = args.ContainsKey("position") ? (Vector3)args["position"] : tween.from;
		tween.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
		tween.loopType = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		tween.elapsed = 0f;
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	void Update()
	{
		if (done)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < time)
		{
			transform.position = from + (to - from) * (elapsed / time);
			return;
		}
		transform.position = to;
		if (loopType == LoopType.pingPong)
		{
			elapsed = 0f;
			to = from;
			from = transform.position;
			return;
		}
		done = true;
		Destroy(this);
	}
}
