// Does the Unity player's part: lays out the scenes as the editor would, runs the frames, and plays
// from the loading screen through level 1 by touch, as a player would.
using System;
using System.Linq;
using TouchControlsKit.Ugui;
using UnityEngine;

/// <summary>
/// Builds a scene the way the editor would. Each scene-building method below must leave every field
/// its scripts read set, since nothing else fills them.
/// </summary>
static class Program
{
	static T Add<T> (string name, GameObject parent = null) where T : Component, new()
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		return o.AddComponent<T>();
	}

	// An NGUI widget with the fade the scripts play on it.
	static T Faded<T> (string name) where T : Component, new()
	{
		T widget = Add<T>(name);
		widget.gameObject.AddComponent<TweenAlpha>();
		return widget;
	}

	static void Loading () { Add<LoadingScript>("LoadingScript"); }

	static void MainMenu ()
	{
		MenuManager menu = Add<MenuManager>("MenuManager");
		menu.main = Faded<UIPanel>("MainPanel");
		menu.selection = Faded<UIPanel>("SelectionPanel");
		menu.loading = Faded<UIPanel>("LoadingPanel");
		menu.AdGames = new GameObject("AdGames");
		LevelSelectionManager levels = Add<LevelSelectionManager>("LevelSelectionManager");
		levels.L01 = new GameObject("L01");
		for (int i = 1; i <= 9; ++i)
		{
			// The field names are built at run time. A name missing from MenuManager makes
			// GetField return null, and SetValue then throws.
			typeof(MenuManager).GetField("Level" + i + "Image").SetValue(menu, Faded<UISprite>("Level" + i + "Image"));
			// Level 1 has only L01, set above. Levels 2 to 9 also have a locked twin, named with
			// an L suffix.
			if (i == 1) continue;
			typeof(LevelSelectionManager).GetField("L0" + i).SetValue(levels, new GameObject("L0" + i));
			typeof(LevelSelectionManager).GetField("L0" + i + "L").SetValue(levels, new GameObject("L0" + i + "L"));
		}
	}

	// A helicopter level: reach the goal, 200 ahead and 30 up, within the round's time.
	static void HelicopterLevel ()
	{
		GameManager manager = Add<GameManager>("GameManager");
		manager.levelComplete = Faded<UISprite>("LevelCompleteSprite");
		manager.gameOver = Faded<UISprite>("GameOverSprite");
		manager.pauseButton = Faded<UISprite>("PauseButton");
		manager.pausePanel = Faded<UISprite>("PausePanel");
		manager.timeLabel = Add<UILabel>("TimeLabel");
		manager.gamePlayGUI = new GameObject("GamePlayGUI");
		manager.ADD = new GameObject("ADD");

		TouchManagerUgui touch = Add<TouchManagerUgui>("TouchManager");
		// Main touches these rects at their horizontal centre on the last row they contain: (190,
		// 339) in dPad and (1090, 339) in joyStick. Rect.Contains excludes y = 340.
		touch.controllers["dPad"] = new Rect(40, 40, 300, 300);
		touch.controllers["joyStick"] = new Rect(940, 40, 300, 300);

		Collider body = Add<Collider>("Helicopter");
		body.gameObject.tag = "Heli";
		body.size = new Vector3(4, 3, 8);
		HeliController heli = Add<HeliController>("HeliBody", body.gameObject);
		heli.root = body.gameObject;
		heli.rotar1 = new GameObject("MainRotor");
		heli.rotar2 = new GameObject("TailRotor");
		heli.audio = heli.gameObject.AddComponent<AudioSource>();
		heli.engineStartSprite = Faded<UISprite>("EngineStartSprite");

		LevelComplete goal = Add<LevelComplete>("Goal");
		goal.heli = true;
		Collider goalBox = goal.gameObject.AddComponent<Collider>();
		goalBox.isTrigger = true;
		// A trigger 40 wide centred at (0, 30, 200) spans y 10 to 50 and z 180 to 220.
		goalBox.size = new Vector3(40, 40, 40);
		goal.transform.position = new Vector3(0, 30, 200);

		Add<camFollow>("Camera").target = body.transform;
	}

	static string scene;
	static int frame;

	// Runs frames until done() holds, printing each scene that loads.
	static void Play (Func<bool> done, Action everySecond = null)
	{
		// This is a do-while, so every call steps at least one frame, even when done() already
		// holds. Wait(0) still runs one frame.
		do
		{
			UnityPlayer.Step(UnityPlayer.fixedDeltaTime);
			// everySecond fires on every 50th frame counted since start, not since this call.
			if (++frame % 50 == 0 && everySecond != null) everySecond();
			// A scene is printed only when the loaded level's name changes. The field starts null,
			// so the first scene is always printed.
			if (scene == Application.loadedLevelName) continue;
			scene = Application.loadedLevelName;
			Console.WriteLine("[scene] " + scene);
		}
		while (!done());
	}

	static void Wait (int frames)
	{
		int end = frame + frames;
		Play(() => frame >= end);
	}

	static void Main ()
	{
		// All nine levels share one layout, in scenes named "1" to "9". These are the names the
		// menu loads after IndexSet and PlayButton.
		Action[] levels = Enumerable.Repeat<Action>(HelicopterLevel, 9).ToArray();
		UnityPlayer.Start(new[] { ("Loading", (Action)Loading), ("MainMenu", MainMenu) }
			.Concat(levels.Select((build, i) => ("" + (i + 1), build))).ToArray());

		Play(() => scene == "MainMenu");
		MenuManager menu = GameObject.Find("MenuManager").GetComponent<MenuManager>();
		Wait(50);
		Console.WriteLine("[menu] level 2 unlocked: " + GameObject.Find("LevelSelectionManager").GetComponent<LevelSelectionManager>().L02.activeSelf);
		menu.selectionMenu();
		Wait(50);
		menu.IndexSet("1");
		menu.PlayButton();
		Play(() => scene == "1");
		// One more frame, so the level's scripts have run before its objects are looked up.
		Wait(1);

		GameManager manager = GameObject.Find("GameManager").GetComponent<GameManager>();
		HeliController heli = GameObject.Find("HeliBody").GetComponent<HeliController>();
		Action report = () => Console.WriteLine("[level] " + manager.timeLabel.text + ", helicopter at " + heli.root.transform.position);
		heli.engineStartButton();
		// The round's timer already runs while the rotors spin up.
		Play(() => heli.canFly, report);
		Console.WriteLine("[level] rotors up to speed, lift-off");

		int climb = UnityPlayer.TouchDown(new Vector2(1090, 339));
		// Climb to the goal's centre height, then release and fly forward. Each stage also ends on
		// game over, so a lost round cannot loop forever.
		Play(() => heli.root.transform.position.y >= 30 || GameManager.isOver, report);
		UnityPlayer.TouchUp(climb);
		int forward = UnityPlayer.TouchDown(new Vector2(190, 339));
		Play(() => GameManager.isComplete || GameManager.isOver, report);
		UnityPlayer.TouchUp(forward);
		// Lets the level-complete fade run before its alpha is printed.
		Wait(50);
		report();

		Console.WriteLine("[level] complete: " + GameManager.isComplete + ", game over: " + GameManager.isOver + ", time scale: " + Time.timeScale
			+ ", level-complete panel alpha: " + Math.Round(manager.levelComplete.GetComponent<TweenAlpha>().value, 2));
		Console.WriteLine("[prefs] L02 = " + PlayerPrefs.GetInt("L02") + (PlayerPrefs.GetInt("L02") == 1 ? " (level 2 unlocked)" : ""));
	}
}
