// A small working replacement for the iTween tweening plugin (not its code): FadeTo, ScaleTo,
// ScaleFrom and MoveTo, linear on engine time. A tween is a component on its object, so it runs
// while the object is active; a new tween of the same kind there replaces the running one.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Action<float> apply;
	int startFrame;
	float duration;
	bool running;

	/// <summary>The alpha of the SpriteRenderers of target and its children.</summary>
	public static void FadeTo(GameObject target, float alpha, float time)
	{
		List<SpriteRenderer> renderers = Renderers(target.transform).ToList();
		List<float> from = renderers.Select(r => r.color.a).ToList();
		Start(target, "fade", time, t =>
		{
			for (int i = 0; i < renderers.Count; i++)
			{
				Color c = renderers[i].color;
				renderers[i].color = new Color(c.r, c.g, c.b, from[i] + (alpha - from[i]) * t);
			}
		});
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Vector3 from = target.transform.localScale;
		Start(target, "scale", time, t => target.transform.localScale = Lerp(from, scale, t));
	}

	/// <summary>Sets the scale now, then goes back to the one it had.</summary>
	public static void ScaleFrom(GameObject target, Vector3 scale, float time)
	{
		Vector3 to = target.transform.localScale;
		target.transform.localScale = scale;
		Start(target, "scale", time, t => target.transform.localScale = Lerp(scale, to, t));
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Vector3 from = target.transform.position;
		Start(target, "move", time, t => target.transform.position = Lerp(from, position, t));
	}

	static void Start(GameObject target, string kind, float time, Action<float> apply)
	{
		iTween tween = target.components.OfType<iTween>().FirstOrDefault(c => c.kind == kind) ?? target.AddComponent<iTween>();
		tween.kind = kind;
		tween.apply = apply;
		tween.startFrame = Engine.frame;
		tween.duration = time;
		tween.running = true;
		if (time <= 0)
			tween.Finish();
	}

	void Update()
	{
		if (!running)
			return;
		int elapsed = Engine.frame - startFrame;
		if (elapsed >= Engine.Frames(duration))
			Finish();
		else
			apply(elapsed * Time.deltaTime / duration);
	}

	void Finish()
	{
		running = false;
		apply(1);
	}

	static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
		new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

	static IEnumerable<SpriteRenderer> Renderers(Transform t) =>
		new[] { t.GetComponent<SpriteRenderer>() }.Where(r => r != null)
			.Concat(t.children.SelectMany(Renderers));
}
