// Stand-in for the Unity engine, which is the host and is not here: the objects, components and the
// frame loop that a host runs (PlayerLoop), with only the members that the scripts call. No physics,
// rendering or sound.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Takes effect at once: it removes the object from PlayerLoop.objects and calls OnDisable
		/// but never OnDestroy. Unity instead finishes destruction later in the frame and calls
		/// OnDestroy.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			obj.SetActive(false);
			obj.destroyed = true;
			foreach (Component c in obj.components)
			{
				c.destroyed = true;
			}
			PlayerLoop.objects.Remove(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		/// <summary>
		/// This stub has no parents, so this always equals activeSelf. In Unity, an inactive parent
		/// makes it false.
		/// </summary>
		public bool activeInHierarchy { get { return active; } }

		public void SetActive(bool value)
		{
			if (value == active) return;
			active = value;
			foreach (Component c in components.ToArray())
			{
				if (value) PlayerLoop.Wake(c);
				else if (PlayerLoop.Enabled(c)) PlayerLoop.Call(c, "OnDisable", null);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (active) PlayerLoop.Wake(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T) return (T)c;
			}
			return null;
		}

		/// <summary>
		/// A message that no component takes is dropped silently here, whereas Unity by default
		/// logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				PlayerLoop.Call(c, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject obj in PlayerLoop.objects)
			{
				if (obj.active && obj.name == name) return obj;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject obj in PlayerLoop.objects)
			{
				if (obj.active && obj.tag == tag) return obj;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (value == on) return;
				on = value;
				if (gameObject.activeSelf) PlayerLoop.Call(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Invocation { target = this, method = methodName, time = Time.time + time });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform
	{
		public Vector3 position { get; set; }
		/// <summary>
		/// Stored exactly as set, so angles can be negative or past 360. Unity reads them back
		/// between 0 and 360.
		/// </summary>
		public Vector3 localEulerAngles { get; set; }

		// Along the object's own axes, turned as Unity turns them: about Z, then X, then Y.
		public void Translate(Vector3 translation)
		{
			double r = System.Math.PI / 180;
			double cx = System.Math.Cos(localEulerAngles.x * r), sx = System.Math.Sin(localEulerAngles.x * r);
			double cy = System.Math.Cos(localEulerAngles.y * r), sy = System.Math.Sin(localEulerAngles.y * r);
			double cz = System.Math.Cos(localEulerAngles.z * r), sz = System.Math.Sin(localEulerAngles.z * r);
			double x = translation.x * cz - translation.y * sz;
			double y = translation.x * sz + translation.y * cz;
			double z = y * sx + translation.z * cx;
			y = y * cx - translation.z * sx;
			position = position + new Vector3((float)(x * cy + z * sy), (float)y, (float)(z * cy - x * sy));
		}
	}

	// What the host runs: one Frame a frame, and Clear between scenes.
	public static class PlayerLoop
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float time;
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (Component c in Running())
			{
				if (!c.started && Runs(c))
				{
					c.started = true;
					Call(c, "Start", null);
				}
			}
			Pass("Update");
			foreach (Invocation due in invokes.ToArray())
			{
				if (due.time > Time.time) continue;
				invokes.Remove(due);
				if (due.target) Call(due.target, due.method, null);
			}
			Pass("LateUpdate");
			GUI.drawn.Clear();
			Pass("OnGUI");
			Input.keysDown.Clear();
		}

		public static void Clear()
		{
			foreach (GameObject obj in objects.ToArray())
			{
				Object.Destroy(obj);
			}
			invokes.Clear();
			GUI.drawn.Clear();
		}

		static void Pass(string method)
		{
			foreach (Component c in Running())
			{
				if (Runs(c)) Call(c, method, null);
			}
		}

		static List<Component> Running()
		{
			List<Component> running = new List<Component>();
			foreach (GameObject obj in objects.ToArray())
			{
				foreach (Component c in obj.components)
				{
					if (Runs(c)) running.Add(c);
				}
			}
			return running;
		}

		static bool Runs(Component c)
		{
			return Enabled(c) && c.gameObject.activeSelf;
		}

		internal static bool Enabled(Component c)
		{
			return c is Behaviour && ((Behaviour)c).enabled;
		}

		internal static void Wake(Component c)
		{
			if (!c.awoken)
			{
				c.awoken = true;
				Call(c, "Awake", null);
			}
			if (Enabled(c)) Call(c, "OnEnable", null);
		}

		// Calls a script's method by its name, whatever its access, as Unity sends its messages.
		internal static void Call(Component c, string method, object value)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return;
			m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}
}
