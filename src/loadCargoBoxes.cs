using UnityEngine;

public class loadCargoBoxes : MonoBehaviour {

    public bool load;
	// Use this for initialization
	void Start () {
        load = false;
	}
	
    public GameObject Boxes;
	// Update is called once per frame
	void Update ()
    {
        // Re-activates the boxes whenever they get disabled while loaded.
        if (load == true && !Boxes.activeInHierarchy)
        {

            Boxes.SetActive(true);
        }
    }
}
