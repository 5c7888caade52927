// Stand-in for the Unity engine (UnityEngine), not Unity's code: the built-in components that the
// game's scripts use. Nothing is drawn or played; physics moves nothing by itself, the host makes
// contacts (PlayerLoop.Touch).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float orthographicSize = 5f;

		/// <summary>The first camera of an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return PlayerLoop.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>One world unit to one pixel, the camera's position at the screen's centre.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 offset = position - transform.position;
			return new Vector3(offset.x + Screen.width / 2f, offset.y + Screen.height / 2f, offset.z);
		}
	}

	public sealed class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		/// <summary>*host*</summary>
		public int GetInteger(string name) { return parameters.TryGetValue(name, out object value) ? (int)value : 0; }
	}

	public sealed class AudioSource : Behaviour
	{
		public float volume = 1f;

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	/// <summary>*host*: made with new; holds no sound.</summary>
	public sealed class AudioClip : Object
	{
	}

	/// <summary>*host*: made with new; a blank placeholder for the art.</summary>
	public sealed class Sprite : Object
	{
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			velocity += force;
		}
	}

	public sealed class Collider : Component
	{
		public bool isTrigger;
	}

	public sealed class Collision
	{
		internal Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>Its renderer is the Renderer component of the same object.</summary>
	public sealed class ParticleSystem : Component
	{
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : System.Attribute
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public sealed class Image : Behaviour
	{
		public Color color = Color.white;
	}
}
