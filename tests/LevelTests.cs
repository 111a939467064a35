/*
 * Drives the level scene with the same typed lines that Scenes.Run takes, then checks what the
 * frames leave behind: object state, textures that GUI drew, saved settings and printed lines.
 * Each test starts from the reset state that GameTest sets up and usually types "level" to build
 * the scene. It then presses buttons, moves or hits the player, or waits, before asserting. Where
 * a test needs the store's answer or the pause flag, it sets them directly before anything runs.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// These are GUI.drawn entries: texture name, then rectangle, counted from the top of the 960
	/// by 540 screen. The pressed forward button is drawn 135 square, against 121.5 when released.
	/// </summary>
	const string ForwardPressed = "Forward (x:12.48, y:387.72, width:135.00, height:135.00)";
	const string ForwardReleased = "Forward (x:24.00, y:394.20, width:121.50, height:121.50)";
	const string BackPressed = "Back (x:170.88, y:398.52, width:121.50, height:121.50)";

	/// <summary>
	/// Counts how many of the ten bar images show the Empty sprite.
	/// </summary>
	int EmptyImages()
	{
		int empty = 0;
		for (int i = 1; i <= 10; i++)
		{
			if (SpriteOf("I" + i) == "Empty") empty++;
		}
		return empty;
	}

	/// <summary>
	/// Per the data, full HP leaves every image full and 95 already empties one. Each further ten
	/// HP lost empties one more, down to all ten at 5.
	/// </summary>
	[Theory]
	[InlineData(100, 0)]
	[InlineData(95, 1)]
	[InlineData(85, 2)]
	[InlineData(75, 3)]
	[InlineData(65, 4)]
	[InlineData(55, 5)]
	[InlineData(45, 6)]
	[InlineData(35, 7)]
	[InlineData(25, 8)]
	[InlineData(15, 9)]
	[InlineData(5, 10)]
	public void HealthBarEmptiesByTens(int hp, int empty)
	{
		// The saved cash is set before the level is built, so the HUD's text reads 300.
		Type("pref cash 300", "level", "hp " + hp);
		Assert.Equal("300", TextOf("dollars"));
		Assert.Equal(empty, EmptyImages());
	}

	[Fact]
	public void HealthBarEmptiesOnceTheHelicopterIsGoneAndBackLoadsTheMenu()
	{
		// After destroy, no active object has the Player tag, and the bar shows all ten images
		// empty.
		Type("level", "destroy");
		Assert.Equal(10, EmptyImages());
		Type("back");
		Assert.Contains("level loaded: mainmenu", Printed);
	}

	[Fact]
	public void CalliberateTakesThePresentTiltAsLevel()
	{
		// Calibrating at 0.4 and then tilting to 0.5 gives 0.5 - 0.4 = 0.1.
		Type("level", "tilt 0.4 0 0", "Calliberate", "tilt 0.5 0 0");
		Assert.Equal(0.1f, AccelerometerCalibrator.CalliberatedInput.x, 3);
		Assert.True(Find("CalliberateButton").activeSelf);
	}

	[Fact]
	public void ManualCalibrationHidesTheButtonAndCalibratesAtStart()
	{
		// Both are set before the level is built, so calibration at start takes 0.4 as level and
		// the calibrated x reads 0.
		Type("pref manualcalib 1", "tilt 0.4 0 0", "level");
		Assert.False(Find("CalliberateButton").activeSelf);
		Assert.Equal(0f, AccelerometerCalibrator.CalliberatedInput.x, 3);
	}

	[Fact]
	public void TouchButtonsMoveAndPitchTheHelicopterAndShowPressed()
	{
		Type("level");
		Assert.Contains(ForwardReleased, GUI.drawn);
		// On the 540-high screen, (80, 80) from the bottom is (80, 460) from the top. That point
		// lies inside the Forward rectangle, x 12.48 to 147.48 and y 387.72 to 522.72.
		Type("touch 80 80", "wait 1");
		Assert.True(Player.transform.position.z > 10);
		Assert.True(Player.transform.localEulerAngles.x > 0);
		Assert.Contains(ForwardPressed, GUI.drawn);
		Type("release");
		Assert.Contains(ForwardReleased, GUI.drawn);
		// (230, 460) from the top lies in the Back rectangle, x 170.88 to 292.38. Two seconds of
		// backward flight carry z from its forward gain to below 0.
		Type("touch 230 80", "wait 2");
		Assert.True(Player.transform.position.z < 0);
		Assert.True(Player.transform.localEulerAngles.x < 0);
		Assert.Contains(BackPressed, GUI.drawn);
	}

	[Fact]
	public void WhilePausedTheTouchButtonsDoNothingAndAreNotDrawn()
	{
		// Set before the level exists, so no frame of it ever sees the game unpaused.
		Pause.p = true;
		Type("level", "touch 80 80", "wait 1");
		Assert.Equal(0f, Player.transform.position.z);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void KeyboardAxesPitchRollAndTurnOnTheDesktop()
	{
		// Both keyboard axes are at 1, on the desktop platform that GameTest restores.
		Type("level", "axis 1 1", "wait 1");
		Vector3 turned = Player.transform.localEulerAngles;
		Assert.True(turned.x > 0 && turned.y > 0 && turned.z < 0);
	}

	[Fact]
	public void OnAndroidTheCalibratedTiltSteers()
	{
		// Calibrating at the present tilt zeroes the calibrated input, so the heading holds for a
		// second. A tilt of 0.7, 0.5 then gives a calibrated (0.5, 0.5, 0).
		Type("level", "tilt 0.2 0 0", "Calliberate");
		float heading = Player.transform.localEulerAngles.y;
		Type("wait 1");
		Assert.Equal(heading, Player.transform.localEulerAngles.y, 3);
		Type("tilt 0.7 0.5 0", "wait 1");
		Vector3 turned = Player.transform.localEulerAngles;
		Assert.True(turned.x > 0 && turned.y > heading && turned.z < 0);
	}

	[Fact]
	public void HeightStaysBetweenLowerAndUpperY()
	{
		// Level sets the range 5 to 50, and a height outside it comes back 0.1 inside: 100 gives
		// 49.9, and 0 gives 5.1.
		Type("level", "move 0 100 0");
		Assert.Equal(49.9f, Player.transform.position.y, 3);
		Type("move 0 0 0");
		Assert.Equal(5.1f, Player.transform.position.y, 3);
	}

	[Fact]
	public void BarrierShowsTheBlockageWarningUntilItIsLeft()
	{
		// The hit object's tag is its name, so only the Barrier hit brings up the warning, not the
		// Tree hit.
		Type("level", "hit Tree");
		Assert.DoesNotContain(GUI.drawn, drawn => drawn.StartsWith("Blockage"));
		Type("hit Barrier");
		Assert.Contains(GUI.drawn, drawn => drawn.StartsWith("Blockage"));
		Type("leave");
		Assert.DoesNotContain(GUI.drawn, drawn => drawn.StartsWith("Blockage"));
	}

	[Fact]
	public void EnemyWakesOnlyWithinActivationDistance()
	{
		GameObject enemy;
		// The enemy sits at z 100 with an activation distance of 50. At z 45 it is 55 away and
		// stays off; at z 60 it is 40 away and wakes.
		Type("level", "move 0 10 45");
		enemy = Find("Enemy");
		Assert.False(enemy.GetComponent<FlightSystem>().enabled);
		Type("move 0 10 60");
		Assert.True(enemy.GetComponent<FlightSystem>().enabled);
		Assert.True(enemy.GetComponent<FlightOnHit>().enabled);
		Assert.True(enemy.GetComponent<AIController>().enabled);
	}

	[Fact]
	public void AchievementsSendTheirEvents()
	{
		Type("level", "fun1", "fun2", "fun3", "fun4");
		Assert.Contains("analytics hit: Achievement Unlocked2 Mission1Completed 1", Printed);
		Assert.Contains("analytics hit: Achievement Unlocked3 Mission2Completed 2", Printed);
		Assert.Contains("analytics hit: Achievement Unlocked4 Mission3Completed 3", Printed);
		Assert.Contains("analytics hit: Achievement Unlockedall Mission4Completed 4", Printed);
	}

	[Fact]
	public void PurchaseIsRefusedByTheStandInStore()
	{
		Type("level", "Buy cash");
		Assert.Contains("billing started with key //DEVELOPER_PUBLIC_KEY//", Printed);
		Assert.Contains("purchase cash: USER_CANCELED", Printed);
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
	}

	[Theory]
	[InlineData(INABResponse.OK)]
	[InlineData(INABResponse.ITEM_ALREADY_OWNED)]
	public void VerifiedPurchaseAddsCash(INABResponse answer)
	{
		INABManager.storeAnswer = answer;
		Type("pref cash 5", "level", "Buy cash");
		// A verified purchase adds 200000 to the saved 5.
		Assert.Equal(200005, PlayerPrefs.GetInt("cash"));
		Assert.Equal("200005", TextOf("dollars"));
	}

	[Fact]
	public void ForwardMoverGoesTenUnitsASecondAlongItsOwnForward()
	{
		Type("level");
		Vector3 start = Find("Mover").transform.position;
		Type("wait 1");
		Vector3 moved = Find("Mover").transform.position - start;
		// Forward (0, 0, 1) turned 90 degrees about Y becomes (1, 0, 0). 20 frames of 0.05 s at
		// ten units a second give 10 along x.
		Assert.Equal(10f, moved.x, 2);
		Assert.Equal(0f, moved.z, 2);
	}

	[Fact]
	public void VelocityIsKeptAtUnitLengthAndOffFreesTheBodyLater()
	{
		Type("level");
		Rigidbody body = Find("Body").GetComponent<Rigidbody>();
		// (3, 4, 0) has length 5, so at unit length it becomes (0.6, 0.8, 0).
		Assert.Equal(0.6f, body.velocity.x, 3);
		Assert.Equal(0.8f, body.velocity.y, 3);
		// "off" is a button press. After 0.2 s, which is 4 frames, the body is still kinematic,
		// and 4 frames later it is free again.
		Type("off", "wait 0.2");
		Assert.True(body.isKinematic);
		Type("wait 0.2");
		Assert.False(body.isKinematic);
	}
}
