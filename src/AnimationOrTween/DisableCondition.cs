using System;

namespace AnimationOrTween
{
	/// <summary>
	/// Condition under which the objects will be disabled.
	/// </summary>

	[Serializable]
	public enum DisableCondition
	{
		/// <summary>
		/// Negative means reverse; positive forward, matching the Direction values.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
