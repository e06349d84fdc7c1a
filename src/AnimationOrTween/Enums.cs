namespace AnimationOrTween {
	/// <summary>
	/// Whether the animation will be played forward, backwards, or toggled based on its current direction.
	/// </summary>

	public enum Direction
	{
		Reverse = -1, // Play the animation backward
		Toggle =  0,  // Toggle based on the animation's current state
		Forward = 1,  // Play the animation forward
	}

	/// <summary>
	/// When an animation is finished, we can specify if we want to disable some relevant object.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,  // If playing backwards, disable this script after the animation completes
		DoNotDisable = 0,          // Do not disable the script after the animation completes
		DisableAfterForward = 1,   // If playing forward, disable this script after the animation completes
	}

	/// <summary>
	/// Since Unity 3.5 animations don't work on disabled scripts, there is now a distinction
	/// as to what objects should be activated before the animation is played.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,            // Don't enable anything before playing the animation
		EnableThenPlay = 1,       // Enable the object(s) that will play the animation at this point before playing it
		IgnoreDisabledState = 2,  // Play the animation even if the object/script is disabled (animation will be visible if renderer is enabled)
	}
}
