/*
 * Flies a helicopter from touch controls. After engineStartButton is pressed, FixedUpdate spins
 * both rotors while rotarSpeed climbs by 2 per step. Past 1000 it sets canFly, and from then on
 * the joystick moves root up and down. The dPad builds pitch (fwdRotate) and roll (sideRotate),
 * which tilt the body, turn root and drive it forward. Update mutes the audio while the game is
 * paused or complete.
 */
using UnityEngine;

using TouchControlsKit;

public class HeliController : MonoBehaviour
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
	public AudioSource audio;
	public UISprite engineStartSprite;


	// Use this for initialization
	void Start ()
	{
		canFly = false;
		engineStart = false;
		rotarSpeed = 1f;
		fwdRotate = 0f;
	}

	public void engineStartButton ()
	{
		engineStart = true;
	}	

	// Update is called once per frame
	void Update ()
	{
		if (GameManager.pauseTog || GameManager.isComplete) 
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
	}

	void FixedUpdate () {
		// The audio pitch follows rotor speed, rising from 0.001 at the start value of 1 to about
		// 1 at full speed.
		audio.pitch = rotarSpeed / 1000;
		if (engineStart) {
			engineStartSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			if (!canFly) {
				rotar1.transform.Rotate (Vector3.up * rotarSpeed * Time.deltaTime);
				rotar2.transform.Rotate (Vector3.up * rotarSpeed * Time.deltaTime);
				// Speed climbs to 1001 after about 500 steps. Until then the rotors spin only
				// here, and afterwards only in the canFly block.
				if (rotarSpeed <= 1000) {
					rotarSpeed += 2;
				} else {
					canFly = true;
				}
			}
		}
		if (canFly) {
			if (InputManager.GetAxis ("dPad", "Vertical") == 0) {
				if (fwdRotate != 0) {
					// When the dPad is released, the angle eases toward zero by a fraction of
					// 0.5*deltaTime per step instead of snapping back.
					fwdRotate = Mathf.Lerp (fwdRotate, 0, 0.5f * Time.deltaTime);
				}
			}
			if (InputManager.GetAxis ("dPad", "Horizontal") == 0) {
				if (sideRotate != 0) {
					sideRotate = Mathf.Lerp (sideRotate, 0, 0.5f * Time.deltaTime);
				}
			}
			
			
			
			rotar1.transform.Rotate (Vector3.up * rotarSpeed * Time.deltaTime);
			rotar2.transform.Rotate (Vector3.up * rotarSpeed * Time.deltaTime);
			root.transform.Translate (Vector3.up * InputManager.GetAxis ("joyStick", "Vertical") * 20f * Time.deltaTime);
			fwdRotate += InputManager.GetAxis ("dPad", "Vertical") / 10;
			
			sideRotate += InputManager.GetAxis ("dPad", "Horizontal") / 5;
			
			// Wraps angles above 180 into the negative range before clamping pitch to ±15 and roll
			// to ±20.
			if (fwdRotate > 180) {
				fwdRotate = fwdRotate - 360;
			}
			if (sideRotate > 180) {
				sideRotate = sideRotate - 360;
			}
			sideRotate = Mathf.Clamp (sideRotate, -20, 20);
			fwdRotate = Mathf.Clamp (fwdRotate, -15, 15);
			this.transform.eulerAngles = new Vector3 (fwdRotate, this.transform.eulerAngles.y, this.transform.eulerAngles.z);
			
			// Turns by sideRotate/50 degrees per step and rolls by -sideRotate. For example, a
			// sideRotate of 20 gives 0.4 degrees of yaw per step and -20 degrees of roll.
			root.transform.eulerAngles = new Vector3 (root.transform.eulerAngles.x, root.transform.eulerAngles.y + sideRotate / 50, -sideRotate);
			// Forward speed is 3*fwdRotate units per second, so full pitch of 15 gives 45 units
			// per second, and negative pitch moves backward.
			root.transform.Translate (Vector3.forward * 3 * fwdRotate * Time.deltaTime, Space.Self);
			
		}
	}
}
