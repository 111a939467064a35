using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, no saved settings, an idle desktop, a fresh session and the
// stand-in store's own answer, and reads what is printed.
public abstract class GameTest
{
	StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerLoop.Clear();
		PlayerPrefs.DeleteAll();
		Input.axes.Clear();
		Input.acceleration = new Vector3();
		Input.mouseHeld = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Pause.p = false;
		MainMenuController.check1 = false;
		MainMenuController.PreviousScene = null;
		INABManager.storeAnswer = INABResponse.USER_CANCELED;
		Console.SetOut(output);
	}

	protected string Printed { get { return output.ToString(); } }

	protected void ForgetPrinted()
	{
		output.GetStringBuilder().Clear();
	}

	// Typed lines, as the example takes them.
	protected static void Type(params string[] lines)
	{
		foreach (string line in lines)
		{
			Scenes.Run(line);
		}
	}

	protected static GameObject Find(string name)
	{
		return PlayerLoop.objects.Find(obj => obj.name == name);
	}

	protected static GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }

	protected static string SpriteOf(string name)
	{
		return Find(name).GetComponent<Image>().sprite.name;
	}

	protected static string TextOf(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}
}
