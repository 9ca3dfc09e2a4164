// Stand-in for the Unity engine: a plain replacement of the members that the game's scripts and
// the start call, not Unity itself. Engine holds the loaded scene and runs one frame a call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] Levels;
		public static Action<string> Build;
		public static List<GameObject> scene = new List<GameObject>();
		public static bool quit;
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static int level, pending = -1;
		internal static float now;

		public static void Load(int index)
		{
			scene.Clear();
			coroutines.Clear();
			level = index;
			pending = -1;
			Build(Levels[index]);
		}

		/// <summary>
		/// Runs one frame of step seconds; true when it ended with a scene change.
		/// </summary>
		public static bool Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> behaviours = scene.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.gameObject.activeSelf))
				b.Call("Update");
			foreach (IEnumerator c in coroutines.ToList())
			{
				if (c.Current is WaitForSeconds w && now < w.end)
					continue;
				if (!c.MoveNext())
					coroutines.Remove(c);
			}
			if (pending < 0)
				return false;
			Load(pending);
			return true;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// This is only a null check here, unlike Unity, whose operator also gives false for an
		/// object that has been destroyed.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		/// <summary>
		/// The copy gets only the name with (Clone), the tag, the position and the rotation, with
		/// no components, unlike Unity, which clones the object with all its components.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = ((GameObject)original).tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform = new Transform();
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		internal object Call(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		public void StartCoroutine(string methodName)
		{
			IEnumerator routine = (IEnumerator)Call(methodName);
			if (routine.MoveNext())
				Engine.coroutines.Add(routine);
		}

		public static void print(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal float end;

		public WaitForSeconds(float seconds) => end = Engine.now + seconds;
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion { }

	public static class Time
	{
		public static float timeScale = 1, deltaTime;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static KeyCode held;

		public static bool GetKey(KeyCode key) => key != KeyCode.None && key == held;
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Application
	{
		public static int loadedLevel => Engine.level;

		public static void LoadLevel(string name) => Engine.pending = Array.IndexOf(Engine.Levels, name);

		public static void LoadLevel(int index) => Engine.pending = index;

		public static void Quit() => Engine.quit = true;

		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for one run, unlike Unity, which keeps PlayerPrefs between
		/// runs.
		/// </summary>
		static Dictionary<string, int> store = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			if (store.GetValueOrDefault(key) != value)
				Console.WriteLine("PlayerPrefs " + key + " = " + value);
			store[key] = value;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The type argument is ignored here, unlike Unity, which loads only an asset of that type.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
				return null;
			GameObject asset = new GameObject(Path.GetFileName(path));
			Engine.scene.Remove(asset);
			return asset;
		}
	}

	public class Material { }

	public class Mesh { }

	public class MeshFilter { }

	public struct Matrix4x4 { }
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}
