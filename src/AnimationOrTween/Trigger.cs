using UnityEngine;
namespace AnimationOrTween {
	/// <summary>
	/// Helper class containing all the basic actions that can trigger some kind of a response from an object.
	/// </summary>

	public enum Trigger
	{
		OnClick,          // Ex.: NGUI's event listener component. Adding a tween to the same object as it would work like iOS's UIButton
		OnHover,          // Toggle on/off based on whether the mouse is over the collider
		OnPress,          // Toggle on/off based on whether the mouse is pressed down on this object
		OnHoverTrue,      // Play only when the mouse hovers over the collider
		OnHoverFalse,     // Play only when the mouse stops hovering over the collider
		OnPressTrue,      // Play only when the mouse presses down on this object
		OnPressFalse,     // Play only when the mouse releases a press on this object
		/// <summary>
		/// OnActivate plays from either toggle state, while OnActivateTrue and OnActivateFalse each
		/// play for one state only.
		/// </summary>
		OnActivate,       // Play when NGUIToggle component is enabled
		OnActivateTrue,   // Play when NGUIToggle component is enabled
		OnActivateFalse,  // Play when NGUIToggle component is disabled
		/// <summary>
		/// Plays on a double click of the object.
		/// </summary>
		OnDoubleClick,
		OnSelect,         // Toggle on/off based on whether the UIToggle component is active
		OnSelectTrue,     // Play when UIToggle is active
		OnSelectFalse,    // Play when UIToggle is no longer active
	}
}
