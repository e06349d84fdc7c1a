/*
 * Runs a level's end and pause logic from static flags that other scripts set: isComplete by
 * LevelComplete, isOver by Explode or the expiring timer, and pauseTog by the pause buttons. Each
 * frame Update refreshes the timer label and takes one of three branches: complete, over, or
 * running or paused. It then plays NGUI TweenAlpha forward or in reverse to show the matching
 * panel and hide the others. Static fields outlive scene loads, so Start resets them on every
 * level load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{

	public UISprite levelComplete;
	public UISprite gameOver;
	public UISprite pauseButton;
	public UISprite pausePanel;
	public UILabel timeLabel;
	public GameObject gamePlayGUI;

	/// <summary>
	/// Hidden from the inspector, so a level always starts at the 60-second default.
	/// </summary>
	[HideInInspector]
	public float levelTimer = 60f;
	public static bool isComplete;
	public static bool isOver;
	public static bool pauseTog;
	/// <summary>
	/// Set to false once an end-of-level ad has shown, so that ad shows at most once per level
	/// load.
	/// </summary>
	public static bool once;
	public GameObject ADD;		

	void Start ()
	{
		ADD.gameObject.SetActive (false);
				
		once = true;
		pauseTog = false;
		isComplete = false;
		isOver = false;
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HZVideoAd.fetch();
			HZInterstitialAd.fetch();
	}
	
	void Update ()
	{
		
		
		timeLabel.text = "Time: " + Mathf.RoundToInt (levelTimer);
		
		// Completion counts only when not over, so a crash or timeout wins if both flags are set.
		if (isComplete && !isOver)
		{
			if (once) {
				// once is cleared only after an ad actually shows, so the check repeats every
				// frame until an ad is ready.
				if (Advertisement.IsReady()) {
					Advertisement.Show();
					once = false;
				}
			}
			gamePlayGUI.SetActive (false);
			pauseButton.GetComponent<TweenAlpha> ().PlayReverse ();
			levelComplete.GetComponent<TweenAlpha> ().PlayForward ();
			gameOver.GetComponent<TweenAlpha> ().PlayReverse ();
		}
		else if (isOver)
		{
			if (once) {
				if (HZVideoAd.isAvailable()) {
					HZVideoAd.show();
					once = false;
				}
				else if (HZInterstitialAd.isAvailable()) {
					HZInterstitialAd.show();
					once = false;
				}
			}
			gamePlayGUI.SetActive (false);
			pauseButton.GetComponent<TweenAlpha> ().PlayReverse ();
			gameOver.GetComponent<TweenAlpha> ().PlayForward ();
			levelComplete.GetComponent<TweenAlpha> ().PlayReverse ();
		}
		else
		{
			gameOver.GetComponent<TweenAlpha> ().PlayReverse ();
			levelComplete.GetComponent<TweenAlpha> ().PlayReverse ();
			if (pauseTog)
			{
				gamePlayGUI.SetActive (false);
				pauseButton.GetComponent<TweenAlpha> ().PlayReverse ();
				pausePanel.GetComponent<TweenAlpha> ().PlayForward ();
			}
			else if (!pauseTog)
			{
				// The timer counts down only while unpaused. When it reaches zero, isOver is set
				// and the game-over branch runs from the next frame.
				if (levelTimer > 0) {
					levelTimer -= Time.deltaTime;
				}
				else
				{
					isOver = true;
				}
				gamePlayGUI.SetActive (true);
				
				pausePanel.GetComponent<TweenAlpha> ().PlayReverse ();
				pauseButton.GetComponent<TweenAlpha> ().PlayForward ();
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Pausing and LevelComplete set timeScale to zero, and that value persists into the next
	/// scene, so each loader restores it first.
	/// </summary>
	public void mainMenu ()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Loading");
	}
	
	public void Restart ()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void Next ()
	{
		Time.timeScale = 1;
		// Loads the next scene by build index, e.g. index 3 leads to index 4.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	public void pauseClicked ()
	{
		ADD.gameObject.SetActive (true);
		if (Advertisement.IsReady()) {
			Advertisement.Show ();
		}
		Time.timeScale = 0;
		pauseTog = true;
	}
	
	public void resumeClicked ()
	{
		ADD.gameObject.SetActive (false);
		Time.timeScale = 1;
		pauseTog = false;
	}
}
