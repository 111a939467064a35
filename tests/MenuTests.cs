/*
 * Tests drive the main menu by typing commands: preference setups such as "pref cash 5", then
 * "menu", button names and "key Escape". They check saved preferences, button sprites, which
 * objects are active, the chosen Player helicopter and the printed log. The helicopters cycle in a
 * fixed order: Gunship, Tiger, Cobra, havoc. Unowned ones are skipped, and Gunship is always
 * available.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstRunSavesAndShowsTheCashAndDefaultSettings()
	{
		Type("menu");
		// With no preferences set, opening the menu saves the starting cash, and the dollars label
		// shows that same value.
		Assert.Equal(999999936, PlayerPrefs.GetInt("cash"));
		Assert.Equal("999999936", TextOf("dollars"));
		Assert.Equal("S_on", SpriteOf("soundButton"));
		Assert.Equal("S_on", SpriteOf("calliberationButton"));
		// With only Gunship available, both arrows stay hidden.
		Assert.False(Find("PreviousButton").activeSelf);
		Assert.False(Find("nextButton").activeSelf);
	}

	[Fact]
	public void MenuShowsSavedSettingsAndOwnedHelicopterButtons()
	{
		// One owned helicopter is enough to show both arrows. Sound 0 stops the FighterAI and Mi24
		// audio when the menu loads.
		Type("pref cash 5", "pref sound 0", "pref manualcalib 1", "pref Cobrastat 1", "menu");
		Assert.Equal("5", TextOf("dollars"));
		Assert.Equal("S_off", SpriteOf("soundButton"));
		Assert.Equal("S_off", SpriteOf("calliberationButton"));
		Assert.Contains("audio stopped: FighterAI", Printed);
		Assert.Contains("audio stopped: Mi24", Printed);
		Assert.True(Find("PreviousButton").activeSelf);
		Assert.True(Find("nextButton").activeSelf);
	}

	[Fact]
	public void NextAndPreviousStepThroughTheOwnedHelicoptersAndRoundAgain()
	{
		Type("pref tigerstat 1", "pref Cobrastat 1", "pref Havocstat 1", "menu");
		// The Previous run starts on Gunship, where the four Next presses ended, so it walks the
		// same order backwards.
		Assert.Equal(new[] { "Tiger", "Cobra", "havoc", "Gunship" }, Steps("Next"));
		Assert.Equal(new[] { "havoc", "Cobra", "Tiger", "Gunship" }, Steps("Previous"));
	}

	[Fact]
	public void WithOnlyHavocOwnedPreviousGoesBackToTheFirst()
	{
		Type("pref Havocstat 1", "menu");
		// Tiger and Cobra are skipped both ways, so Previous from Gunship reaches havoc and then
		// wraps back.
		Assert.Equal(new[] { "havoc", "Gunship" }, Steps("Previous", 2));
	}

	[Fact]
	public void WithNoneOwnedNextKeepsTheFirst()
	{
		Type("menu", "Next");
		Assert.Equal("Gunship", Player.name);
	}

	/// <summary>
	/// Presses the button count times and records Player.name after each press, so the result
	/// depends on where earlier presses left the selection.
	/// </summary>
	string[] Steps(string button, int count = 4)
	{
		string[] shown = new string[count];
		for (int i = 0; i < count; i++)
		{
			Type(button);
			shown[i] = Player.name;
		}
		return shown;
	}

	[Fact]
	public void PlaySavesEachHelicoptersNumberLoadsTheStoreAndShowsTheAdOnce()
	{
		Type("pref tigerstat 1", "pref Cobrastat 1", "pref Havocstat 1", "menu");
		for (int number = 1; number <= 4; number++)
		{
			Type("play");
			// HeliNum is the helicopter's place in the full order, 1 to 4, not its place among the
			// owned ones.
			Assert.Equal(number, PlayerPrefs.GetInt("HeliNum"));
			Type("Next");
		}
		Assert.Contains("level loaded: storeScene2", Printed);
		// Splitting on the phrase gives two parts only when it appears exactly once across all
		// four plays.
		Assert.Equal(2, Printed.Split("ad: interstitial shown").Length);
	}

	[Fact]
	public void StoreSavesTheHelicopterAndLoadsTheStore()
	{
		Type("pref tigerstat 1", "menu", "Next", "Store");
		// Next from Gunship with only Tiger owned lands on Tiger, number 2. Store shows no ad.
		Assert.Equal(2, PlayerPrefs.GetInt("HeliNum"));
		Assert.Contains("level loaded: storeScene2", Printed);
		Assert.DoesNotContain("ad:", Printed);
	}

	[Fact]
	public void UpgradeSavesTheHelicopterAndComesFromTheMainMenu()
	{
		Type("pref Havocstat 1", "menu", "Next", "Upgrade");
		// Havoc is the second one shown here but is still saved as 4.
		Assert.Equal(4, PlayerPrefs.GetInt("HeliNum"));
		Assert.Equal("MainMenu", MainMenuController.PreviousScene);
		Assert.Contains("level loaded: upgradescene", Printed);
	}

	[Fact]
	public void EscapeOpensAndClosesTheQuitDialog()
	{
		Type("menu", "key Escape");
		Assert.True(Find("quitdialog").activeSelf);
		Assert.False(Find("Menu").activeSelf);
		Type("key Escape");
		Assert.False(Find("quitdialog").activeSelf);
		Assert.True(Find("Menu").activeSelf);
		// Dissmissquit closes the dialog the same way a second Escape does.
		Type("key Escape", "Dissmissquit");
		Assert.False(Find("quitdialog").activeSelf);
		Assert.True(Find("Menu").activeSelf);
		Type("key Escape");
		Assert.True(Find("quitdialog").activeSelf);
		Type("QuitApp");
		Assert.Contains("application quit", Printed);
	}

	[Fact]
	public void SettingsDialogOpensClosesAndHoldsOffEscape()
	{
		// Escape while settings are open leaves the quit dialog hidden.
		Type("menu", "settings", "key Escape");
		Assert.True(Find("SettingDialauge").activeSelf);
		Assert.False(Find("Menu").activeSelf);
		Assert.False(Find("quitdialog").activeSelf);
		Type("back");
		Assert.False(Find("SettingDialauge").activeSelf);
		Assert.True(Find("Menu").activeSelf);
	}

	[Fact]
	public void SoundTurnsOffAndOnTheMenusAudioAndTheClick()
	{
		string[] sources = { "Main Camera", "Gunship", "FighterAI", "Mi24" };
		Type("menu", "sound", "sound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("S_on", SpriteOf("soundButton"));
		Assert.All(sources, name => Assert.True(Find(name).GetComponent<AudioSource>().isPlaying));
		// Clears the log so the click checks below see only what follows.
		ForgetPrinted();
		Type("sound", "settings");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("S_off", SpriteOf("soundButton"));
		Assert.All(sources, name => Assert.False(Find(name).GetComponent<AudioSource>().isPlaying));
		// Neither turning sound off nor opening settings plays the click while sound is off.
		Assert.DoesNotContain("clip played", Printed);
		Type("sound");
		Assert.Contains("clip played: click", Printed);
	}

	[Fact]
	public void CalliberationFlipsTheManualSetting()
	{
		Type("menu", "Calliberation");
		Assert.Equal(1, PlayerPrefs.GetInt("manualcalib"));
		// The sprite is the inverse of the saved value: 1 shows S_off, 0 shows S_on.
		Assert.Equal("S_off", SpriteOf("calliberationButton"));
		Type("Calliberation");
		Assert.Equal(0, PlayerPrefs.GetInt("manualcalib"));
		Assert.Equal("S_on", SpriteOf("calliberationButton"));
	}

	[Fact]
	public void LinksOpenTheStorePagesAndShareAndFacebookDoesNothing()
	{
		Type("menu", "more", "Rate", "share");
		Assert.Contains("address opened: https://play.google.com/store/apps/developer?id=", Printed);
		Assert.Contains("address opened: https://play.google.com/store/apps/details?id=", Printed);
		// The shared text has some message before the details address.
		Assert.Matches("shared: .+ https://play.google.com/store/apps/details", Printed);
		ForgetPrinted();
		Type("facebook");
		// An empty log after clearing means the facebook button printed nothing.
		Assert.Equal("", Printed);
	}
}
