using System;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Event data describing the progress of a batch project export.
	/// </summary>
	internal class BatchProjectExportEventArgs : EventArgs
	{
		private string _projectPath;
		private double _pctComplete;

		#region Constructor
		/// <summary>
		/// Both values are stored as given; pctComplete is not range-checked.
		/// </summary>
		internal BatchProjectExportEventArgs(string projectPath, double pctComplete)
		{
			_projectPath = projectPath;
			_pctComplete = pctComplete;
		}
		#endregion

		#region Properties
		public string ProjectPath
		{
			get { return _projectPath; }
		}

		public double PercentageComplete
		{
			get { return _pctComplete; }
		}
		#endregion
	}
}
