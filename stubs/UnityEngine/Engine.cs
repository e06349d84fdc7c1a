// Stand-in for the rest of the UnityEngine API the scripts call: time, input, prefs, levels, GUI, audio, animation and colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		// Scaled by timeScale; inside FixedUpdate it is the fixed step.
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		// Scaled seconds since the game started.
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
		public static void LogWarning (object message) { Console.WriteLine("Warning: " + message); }
	}

	// Kept in memory for as long as the player runs.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public enum KeyCode { None = 0, A = 97 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount { get { return UnityPlayer.touches.Count; } }
		public static Touch GetTouch (int index) { return UnityPlayer.touches[index]; }
		public static bool GetKeyDown (KeyCode key) { return UnityPlayer.keysDown.Contains(key); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel (string name) { LoadLevel(UnityPlayer.scenes.FindIndex(s => s.name == name)); }

		public static void LoadLevel (int index)
		{
			if (index < 0 || index >= UnityPlayer.scenes.Count) Debug.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
			else UnityPlayer.pendingLevel = index;
		}

		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit () { Console.WriteLine("Application.Quit"); }
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static void Label (Rect position, string text, GUIStyle style) { UnityPlayer.labels.Add(text); }
	}

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public float pitch = 1f;
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		// Nothing is drawn here, so playing a clip only makes its state.
		public bool Play (string animation) { return this[animation] != null; }
	}

	// An axis-aligned box of the given size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public class HideInInspector : Attribute { }
}
