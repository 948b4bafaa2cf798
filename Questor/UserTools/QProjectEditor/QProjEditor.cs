using System;
using System.Globalization;
using System.IO;

namespace RalnoTo.Questor.UserTools.QProjectEditor
{
	/// <summary>
	/// The project editor as its window (and the main program's database update) uses it: opens
	/// one project file, offers its four databases for replacement, and saves it. It passes on the
	/// project's dirty and progress reports and the databases' warnings.
	/// </summary>
	public class QProjEditor
	{
		#region Types

		public delegate void DirtyDelegate(bool dirty);
		public delegate void ProgressStartDelegate(object sender, ProgressParameters e);
		public delegate void ProgressMadeDelegate(object sender, ProgressParameters e);
		public delegate void ProgressCompleteDelegate(object sender, ProgressParameters e);
		public delegate void WarningDelegate(object sender, WarningParameters e);

		/// <summary>
		/// Maximum is the number of steps of a run of progress; Increment the steps done so far.
		/// </summary>
		public class ProgressParameters : EventArgs
		{
			private int _Maximum;
			private int _Increment;

			public ProgressParameters(int maximum, int increment)
			{
				_Maximum = maximum;
				_Increment = increment;
			}

			public int Maximum { get { return _Maximum; } }
			public int Increment { get { return _Increment; } }
		}

		/// <summary>
		/// A warning the user may overrule; a handler sets Cancel to stop the step warned about.
		/// </summary>
		public class WarningParameters : EventArgs
		{
			private string _Message;
			private bool _Cancel;

			public WarningParameters(string message)
			{
				_Message = message;
			}

			public string Message { get { return _Message; } }

			public bool Cancel
			{
				get { return _Cancel; }
				set { _Cancel = value; }
			}
		}

		#endregion

		#region Events

		public event DirtyDelegate DirtyEvent;
		public event ProgressStartDelegate ProgressStartEvent;
		public event ProgressMadeDelegate ProgressMadeEvent;
		public event ProgressCompleteDelegate ProgressCompleteEvent;
		public event WarningDelegate WarningEvent;

		#endregion

		private QProject _Project;
		private int _ProgressMaximum;
		private QOffshoreProcurementDatabase _OffshoreProcurement = new QOffshoreProcurementDatabase();
		private QOffshoreTechnicalDatabase _OffshoreTechnical = new QOffshoreTechnicalDatabase();
		private QOnshoreProcurementDatabase _OnshoreProcurement = new QOnshoreProcurementDatabase();
		private QOnshoreTechnicalDatabase _OnshoreTechnical = new QOnshoreTechnicalDatabase();

		public QProjEditor()
		{
			foreach (QDatabase database in Databases)
			{
				database.WarningEvent += new WarningDelegate(Database_WarningEvent);
				database.SetProperties();
			}
		}

		public QProcurementDatabase OffshoreProcurement { get { return _OffshoreProcurement; } }
		public QTechnicalDatabase OffshoreTechnical { get { return _OffshoreTechnical; } }
		public QProcurementDatabase OnshoreProcurement { get { return _OnshoreProcurement; } }
		public QTechnicalDatabase OnshoreTechnical { get { return _OnshoreTechnical; } }

		public bool IsOpen
		{
			get { return _Project != null; }
		}

		public bool IsDirty
		{
			get { return _Project != null && _Project.Dirty; }
		}

		/// <summary>
		/// The project file's name without folder and extension.
		/// </summary>
		public string ProjectName
		{
			get { return _Project == null ? string.Empty : Path.GetFileNameWithoutExtension(_Project.ProjectFileName); }
		}

		/// <summary>
		/// The version of the program that last saved the project, as text.
		/// </summary>
		public string ProjectVersion
		{
			get { return _Project == null ? string.Empty : _Project.ProjectVersionNumber.ToString(CultureInfo.InvariantCulture); }
		}

		private QDatabase[] Databases
		{
			get { return new QDatabase[] { _OffshoreProcurement, _OffshoreTechnical, _OnshoreProcurement, _OnshoreTechnical }; }
		}

		/// <summary>
		/// Closes the open project, if any, and opens the given one. If it cannot be opened no
		/// project stays open.
		/// </summary>
		public void Open(string projectFile)
		{
			Close();

			QProject project = new QProject(projectFile);
			project.ProjectIsDirty += new Dirty(Project_ProjectIsDirty);
			project.SetupProgress += new SetupProgressEventHandler(Project_SetupProgress);
			project.ProgressMade += new ProgressMadeEventhandler(Project_ProgressMade);
			project.ProgressComplete += new ProgressCompleteEventHander(Project_ProgressComplete);
			try
			{
				project.Open();
			}
			catch
			{
				project.Close();
				throw;
			}

			_Project = project;
			SetDatabases();
		}

		public void Close()
		{
			if (_Project != null)
			{
				_Project.Close();
				_Project = null;
			}
			SetDatabases();
		}

		/// <summary>
		/// Saves the project and opens it again, so its databases show what the file now holds.
		/// </summary>
		public void Save()
		{
			string projectFile = _Project.ProjectFileName;
			_Project.Save();
			Open(projectFile);
		}

		private void SetDatabases()
		{
			foreach (QDatabase database in Databases)
			{
				database.ActiveProject = _Project;
				database.SetProperties();
			}
		}

		#region Event handlers

		private void Project_ProjectIsDirty(bool dirty)
		{
			if (DirtyEvent != null)
				DirtyEvent(dirty);
		}

		private void Project_SetupProgress(object sender, QProjectProgressEventArgs args)
		{
			_ProgressMaximum = args.NumberOfItems;
			if (ProgressStartEvent != null)
				ProgressStartEvent(this, new ProgressParameters(_ProgressMaximum, 0));
		}

		private void Project_ProgressMade(object sender, QProjectProgressEventArgs args)
		{
			if (ProgressMadeEvent != null)
				ProgressMadeEvent(this, new ProgressParameters(_ProgressMaximum, args.NumberOfItems));
		}

		private void Project_ProgressComplete(object sender, QProjectProgressEventArgs args)
		{
			if (ProgressCompleteEvent != null)
				ProgressCompleteEvent(this, new ProgressParameters(_ProgressMaximum, _ProgressMaximum));
		}

		private void Database_WarningEvent(object sender, WarningParameters e)
		{
			if (WarningEvent != null)
				WarningEvent(sender, e);
		}

		#endregion
	}
}
