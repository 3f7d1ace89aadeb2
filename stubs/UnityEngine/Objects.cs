// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, MonoBehaviour, Transform):
// only what the game's scripts call. Messages go through Engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// The object and its children leave the scene at the end of the frame.
		public static void Destroy(Object obj)
		{
			// A Component passed in is ignored here, while Unity's Destroy removes that single
			// component.
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
				gameObject.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool alive
		{
			get { return !destroyed && (transform.parent == null || transform.parent.gameObject.alive); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(behaviour, methodName);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An unused tag gives an empty array in this stub, unlike Unity, which throws for a
			// tag that is not defined.
			return Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	// Rotations turn about z only; x and y of an angle are ignored.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		float localAngle;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				// localPosition is kept as it is, so the world position jumps to follow the new
				// parent. Unity's parent setter keeps the world position instead.
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		float angle
		{
			get { return localAngle + (parent == null ? 0 : parent.angle); }
		}

		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, (angle % 360 + 360) % 360); }
			set { localAngle = value.z - (parent == null ? 0 : parent.angle); }
		}

		public Quaternion rotation
		{
			get
			{
				double half = angle * Math.PI / 360;
				return new Quaternion { z = (float)Math.Sin(half), w = (float)Math.Cos(half) };
			}
		}

		// Scale, then turn, then move; then the same for each parent.
		public Vector3 TransformPoint(Vector3 point)
		{
			float sin, cos;
			SinCos(localAngle, out sin, out cos);
			float x = point.x * localScale.x, y = point.y * localScale.y;
			Vector3 local = new Vector3(localPosition.x + x * cos - y * sin, localPosition.y + x * sin + y * cos, localPosition.z + point.z * localScale.z);
			return parent == null ? local : parent.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = parent == null ? point : parent.InverseTransformPoint(point);
			float sin, cos;
			SinCos(-localAngle, out sin, out cos);
			float x = p.x - localPosition.x, y = p.y - localPosition.y;
			return new Vector3((x * cos - y * sin) / localScale.x, (x * sin + y * cos) / localScale.y, (p.z - localPosition.z) / localScale.z);
		}

		// Rounded, so that quarter turns are exact.
		static void SinCos(float degrees, out float sin, out float cos)
		{
			double radians = degrees * Math.PI / 180;
			sin = (float)Math.Round(Math.Sin(radians), 6);
			cos = (float)Math.Round(Math.Cos(radians), 6);
		}
	}
}
