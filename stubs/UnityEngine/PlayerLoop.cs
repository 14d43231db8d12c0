// Stand-in for Unity's player loop, for the host that plays Unity's part (the example, the tests).
// Not part of Unity's API. The host builds a scene's objects, calls Wake, then advances time with
// Frame or Run; Application.LoadLevel hands it each scene to build through SceneLoader.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>
		/// Real time of one frame; game time moves by this times Time.timeScale.
		/// </summary>
		public static float frameTime = 0.02f;

		/// <summary>
		/// Called by Application.LoadLevel with the level's name, to build that scene's objects.
		/// </summary>
		public static Action<string> SceneLoader;

		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frameCount;
		static bool sceneAwake;
		static double fixedTimeLeft;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// An object outside the scene: never found or run, only copied by Instantiate.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>
		/// Awake and OnEnable of every active script, once the scene's objects are all in place.
		/// </summary>
		public static void Wake()
		{
			sceneAwake = true;
			foreach (GameObject go in SceneObjects().ToList())
			{
				Refresh(go);
			}
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		/// <summary>
		/// One frame: Start where due, FixedUpdate for each 0.02 s of scaled time, Update,
		/// coroutines, then the frame's destroys.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			float scaled = frameTime * Time.timeScale;
			Time.timeValue += scaled;
			foreach (MonoBehaviour script in LiveScripts().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			fixedTimeLeft += scaled;
			while (fixedTimeLeft >= Time.fixedDeltaTime - 1e-6)
			{
				fixedTimeLeft -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour script in LiveScripts().Where(s => s.started))
				{
					CallIfLive(script, "FixedUpdate");
				}
			}
			Time.deltaTime = scaled;
			foreach (MonoBehaviour script in LiveScripts().Where(s => s.started))
			{
				CallIfLive(script, "Update");
			}
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				GameObject go = coroutine.owner.gameObject;
				if (!go.activeInHierarchy || !go.inScene)
				{
					coroutine.done = true;
				}
				else if (frameCount >= coroutine.resumeFrame && Time.timeValue >= coroutine.resumeAt)
				{
					coroutine.Step();
				}
			}
			coroutines.RemoveAll(c => c.done);
			foreach (GameObject go in destroyQueue.ToList())
			{
				DestroyNow(go);
			}
			destroyQueue.Clear();
		}

		/// <summary>
		/// Empties the scene and restarts time, for a host that starts over (the tests).
		/// </summary>
		public static void Reset()
		{
			all.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			sceneAwake = false;
			frameCount = 0;
			fixedTimeLeft = 0;
			SceneLoader = null;
			Time.timeValue = 0;
			Time.levelStart = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Application.loadedLevelName = "";
			Application.openedURLs.Clear();
			AudioListener.pause = false;
			Debug.logs.Clear();
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			return all.Where(go => go.inScene && !go.destroyed);
		}

		static List<MonoBehaviour> LiveScripts()
		{
			return SceneObjects().SelectMany(go => go.components).OfType<MonoBehaviour>().Where(s => s.live).ToList();
		}

		/// <summary>
		/// Brings an object and its children up to date after a change: Awake once it is active in
		/// a woken scene, OnEnable or OnDisable as its scripts go live or stop.
		/// </summary>
		internal static void Refresh(GameObject go)
		{
			bool active = sceneAwake && go.inScene && go.activeInHierarchy;
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (active && !script.awoken)
				{
					script.awoken = true;
					Call(script, "Awake");
				}
				bool live = active && script.enabled && go.components.Contains(script);
				if (live && !script.live)
				{
					script.live = true;
					Call(script, "OnEnable");
				}
				else if (!live && script.live)
				{
					script.live = false;
					Call(script, "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToList())
			{
				Refresh(child.gameObject);
			}
		}

		internal static void DestroyNow(GameObject go)
		{
			if (go.destroyed)
			{
				return;
			}
			go.destroyed = true;
			Refresh(go);
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().Where(s => s.awoken))
			{
				Call(script, "OnDestroy");
			}
			foreach (Transform child in go.transform.children.ToList())
			{
				DestroyNow(child.gameObject);
			}
			if (go.transform.parent != null)
			{
				go.transform.parent.children.Remove(go.transform);
			}
			all.Remove(go);
		}

		/// <summary>
		/// Destroys every scene object not kept by DontDestroyOnLoad, then has the host build the
		/// level and wakes it.
		/// </summary>
		internal static void LoadLevel(string level)
		{
			foreach (GameObject go in SceneObjects().Where(o => o.transform.parent == null && !o.keepOnLoad).ToList())
			{
				DestroyNow(go);
			}
			coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
			sceneAwake = false;
			if (SceneLoader != null)
			{
				SceneLoader(level);
			}
			Wake();
		}

		static void CallIfLive(MonoBehaviour script, string methodName)
		{
			if (script.live)
			{
				Call(script, methodName);
			}
		}

		static void Call(MonoBehaviour script, string methodName)
		{
			MethodInfo method = FindMethod(script.GetType(), methodName, false);
			if (method != null)
			{
				Invoke(script, method, new object[0]);
			}
		}

		internal static MethodInfo FindMethod(Type type, string methodName, bool withValue)
		{
			string key = type.FullName + "." + methodName + withValue;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo[] named = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == methodName && m.GetParameters().Length <= 1).ToArray();
				found = named.FirstOrDefault(m => m.GetParameters().Length == (withValue ? 1 : 0)) ?? named.FirstOrDefault();
			}
			methods[key] = found;
			return found;
		}

		internal static void Invoke(MonoBehaviour script, MethodInfo method, object[] arguments)
		{
			try
			{
				method.Invoke(script, arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
