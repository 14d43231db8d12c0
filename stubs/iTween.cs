// Stand-in for the iTween tweening library: each tween applies its end value at once, so "time",
// "easetype" and "ignoretimescale" are accepted and not used.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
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
		Vector3 at = local ? target.transform.localPosition : target.transform.position;
		at = Axes(args, at);
		if (local)
		{
			target.transform.localPosition = at;
		}
		else
		{
			target.transform.position = at;
		}
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = Axes(args, target.transform.localScale);
	}

	/// <summary>
	/// Sets the alpha of the renderer's material colour, and of the children's unless
	/// "includechildren" is false.
	/// </summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		float alpha = Convert.ToSingle(args["a"]);
		if (target.renderer != null)
		{
			Color color = target.renderer.material.color;
			target.renderer.material.color = new Color(color.r, color.g, color.b, alpha);
		}
		if (!args.ContainsKey("includechildren") || (bool)args["includechildren"])
		{
			foreach (Transform child in target.transform.children)
			{
				FadeTo(child.gameObject, args);
			}
		}
	}

	/// <summary>
	/// Turns the object about its own x axis by the "x" degrees given.
	/// </summary>
	public static void RotateAdd(GameObject target, Hashtable args)
	{
		float degrees = Convert.ToSingle(args["x"]);
		target.transform.rotation = target.transform.rotation * Quaternion.AngleAxis(degrees, new Vector3(1, 0, 0));
	}

	static Vector3 Axes(Hashtable args, Vector3 value)
	{
		if (args.ContainsKey("x")) value.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) value.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) value.z = Convert.ToSingle(args["z"]);
		return value;
	}
}
