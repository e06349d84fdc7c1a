using UnityEngine;

public class ManagerScript : MonoBehaviour {

	/// <summary>
	/// Not the same flag as GameManager.isComplete; only Start here resets it.
	/// </summary>
	public static bool isComplete;
	// Use this for initialization
	void Start () 
	{
		isComplete = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
