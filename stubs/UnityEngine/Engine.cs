// Stand-in for Unity's static services: Time, Input, Application, PlayerPrefs, Debug, GUI, Screen
// and Physics, fed by the host part in Player.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { E, Q, R, Space, Tab, Z }

	public enum Space { World, Self }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		public static bool GetKey(string name) { return Player.held.Contains(name); }
		public static bool GetKeyDown(string name) { return Player.down.Contains(name); }
		public static bool GetKeyUp(string name) { return Player.up.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
		public static bool GetButtonDown(string buttonName) { return GetKeyDown(buttonName); }
		public static bool GetButtonUp(string buttonName) { return GetKeyUp(buttonName); }
		public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }

		// No device sensor here: the phone lies still.
		public static Vector3 acceleration { get { return Vector3.zero; } }

		static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		// The level loads at the end of the frame.
		public static void LoadLevel(int index) { Player.pendingLevel = index; }

		// A name outside the build list loads nothing; the player logs it as an error.
		public static void LoadLevel(string name)
		{
			int index = Player.levels.FindIndex(l => l.name == name);
			if (index < 0)
				Debug.Log("Level '" + name + "' couldn't be loaded: it is not in the build list.");
			else
				Player.pendingLevel = index;
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, float> floats = new Dictionary<string, float>();

		public static float GetFloat(string key) { return floats.TryGetValue(key, out float v) ? v : 0; }
		public static void SetFloat(string key, float value) { floats[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) { Player.drawing.Add(text); }

		public static bool Button(Rect position, string text)
		{
			Player.drawing.Add(text);
			return Player.click.HasValue && position.Contains(Player.click.Value.x, Player.click.Value.y);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static bool autorotateToPortrait { get; set; } = true;
		public static bool autorotateToPortraitUpsideDown { get; set; } = true;
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
		public static int sleepTimeout { get; set; } = -2;
	}

	public static class Physics
	{
		// Hits an enabled collider of an active object on a layer of the mask whose position lies
		// within the radius of the swept segment; the nearest along the way wins.
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			Vector3 dir = direction.normalized;
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>())
			{
				if (!c.enabled || (layerMask & 1 << c.gameObject.layer) == 0)
					continue;
				Vector3 to = c.transform.position - origin;
				float along = Mathf.Clamp(Vector3.Dot(to, dir), 0, maxDistance);
				if (Vector3.Distance(origin + dir * along, c.transform.position) <= radius && along < best)
				{
					best = along;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}

namespace UnityEngine.Sprites
{
	public static class DataUtility
	{
	}
}
