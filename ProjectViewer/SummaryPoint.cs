/*
 * Holds one project's point on a graph, with its name and position ID. ToolTip shows X and Y to
 * three decimals, so 1.23456 appears as 1.235.
 */
namespace RalnoTo.Questor.ProjectViewer
{
	public class SummaryPoint
	{
		public double X
		{ get; private set; }
		public double Y
		{ get; private set; }
		public string ProjectName
		{ get; private set; }
		public string ID
		{ get; private set; }

		public SummaryPoint(double x, double y, string projectName, string id)
		{
			X = x;
			Y = y;
			ProjectName = projectName;
			ID = id;
		}

		public string ToolTip
		{
			get
			{
				return string.Format("{0}\nX={1:F3}\nY={2:F3}", ProjectName, X, Y);
			}
		}
	}
}
