// Stand-in for Unity's MonoBehaviour and coroutines. PlayerLoop makes the calls Unity makes
// (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable, OnDestroy), found by name.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken;
		[NonSerialized] internal bool started;
		[NonSerialized] internal bool live;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			PlayerLoop.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>
		/// Runs to the next yield: WaitForSeconds waits in scaled game time, anything else one frame.
		/// </summary>
		internal void Step()
		{
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			var wait = routine.Current as WaitForSeconds;
			resumeFrame = PlayerLoop.frameCount + 1;
			resumeAt = wait == null ? double.MinValue : Time.timeValue + wait.seconds - 1e-6;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
