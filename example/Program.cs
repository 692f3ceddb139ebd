// Does the engine's part: builds the scenes and sends each typed line to the loaded scene's components.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Parallel arrays: WeaponPrices[i] is the price of WeaponNames[i], so Rifle costs 500.
	/// </summary>
	static readonly string[] WeaponNames = { "Pistol", "Rifle", "Shotgun" };
	static readonly int[] WeaponPrices = { 250, 500, 1000 };

	public static void Main()
	{
		LoadScene("MainMenu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				// Splits at the first space only, giving a member path, then one optional argument
				// that may hold spaces.
				Send(line.Trim().Split(' ', 2));
			}
			catch (Exception e)
			{
				// Reflection wraps thrown exceptions in TargetInvocationException, so the inner
				// message is printed.
				Console.WriteLine((e.InnerException ?? e).Message);
			}
			// Scene changes wait until the command returns, as SceneManager.LoadScene only records
			// the name.
			if (SceneManager.sceneAsked != null)
			{
				LoadScene(SceneManager.sceneAsked);
			}
		}
	}

	public static void LoadScene(string scene)
	{
		Console.WriteLine("Scene " + scene);
		SceneManager.sceneAsked = null;
		// Drops every object whose GameObject, or the object itself if it is not a component, was
		// not kept by DontDestroyOnLoad.
		Object.Live.RemoveAll(o => !Object.Kept.Contains((o as Component)?.gameObject ?? o));
		int first = Object.Live.Count;
		if (scene == "MainMenu")
		{
			Add<GunStoreController>("GunStore").AllWeapons = WeaponNames.Select((n, i) => new GunStoreController.Weapons { WeaponName = n, Price = WeaponPrices[i] }).ToArray();
			GameObject popUp = new GameObject("PopUp") { activeSelf = false };
			Add<MainUIController>("MainUI").purchaseWeapon = popUp;
			POPup popUpComponent = popUp.AddComponent<POPup>();
			popUpComponent.MSG = Add<Text>("MSG");
			popUpComponent.PopUpBtns = new[] { new GameObject("OkBtn"), new GameObject("YesBtn"), new GameObject("NoBtn") };
			popUpComponent.uiController = popUp.AddComponent<UIController>();
		}
		else
		{
			Add<GameController>("GameController").smoothMouseLookComponent = Add<SmoothMouseLook>("Player");
			Add<PlayerWeapons>("Player").weaponOrder = WeaponNames.Select(n => new GameObject(n)).ToArray();
			Add<PauseUI>("PausePanel");
		}
		Object[] made = Object.Live.Skip(first).ToArray();
		foreach (string step in new[] { "Awake", "Start" })
		{
			// Every Awake runs before any Start, and only non-public ones are found. Objects
			// removed by an earlier call are skipped.
			foreach (Object o in made.Where(Object.Live.Contains))
			{
				o.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(o, null);
			}
		}
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void Send(string[] words)
	{
		string[] path = words[0].Split('.');
		Object target = Object.Live.FirstOrDefault(o => o.GetType().Name == path[0]);
		MethodInfo method = target?.GetType().GetMethod(path.Last());
		FieldInfo field = target?.GetType().GetField(path.Last());
		// A path must be exactly Type.Member on the first live object of that type name, and a
		// method wins over a same-named field.
		if (path.Length != 2 || method == null && field == null)
		{
			Console.WriteLine("No " + words[0] + " in this scene");
		}
		else if (method != null)
		{
			// Every parameter gets the same argument, parsed with the invariant culture, so
			// "GameController.CHANGESensitivity 0.4" passes 0.4f.
			object result = method.Invoke(target, method.GetParameters().Select(p => Convert.ChangeType(words[1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
			if (method.ReturnType != typeof(void))
			{
				Console.WriteLine(result);
			}
		}
		else if (words.Length == 2)
		{
			// A field is set when an argument follows; otherwise its value is printed.
			field.SetValue(target, Convert.ChangeType(words[1], field.FieldType, CultureInfo.InvariantCulture));
		}
		else
		{
			Console.WriteLine(field.GetValue(target));
		}
	}
}
