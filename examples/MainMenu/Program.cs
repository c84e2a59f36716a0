// The start: plays the Unity player's part for the main menu. It registers the build list, opens
// level 0 built from the real scripts, comes back from the first-start instructions with key c,
// then holds the gaze on the button named by the argument until the choice fires.
using System;
using UnityEngine;

static class Program
{
	static readonly string[] levels = { "MainMenu", "Carshowroom", "Factory", "Loadscene", "Hazard", "Shoes", "Instructions", "Config" };
	static GameObject prefab;
	static bool opened;

	static void Main(string[] args)
	{
		string choice = args.Length > 0 ? args[0] : "BFactory";
		prefab = new GameObject("BacktoMainscreen");
		prefab.AddComponent<Menuscript>();
		Player.Prefab(prefab);
		foreach (string name in levels)
			Player.AddLevel(name, Loaded);

		Application.LoadLevel(0);
		Run(1);
		Player.Press("c");
		Player.Frame(0.02f);
		Player.Release("c");
		Run(0.1f);

		Console.WriteLine("gaze on " + choice);
		GameObject button = GameObject.Find(choice) ?? new GameObject(choice);
		GameObject.Find("Dive_Camera").SendMessage("OnCollisionEnter", new Collision(button));
		for (int i = 0; i < 250 && (Application.loadedLevel == 0 || Application.loadedLevel == 3); i++)
			Player.Frame(0.02f);
		if (Application.loadedLevel == 0)
			Console.WriteLine("still on " + Application.loadedLevelName);
	}

	static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.02f)
			Player.Frame(0.02f);
	}

	static void Loaded()
	{
		if (opened)
			Console.WriteLine("level " + Application.loadedLevel + ": " + Application.loadedLevelName);
		opened = true;
		if (Application.loadedLevel != 0)
			return;
		new GameObject("Menu").AddComponent<Createbacktomain>().BacktoMain = prefab;
		LookatCollider gaze = new GameObject("Dive_Camera").AddComponent<LookatCollider>();
		gaze.button1 = Button("BCarshowroom");
		gaze.button2 = Button("BFactory");
		gaze.button3 = Button("BFactory1");
		gaze.button4 = Button("Shoes");
		gaze.button5 = Button("Instructions");
		gaze.button6 = Button("Config");
		gaze.Loading = new GameObject("Loading");
		gaze.snappositionloading = new GameObject("Snappositionloading");
		gaze.unsnappositionloading = new GameObject("Unsnappositionloading");
	}

	static GameObject Button(string name)
	{
		GameObject button = new GameObject(name);
		button.AddComponent<Collider>();
		button.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		return button;
	}
}
