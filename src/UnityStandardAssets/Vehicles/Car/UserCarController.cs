/*
 * Drives the car controller on the same object from touch input and mutes its audio while the game
 * is paused.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

namespace UnityStandardAssets.Vehicles.Car
{
    public class UserCarController : MonoBehaviour
{
        private CarController m_Car; // the car controller we want to use
    public AudioSource[] audios;

        private void Awake()
        {
            // get the car controller
            m_Car = GetComponent<CarController>();
        }


        /// <summary>
        /// Steering comes from the "Steer" control. The "carJoyStick" horizontal axis is passed as
        /// both the accelerate and footbrake arguments, with the handbrake at zero, so a single
        /// stick both speeds up and brakes.
        /// </summary>
        private void FixedUpdate()
        {
            // pass the input to the car!
            float h = TouchControlsKit.InputManager.GetAxis("Steer", "Horizontal");
            float v = TouchControlsKit.InputManager.GetAxis("carJoyStick", "Horizontal");
        m_Car.Move(h, v, v, 0f);
        print(" h " + h + " v " + v);
        }

    /// <summary>
    /// Runs every frame, so the mute state follows GameManager.pauseTog as soon as it changes.
    /// </summary>
    void Update()
    {
        if (GameManager.pauseTog)
        {
            
            SoundMute(true);
        
        }
        else
        {
            SoundMute(false);
        
        }

    }
    /// <summary>
    /// Mutes or unmutes every AudioSource found on this object at the time of the call.
    /// </summary>
    public void SoundMute(bool mute)
    {
        if (mute)
        {
            foreach (AudioSource audio in GetComponents<AudioSource>())
            {
                audio.mute = true;
               
            }
        
        }
        else
        {
            foreach (AudioSource audio in GetComponents<AudioSource>())
            {
                audio.mute = false;

            }
        }
    }

}
}
