// The stand-in engine's own frame loop (not a Unity API): the host sets the build list and a scene
// builder, loads a level and runs frames; each frame starts, updates, tweens, runs the trigger pass,
// removes destroyed objects and loads a level asked for during the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string[] buildList = new string[0];
		internal static int levelToLoad = -1;
		static Action<string> buildScene;
		static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();

		// Set by Application.Quit.
		public static bool quit;

		public static IEnumerable<GameObject> Objects
		{
			get { return objects; }
		}

		public static void Setup(string[] levels, Action<string> builder)
		{
			buildList = levels;
			buildScene = builder;
			quit = false;
		}

		public static void LoadLevel(int index)
		{
			foreach (GameObject gameObject in objects)
				gameObject.destroyed = true;
			objects.Clear();
			touching.Clear();
			levelToLoad = -1;
			Application.loadedLevel = index;
			buildScene(buildList[index]);
		}

		public static void PressKey(KeyCode key)
		{
			Input.key = key;
		}

		public static void Tap(float x, float y)
		{
			Input.mouseButton = true;
			Input.mousePosition = new Vector3(x, y, 0);
		}

		// input, if given, runs after the Starts and before the Updates, where Unity hands out events.
		public static void Frame(float deltaTime, Action input = null)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			if (input != null)
				input();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started && behaviour.gameObject.activeInHierarchy)
					Call(behaviour, "Update");
			}
			LeanTween.Advance(deltaTime);
			Triggers();
			objects.RemoveAll(o => !o.alive);
			Input.key = KeyCode.None;
			Input.mouseButton = false;
			if (levelToLoad >= 0)
				LoadLevel(levelToLoad);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static List<BoxCollider2D> Colliders()
		{
			return objects.Where(o => o.alive && o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
		}

		// Messages are found by name whatever their access; the result tells whether one was there.
		internal static bool Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + behaviour.GetType().Name + "." + message + ": " + e.InnerException);
			}
			return true;
		}

		static Rigidbody2D Body(Collider2D collider)
		{
			for (Transform t = collider.transform; t != null; t = t.parent)
			{
				Rigidbody2D body = t.GetComponent<Rigidbody2D>();
				if (body != null)
					return body;
			}
			return null;
		}

		// Pairs of overlapping boxes where at least one side has a body and the two don't share one.
		static void Triggers()
		{
			List<BoxCollider2D> colliders = Colliders();
			List<Rigidbody2D> bodies = colliders.Select(Body).ToList();
			HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if ((bodies[i] != null || bodies[j] != null) && bodies[i] != bodies[j] && colliders[i].Overlaps(colliders[j]))
						now.Add(Tuple.Create<Collider2D, Collider2D>(colliders[i], colliders[j]));
				}
			}
			foreach (Tuple<Collider2D, Collider2D> pair in touching.Except(now).ToList())
				Send(pair, "OnTriggerExit2D");
			foreach (Tuple<Collider2D, Collider2D> pair in now.Except(touching).ToList())
				Send(pair, "OnTriggerEnter2D");
			touching = now;
		}

		// To each side, with the other's collider; objects destroyed meanwhile get nothing.
		static void Send(Tuple<Collider2D, Collider2D> pair, string message)
		{
			if (!pair.Item1.gameObject.alive || !pair.Item2.gameObject.alive)
				return;
			foreach (MonoBehaviour behaviour in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList())
				Call(behaviour, message, pair.Item2);
			foreach (MonoBehaviour behaviour in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList())
				Call(behaviour, message, pair.Item1);
		}
	}
}
