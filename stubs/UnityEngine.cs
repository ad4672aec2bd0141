// Stand-in for the Unity engine (UnityEngine): not a rebuild, only the members that the scripts in
// src/ call, plus what the host's part needs to build a scene (new GameObject, AddComponent,
// transform.parent). Unity's messages, coroutines, time and input are driven by Engine (Engine.cs).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private readonly Transform ownTransform = new Transform();
		private bool active = true;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Engine.Sync(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			if (component is MonoBehaviour)
			{
				Serialize(component);
			}
			components.Add(component);
			Engine.Sync(this);
			return component;
		}

		// As Unity's serializer leaves a new script: its public arrays empty and its public strings "", not null.
		private static void Serialize(Component script)
		{
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.GetValue(script) == null && field.FieldType.IsArray)
				{
					field.SetValue(script, Array.CreateInstance(field.FieldType.GetElementType(), 0));
				}
				else if (field.GetValue(script) == null && field.FieldType == typeof(string))
				{
					field.SetValue(script, "");
				}
			}
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				if (this is MonoBehaviour script)
				{
					Engine.Sync(script);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// The engine's bookkeeping: Awake sent, OnEnable sent (and no OnDisable since), Start sent.
		internal bool awoken;
		internal bool live;
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutine(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		// No rotation or scale: a position is the parent's position plus the local one.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				Engine.Sync(gameObject);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	// No sound device here: a source only remembers whether it plays.
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class Camera : Behaviour
	{
		// Unity finds the camera tagged MainCamera; with no tags here, the first enabled one in the scene.
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Engine.objects)
				{
					Camera camera = gameObject.GetComponent<Camera>();
					if (camera != null && camera.enabled && gameObject.activeInHierarchy)
					{
						return camera;
					}
				}
				return null;
			}
		}

		// A plain mapping: 100 screen pixels to a world unit, z kept.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x / 100, position.y / 100, position.z);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		// True during the frame after Engine.PressKey.
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	// Kept in memory for the run; Engine.Reset empties it.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}

		public static void Save()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	// There are no scenes here: loading a level records its number and logs it; -1 until one is loaded.
	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Debug.Log("LoadLevel " + index);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			Engine.OpenedUrls.Add(url);
		}
	}
}
