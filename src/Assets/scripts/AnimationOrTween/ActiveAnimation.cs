using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Enum used to determine what to do when the disable condition is met.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The signed values match Direction: -1 for reverse, 1 for forward, 0 for neither.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Enum used to determine whether to do something or not.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}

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

	/// <summary>
	/// Toggle is zero, between the two signed directions.
	/// </summary>
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
