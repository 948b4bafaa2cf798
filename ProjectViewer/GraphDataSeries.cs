
/*
 * Holds one X-Y series: the axis names, the units and the per-project points built by
 * GraphDataManager.GetSeries. TitleX and TitleY add the unit after a comma only when it is
 * non-empty, for example "Total CAPEX, Millions $".
 */
namespace RalnoTo.Questor.ProjectViewer
{
	/// <summary>
	/// Represents points on X-Y axis - each for a single project
	/// </summary>
	public sealed class GraphDataSeries
	{
		public GraphDataSeries(string nameX, string nameY, string unitX, string unitY, SummaryPoint[] points)
		{
			this.Points = points;
			this.NameX = nameX;
			this.NameY = nameY;
			this.UnitX = unitX;
			this.UnitY = unitY;
		}

		public SummaryPoint[] Points
		{ get; private set; }

		public string NameX
		{ get; private set; }
		public string NameY
		{ get; private set; }
		public string UnitX
		{ get; private set; }
		public string UnitY
		{ get; private set; }

		public string TitleX
		{
			get
			{
				string txt = NameX;
				if (!string.IsNullOrEmpty(UnitX)) txt += ", " + UnitX;
				return txt;
			}
		}

		public string TitleY
		{
			get
			{
				string txt = NameY;
				if (!string.IsNullOrEmpty(UnitY)) txt += ", " + UnitY;
				return txt;
			}
		}
	}
}
