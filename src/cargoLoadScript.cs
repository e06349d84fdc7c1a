/*
 * Marks a vehicle as loaded when it enters this trigger, then updates the direction pointer and
 * activates the next objective.
 */
using UnityEngine;

public class cargoLoadScript : MonoBehaviour {
    public GameObject objDir;
    public GameObject toActivate;
    public GameObject park2;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Car")
        {
            // The vehicle's root must carry loadCargoBoxes. Checking its load flag first means
            // each vehicle is handled only once.
            if (col.transform.root.GetComponent<loadCargoBoxes>().load == false)
            {
                col.transform.root.GetComponent<loadCargoBoxes>().load = true;
                // Setting yes makes pointAtNearest leave obj1 out of its nearest search.
                objDir.GetComponent<pointAtNearest>().yes = true;
                toActivate.SetActive(true);
            }
        }
        // A vehicle tagged "Car2" follows the same path, but it activates park2 instead of
        // toActivate.
        if (col.gameObject.tag == "Car2")
        {
            if (col.transform.root.GetComponent<loadCargoBoxes>().load == false)
            {
                col.transform.root.GetComponent<loadCargoBoxes>().load = true;
                park2.SetActive(true);
                objDir.GetComponent<pointAtNearest>().yes = true;
            }
        }
    }
}
