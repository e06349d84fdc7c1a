/*
 * A trigger volume that ends a level. When a collider tagged for an enabled vehicle type (car,
 * heli or boat) enters, trig starts a two-second countdown. When the countdown runs out, the game
 * freezes, GameManager.isComplete is set, and a PlayerPrefs key chosen by scene name unlocks the
 * next level. OnGUI scales the IMGUI matrix to a 1280x800 reference size.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;

public class LevelComplete : MonoBehaviour
{



	public GUIStyle nextS;
	public Rect nextR;
	public bool car;
	public bool heli;
	public bool boat;
	private float native_width = 1280;
	private float native_height = 800;
	public static bool isComplete;
	private float timer = 2;
	private bool trig;

	void Start ()
	{
		isComplete = false;
		trig = false;
	}

	void Update ()
	{
		if (trig) {
			timer -= Time.deltaTime;
			// With timeScale at zero the timer stops moving, so this block reruns every frame and
			// rewrites the same keys.
			if (timer <= 0) {
				Time.timeScale = 0;
				GameManager.isComplete = true;
				// Scene "1" unlocks "L02", and so on through scene "8", which unlocks "L09". Any
				// other scene name unlocks nothing.
				if (Application.loadedLevelName == "1") {
					PlayerPrefs.SetInt ("L02", 1);
				}
				if (Application.loadedLevelName == "2") {
					PlayerPrefs.SetInt ("L03", 1);
				}
				if (Application.loadedLevelName == "3") {
					PlayerPrefs.SetInt ("L04", 1);
				}
				if (Application.loadedLevelName == "4") {
					PlayerPrefs.SetInt ("L05", 1);
				}
				if (Application.loadedLevelName == "5") {
					PlayerPrefs.SetInt ("L06", 1);
				}
				if (Application.loadedLevelName == "6") {
					PlayerPrefs.SetInt ("L07", 1);
				}
				if (Application.loadedLevelName == "7") {
					PlayerPrefs.SetInt ("L08", 1);
				}
				if (Application.loadedLevelName == "8") {
					PlayerPrefs.SetInt ("L09", 1);
				}
			}
		}
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Car2" && car) {

			trig = true;
			
		}
		else if (col.gameObject.tag == "Heli" && heli) {

			trig = true;
		}
		else if (col.gameObject.tag == "Boat" && boat) {

			trig = true;
		}
	}
	
	void OnGUI ()
	{
		// For example, a 1920x1200 screen gives a scale of 1.5 on both axes.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1f));
	}

}
