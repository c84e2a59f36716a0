// Stand-in for the iTween animation plug-in: MoveTo, ScaleTo and RotateBy each run linearly over
// the following frames until their time is spent; a new call of the same kind on the same object
// replaces the running one.
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static List<iTween> running = new List<iTween>();

	string kind;
	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Begin(target, "move", target.transform.position, position, time);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Begin(target, "scale", target.transform.localScale, scale, time);
	}

	// The amount is given in full turns about the local axes.
	public static void RotateBy(GameObject target, Vector3 amount, float time)
	{
		Begin(target, "rotate", Vector3.zero, amount * 360, time);
	}

	static void Begin(GameObject target, string kind, Vector3 from, Vector3 to, float time)
	{
		running.RemoveAll(t => t == null);
		iTween tween = running.Find(t => t.gameObject == target && t.kind == kind);
		if (tween == null)
		{
			tween = target.AddComponent<iTween>();
			tween.kind = kind;
			running.Add(tween);
		}
		tween.from = from;
		tween.to = to;
		tween.duration = time;
		tween.elapsed = 0;
	}

	void Update()
	{
		float before = Mathf.Clamp(elapsed / duration, 0, 1);
		elapsed += Time.deltaTime;
		float done = Mathf.Clamp(elapsed / duration, 0, 1);
		if (kind == "move")
			transform.position = from + (to - from) * done;
		else if (kind == "scale")
			transform.localScale = from + (to - from) * done;
		else
			transform.Rotate(to * (done - before));
		if (done >= 1)
		{
			running.Remove(this);
			Destroy(this);
		}
	}
}
