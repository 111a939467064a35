// The engine's part, and no more: builds the menu or the level as its scene file would, turns typed
// lines into button presses and device input, runs the frames and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Exposes Main, which feeds typed lines one at a time into Run and then Show, and the Menu and
/// Level builders that the "menu" and "level" commands call.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Seconds each frame advances Time. A wait of S seconds runs round(S / 0.05) frames, so "wait
	/// 1" runs 20.
	/// </summary>
	public const float FrameTime = 0.05f;
	/// <summary>
	/// Make queues here the objects meant to start active, and Activate switches them on together.
	/// This way every script's Awake and OnEnable run only after the whole scene is wired.
	/// </summary>
	static List<GameObject> shown = new List<GameObject>();

	public static void Main()
	{
		string line;
		// Reads until input ends. Each line runs its command and frames, then the active objects
		// are printed.
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
				Show();
			}
			catch (Exception e)
			{
				// Script methods are called through reflection, which wraps their exceptions, so
				// the inner message is shown. The loop then goes on to the next line.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	public static void Menu()
	{
		MainCamera();
		string[] names = { "Gunship", "Tiger", "Cobra", "havoc" };
		GameObject[] helicopters = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Only the first helicopter is queued active and the rest stay inactive, so the Player
			// lookup in Run finds the first.
			helicopters[i] = Make(names[i], i == 0);
			helicopters[i].tag = "Player";
			helicopters[i].AddComponent<AudioSource>();
		}
		Make("FighterAI", true).AddComponent<AudioSource>();
		Make("Mi24", true).AddComponent<AudioSource>();
		MainMenuController menu = Make("MainMenu", false).AddComponent<MainMenuController>();
		menu.Appache = helicopters[0];
		menu.Tiger = helicopters[1];
		menu.Cobra = helicopters[2];
		menu.Havoc = helicopters[3];
		menu.dollars = Make("dollars", true).AddComponent<Text>();
		// These are built inactive and never queued, so they stay off until a script turns them
		// on.
		menu.quitdialog = Make("quitdialog", false);
		menu.Menu = Make("Menu", true);
		menu.SettingDialauge = Make("SettingDialauge", false);
		menu.soundButton = ImageButton("soundButton");
		menu.calliberationButton = ImageButton("calliberationButton");
		menu.S_on = new Sprite { name = "S_on" };
		menu.S_off = new Sprite { name = "S_off" };
		menu.PreviousButton = Make("PreviousButton", false);
		menu.nextButton = Make("nextButton", false);
		menu.click = new AudioClip { name = "click" };
		// The menu object was built inactive and is queued last by hand, so its script wakes after
		// every object it refers to is active.
		shown.Add(menu.gameObject);
		Activate();
	}

	public static void Level()
	{
		MainCamera();
		GameObject helicopter = Make("Helicopter", true);
		helicopter.tag = "Player";
		helicopter.transform.position = new Vector3(0, 10, 0);
		helicopter.AddComponent<Rigidbody>();
		helicopter.AddComponent<DamageManager>().HP = 100;
		helicopter.AddComponent<AudioSource>();
		HeliController flight = helicopter.AddComponent<HeliController>();
		flight.Forward = new Texture { name = "Forward" };
		flight.Back = new Texture { name = "Back" };
		flight.Blockage = new Texture { name = "Blockage" };
		flight.LowerY = 5;
		flight.UpperY = 50;
		flight.speedmin = 10;
		flight.speedmax = 20;

		HealthController hud = Make("HUD", true).AddComponent<HealthController>();
		Sprite full = new Sprite { name = "Full" };
		for (int i = 1; i <= 10; i++)
		{
			Image image = Make("I" + i, true).AddComponent<Image>();
			image.sprite = full;
			// Each bar image goes to its own public field, I1 to I10, looked up by name. A name
			// with no such field makes GetField return null, and the scene fails to build.
			typeof(HealthController).GetField("I" + i).SetValue(hud, image);
		}
		hud.Empty = new Sprite { name = "Empty" };
		hud.dollars = Make("dollars", true).AddComponent<Text>();
		hud.CalliberateButton = Make("CalliberateButton", true);

		GameObject enemy = Make("Enemy", true);
		enemy.transform.position = new Vector3(0, 10, 100);
		enemy.AddComponent<HeliActivation>().ActivationDistance = 50;
		// All three enemy components start off, for HeliActivation to turn on once the player
		// comes within 50 units.
		enemy.AddComponent<FlightSystem>().enabled = false;
		enemy.AddComponent<FlightOnHit>().enabled = false;
		enemy.AddComponent<AIController>().enabled = false;

		GameObject analytics = Make("Analytics", true);
		analytics.AddComponent<GoogleAnalyticsEvent>().GA = analytics.AddComponent<GoogleAnalyticsV3>();
		// The store and the HUD share one Text, so a purchase shows in the HUD's dollars.
		Make("Store", true).AddComponent<InappPurchases>().dollars = hud.dollars;
		GameObject mover = Make("Mover", true);
		// Turned 90 degrees about Y, the mover's own forward is world +x.
		mover.transform.localEulerAngles = new Vector3(0, 90, 0);
		mover.AddComponent<ForwardMover>();
		GameObject body = Make("Body", true);
		// This velocity has length 5; the level tests expect velocityMinimizer to cut it to (0.6,
		// 0.8, 0).
		body.AddComponent<Rigidbody>().velocity = new Vector3(3, 4, 0);
		body.AddComponent<velocityMinimizer>();
		Activate();
	}

	// One typed line, then a frame, or the wait's frames.
	public static void Run(string line)
	{
		// A blank or all-space line gives no words and returns before any frame runs.
		string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		// The player is looked up before the command, among active objects only. With none, player
		// is null, and commands that use it throw an error that Main reports.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		float seconds = FrameTime;
		switch (word[0])
		{
			// Clear first destroys every object and pending Invoke, so the new scene does not mix
			// with the old.
			case "menu": PlayerLoop.Clear(); Menu(); break;
			case "level": PlayerLoop.Clear(); Level(); break;
			// Frame clears keysDown after each frame, so the key counts for one frame only. A name
			// that is not in KeyCode makes Enum.Parse throw.
			case "key": Input.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), word[1])); break;
			case "axis": Input.axes["Horizontal"] = Number(word[1]); Input.axes["Vertical"] = Number(word[2]); break;
			// Tilt also sets the platform to Android, so scripts that read the accelerometer only
			// on that platform see it.
			case "tilt": Input.acceleration = Point(word); Application.platform = RuntimePlatform.Android; break;
			// Holds mouse button 0 at that point, counted from the bottom left, until "release".
			case "touch": Input.mousePosition = new Vector3(Number(word[1]), Number(word[2]), 0); Input.mouseHeld = true; break;
			case "release": Input.mouseHeld = false; break;
			case "hit":
				GameObject other = new GameObject(word[1]);
				// The struck object is kept inactive, so it never runs and tag searches skip it.
				// Only its name and tag reach the handler.
				other.SetActive(false);
				other.tag = word[1];
				ContactPoint[] contacts = { new ContactPoint { point = player.transform.position } };
				player.SendMessage("OnCollisionEnter", new Collision { gameObject = other, contacts = contacts });
				break;
			case "leave": player.SendMessage("OnCollisionExit", null); break;
			case "move": player.transform.position = Point(word); break;
			case "hp": player.GetComponent<DamageManager>().HP = int.Parse(word[1]); break;
			case "destroy": UnityEngine.Object.Destroy(player); break;
			case "pref": PlayerPrefs.SetInt(word[1], int.Parse(word[2])); break;
			case "wait": seconds = Number(word[1]); break;
			// Any other word presses the script method of that name, with the second word, if any,
			// as its argument.
			default: Press(word[0], word.Length > 1 ? word[1] : null); break;
		}
		// At least one frame always runs. "wait 0.2" runs 4 frames, and "wait 0.01" rounds 0.2
		// down to 0 but still runs 1.
		for (int frame = 0; frame < Math.Max(1, Math.Round(seconds / FrameTime)); frame++)
		{
			PlayerLoop.Frame(FrameTime);
		}
	}

	// As a button wired to the method: the first active object whose script has it.
	static void Press(string method, string argument)
	{
		// Objects are searched in creation order. DeclaredOnly stops inherited engine methods such
		// as Invoke from counting as buttons.
		foreach (GameObject obj in PlayerLoop.objects)
		{
			if (!obj.activeSelf) continue;
			foreach (Component c in obj.components)
			{
				if (c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null)
				{
					// SendMessage reaches every component of the matching object, not only the one
					// that declared the method.
					obj.SendMessage(method, argument);
					return;
				}
			}
		}
		// The miss is reported, but Run still runs its frame.
		Console.WriteLine("no such button or input: " + method);
	}

	/// <summary>
	/// Prints each active object in creation order, then each texture that the last frame's OnGUI
	/// drew.
	/// </summary>
	static void Show()
	{
		foreach (GameObject obj in PlayerLoop.objects)
		{
			if (!obj.activeSelf) continue;
			string line = obj.name + " at " + obj.transform.position + " turned " + obj.transform.localEulerAngles;
			foreach (Component c in obj.components)
			{
				if (c is Text) line += " text " + ((Text)c).text;
				if (c is Image) line += " sprite " + ((Image)c).sprite.name;
				if (c is Rigidbody) line += " velocity " + ((Rigidbody)c).velocity + (((Rigidbody)c).isKinematic ? " kinematic" : "");
				// A disabled behaviour is marked off by its type name, so the enemy's components
				// show as off until they wake.
				if (c is Behaviour && !((Behaviour)c).enabled) line += " " + c.GetType().Name + " off";
			}
			Console.WriteLine(line);
		}
		foreach (string drawn in GUI.drawn)
		{
			Console.WriteLine("drawn " + drawn);
		}
		Console.WriteLine();
	}

	// Built inactive, its fields set, then activated with the rest of the scene.
	static GameObject Make(string name, bool active)
	{
		GameObject obj = new GameObject(name);
		// The object is deactivated before any component is added, since AddComponent wakes a
		// component only on an active object.
		obj.SetActive(false);
		if (active) shown.Add(obj);
		return obj;
	}

	static void Activate()
	{
		foreach (GameObject obj in shown)
		{
			obj.SetActive(true);
		}
		// Emptied so the next scene's queue starts fresh.
		shown.Clear();
	}

	static void MainCamera()
	{
		GameObject camera = Make("Main Camera", true);
		// Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
	}

	static Button ImageButton(string name)
	{
		GameObject obj = Make(name, true);
		obj.AddComponent<Image>();
		return obj.AddComponent<Button>();
	}

	static float Number(string word)
	{
		// Invariant culture makes a decimal point parse the same in any locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static Vector3 Point(string[] word)
	{
		// Needs three numbers after the command. Fewer make it throw, and Main prints the error.
		return new Vector3(Number(word[1]), Number(word[2]), Number(word[3]));
	}
}
