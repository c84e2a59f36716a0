// Stand-in for Unity's built-in components (no rendering, physics or sound): each keeps the state
// that the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		// Without a camera to test against, a shown renderer of an active object counts as seen.
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }

		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collider collider { get { return gameObject.collider; } }

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;

		public bool IsSleeping()
		{
			return velocity == Vector3.zero;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		const float fieldOfView = 60;

		public Ray ViewportPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 local = new Vector3((position.x - 0.5f) * 2 * h * Screen.width / Screen.height, (position.y - 0.5f) * 2 * h, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Color color = Color.grey;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }

		internal override Component Copy()
		{
			Animator a = (Animator)base.Copy();
			a.bools = new Dictionary<string, bool>(bools);
			return a;
		}
	}
}
