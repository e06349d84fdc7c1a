/*
 * When this object hits anything tagged Terrain, it destroys itself, spawns the explosion and a
 * second prefab at its pose, and sets GameManager.isOver.
 */
using UnityEngine;

public class Explode : MonoBehaviour {

	public GameObject explosion;
	public GameObject prefabToInst;
	public bool destroyed;

	// Use this for initialization
	void Start () 
	{
		destroyed = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnCollisionEnter (Collision col)
	{
		
		
		if (col.gameObject.tag == "Terrain")
		{
			// Destroy takes effect at the end of the frame, so the two Instantiate calls below can
			// still read this transform.
			Destroy (this.gameObject);
			Instantiate (explosion, this.transform.position, this.transform.rotation);
			Instantiate (prefabToInst, this.transform.position, this.transform.rotation);
			GameManager.isOver = true;
		}
		
	}
}
