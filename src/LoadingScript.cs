using UnityEngine;

public class LoadingScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {

        // Resets time scale in case a previous scene left the game paused at zero, which would
        // also stall the Invoke below.
        Time.timeScale = 1.0f;
        // The menu loads after a fixed nine seconds regardless of whether the ad has finished.
        Invoke("LoadLevel", 9.0f);	
	}
	
	// Update is called once per frame
	void Update ()
    {
        Time.timeScale = 1.0f;

	}
    void LoadLevel()
    {
        Time.timeScale = 1.0f;
        // The interstitial is requested just before the scene switch, so it is shown over the menu
        // load.
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel("MainMenu");
    }
}
