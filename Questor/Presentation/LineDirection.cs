namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The way an <see cref="RalnoTo.Questor.Presentation.ArrowLine"/> runs through its client area:
	/// straight across, straight down, or a right angle from the top or bottom edge to the left or
	/// right edge.
	/// </summary>
	public enum LineDirection
	{
		Horizontal,
		Vertical,
		RightAngleTopLeft,
		RightAngleTopRight,
		RightAngleBottomLeft,
		RightAngleBottomRight
	}
}
