// Stand-in for the Unity engine: only the members that the scripts and example/Program.cs call.
// The screen is the console: one line for each object shown or hidden and each text set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public static List<Object> Live = new List<Object>();
		public static List<Object> Kept = new List<Object>();
		public string name;

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		/// <summary>
		/// Inactive objects are found too, unlike Unity, whose FindObjectOfType skips them.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			return Live.FirstOrDefault(type.IsInstanceOfType);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Kept.Add(target);
		}

		public static void Destroy(Object target)
		{
			Live.RemoveAll(o => o == target || (o as Component)?.gameObject == target);
		}

		/// <summary>
		/// Only null is false here; Unity also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool(Object target)
		{
			return target != null;
		}
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			Live.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			Live.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Runs the coroutine to its end at once; Unity spreads it over frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			return File.Exists(FileName) ? File.ReadAllLines(FileName).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return Read().TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FileName, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static float GetFloat(string key)
		{
			// A missing key throws here on an empty string; Unity returns 0.
			return float.Parse(GetString(key), CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		string shown;

		public string text
		{
			get { return shown; }
			set { shown = value; Console.WriteLine(name + ": " + value); }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string sceneAsked;

		public static void LoadScene(string sceneName)
		{
			sceneAsked = sceneName;
		}
	}
}
