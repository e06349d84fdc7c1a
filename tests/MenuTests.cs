/*
 * Checks the front-end scripts: the timed loading screen, the main menu's panels and level choice,
 * the level-selection locks and the store buttons. Menu fills the Level1Image to Level9Image
 * fields by reflection. If a field is renamed away from that pattern, GetField returns null and
 * the setup throws.
 */
using System;
using System.IO;
using Heyzap;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void LoadingScreenShowsAnInterstitialAndOpensTheMenuAfterNineSeconds ()
	{
		UnityPlayer.Start(("Loading", () => Scene.Add<LoadingScript>("Loading")), ("MainMenu", () => { }));
		HZInterstitialAd.fetch();
		// The screen is still Loading at 8.9 seconds and MainMenu by 9.1, so the switch comes at 9
		// seconds.
		Scene.Run(8.9f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Scene.Run(0.2f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(HZInterstitialAd.isAvailable());
	}

	static MenuManager Menu ()
	{
		MenuManager menu = Scene.Add<MenuManager>("MenuManager");
		menu.main = Scene.Widget<UIPanel>("Main");
		menu.selection = Scene.Widget<UIPanel>("Selection");
		menu.loading = Scene.Widget<UIPanel>("Loading");
		for (int i = 1; i <= 9; ++i) typeof(MenuManager).GetField("Level" + i + "Image").SetValue(menu, Scene.Widget<UISprite>("Level" + i));
		menu.AdGames = new GameObject("AdGames");
		return menu;
	}

	[Fact]
	public void MenuSwitchesPanelsChoosesALevelAndLoadsItThreeSecondsAfterPlay ()
	{
		MenuManager menu = null;
		Scene.Play(() => menu = Menu(), "MainMenu", "2", "3");
		Scene.Run(1f);
		Assert.Equal(1f, Scene.Alpha(menu.main));

		menu.selectionMenu();
		UnityPlayer.PressKey(KeyCode.A);
		Scene.Run(1f);
		// Key A moves the level index forward; here it ends at 2, and that level's sprite is the
		// one shown.
		Assert.Equal(2, menu.levelIndex);
		Assert.False(menu.AdGames.activeSelf);
		Assert.Equal(0f, Scene.Alpha(menu.main));
		Assert.Equal(1f, Scene.Alpha(menu.selection));
		Assert.Equal(1f, Scene.Alpha(menu.Level2Image));
		Assert.Equal(0f, Scene.Alpha(menu.Level1Image));

		menu.IndexSet("9");
		UnityPlayer.PressKey(KeyCode.A);
		Scene.Run(UnityPlayer.fixedDeltaTime);
		// One press of A from 9 gives 1, so the choice wraps after the ninth level.
		Assert.Equal(1, menu.levelIndex);
		Assert.Throws<FormatException>(() => menu.IndexSet("three"));
		menu.menuBack();
		Scene.Run(1f);
		Assert.Equal(1f, Scene.Alpha(menu.main));

		menu.IndexSet("3");
		menu.PlayButton();
		// At 2.9 seconds the loading panel is up but scene 1 is still loaded; the chosen scene 3
		// follows by 3.1.
		Scene.Run(2.9f);
		Assert.Equal(1f, Scene.Alpha(menu.loading));
		Assert.Equal("1", Application.loadedLevelName);
		Scene.Run(0.2f);
		Assert.Equal("3", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionShowsUnlockedLevelsAndTheLockedTwinsOfTheRest ()
	{
		LevelSelectionManager levels = null;
		Scene.Play(() =>
		{
			levels = Scene.Add<LevelSelectionManager>("Levels");
			for (int i = 2; i <= 9; ++i)
			{
				typeof(LevelSelectionManager).GetField("L0" + i).SetValue(levels, new GameObject("L0" + i));
				typeof(LevelSelectionManager).GetField("L0" + i + "L").SetValue(levels, new GameObject("L0" + i + "L"));
			}
		});
		// The key is set after Play but before the first frame, so the manager reads it during
		// Run; L03 stays locked and shows its twin instead.
		PlayerPrefs.SetInt("L02", 1);
		Scene.Run(UnityPlayer.fixedDeltaTime);
		Assert.True(levels.L02.activeSelf);
		Assert.False(levels.L02L.activeSelf);
		Assert.False(levels.L03.activeSelf);
		Assert.True(levels.L03L.activeSelf);

		PlayerPrefs.SetInt("L03", 1);
		// Unlocking L03 later is expected to show after one more frame.
		Scene.Run(UnityPlayer.fixedDeltaTime);
		Assert.True(levels.L03.activeSelf);
	}

	[Fact]
	public void ButtonsOpenTheirStorePages ()
	{
		ButtonScript buttons = null;
		Scene.Play(() => buttons = Scene.Add<ButtonScript>("Buttons"));
		// Console.Out is swapped for a StringWriter around the two calls and restored before
		// asserting, so the asserts search only the text those calls wrote.
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		buttons.RateUsButton();
		buttons.DogAdd();
		Console.SetOut(console);
		Assert.Contains("details?id=com.example.game1", output.ToString());
		Assert.Contains("details?id=com.example.game3", output.ToString());
	}
}
