// Stand-in for Unity's PlayerPrefs: values kept in memory, written by Save to a JSON file (path in
// the PLAYERPREFS_FILE environment variable, PlayerPrefs.json in the working folder by default)
// and read back from it at first use, so saved progress survives a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		static string path
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.json"; }
		}

		static Store Values
		{
			get
			{
				if (store == null)
				{
					store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
				}
				return store;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values.ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			float value;
			return Values.floats.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Values.strings.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values.ints[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Values.floats[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Values.strings[key] = value;
		}

		public static void Save()
		{
			File.WriteAllText(path, JsonSerializer.Serialize(Values));
		}

		public static void DeleteAll()
		{
			store = new Store();
		}
	}
}
