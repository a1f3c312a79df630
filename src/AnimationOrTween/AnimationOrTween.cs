using UnityEngine;

namespace AnimationOrTween
{
	public enum Trigger
	{
		OnClick,				// User clicks the object
		OnHover,				// Cursor hovers over the object
		OnPress,				// Being pressed
		OnHoverTrue,			// Cursor is currently hovering
		OnHoverFalse,			// Cursor is not hovering
		OnPressTrue,			// Cursor is pressed
		OnPressFalse,			// Cursor has released the press
		OnActivate,				// Object was activated by the button (only allows enable/disable)
		OnActivateTrue,			// OnActivate(true)
		OnActivateFalse,		// OnActivate(false)
		OnDoubleClick,			// Used to trigger events on double-click detection
		OnSelect,				// Triggered on selection event that was forwarded by a script
		OnSelectTrue,			// OnSelect(true), so said selection event
		OnSelectFalse,			// OnSelect(false), so said unselection event
	};

	public enum Direction
	{
		/// <summary>
		/// The values -1, 0 and 1 can be used directly as a sign for play direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	
	public enum EnableCondition
	{
		DoNothing = 0,			// Do not enable the object if the button is clicked
		EnableThenPlay = 1,		// Enable the object if it's not enabled already
	}
	
	public enum DisableCondition
	{
		/// <summary>
		/// Values match Direction: -1 after reverse, 1 after forward.
		/// </summary>
		DisableAfterReverse = -1,	// Disable the object after the animation plays in reverse
		DoNotDisable = 0,			// Don't disable the object after the animation finishes
		DisableAfterForward = 1,	// Disable the object after animation plays forward
	}
}
