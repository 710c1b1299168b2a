namespace AnimationOrTween
{
	/// <summary>
	/// Animation direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward share their signs with DisableCondition values.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
