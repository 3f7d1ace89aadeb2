// Stand-in for the Unity engine's components and services that the scripts touch (Animator, audio,
// renderers, Camera, Gizmos, Application, Input, PlayerPrefs): they keep and log what they are given,
// and draw or play nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Component
	{
		readonly SortedDictionary<string, object> parameters = new SortedDictionary<string, object>();

		public bool GetBool(string name)
		{
			object value;
			return parameters.TryGetValue(name, out value) && (bool)value;
		}

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public int GetInteger(string name)
		{
			object value;
			return parameters.TryGetValue(name, out value) ? (int)value : 0;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}

		public override string ToString()
		{
			return string.Join(" ", parameters.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			// A null clip throws here, while Unity's AudioSource.Play with no clip plays nothing.
			Debug.Log("play " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Debug.Log("play " + clip.name);
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public string sortingLayerName;
		public int sortingOrder;
		/// <summary>
		/// The same Material is returned on every call. Unity's Renderer.material gives each
		/// renderer its own copy on first use.
		/// </summary>
		public Material material = new Material();
	}

	public class LineRenderer : Renderer
	{
		public float startWidth, endWidth;
		public Vector3[] positions = new Vector3[2];
		public Color startColor, endColor;

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}
	}

	// An orthographic camera over a fixed screen of 800 x 480 pixels.
	public class Camera : Component
	{
		const float screenWidth = 800, screenHeight = 480;
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault(o => o.GetComponent<Camera>() != null);
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / screenHeight;
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x - screenWidth / 2) * unit, centre.y + (position.y - screenHeight / 2) * unit, centre.z + position.z);
		}
	}

	// Editor-only drawing: nothing to do here.
	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The load happens at the end of the frame.
		public static void LoadLevel(string name)
		{
			int index = System.Array.IndexOf(Engine.buildList, name);
			if (index < 0)
				Debug.Log("Error: level '" + name + "' is not in the build list");
			else
				LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.quit = true;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	// Set by the host for one frame.
	public static class Input
	{
		internal static KeyCode key;
		internal static bool mouseButton;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode code)
		{
			return key == code;
		}

		public static bool GetMouseButtonDown(int button)
		{
			// Buttons 1 and 2 always read false here, whereas Unity reports them.
			return button == 0 && mouseButton;
		}
	}

	// Held for the run.
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and only as ints, while Unity stores PlayerPrefs
		/// persistently.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}
}

namespace UnityEngine.UI
{
}
