/*
 * Exercises a level's GameManager and the scripts placed in levels: round timer, pause,
 * end-of-round buttons, goals, crashes, rescue points, guide arrow, follow camera and clamp. Most
 * tests build the HUD with Scene.Level inside Scene.Play and advance time with Scene.Run. They
 * then assert on GameManager's static flags, Time.timeScale, Heyzap ad availability and the
 * widgets' rounded TweenAlpha values.
 */
using Heyzap;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void RoundTimerCountsDownToGameOverAndShowsAHeyzapAd ()
	{
		GameManager manager = null;
		Scene.Play(() => manager = Scene.Level());
		// After 59 seconds the label reads 1, so the round counts down from 60; the next 3 seconds
		// carry it past zero into game over.
		Scene.Run(59f);
		Assert.Equal("Time: 1", manager.timeLabel.text);
		Assert.False(GameManager.isOver);
		Assert.True(HZVideoAd.isAvailable());

		Scene.Run(3f);
		Assert.True(GameManager.isOver);
		Assert.False(GameManager.once);
		Assert.False(HZVideoAd.isAvailable());
		// At game over the test expects the video ad to be no longer available and an interstitial
		// to be available instead.
		Assert.True(HZInterstitialAd.isAvailable());
		Assert.False(manager.gamePlayGUI.activeSelf);
		Assert.Equal(1f, Scene.Alpha(manager.gameOver));
		Assert.Equal(0f, Scene.Alpha(manager.pauseButton));
	}

	[Fact]
	public void PauseFreezesTheRoundAndShowsThePausePanelUntilResumed ()
	{
		GameManager manager = null;
		Scene.Play(() => manager = Scene.Level());
		Scene.Run(10f);
		manager.pauseClicked();
		Scene.Run(5f);
		Assert.Equal(0f, Time.timeScale);
		// Ten seconds ran before the pause, giving 60 - 10 = 50. The 5 paused seconds do not count
		// because the time scale is 0, and 5 more after resuming bring it to 45.
		Assert.Equal("Time: 50", manager.timeLabel.text);
		Assert.True(manager.ADD.activeSelf);
		Assert.False(manager.gamePlayGUI.activeSelf);
		Assert.Equal(1f, Scene.Alpha(manager.pausePanel));

		manager.resumeClicked();
		Scene.Run(5f);
		Assert.Equal("Time: 45", manager.timeLabel.text);
		Assert.False(manager.ADD.activeSelf);
		Assert.Equal(0f, Scene.Alpha(manager.pausePanel));
		Assert.Equal(1f, Scene.Alpha(manager.pauseButton));
	}

	[Fact]
	public void EndOfRoundButtonsLoadTheNextLevelTheSameLevelOrTheLoadingScreen ()
	{
		UnityPlayer.Start(("1", () => Scene.Level()), ("2", () => Scene.Level()), ("Loading", () => { }));
		Scene.Run(UnityPlayer.fixedDeltaTime);
		// Starting in scene 1, Next loads 2, Restart reloads 2, and mainMenu goes to Loading. Each
		// load replaces the GameManager, so it is looked up again on every pass, and the time
		// scale is zeroed first to show that each button resets it to 1.
		foreach (var (button, scene) in new[] { ("Next", "2"), ("Restart", "2"), ("mainMenu", "Loading") })
		{
			GameManager manager = GameObject.Find("GameManager").GetComponent<GameManager>();
			Time.timeScale = 0;
			manager.gameObject.SendMessage(button);
			Scene.Run(UnityPlayer.fixedDeltaTime);
			Assert.Equal(1f, Time.timeScale);
			Assert.True(manager == null);
			Assert.Equal(scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void GoalCompletesTheLevelForItsOwnVehicleOnlyAndUnlocksTheNext ()
	{
		GameManager manager = null;
		GameObject heli = null;
		Scene.Play(() =>
		{
			manager = Scene.Level();
			LevelComplete goal = Scene.Add<LevelComplete>("Goal");
			goal.heli = true;
			// The goal's 10-unit trigger at z = 50 spans z 45 to 55. The Car2 object sits inside
			// from the start, but the goal is set for the helicopter, so the car must not complete
			// it.
			Scene.Box(goal.gameObject, new Vector3(0, 0, 50), true).size = new Vector3(10, 10, 10);
			Scene.Box(new GameObject("Car"), new Vector3(0, 0, 50), false, "Car2");
			heli = Scene.Box(new GameObject("Heli"), Vector3.zero, false, "Heli").gameObject;
		});
		Scene.Run(3f);
		Assert.False(GameManager.isComplete);

		heli.transform.position = new Vector3(0, 0, 48);
		// Completion needs the helicopter inside for more than 1.9 but at most 3.1 seconds.
		Scene.Run(1.9f);
		Assert.False(GameManager.isComplete);
		Scene.Run(1.2f);
		Assert.True(GameManager.isComplete);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("L02"));
		Assert.Equal(0, PlayerPrefs.GetInt("L03"));
		Assert.False(GameManager.once);
		Assert.Equal(1f, Scene.Alpha(manager.levelComplete));
	}

	[Fact]
	public void CrashOnTerrainExplodesTheVehicleAndEndsTheRound ()
	{
		Explode vehicle = null;
		Scene.Play(() =>
		{
			Scene.Level();
			vehicle = Scene.Add<Explode>("Heli");
			Scene.Box(vehicle.gameObject, new Vector3(0, 10, 0), false, "Heli");
			vehicle.explosion = UnityPlayer.Prefab(new GameObject("Explosion"));
			vehicle.prefabToInst = UnityPlayer.Prefab(new GameObject("Wreck"));
			Scene.Box(new GameObject("Rock"), new Vector3(0, 10, 0), false);
			Scene.Box(new GameObject("Ground"), new Vector3(0, 0, 0), false, "Terrain").size = new Vector3(100, 1, 100);
		});
		Scene.Run(0.1f);
		Assert.False(GameManager.isOver);

		// The ground box is 1 unit tall at y = 0, so its top is at 0.5. Moving the vehicle there
		// makes contact, and the explosion is expected at that height.
		vehicle.transform.position = new Vector3(0, 0.5f, 0);
		Scene.Run(0.1f);
		Assert.True(GameManager.isOver);
		Assert.True(vehicle == null);
		Assert.Equal(0.5f, GameObject.Find("Explosion").transform.position.y);
		Assert.NotNull(GameObject.Find("Wreck"));
	}

	[Fact]
	public void RescuePointCountsDownWhileTheBoatWaitsInsideThenActivatesItsObject ()
	{
		rescuePoint point = null;
		GameObject boat = null;
		Scene.Play(() =>
		{
			point = Scene.Add<rescuePoint>("RescuePoint");
			Scene.Box(point.gameObject, Vector3.zero, true, "RescuePoint").size = new Vector3(10, 10, 10);
			point.activateObject = new GameObject("Rescued");
			point.activateObject.SetActive(false);
			boat = Scene.Box(new GameObject("Boat"), Vector3.zero, false, "Boat").gameObject;
		});
		Scene.Run(2f);
		// Two seconds inside leave 3, so the countdown starts at 5.
		Assert.Equal("Time to Rescue: 3", UnityPlayer.labels[0]);

		boat.transform.position = new Vector3(50, 0, 0);
		Scene.Run(5f);
		Assert.Empty(UnityPlayer.labels);
		// After 5 seconds outside, the timer is still above 2.9, so it stops rather than running
		// on to zero.
		Assert.True(point.timer > 2.9f);

		boat.transform.position = Vector3.zero;
		Scene.Run(3.1f);
		Assert.True(point == null);
		Assert.True(point.activateObject.activeSelf);
	}

	[Fact]
	public void GuideArrowPointsAtTheNearestGoalThenAtTheCompletionObject ()
	{
		pointAtNearest arrow = null;
		GameObject rescue = null;
		Scene.Play(() =>
		{
			arrow = Scene.Add<pointAtNearest>("Arrow");
			arrow.obj1 = new GameObject("Cargo");
			arrow.obj1.transform.position = new Vector3(0, 0, 10);
			arrow.obj2 = new GameObject("Park");
			arrow.obj2.transform.position = new Vector3(20, 0, 0);
			arrow.obj3 = new GameObject("Far");
			arrow.obj3.transform.position = new Vector3(-30, 0, 0);
			arrow.objComplete = new GameObject("Finish");
			arrow.objComplete.transform.position = new Vector3(0, 0, -40);
			arrow.objComplete.SetActive(false);
			rescue = new GameObject("Rescue") { tag = "RescuePoint" };
		});
		Scene.Run(0.04f);
		// From the origin, Cargo is nearest at 10 units, ahead of Park at 20 and Far at 30, so the
		// arrow faces +z.
		Assert.Equal(1f, arrow.transform.forward.z, 3);

		arrow.yes = true;
		Scene.Run(0.04f);
		Assert.Equal(1f, arrow.transform.forward.x, 3);

		Object.Destroy(rescue);
		Scene.Run(0.04f);
		// Once the only RescuePoint-tagged object is gone, the completion object is activated and
		// the arrow faces it along -z.
		Assert.True(arrow.objComplete.activeSelf);
		Assert.Equal(-1f, arrow.transform.forward.z, 3);
	}

	[Fact]
	public void CameraEasesTowardItsTargetAndClampKeepsItsObjectAboveTheWater ()
	{
		camFollow cam = null;
		clamp floating = null;
		Scene.Play(() =>
		{
			cam = Scene.Add<camFollow>("Camera");
			cam.target = new GameObject("Target").transform;
			cam.target.position = new Vector3(10, 0, 0);
			floating = Scene.Add<clamp>("Buoy");
		});
		Scene.Run(UnityPlayer.fixedDeltaTime);
		// One step moves the camera 0.6 of the 10-unit gap, and 5 more seconds close it.
		Assert.Equal(0.6f, cam.transform.position.x, 3);
		Assert.Equal(4.8f, floating.transform.position.y);

		Scene.Run(5f);
		Assert.Equal(10f, cam.transform.position.x, 2);
		floating.transform.position = new Vector3(0, 6, 0);
		Scene.Run(UnityPlayer.fixedDeltaTime);
		// The buoy was lifted from 0 to 4.8 but stays at 6, so the clamp sets only a lower bound.
		Assert.Equal(6f, floating.transform.position.y);
	}
}
