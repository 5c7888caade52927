// Stand-in for the Unity engine (UnityEngine), not Unity's code: the player loop (*host*), which the
// host program drives one frame at a time, and the physics contacts that the host makes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// *host*. Each frame: new scripts get Awake and OnEnable, then Start; FixedUpdate once for every
	/// fixedStep of game time; Update; due Invokes; LateUpdate; OnGUI. At the end of the frame the
	/// due destructions take effect, then a level load.
	/// </summary>
	public static class PlayerLoop
	{
		public const float fixedStep = 0.02f;

		internal static List<GameObject> objects = new List<GameObject>();
		static List<Invocation> invocations = new List<Invocation>();
		static List<KeyValuePair<Object, double>> destructions = new List<KeyValuePair<Object, double>>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static double time, fixedTime;
		internal static string levelToLoad;
		internal static KeyCode keyDown;
		internal static Vector2? click;
		internal static List<string> guiTexts = new List<string>();

		/// <summary>The scene names, in the order of their level index.</summary>
		public static string[] levels;
		/// <summary>Builds the named scene when a level loads.</summary>
		public static Action<string> sceneBuilder;

		/// <summary>The objects of the open scene, oldest first; prefabs are not among them.</summary>
		public static IReadOnlyList<GameObject> sceneObjects { get { return objects; } }
		/// <summary>The texts that the last OnGUI pass drew.</summary>
		public static IReadOnlyList<string> guiTextsDrawn { get { return guiTexts; } }

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
		}

		/// <summary>Takes the object and its children out of the scene: a template for Instantiate.</summary>
		public static void MakePrefab(GameObject go)
		{
			go.prefab = true;
			foreach (GameObject part in Tree(go).OfType<GameObject>())
				objects.Remove(part);
		}

		public static void PressKey(KeyCode key)
		{
			keyDown = key;
		}

		/// <summary>A click at a screen point (from the top left), seen by the next OnGUI pass.</summary>
		public static void Click(Vector2 point)
		{
			click = point;
		}

		/// <summary>Runs one frame; true when a level loaded at its end.</summary>
		public static bool Frame(float deltaTime)
		{
			time += deltaTime;
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> fresh = Live(false).Where(b => !b.awoken).ToList();
			foreach (MonoBehaviour behaviour in fresh)
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake", null);
				if (!behaviour.dying)
				{
					behaviour.enabledCalled = true;
					Call(behaviour, "OnEnable", null);
				}
			}
			foreach (MonoBehaviour behaviour in fresh.Where(Alive))
			{
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
			for (fixedTime += deltaTime; fixedTime >= fixedStep - 1e-6; fixedTime -= fixedStep)
			{
				Time.deltaTime = fixedStep;
				CallAll("FixedUpdate");
			}
			Time.deltaTime = deltaTime;
			CallAll("Update");
			foreach (Invocation due in invocations.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList())
			{
				if (due.repeat > 0f)
					due.due += due.repeat;
				else
					invocations.Remove(due);
				if (Alive(due.target))
					Call(due.target, due.method, null);
			}
			CallAll("LateUpdate");
			guiTexts.Clear();
			CallAll("OnGUI");
			click = null;
			keyDown = KeyCode.None;
			return EndFrame();
		}

		static bool EndFrame()
		{
			foreach (var due in destructions.Where(d => d.Value <= time + 1e-6).ToList())
			{
				destructions.Remove(due);
				DestroyNow(due.Key);
			}
			if (levelToLoad == null)
				return false;
			string level = levelToLoad;
			levelToLoad = null;
			if (!levels.Contains(level))
			{
				Debug.Log("Level '" + level + "' couldn't be loaded because it is not in the build settings");
				return false;
			}
			foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.keep).ToList())
				DestroyNow(root);
			Application.loadedLevelName = level;
			sceneBuilder(level);
			return true;
		}

		internal static void Destroy(Object target, float delay)
		{
			if (delay <= 0f)
				foreach (Object part in target is GameObject go ? Tree(go) : new[] { target })
					part.dying = true;
			destructions.Add(new KeyValuePair<Object, double>(target, time + delay));
		}

		static void DestroyNow(Object target)
		{
			if (target.destroyed)
				return;
			if (target is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToList())
					DestroyNow(child.gameObject);
				foreach (Component component in go.components.ToList())
					DestroyNow(component);
				go.transform.parent?.children.Remove(go.transform);
				objects.Remove(go);
			}
			else
			{
				var component = (Component)target;
				if (component is MonoBehaviour behaviour && behaviour.enabledCalled && !behaviour.destroyed)
					Call(behaviour, "OnDisable", null);
				component.gameObject.components.Remove(component);
				invocations.RemoveAll(i => i.target == component);
			}
			target.dying = target.destroyed = true;
		}

		internal static void Invoke(MonoBehaviour target, string method, float delay, float repeat)
		{
			invocations.Add(new Invocation { target = target, method = method, due = time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invocations.RemoveAll(i => i.target == target && i.method == method);
		}

		/// <summary>
		/// A contact between two objects with colliders: OnTriggerEnter with the other's collider
		/// when either is a trigger, else OnCollisionEnter, to the scripts of both.
		/// </summary>
		public static void Touch(GameObject a, GameObject b)
		{
			Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
			if (colliderA == null || colliderB == null)
			{
				Debug.Log("No contact: " + a.name + " and " + b.name + " need colliders");
				return;
			}
			bool trigger = colliderA.isTrigger || colliderB.isTrigger;
			Send(a, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? colliderB : (object)new Collision(b));
			Send(b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? colliderA : (object)new Collision(a));
		}

		static void Send(GameObject go, string message, object argument)
		{
			foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>().Where(b => b.started && Alive(b)))
				Call(behaviour, message, argument);
		}

		/// <summary>
		/// Calls a script's method by name at any access level, with the argument where it takes
		/// one. An exception is logged, as the engine does, and the frame goes on. False when the
		/// script has no such method.
		/// </summary>
		public static bool Call(MonoBehaviour target, string method, object argument)
		{
			if (!methods.TryGetValue((target.GetType(), method), out MethodInfo info))
				methods[(target.GetType(), method)] = info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == method);
			if (info == null)
				return false;
			try
			{
				info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
			}
			return true;
		}

		static void CallAll(string method)
		{
			foreach (MonoBehaviour behaviour in Live(true))
				if (Alive(behaviour))
					Call(behaviour, method, null);
		}

		static List<MonoBehaviour> Live(bool started)
		{
			return objects.Where(o => !o.dying && o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => !b.dying && b.started == started).ToList();
		}

		static bool Alive(MonoBehaviour behaviour)
		{
			return !behaviour.dying && !behaviour.gameObject.dying && behaviour.gameObject.activeInHierarchy && !behaviour.gameObject.destroyed;
		}

		static IEnumerable<Object> Tree(GameObject go)
		{
			yield return go;
			foreach (Object part in go.components)
				yield return part;
			foreach (Transform child in go.transform.children)
				foreach (Object part in Tree(child.gameObject))
					yield return part;
		}
	}
}
