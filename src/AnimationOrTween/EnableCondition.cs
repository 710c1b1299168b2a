using System;

namespace AnimationOrTween
{
	/// <summary>
	/// Condition under which the objects will be enabled prior to playing the animation.
	/// </summary>

	[Serializable]
	public enum EnableCondition
	{
		/// <summary>
		/// Zero, the default, leaves disabled objects as they are.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
