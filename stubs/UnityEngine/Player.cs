// Stand-in host: plays the part of the Unity player for a program or a test. It runs the frames
// in the engine's order, holds the input, the build list and the screen's texts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		internal static List<(string name, Action build)> levels = new List<(string, Action)>();
		internal static int? pendingLevel;
		internal static List<Object> doomed = new List<Object>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static (float x, float y)? click, nextClick;
		internal static List<string> drawing = new List<string>();
		internal static int frames;

		// The texts GUI.Label and GUI.Button drew in the last frame.
		public static List<string> Labels { get; private set; } = new List<string>();

		public static void Frame(float deltaTime)
		{
			frames++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> all = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in all.Where(b => !b.started))
				if (Live(b))
				{
					b.started = true;
					b.Message("Start", null);
				}
			Send(all, "Update");
			foreach (Coroutine c in coroutines.ToList())
				if (!c.done && c.frame < frames && Time.time >= c.until && Live(c.owner))
					c.Step();
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
			Send(all, "LateUpdate");
			click = nextClick;
			nextClick = null;
			drawing = new List<string>();
			Send(all, "OnGUI");
			Labels = drawing;
			click = null;
			foreach (Object o in doomed.ToList())
				Remove(o);
			doomed.Clear();
			if (pendingLevel.HasValue)
				Load(pendingLevel.Value);
			down.Clear();
			up.Clear();
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Send(List<MonoBehaviour> all, string message)
		{
			foreach (MonoBehaviour b in all)
				if (b.started && Live(b))
					b.Message(message, null);
		}

		static void Remove(Object o)
		{
			Component c = o as Component;
			if (c != null)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else
				((GameObject)o).Remove();
		}

		static void Load(int index)
		{
			pendingLevel = null;
			foreach (GameObject g in GameObject.scene.Where(g => !Kept(g)).ToList())
				g.Remove();
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].name;
			if (levels[index].build != null)
				levels[index].build();
		}

		static bool Kept(GameObject g)
		{
			return g.kept || g.transform.parent != null && Kept(g.transform.parent.gameObject);
		}

		public static void Press(string name)
		{
			held.Add(name);
			down.Add(name);
		}

		public static void Release(string name)
		{
			held.Remove(name);
			up.Add(name);
		}

		public static void Click(float x, float y)
		{
			nextClick = (x, y);
		}

		public static void AddLevel(string name, Action build)
		{
			levels.Add((name, build));
		}

		// Takes the object and its children out of the scene so that it serves as a prefab.
		public static void Prefab(GameObject go)
		{
			GameObject.scene.Remove(go);
			foreach (Transform child in go.transform)
				Prefab(child.gameObject);
		}

		public static void Reset()
		{
			foreach (GameObject g in GameObject.scene.ToList())
				g.Remove();
			levels.Clear();
			pendingLevel = null;
			doomed.Clear();
			coroutines.Clear();
			held.Clear();
			down.Clear();
			up.Clear();
			click = nextClick = null;
			Labels = new List<string>();
			PlayerPrefs.floats.Clear();
			Time.time = Time.deltaTime = 0;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
		}
	}
}
