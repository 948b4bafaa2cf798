/*
 * Decides whether two data rows can be graphed together, and which projects must be left out.
 * Validate first rejects a pair where either row has more than one distinct unit. It then collects
 * the projects missing an X or a Y value, and fails only when no project keeps both; otherwise it
 * lists the omitted titles as a warning. GraphDataManager.GetSeries reads CanProceedWithGraph,
 * Message and OmitedSummaries from the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalnoTo.Questor.ProjectViewer
{
	public class GraphDataSeriesValidator
	{
		IList<ProjectSummary> _summaries;

		public GraphDataSeriesValidator(IList<ProjectSummary> summaries)
		{
			_summaries = summaries;
		}


		private bool CheckForDifferentUnits(GraphData dataX, GraphData dataY)
		{
			// An empty Units array, as currency rows have, or an all-null one counts as at most
			// one unit.
			return dataX.Units.Distinct().Count() <= 1
				&& dataY.Units.Distinct().Count() <= 1;
		}


		private bool CheckForEmptyValues(GraphData dataX, GraphData dataY, out IList<ProjectSummary> omittedSummaries)
		{
			// Both rows' Values are indexed by summary position, so each needs at least
			// _summaries.Count entries.
			omittedSummaries =
				Enumerable.Range(0, _summaries.Count)
				.Where(i => !dataX.Values[i].HasValue || !dataY.Values[i].HasValue)
				.Select(i => _summaries[i])
				.ToList();

			return omittedSummaries.Count == 0;
		}
		private string GetSeriesName(GraphData dataX, GraphData dataY)
		{
			return string.Format("X Axis: '{0}'{2}Y Axis: '{1}'{2}",
						dataX.DisplayName, dataY.DisplayName, System.Environment.NewLine);
		}


		public GraphDataSeriesValidationResult Validate(GraphData dataX, GraphData dataY)
		{
			GraphDataSeriesValidationResult gdvr = new GraphDataSeriesValidationResult() { CanProceedWithGraph = true };
			string seriesName = GetSeriesName(dataX, dataY);


			if (!CheckForDifferentUnits(dataX, dataY))
			{
				gdvr.CanProceedWithGraph = false;
				gdvr.Message = string.Format("Cannot graph \n{0}{1}",
								seriesName, "There are values with different units in the Y Axis value set.");
				return gdvr;
			}

			IList<ProjectSummary> omittedSummaries;
			// Checking empty values
			if (!CheckForEmptyValues(dataX, dataY, out omittedSummaries))
			{
				// An empty value cannot be ommited, display a message
				if (_summaries.Count - omittedSummaries.Count < 1)
				{
					gdvr.CanProceedWithGraph = false;
					gdvr.Message = string.Format("Cannot graph\n{0} At least 2 projects should have both \"{1}\" and \"{2}\" values.",
								seriesName, dataX.Name, dataY.Name);
					return gdvr;
				}

				// Some values are empty and can be omitted to draw the graph, display a warning
				int omitedCount = Environment.NewLine.Length; // count of extra symbols to omit
				gdvr.OmitedSummaries = omittedSummaries;
				StringBuilder message =
					new StringBuilder(seriesName)
					.AppendLine("The following projects have blank values and will be omitted:");

				foreach (ProjectSummary s in omittedSummaries)
				{
					message.Append("    ").Append(s.Title).Append(Environment.NewLine);
				}

				message.Remove(message.Length - omitedCount, omitedCount);
				gdvr.Message = message.ToString();
			}

			return gdvr;
		}
	}



	public class GraphDataSeriesValidationResult
	{
		public GraphDataSeriesValidationResult()
		{
			// Starts empty so callers can call Contains even when nothing was omitted.
			OmitedSummaries = new List<ProjectSummary>();
		}

		public bool CanProceedWithGraph { get; set; }
		public string Message { get; set; }
		public IList<ProjectSummary> OmitedSummaries { get; set; }
	}
}
