// Stand-in for the Standard Assets car controller: drives its car along its own forward axis and turns it while it moves.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
		public float maxSpeed = 20f;
		public float maxReverseSpeed = 5f;
		public float acceleration = 10f;
		// Degrees per second at full steering and full speed.
		public float turnRate = 60f;
		public float speed;

		// steering -1..1, accel 0..1, footbrake -1..0 (slows the car, then backs it up), handbrake 0..1.
		public void Move (float steering, float accel, float footbrake, float handbrake)
		{
			steering = Mathf.Clamp(steering, -1f, 1f);
			accel = Mathf.Clamp(accel, 0f, 1f);
			footbrake = Mathf.Clamp(footbrake, -1f, 0f);
			speed = Mathf.Clamp(speed + (accel + footbrake) * acceleration * Time.deltaTime, -maxReverseSpeed, maxSpeed);
			speed = Mathf.Lerp(speed, 0f, Mathf.Clamp(handbrake, 0f, 1f));
			transform.Rotate(Vector3.up * (steering * turnRate * speed / maxSpeed * Time.deltaTime));
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
		}
	}

	public class CarAudio : MonoBehaviour { }
}
