// Stand-in for Unity's Time, Application, Screen and AudioListener, kept by PlayerLoop. Scenes
// are the host's: LoadLevel hands the name to PlayerLoop.SceneLoader. No browser opens a URL.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeValue;
		internal static double levelStart;

		public static float timeScale = 1;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;

		public static float time
		{
			get { return (float)timeValue; }
		}

		public static float timeSinceLevelLoad
		{
			get { return (float)(timeValue - levelStart); }
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int targetFrameRate = -1;

		/// <summary>
		/// The URLs the game asked to open, for the host to read.
		/// </summary>
		public static readonly List<string> openedURLs = new List<string>();

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Time.levelStart = Time.timeValue;
			PlayerLoop.LoadLevel(name);
		}

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}
}
