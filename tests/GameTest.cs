// Shared set-up for the tests: a fresh stand-in scene, empty PlayerPrefs and the game's statics
// back at their first values before each test, and helpers to build objects by path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	static readonly List<KeyValuePair<FieldInfo, object>> statics = FirstStatics();

	static List<KeyValuePair<FieldInfo, object>> FirstStatics()
	{
		var values = new List<KeyValuePair<FieldInfo, object>>();
		foreach (Type type in typeof(GameDataScript).Assembly.GetTypes())
		{
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
				{
					values.Add(new KeyValuePair<FieldInfo, object>(field, field.GetValue(null)));
				}
			}
		}
		return values;
	}

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.json"));
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		AppStore.TestReset();
		BannerView.created.Clear();
		InterstitialAd.created.Clear();
		foreach (KeyValuePair<FieldInfo, object> value in statics)
		{
			value.Key.SetValue(null, value.Value);
		}
	}

	/// <summary>
	/// The object at a path such as "/Main Camera/HUDCamera/LoadingScreen", made with the missing
	/// parents along the way.
	/// </summary>
	protected static GameObject Make(string path)
	{
		GameObject found = GameObject.Find(path);
		if (found != null)
		{
			return found;
		}
		int cut = path.TrimEnd('/').LastIndexOf('/');
		var go = new GameObject(path.Substring(cut + 1));
		if (cut > 0)
		{
			go.transform.parent = Make(path.Substring(0, cut)).transform;
		}
		return go;
	}

	protected static T Add<T>(string path) where T : Component
	{
		return Make(path).AddComponent<T>();
	}

	/// <summary>
	/// A touchable button with its sound item; the clips tell the up sound from the error one.
	/// </summary>
	protected static tk2dUIItem Button(string path)
	{
		GameObject go = Make(path);
		go.AddComponent<Collider>();
		go.AddComponent<Renderer>();
		go.AddComponent<AudioSource>();
		tk2dUISoundItem sound = go.AddComponent<tk2dUISoundItem>();
		sound.upSound = new AudioClip("up", 0.2f);
		sound.errorSound = new AudioClip("error", 0.2f);
		return go.AddComponent<tk2dUIItem>();
	}

	protected static void Click(Component button)
	{
		Click(button.gameObject);
	}

	protected static void Click(GameObject button)
	{
		button.GetComponent<tk2dUIItem>().Press();
		button.GetComponent<tk2dUIItem>().Release();
	}

	protected static List<string> SoundsOf(GameObject button)
	{
		return button.audio.oneShots.Select(clip => clip.name).ToList();
	}

	protected static MenuMusicScript MenuMusic()
	{
		if (GameObject.Find("/MenuMusic") != null)
		{
			return GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>();
		}
		Make("/MenuMusic").AddComponent<AudioSource>();
		MenuMusicScript music = Add<MenuMusicScript>("/MenuMusic");
		music.menuMusic = new AudioClip("menu", 60);
		music.missionStart = new AudioClip("missionStart", 2);
		return music;
	}

	/// <summary>
	/// The character scene's Start button with the loading screen it hands the mission to.
	/// </summary>
	protected static void BuildStartButton(string level)
	{
		Add<Renderer>("/Main Camera/HUDCamera/LoadingScreen").gameObject.AddComponent<LoadingScreen>();
		Button("/Main Camera/HUDCamera/StartButton").gameObject.AddComponent<StartButtonScript>();
	}

	/// <summary>
	/// The example's Chapter1 Mission_10 scene, loaded and woken as the game loads it.
	/// </summary>
	protected static void LoadMission10()
	{
		PlayerLoop.SceneLoader = Program.BuildMission10;
		Application.LoadLevel("Mission_10");
	}

	protected static T Player<T>() where T : Component
	{
		return GameObject.Find("MainPlayer").GetComponent<T>();
	}

	/// <summary>
	/// Delivers a trigger entry to an object, as the physics engine would.
	/// </summary>
	protected static void Enter(GameObject trigger, GameObject other)
	{
		trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}
}
