/*
 * Hands control from one vehicle to another when a "Car" enters this trigger.
 */
using UnityEngine;

public class carParkScript : MonoBehaviour {


    public GameObject car1;
    public GameObject park2;
    public GameObject car2;
    public GameObject camFollow;
    public GameObject carCam;
    public GameObject direction;
    public bool shiftTog;
    public float shiftTimer;
	// Use this for initialization
	void Start ()
    {
        // car1 is looked up by name here, which replaces any value set in the inspector.
        car1 = GameObject.Find("kipplader");
        shiftTimer = 2.0f;

        shiftTog = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // While the handoff is pending, car1's controllers are disabled on every frame, and the
        // 2-second timer counts down.
        if (shiftTog)
        {
            car1.GetComponent<UnityStandardAssets.Vehicles.Car.UserCarController>().enabled =false;
            car1.GetComponent<UnityStandardAssets.Vehicles.Car.CarController>().enabled = false;
            shiftTimer -= Time.deltaTime;
            // When the timer runs out, car2 is enabled and the camera follows camFollow. The
            // pointer goes back to counting obj1 and will point at park2 once objectives are done.
            // This object is then deactivated, which stops further updates and ensures the handoff
            // runs only once.
            if (shiftTimer <= 0.0f)
            {
                car2.GetComponent<UnityStandardAssets.Vehicles.Car.CarController>().enabled = true;
                car2.GetComponent<UnityStandardAssets.Vehicles.Car.UserCarController>().enabled = true;
                car2.GetComponent<UnityStandardAssets.Vehicles.Car.CarAudio>().enabled = true;
                carCam.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().target = camFollow.transform;
                direction.GetComponent<pointAtNearest>().yes = false;
                direction.GetComponent<pointAtNearest>().objComplete = park2;
                this.gameObject.SetActive(false);
	       
            }
	    }
	}
    /// <summary>
    /// Only objects tagged "Car" start the handoff. Any other collider is ignored.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Car")
        {
            shiftTog = true;
        }
    }
}
