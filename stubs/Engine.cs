// Stand-in for the Unity host: the part of the engine that Unity itself plays (it doesn't run here).
// It keeps the scene's objects, sends Unity's messages (Awake, OnEnable, OnDisable, Start, Update,
// OnMouseDown, OnMouseUp, OnMouseUpAsButton, OnMouseDrag) found by name on the scripts whatever
// their access, runs coroutines, keeps time, and takes the player's frames, clicks, drags and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Engine
	{
		private class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator steps;
			public int frame;
			public double wakeAt;
			public bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static bool running;
		private static int frameCount;
		private static double now;
		private static GameObject pressed;

		public static readonly List<string> OpenedUrls = new List<string>();

		// A fresh empty scene: objects, coroutines, time, keys, PlayerPrefs, loaded level, URLs.
		public static void Reset()
		{
			objects.Clear();
			keysDown.Clear();
			keysPressed.Clear();
			routines.Clear();
			OpenedUrls.Clear();
			running = false;
			frameCount = 0;
			now = 0;
			pressed = null;
			Time.time = 0;
			Time.deltaTime = 0;
			Input.mousePosition = new Vector3(0, 0, 0);
			PlayerPrefs.DeleteAll();
			Application.loadedLevel = -1;
			AudioListener.volume = 1;
			Advertisement.nextResult = null;
		}

		// One frame: time goes on, Start where it is due, Update, then the coroutines that are due.
		public static void Frame(float seconds = 0.02f)
		{
			Begin();
			frameCount++;
			now += seconds;
			Time.time = (float)now;
			Time.deltaTime = seconds;
			keysDown.UnionWith(keysPressed);
			keysPressed.Clear();
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.live && !script.started)
				{
					script.started = true;
					Send(script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.live && script.started)
				{
					Send(script, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.done && routine.frame < frameCount && now + 1e-5 >= routine.wakeAt)
				{
					Step(routine);
				}
			}
			routines.RemoveAll(routine => routine.done);
			keysDown.Clear();
		}

		public static void Run(float seconds)
		{
			double end = now + seconds - 1e-5;
			while (now < end)
			{
				Frame();
			}
		}

		public static void Click(GameObject target)
		{
			MouseDown(target, Input.mousePosition);
			MouseUp(target, Input.mousePosition);
		}

		// The mouse goes down on target: it gets OnMouseDown if it is active and has an enabled collider.
		public static void MouseDown(GameObject target, Vector3 mousePosition)
		{
			Begin();
			Input.mousePosition = mousePosition;
			Collider2D collider = target.GetComponent<Collider2D>();
			pressed = target.activeInHierarchy && collider != null && collider.enabled ? target : null;
			SendAll(pressed, "OnMouseDown");
		}

		// The mouse moves over target while held: OnMouseDrag, if target is the object that got the down.
		public static void MouseDrag(GameObject target, Vector3 mousePosition)
		{
			Begin();
			Input.mousePosition = mousePosition;
			SendAll(target == pressed ? pressed : null, "OnMouseDrag");
		}

		// The mouse goes up over target: OnMouseUp to the object that got the down, and
		// OnMouseUpAsButton too if that is target.
		public static void MouseUp(GameObject target, Vector3 mousePosition)
		{
			Begin();
			Input.mousePosition = mousePosition;
			GameObject down = pressed;
			pressed = null;
			SendAll(down, "OnMouseUp");
			SendAll(target == down ? down : null, "OnMouseUpAsButton");
		}

		// Input.GetKeyDown(key) is true during the next frame.
		public static void PressKey(KeyCode key)
		{
			Begin();
			keysPressed.Add(key);
		}

		// The scene starts: every script on an active object gets Awake, then OnEnable if enabled.
		private static void Begin()
		{
			if (!running)
			{
				running = true;
				foreach (MonoBehaviour script in Scripts())
				{
					Sync(script);
				}
			}
		}

		// After a change of activity or of components: the object and its children catch up.
		internal static void Sync(GameObject gameObject)
		{
			if (!running)
			{
				return;
			}
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour script)
				{
					Sync(script);
				}
			}
			foreach (Transform child in gameObject.transform.children.ToArray())
			{
				Sync(child.gameObject);
			}
		}

		// Sends what the script is owed: Awake once when first active, then OnEnable or OnDisable as
		// it becomes active and enabled or stops being so. An inactive object runs no coroutines.
		internal static void Sync(MonoBehaviour script)
		{
			if (!running)
			{
				return;
			}
			if (script.gameObject.activeInHierarchy && !script.awoken)
			{
				script.awoken = true;
				Send(script, "Awake");
			}
			bool active = script.gameObject.activeInHierarchy;
			if (active && script.enabled && !script.live)
			{
				script.live = true;
				Send(script, "OnEnable");
			}
			else if (!(active && script.enabled) && script.live)
			{
				script.live = false;
				Send(script, "OnDisable");
			}
			if (!active)
			{
				routines.ForEach(routine => routine.done |= routine.owner == script);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, string methodName)
		{
			Routine routine = new Routine { owner = owner, name = methodName };
			routine.steps = (IEnumerator)Find(owner, methodName).Invoke(owner, BindingFlags.DoNotWrapExceptions, null, null, null);
			routines.Add(routine);
			Step(routine);
		}

		internal static void StopCoroutine(MonoBehaviour owner, string methodName)
		{
			routines.ForEach(routine => routine.done |= routine.owner == owner && routine.name == methodName);
		}

		// Runs a coroutine up to its next yield: WaitForSeconds resumes it once that time has passed,
		// anything else on the next frame.
		private static void Step(Routine routine)
		{
			routine.frame = frameCount;
			if (!routine.steps.MoveNext() || routine.done)
			{
				routine.done = true;
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wakeAt = now + (wait == null ? 0 : wait.seconds);
		}

		private static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour script)
					{
						scripts.Add(script);
					}
				}
			}
			return scripts;
		}

		private static void SendAll(GameObject target, string message)
		{
			if (target == null || !target.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in target.components.ToArray())
			{
				if (component is MonoBehaviour script)
				{
					Send(script, message);
				}
			}
		}

		private static void Send(MonoBehaviour script, string message)
		{
			MethodInfo method = Find(script, message);
			if (method != null)
			{
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		private static MethodInfo Find(MonoBehaviour script, string methodName)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, flags, null, Type.EmptyTypes, null);
				if (method != null)
				{
					return method;
				}
			}
			return null;
		}
	}
}
