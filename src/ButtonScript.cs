/*
 * Handlers for menu buttons. Five of them open store pages in the browser through
 * Application.OpenURL. PauseForSetting stops game time by setting Time.timeScale to zero, but only
 * while ControlButtonIsPressed is false. The inspector fields hold references to panels, per-truck
 * camera arrays, truck controllers and front lights, and two sprites for a light button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonScript : MonoBehaviour
{
	public GameObject CanvasObj;
	public GameObject PausePanel;
	public GameObject RCCCanvas;
	public GameObject SettingPanel;
	public GameObject QuitCanvas;
	private bool Cam1 = true;
	private bool Cam2;
	private bool Cam3;
	private bool Cam4;
	private bool Cam5;
	public GameObject[] JapaneseCamera;
	public GameObject[] RussianCamera;
	public GameObject[] KrazCamera;
	public GameObject[] MercedesCamera;
	public GameObject[] TruckControllerScript;
	public GameObject[] TruckFrontLights;
	public GameObject LightButton;
	public Sprite ClickTexture;
	public Sprite DefaultTexture;
	private bool ControlButtonIsPressed;
	
	void Awake ()
	{
	}

	
	void Start ()
	{
	}
	
	public void RateUsButton()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game1");
	}
	
	public void MoreButton()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=https://play.google.com/store/apps/details?id=com.example.game2&hl=en");
	}
	
	public void ChinchiAdd()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game2&hl=en");
	}
	
	public void DogAdd()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game3&hl=en");
	}
	
	public void RollerCoasterAdd()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game4&hl=en");
	}

	/// <summary>
	/// A time scale of zero halts physics and every deltaTime-scaled update until some other code
	/// sets it back to a nonzero value.
	/// </summary>
	void PauseForSetting ()
	{
		if (!ControlButtonIsPressed) {
			Time.timeScale = 0f;
		}
	}
}
