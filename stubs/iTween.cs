// Stand-in for the iTween tweening library: each tween is a component on its target that moves the
// value in a straight line from where it stands when the tween starts to the end value over "time"
// seconds (1 by default), in real time with "ignoretimescale" and in game time without it; the
// "easetype" is accepted and not used. A new tween ends a running one of its kind on the object,
// unless the two were given the same arguments: then the new one is dropped.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float time;
	bool realTime;
	double elapsed;
	bool done;
	Func<Action<float>> begin;
	Action<float> step;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
		Launch(target, args, "move", () =>
		{
			Vector3 from = local ? target.transform.localPosition : target.transform.position;
			Vector3 to = Axes(args, from);
			return t =>
			{
				if (local)
				{
					target.transform.localPosition = Between(from, to, t);
				}
				else
				{
					target.transform.position = Between(from, to, t);
				}
			};
		});
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "scale", () =>
		{
			Vector3 from = target.transform.localScale;
			Vector3 to = Axes(args, from);
			return t => target.transform.localScale = Between(from, to, t);
		});
	}

	/// <summary>
	/// Takes the alpha of the renderer's material colour, and of the children's unless
	/// "includechildren" is false, to "a".
	/// </summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		float alpha = Convert.ToSingle(args["a"]);
		bool children = !args.ContainsKey("includechildren") || (bool)args["includechildren"];
		Launch(target, args, "color", () =>
		{
			var renderers = new List<Renderer>();
			Collect(target.transform, children, renderers);
			var from = renderers.ConvertAll(r => r.material.color.a);
			return t =>
			{
				for (int i = 0; i < renderers.Count; i++)
				{
					Color color = renderers[i].material.color;
					renderers[i].material.color = new Color(color.r, color.g, color.b, t >= 1 ? alpha : Mathf.Lerp(from[i], alpha, t));
				}
			};
		});
	}

	/// <summary>
	/// Turns the object about its own x axis by the "x" degrees given.
	/// </summary>
	public static void RotateAdd(GameObject target, Hashtable args)
	{
		float degrees = Convert.ToSingle(args["x"]);
		Launch(target, args, "rotate", () =>
		{
			Quaternion from = target.transform.rotation;
			return t => target.transform.rotation = from * Quaternion.AngleAxis(degrees * t, new Vector3(1, 0, 0));
		});
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			running.End();
		}
	}

	static void Launch(GameObject target, Hashtable args, string kind, Func<Action<float>> begin)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running.kind == kind)
			{
				if (Same(running.args, args))
				{
					return;
				}
				running.End();
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		tween.realTime = args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"];
		tween.begin = begin;
	}

	void Update()
	{
		if (done)
		{
			return;
		}
		if (step == null)
		{
			step = begin();
		}
		elapsed += realTime ? PlayerLoop.frameTime : Time.deltaTime;
		float t = elapsed >= time - 1e-6 ? 1 : (float)(elapsed / time);
		step(t);
		if (t >= 1)
		{
			End();
		}
	}

	/// <summary>
	/// Takes the tween off its object, as iTween does once a tween ends; done keeps it from
	/// stepping again in the frame it ends.
	/// </summary>
	void End()
	{
		done = true;
		gameObject.components.Remove(this);
	}

	static bool Same(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count)
		{
			return false;
		}
		foreach (DictionaryEntry entry in a)
		{
			if (!b.ContainsKey(entry.Key) || !entry.Value.Equals(b[entry.Key]))
			{
				return false;
			}
		}
		return true;
	}

	static Vector3 Between(Vector3 from, Vector3 to, float t)
	{
		return t >= 1 ? to : from + (to - from) * t;
	}

	static void Collect(Transform transform, bool children, List<Renderer> renderers)
	{
		if (transform.gameObject.renderer != null)
		{
			renderers.Add(transform.gameObject.renderer);
		}
		if (children)
		{
			foreach (Transform child in transform.children)
			{
				Collect(child, true, renderers);
			}
		}
	}

	static Vector3 Axes(Hashtable args, Vector3 value)
	{
		if (args.ContainsKey("x")) value.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) value.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) value.z = Convert.ToSingle(args["z"]);
		return value;
	}
}
