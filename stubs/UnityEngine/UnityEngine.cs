// A plain stand-in for the Unity engine, not Unity itself: only the members that the game's scripts
// in src/ call, plus the few that example/ needs to do Unity's part (building scenes, running frames,
// typing input). It keeps the loaded scene's objects, runs frames and moves rigid bodies by the forces
// added; it draws nothing and detects no contacts (example/ sends those as messages).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Copies a GameObject into the scene, active, at the given place.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (var component in source.components)
				copy.components.Add(component.CopyFor(copy));
			// A field that pointed at the original or one of its components points at the copy's own.
			foreach (var component in copy.components)
				for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var value = field.GetValue(component);
						if (value == source) field.SetValue(component, copy);
						else if (value is Component c && c.gameObject == source)
							field.SetValue(component, copy.components[source.components.IndexOf(c)]);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject) Scene.objects.Remove(gameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method of that name on every script of the object, with the argument where it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName, value);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.Where(o => o.active && o.tag == tag).ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public Component GetComponent(string type)
		{
			return gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
		}

		internal virtual Component CopyFor(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName, object value)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
		}

		internal override Component CopyFor(GameObject owner)
		{
			var copy = (MonoBehaviour)base.CopyFor(owner);
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		Vector3 place;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Setting it moves the children along, as a parent does in Unity.</summary>
		public Vector3 position
		{
			get { return place; }
			set
			{
				var shift = new Vector3(value.x - place.x, value.y - place.y, value.z - place.z);
				place = value;
				foreach (var child in children)
					child.position = new Vector3(child.place.x + shift.x, child.place.y + shift.y, child.place.z + shift.z);
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		internal override Component CopyFor(GameObject owner)
		{
			return new Transform { gameObject = owner, rotation = rotation, localScale = localScale };
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator *(Vector2 v, float d) { return new Vector2(v.x * d, v.y * d); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
		/// <summary>Equal within a hair, as Unity compares positions.</summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return Math.Abs(a.x - b.x) < 1e-5f && Math.Abs(a.y - b.y) < 1e-5f && Math.Abs(a.z - b.z) < 1e-5f;
		}
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return 0; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		internal Vector2 force;

		public void AddForce(Vector2 added)
		{
			force = new Vector2(force.x + added.x, force.y + added.y);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collision2D(GameObject other) { gameObject = other; }
	}

	/// <summary>Keeps the values last set.</summary>
	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> values = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { values[name] = value; }
		public void SetTrigger(string name) { values[name] = true; }
	}

	public class AudioClip : Object { }

	/// <summary>Keeps the clip last played.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void PlayOneShot(AudioClip played, float volumeScale) { clip = played; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Texture : Object { }

	public class GUITexture : Behaviour { }

	public class Camera : Behaviour
	{
		/// <summary>The portrait screen in pixels, and world units a pixel.</summary>
		public const float screenWidth = 480, screenHeight = 800, unitsPerPixel = 0.2f;

		public static Camera main
		{
			get { return Scene.objects.Where(o => o.active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			var centre = transform.position;
			return new Vector3(centre.x + (point.x - screenWidth / 2) * unitsPerPixel,
				centre.y + (point.y - screenHeight / 2) * unitsPerPixel, point.z);
		}
	}

	public enum KeyCode { A, D, Escape }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		/// <summary>The example's typing: a key held down, or let go.</summary>
		public static void Hold(KeyCode key, bool holding)
		{
			if (holding && held.Add(key)) down.Add(key);
			if (!holding && held.Remove(key)) up.Add(key);
		}

		/// <summary>A touch that begins at a screen point and lasts until the end of the next frame.</summary>
		public static void Touch(float x, float y)
		{
			touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			touches = new Touch[0];
		}
	}

	public static class Time
	{
		/// <summary>The stand-in's fixed frame step in seconds.</summary>
		public const float frameStep = 0.02f;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Whole numbers by key, kept in a plain text file in the working folder.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(file)
						? File.ReadAllLines(file).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save()
		{
			File.WriteAllLines(file, Values.Select(p => p.Key + " " + p.Value));
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>Raised by Quit; the example reads it to end.</summary>
		public static bool quitting;
		internal static int? levelAsked;

		public static void LoadLevel(int level) { levelAsked = level; }
		public static void Quit() { quitting = true; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	/// <summary>The stand-in's own part: the loaded scene's objects, the level hook and the frame.</summary>
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Builds a level's objects anew; the example hands it in.</summary>
		public static Action<int> builder;

		public static void Load(int level)
		{
			objects.Clear();
			Application.levelAsked = null;
			Application.loadedLevel = level;
			builder(level);
		}

		/// <summary>Start on scripts not yet started, Update on all, then bodies move, then an asked load is carried out.</summary>
		public static void Frame()
		{
			Time.deltaTime = Time.frameStep * Time.timeScale;
			foreach (var script in Scripts())
				if (!script.started)
				{
					script.started = true;
					script.Call("Start", null);
				}
			foreach (var script in Scripts())
				if (script.started) script.Call("Update", null);
			foreach (var body in objects.Where(o => o.active).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
			{
				body.velocity = new Vector2(body.velocity.x + body.force.x / body.mass * Time.deltaTime,
					body.velocity.y + body.force.y / body.mass * Time.deltaTime);
				body.force = Vector2.zero;
				var place = body.transform.position;
				body.transform.position = new Vector3(place.x + body.velocity.x * Time.deltaTime, place.y + body.velocity.y * Time.deltaTime, place.z);
			}
			Input.EndFrame();
			if (Application.levelAsked.HasValue) Load(Application.levelAsked.Value);
		}

		/// <summary>The scripts of the scene's active objects, taken one by one so that what a script destroys or hides is skipped.</summary>
		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (var gameObject in objects.ToList())
				foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
					if (gameObject.active && objects.Contains(gameObject)) yield return script;
		}
	}
}
