// Stand-in for the Unity engine's services: time, screen, input (set by the host), application,
// saved settings (printed as saved), physics bodies and collisions (delivered by the host), camera,
// GUI (kept for the host to show), art placeholders and audio (printed, not played). Only the members
// the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Screen
	{
		public static int width = 960, height = 540;
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host sets the device's state; a key pressed counts in that frame only.
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		public static bool mouseHeld;
		public static Vector3 mousePosition;

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("level loaded: " + name);
		}

		public static void LoadLevelAsync(string name)
		{
			LoadLevel(name);
		}

		public static void Quit()
		{
			Debug.Log("application quit");
		}

		public static void OpenURL(string url)
		{
			Debug.Log("address opened: " + url);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			Debug.Log("saved " + key + " " + value);
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class GUI
	{
		// What the last frame drew, for the host to show.
		public static List<string> drawn = new List<string>();

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add(image.name + " " + position);
		}
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Debug.Log("audio playing: " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Debug.Log("audio stopped: " + gameObject.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Debug.Log("clip played: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
