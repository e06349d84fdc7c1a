using UnityEngine;

public class clamp : MonoBehaviour {


    public Transform boat;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Keeps this object from ever sinking below height 4.8.
	    if (transform.position.y <4.8f)
        {   print("sdl");
            this.transform.position = new Vector3(transform.position.x,4.8f,transform.position.z);
        
        }
	}
   
}
