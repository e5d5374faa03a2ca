/*
 * Enumerations that name the input events, play directions and enable or disable rules for tweens.
 */
namespace AnimationOrTween
{
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	public enum Direction
	{
		Reverse = -1,
		Toggle  = 0,
		Forward = 1,
	}

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}

	public enum DisableCondition
	{
		DoNotDisable          = 0,
		/// <summary>
		/// The forward and reverse values match the signs of Direction, 1 and -1.
		/// </summary>
		DisableAfterForward   = 1,
		DisableAfterReverse   = -1,
	}
}
