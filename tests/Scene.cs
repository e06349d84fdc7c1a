using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Lays out test scenes as the editor would and runs their frames.
static class Scene
{
	public static T Add<T> (string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

	// An NGUI widget that fades with a TweenAlpha.
	public static T Widget<T> (string name) where T : Component, new()
	{
		T widget = Add<T>(name);
		widget.gameObject.AddComponent<TweenAlpha>();
		return widget;
	}

	public static float Alpha (Component widget) { return (float)Math.Round(widget.GetComponent<TweenAlpha>().value, 3); }

	public static Collider Box (GameObject owner, Vector3 position, bool isTrigger, string tag = "Untagged")
	{
		owner.tag = tag;
		owner.transform.position = position;
		Collider box = owner.AddComponent<Collider>();
		box.isTrigger = isTrigger;
		return box;
	}

	// Starts the player on the first scene; the others are empty scenes that can be loaded by name.
	public static void Play (Action build, params string[] others)
	{
		UnityPlayer.Start(new[] { ("1", build) }.Concat(others.Select(name => (name, (Action)(() => { })))).ToArray());
	}

	public static void Run (float seconds)
	{
		for (int frames = Mathf.RoundToInt(seconds / UnityPlayer.fixedDeltaTime); frames > 0; --frames) UnityPlayer.Step(UnityPlayer.fixedDeltaTime);
	}

	// A level's GameManager with its HUD widgets.
	public static GameManager Level ()
	{
		GameManager manager = Add<GameManager>("GameManager");
		manager.levelComplete = Widget<UISprite>("LevelComplete");
		manager.gameOver = Widget<UISprite>("GameOver");
		manager.pauseButton = Widget<UISprite>("PauseButton");
		manager.pausePanel = Widget<UISprite>("PausePanel");
		manager.timeLabel = Add<UILabel>("TimeLabel");
		manager.gamePlayGUI = new GameObject("GamePlayGUI");
		manager.ADD = new GameObject("ADD");
		return manager;
	}
}
