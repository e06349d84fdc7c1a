/*
 * Makes this object trail a target's position and rotation with smoothing, and restores normal
 * time scale when it starts.
 */
using UnityEngine;

public class camFollow : MonoBehaviour {
    public Transform target;
    public float rotDamp = 3.0f;
    public float heightDamp = 3.0f;

    void Start()
    {
        Time.timeScale = 1.0f;
    }
    void FixedUpdate()
    {
        // Each step closes a fraction damp × deltaTime of the remaining gap. With a damp of 3 and
        // a 0.02 step, that is 6%.
        transform.position = Vector3.Lerp(transform.position,target.position, heightDamp *Time.deltaTime);
        transform.rotation = Quaternion.Lerp(transform.rotation,target.rotation, rotDamp * Time.deltaTime);
    }
}
