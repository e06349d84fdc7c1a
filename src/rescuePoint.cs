/*
 * Counts down a rescue timer while a "Boat" stays inside this trigger and shows the remaining time
 * on screen. When the timer reaches zero, it activates activateObject and destroys itself.
 */
using UnityEngine;

public class rescuePoint : MonoBehaviour {

    public GUIStyle timerS;
    public Rect timerR;
    public GameObject activateObject;
    public GameObject destObject;
    private float native_width = 1280;
    private float native_height = 800;
    public float timer = 5;
    public bool Toggle;

	// Use this for initialization
	void Start () {
        Toggle = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (Toggle == true)
        {
            // Leaving the trigger pauses the countdown without resetting it, so time already spent
            // still counts.
            if (timer > 0)
            {
                timer -= Time.deltaTime;
            
            }
            else if (timer <= 0 && activateObject.activeInHierarchy == false)
            {
                activateObject.SetActive(true);
                Destroy(this.gameObject);
            }
        }
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Boat")
        {
            Toggle = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Boat")
        {
            Toggle = false;
        }
    }
    void OnGUI()
    {
        // The GUI is scaled from a 1280×800 layout. On a 1920×1200 screen, both factors are 1.5,
        // so timerR and its text scale along with the screen.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,
   new Vector3(rx, ry, 1.0f));
        if (Toggle == true)
        {
            // The displayed seconds are rounded, so 4.6 remaining shows as 5.
            GUI.Label(timerR, "Time to Rescue: " + Mathf.RoundToInt(timer), timerS);
        
        }
    }
}
