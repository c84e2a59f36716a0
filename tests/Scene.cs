// Test helper: sets up scene objects in code as a scene would and drives the stand-in host.
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	// A scene object with the parts the scripts reach for.
	public static GameObject Obj(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Renderer>();
		go.AddComponent<Collider>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<AudioSource>();
		go.AddComponent<Light>();
		return go;
	}

	// Puts the script on a new object and fills its unassigned public GameObject and Transform
	// fields with fresh objects named after the field.
	public static T Make<T>(string name = "Player") where T : MonoBehaviour, new()
	{
		T script = Obj(name).AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.GetValue(script) != null)
				continue;
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Obj(f.Name));
			if (f.FieldType == typeof(Transform))
				f.SetValue(script, Obj(f.Name).transform);
		}
		return script;
	}

	// The build list with empty levels; level 3 is "Loadscene" as the scripts expect.
	public static void Levels()
	{
		for (int i = 0; i < 8; i++)
			Player.AddLevel(i == 3 ? "Loadscene" : "Level" + i, null);
	}

	public static void Run(float seconds, float step = 0.1f)
	{
		for (int i = 0; i < System.Math.Round(seconds / step); i++)
			Player.Frame(step);
	}

	// Delivers a contact as the physics would: a Collision for OnCollision*, else the collider.
	public static void Touch(Component script, string message, GameObject other)
	{
		script.gameObject.SendMessage(message, message.StartsWith("OnCollision") ? new Collision(other) : (object)other.collider);
	}

	public static void Key(string name)
	{
		Player.Press(name);
		Player.Frame(0.1f);
		Player.Release(name);
	}
}
