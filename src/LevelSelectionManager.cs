/*
 * Shows each of levels 2 to 9 as unlocked or locked, based on the PlayerPrefs keys that
 * LevelComplete writes. Each key L0n controls two objects: L0n is active when the level is
 * unlocked, and L0nL is active otherwise, so exactly one of the pair is visible. Update polls the
 * keys every frame, so a newly written key shows without reloading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectionManager : MonoBehaviour {


	/// <summary>
	/// Not toggled here.
	/// </summary>
	public GameObject L01;


	public GameObject L02;	
	public GameObject L03;
	public GameObject L04;
	public GameObject L05;
	public GameObject L06;
	public GameObject L07;
	public GameObject L08;
	public GameObject L09;


	/// <summary>
	/// Objects shown in place of the matching level objects while a level is still locked.
	/// </summary>
	public GameObject L02L;	
	public GameObject L03L;
	public GameObject L04L;
	public GameObject L05L;
	public GameObject L06L;
	public GameObject L07L;
	public GameObject L08L;
	public GameObject L09L;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetInt returns 0 for a missing key, so on a fresh install every level from 2 to 9 shows
		// as locked.
		if(PlayerPrefs.GetInt("L02") == 1)
		{
			L02.SetActive(true);
			L02L.SetActive(false);
		}
		else
		{
			L02.SetActive(false);
			L02L.SetActive(true);
		}if(PlayerPrefs.GetInt("L03") == 1)
		{
			L03.SetActive(true);
			L03L.SetActive(false);
		}
		else
		{
			L03.SetActive(false);
			L03L.SetActive(true);
		}if(PlayerPrefs.GetInt("L04") == 1)
		{
			L04.SetActive(true);
			L04L.SetActive(false);
		}
		else
		{
			L04.SetActive(false);
			L04L.SetActive(true);
		}if(PlayerPrefs.GetInt("L05") == 1)
		{
			L05.SetActive(true);
			L05L.SetActive(false);
		}
		else
		{
			L05.SetActive(false);
			L05L.SetActive(true);
		}if(PlayerPrefs.GetInt("L06") == 1)
		{
			L06.SetActive(true);
			L06L.SetActive(false);
		}
		else
		{
			L06.SetActive(false);
			L06L.SetActive(true);
		}if(PlayerPrefs.GetInt("L07") == 1)
		{
			L07.SetActive(true);
			L07L.SetActive(false);
		}
		else
		{
			L07.SetActive(false);
			L07L.SetActive(true);
		}if(PlayerPrefs.GetInt("L08") == 1)
		{
			L08.SetActive(true);
			L08L.SetActive(false);
		}
		else
		{
			L08.SetActive(false);
			L08L.SetActive(true);
		}if(PlayerPrefs.GetInt("L09") == 1)
		{
			L09.SetActive(true);
			L09L.SetActive(false);
		}
		else
		{
			L09.SetActive(false);
			L09L.SetActive(true);
		}
	}
}
