/*
 * Moves a boat from touch input. Update only records the engine-start button. FixedUpdate builds
 * up two rotation values from the joystick and steering axes, lets them drift back toward zero
 * when there is no input, and clamps them. It then uses those values to pitch this object, yaw and
 * roll the root object, move the root forward, and set the wave animation speed.
 */
using UnityEngine;

public class boatControl : MonoBehaviour
{
    public GameObject rotar1;
    public GameObject rotar2;
    public float rotarSpeed;
    public bool engineStart;
    public bool canFly;
    public float throttle;
    public float fwdRotate;
    public float sideRotate;
    public GameObject root;
    public float originalX;
    private float originalY;
    private float originalZ;

    /// <summary>
    /// Records the starting angles, allows movement and resets forward pitch, so the boat begins at
    /// rest.
    /// </summary>
    private void Start()
    {
        originalX = this.transform.eulerAngles.x;
        originalY = this.transform.eulerAngles.y;
        originalZ = this.transform.eulerAngles.z;
        this.canFly = true;
        this.engineStart = false;
        this.rotarSpeed = 1f;
        this.fwdRotate = 0f;
    }


    private void Update()
    {
     

        if (TouchControlsKit.InputManager.GetButton("EngineStart"))
        {
            this.engineStart = true;
        }
    }

    private void FixedUpdate()
    {
        if (this.canFly)
        {
            

            this.GetComponent<Animation>().Play("waveAnim");

            // Wave playback speeds up with forward pitch. At the maximum fwdRotate of 3, the speed
            // is 4.
            this.GetComponent<Animation>()["waveAnim"].speed = this.fwdRotate + 1f;
                // With no vertical input, fwdRotate eases toward zero by a deltaTime fraction each
                // step, so the boat slows down on its own.
                if (TouchControlsKit.InputManager.GetAxis("joyStick", "Vertical") == 0f && this.fwdRotate != 0f)
                {
                    this.fwdRotate = Mathf.Lerp(this.fwdRotate, 0f, 1f * Time.deltaTime);
                }
                if (TouchControlsKit.InputManager.GetAxis("Steer", "Horizontal") == 0f && this.sideRotate != 0f)
                {
                    this.sideRotate = Mathf.Lerp(this.sideRotate, 0f, 1f * Time.deltaTime);
                }
                // Input accumulates each step: full stick adds 0.1 to pitch and full steering adds
                // 0.2 to side roll.
                this.fwdRotate += TouchControlsKit.InputManager.GetAxis("joyStick", "Vertical") / 10f;
                this.sideRotate += TouchControlsKit.InputManager.GetAxis("Steer", "Horizontal") / 5f;
                if (this.fwdRotate > 180f)
                {
                    this.fwdRotate -= 360f;
                }
                if (this.sideRotate > 180f)
                {
                    this.sideRotate -= 360f;
                }
                // Side roll stays within ±5 and forward pitch within -0.3 to 3, which also limits
                // turn rate and speed.
                this.sideRotate = Mathf.Clamp(this.sideRotate, -5f, 5f);
                this.fwdRotate = Mathf.Clamp(this.fwdRotate, -0.3f, 3f);
                this.transform.eulerAngles = new Vector3(-this.fwdRotate, this.transform.eulerAngles.y, this.transform.eulerAngles.z);
                // Yaw grows by sideRotate/15 each step, so full roll of 5 turns the root by one
                // third of a degree per fixed step. The root is also rolled opposite to
                // sideRotate.
                this.root.transform.eulerAngles = new Vector3(this.root.transform.eulerAngles.x, this.root.transform.eulerAngles.y + this.sideRotate / 15f, -this.sideRotate);
                // Forward travel is 4 × fwdRotate units per second along the root's own forward
                // axis, for example 12 units per second at full pitch.
                this.root.transform.Translate(Vector3.forward * 4f * this.fwdRotate * Time.deltaTime, Space.Self);
            
            
        }
    }
}
