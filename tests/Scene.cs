using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh empty scene and builds its scripts the way a scene wires them.
public abstract class Scene
{
	protected Scene()
	{
		// xUnit builds a new instance for every test, so this reset runs before each one.
		Engine.Reset();
	}

	// A scene object with a collider and a sprite, as the rooms' patches and buttons have.
	protected static GameObject Obj(string name = "object", bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<BoxCollider2D>();
		gameObject.AddComponent<SpriteRenderer>();
		// Components are added before deactivating, so hidden objects still have their collider
		// and sprite.
		gameObject.SetActive(active);
		return gameObject;
	}

	protected static GameObject[] Objs(int count, bool active = true)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			objects[i] = Obj("object" + i, active);
		}
		return objects;
	}

	// The script T on a new clickable object; its unset GameObject, AudioSource, BoxCollider2D and
	// TextMesh fields get fresh objects.
	protected static T Add<T>(GameObject on = null) where T : MonoBehaviour, new()
	{
		// The object is named after the script, so Shown and Hidden failures name it.
		T script = (on ?? Obj(typeof(T).Name)).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields the script already set are kept; only null ones are filled.
			if (field.GetValue(script) != null)
			{
				continue;
			}
			Type type = field.FieldType;
			if (type == typeof(GameObject))
			{
				// New objects are active. Tests Hide the ones a scene starts hidden.
				field.SetValue(script, Obj(field.Name));
			}
			else if (type == typeof(AudioSource))
			{
				field.SetValue(script, Obj(field.Name).AddComponent<AudioSource>());
			}
			else if (type == typeof(TextMesh))
			{
				field.SetValue(script, Obj(field.Name).AddComponent<TextMesh>());
			}
			else if (type == typeof(BoxCollider2D))
			{
				// This reuses the collider Obj already added instead of adding a second one.
				field.SetValue(script, Obj(field.Name).GetComponent<BoxCollider2D>());
			}
		}
		return script;
	}

	protected static void Hide(params GameObject[] objects)
	{
		foreach (GameObject gameObject in objects)
		{
			gameObject.SetActive(false);
		}
	}

	protected static void Shown(params GameObject[] objects)
	{
		Assert.All(objects, gameObject => Assert.True(gameObject.activeSelf, gameObject.name + " is hidden"));
	}

	protected static void Hidden(params GameObject[] objects)
	{
		Assert.All(objects, gameObject => Assert.False(gameObject.activeSelf, gameObject.name + " is shown"));
	}

	protected static bool Collider(GameObject gameObject)
	{
		return gameObject.GetComponent<BoxCollider2D>().enabled;
	}

	protected static void Down(Component target)
	{
		// Down and Up press at the current mouse position.
		Engine.MouseDown(target.gameObject, Input.mousePosition);
	}

	protected static void Up(Component target)
	{
		Engine.MouseUp(target.gameObject, Input.mousePosition);
	}

	protected static void Click(Component target)
	{
		Engine.Click(target.gameObject);
	}
}
