using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// This class provides functionality for accessing summary stored within Questor 10 project .qpr files.
    /// </summary>
    public sealed class ProjectSummaryManager
    {
        private const String _projectSummaryFileName = "qprojectsummary.xml";
        private const String _projectXmlFileName = "q8project.xml";
        private const String _unitsFileName = "units.xml";

        private const String _projectDefaultsDatabaseFileName = "QUESTOR8ProjectDefaults.mdb";
        private const String _techGlobalDatabaseFileName = "TechGlobal.mdb";

        // Signalled once the worker thread has set the working directory and database readers.
        private static readonly ManualResetEvent _readersReady = new ManualResetEvent(false);

        /// <summary>
        /// Created on first use of the type, which also queues the database reader setup.
        /// </summary>
        private static readonly ProjectSummaryManager _instance = new ProjectSummaryManager();
        private List<ProjectSummary> _summaries = new List<ProjectSummary>();

        private UnitSetInfo _defaultUnitSetInfo;

        // Used to lock threads to avoid exposing DLL API that is NOT threadsafe.
        private static object _locker = new object();

        /// <summary>
        /// This event is raised to report on progress (of type <see cref="ReportProgressCallback"/>)
        /// </summary>
        public static event ReportProgressCallback ProgressChanged;


        /// <summary>
        /// Gets the singleton instance of <see cref="ProjectSummaryManager"/>
        /// </summary>
        public static ProjectSummaryManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Gets/sets the default unit set.
        /// setting this loads the new unit set and tells every loaded project summary to change its default unit set.
        /// </summary>
        public UnitSetInfo DefaultUnitSetInfo
        {
            get { return _defaultUnitSetInfo; }
            set
            {
                // Assigning the current value does nothing. The value must not be null, because
                // IsDefaultBuiltIn is read straight after.
                if (_defaultUnitSetInfo != value)
                {
                    _defaultUnitSetInfo = value;
                    if (_defaultUnitSetInfo.IsDefaultBuiltIn)
                    {
                        CoreUnitDatabase.LoadUnitSet(_defaultUnitSetInfo.BuiltInUnitSet);
                    }
                    else
                    {
                        CoreUnitDatabase.LoadUnitSet(_defaultUnitSetInfo.PathToCustomUnitSet);
                    }

                    // Summaries are told to change only after the unit database holds the new set.
                    foreach (ProjectSummary summary in _summaries)
                    {
                        summary.ChangeDefaultUnitSet();
                    }
                }
            }
        }

        /// <summary>
        /// The reader setup runs on a pool thread while the default unit set is loaded on the
        /// calling thread. Anything that opens a project waits for _locker, so it cannot run during
        /// that setup.
        /// </summary>
        private ProjectSummaryManager()
        {

            // Start loading concurrenlty to speed up loading first project
            ThreadPool.QueueUserWorkItem(delegate (object c)
            {
                lock (ProjectSummaryManager._locker)
                {
                    // Opening a .qpr file fails to find the project solver type if the current working directory
                    // is different from the ProjectViewer package's base folder, so the base folder is made current here.
                    System.IO.Directory.SetCurrentDirectory(Path.GetDirectoryName(GetType().Assembly.Location));

                    // NOTE: This 'SetJetProjDefDBReader' and 'SetJetGlobalTechnicalDBReader' set some statics that are used when opening projects in the viewer.
                    // we assume that those set are not actually threadsafe and as such that set could end up breaking any other thread doing a project - regardless of whatever else is done.
                    // As such, here we wrap them in a lock, but also, importantly we can confirm that nothing else sets those state in a different manner.
                    // In addition while we lock here the second time it comes through we don't delay (as they are statics they are set until changed)
                    JetDBReader.SetJetProjDefDBReader(ProjectSummaryManager._projectDefaultsDatabaseFileName);
                    JetDBReader.SetJetGlobalTechnicalDBReader(ProjectSummaryManager._techGlobalDatabaseFileName);
                    ProjectSummaryManager._readersReady.Set();
                }
            });

            LoadDefaultUnitSetInfo();
        }

        /// <summary>
        /// Creates a new production profile while holding the shared lock.
        /// </summary>
        public static ProductionProfile CreateProductionProfile()
        {
            ProductionProfile profile;
            // Construction waits for any parse or reader setup that holds the shared lock.
            lock (_locker)
            {
                profile = new ProductionProfile();
            }
            return profile;
        }

        /// <summary>
        /// Parses a Questor 10 project (.qpr) file and adds it to list of "current" projects.
        /// </summary>
        /// <param name="fileName">
        /// The fully qualified path and file name of the Questor 10 project file.
        /// </param>
        /// <returns>
        /// A <see cref="ProjectSummary"/> instance representing the summary associated with the added project.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// The project file stipulated by <paramref name="fileName"/> does not contain a project summary.
        /// </exception>
        public ProjectSummary AddProject(string fileName)
        {
            return AddProject(fileName, -1, -1);
        }

        /// <summary>
        /// Parses a Questor 10 project (.qpr) file and adds it to list of "current" projects, and optionally reports progress.
        /// </summary>
        /// <param name="fileName">
        /// The fully qualified path and file name of the Questor 10 project file.
        /// </param>
        /// <param name="startPercentage">
        /// A percentage that indicates the percentage completion when the add file commences ( only if endPercentage >= 0 ).
        /// </param>
        /// <param name="endPercentage">
        /// A percentage that indicates the percentage completion when the add file completes ( only if startPercentage >= 0 ).
        /// </param>
        /// <returns>
        /// A <see cref="ProjectSummary"/> instance representing the summary associated with the added project.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// The project file stipulated by <paramref name="fileName"/> does not contain a project summary.
        /// </exception>
        public ProjectSummary AddProject(string fileName, int startPercentage, int endPercentage)
        {
            // Progress is reported only when both bounds are zero or more; the overload without
            // them passes -1 to turn it off.
            bool reportProgress = ((startPercentage >= 0) && (endPercentage >= 0));

            // The span is split into four equal integer steps, one per report. For 20 and 60 the
            // step is 10 and the reports are 20, 30, 40 and 50; for 0 and 10 the step is 2 and the
            // last report is 6.
            int dPercentage = (endPercentage - startPercentage) / 4;
            int percentDone = startPercentage;

            ProjectSummary projectSummary = null;

            string tempDir = FileUtility.CreateTempDirectory();

            if (reportProgress)
            {
                ReportProgress(percentDone);
                percentDone += dPercentage;
            }

            try
            {
                QCompression.ExtractAllFiles(fileName, tempDir);

                Encoding utf8Encode = Encoding.UTF8;

                // ATTENTION : this is NOT thread safe.
                CoreUnitDatabase.LoadUnitSet(Path.Combine(tempDir, _unitsFileName));

                string projectSummaryFileName = Path.Combine(tempDir, _projectSummaryFileName);
                string projectXmlFileName = Path.Combine(tempDir, _projectXmlFileName);

                if (!File.Exists(projectSummaryFileName))
                {
                    // The project is not added, and the temporary directory is still removed by
                    // the finally block.
                    throw new InvalidOperationException("Cannot locate the qprojectsummary.xml file.");
                }

                // The text is read into memory because the directory is removed before this method
                // returns.
                string parseableString = File.ReadAllText(projectSummaryFileName, utf8Encode);

                if (reportProgress)
                {
                    ReportProgress(percentDone);
                    percentDone += dPercentage;
                }

                // The same lock guards the statics set on the worker thread in the constructor, so
                // parsing cannot overlap that setup or another parse.
                _readersReady.WaitOne();
                lock (_locker)
                {
                    projectSummary = ProjectSummary.Parse(parseableString, projectXmlFileName, fileName);
                }

                // The summary is added only after a successful parse. Nothing here rejects a file
                // that is already open; CheckIfAlreadyOpen is the separate test for that.
                _summaries.Add(projectSummary);

                if (reportProgress)
                {
                    ReportProgress(percentDone);
                    percentDone += dPercentage;
                }
            }
            finally
            {
                // The extracted files are deleted here even when extraction or parsing throws. Any
                // path inside tempDir, including the project XML path handed to Parse, is only
                // usable until this point.
                FileUtility.DeleteTempDirectory(tempDir);
            }
            // This final report is made only when nothing threw.
            if (reportProgress)
            {
                ReportProgress(percentDone);
                percentDone += dPercentage;
            }
            return projectSummary;
        }

        /// <summary>
        /// Removes a project from the cache of summaries.
        /// </summary>
        /// <param name="summary">
        /// The summary related to the project in question that needs to be removed.
        /// </param>
        public void RemoveProject(ProjectSummary summary)
        {
            // A summary that is not in the list is ignored.
            _summaries.Remove(summary);
        }

        /// <summary>
        /// Removes all projects from the cache of summaries.
        /// </summary>
        public void RemoveAllProjects()
        {
            _summaries.Clear();
        }

        /// <summary>
        /// Checks if a project is already open.
        /// </summary>
        /// <param name="projectFileName">
        /// The fully qualified path and file name of the Questor 10 project file.
        /// </param>
        /// <returns>
        /// Returns a value of 'true' if the project is already open, otherwise 'false'.
        /// </returns>
        public bool CheckIfAlreadyOpen(string projectFileName)
        {
            // Paths are compared as text, ignoring case, so the same file given by a different
            // path form counts as not open.
            return _summaries.Any(s => String.Compare(projectFileName, s.ProjectFileName, ignoreCase: true) == 0);
        }

        // Loads the default unit set for the project summary manager.
        private void LoadDefaultUnitSetInfo()
        {
            // The field is assigned directly so the property setter does not run. No unit set is
            // loaded and no summaries are notified during construction, and the lines below change
            // this same object through the getter.
            _defaultUnitSetInfo = new UnitSetInfo();
            if (UserData.GetUnitSetBuiltInSelected())
            {
                DefaultUnitSetInfo.IsDefaultBuiltIn = true;
                DefaultUnitSetInfo.BuiltInUnitSet = UserData.GetUnitSetBuiltIn();
            }
            else
            {
                String unitSetUserDefined = UserData.GetUnitSetUserDefined();
                // A stored custom path whose file no longer exists falls back to the built-in unit
                // set.
                if (File.Exists(unitSetUserDefined))
                {
                    DefaultUnitSetInfo.PathToCustomUnitSet = unitSetUserDefined;
                }
                else
                {
                    DefaultUnitSetInfo.IsDefaultBuiltIn = true;
                    DefaultUnitSetInfo.BuiltInUnitSet = UserData.GetUnitSetBuiltIn();
                }
            }

            // This also runs for a custom unit set, so BuiltInUnitSet is never left NotSet.
            if (DefaultUnitSetInfo.BuiltInUnitSet == BuiltInUnitSet.NotSet)
            {
                DefaultUnitSetInfo.BuiltInUnitSet = BuiltInUnitSet.Metric;
            }
        }

        private static void ReportProgress(int percentage)
        {
            // The handler is copied first so an unsubscribe between the null check and the call
            // cannot leave a null delegate.
            ReportProgressCallback handler = ProjectSummaryManager.ProgressChanged;
            if (handler != null)
            {
                handler(percentage);
            }
        }
    }

    /// <summary>
    /// Describes a report sheet.
    /// </summary>
    /// <remarks>
    /// This class represents all the information required to populate a report spreadsheet.
    /// </remarks>
    [DebuggerDisplay("Title = {Title}, MainProduct = {MainProduct}, ProjectType = {ProjectType}")]
    public sealed class ReportSheet : List<ReportSection>
    {
        /// <summary>
        /// Gets the project type enumeration value.
        /// </summary>
        public string ProjectType { get; internal set; }

        /// <summary>
        /// Gets the main product enumeration value.
        /// </summary>
        public string MainProduct { get; internal set; }

        /// <summary>
        /// Gets the title of the report sheet.
        /// </summary>
        public string Title { get; internal set; }

        /// <summary>
        /// Get/sets the summary associated with the report sheet.
        /// </summary>
        public ProjectSummary AssociatedSummary { get; set; }
    }

    /// <summary>
    /// A section, which can have rows.
    /// </summary>
    /// <remarks>
    /// This class represents a section within a report spreadsheet.  This is just a sequential container for section data.
    /// </remarks>
    public sealed class ReportSection : List<ReportSectionRow>
    {
        /// <summary>
        /// Gets a value indicating whether this section is a titles section.
        /// </summary>
        /// <remarks>
        /// A titles section is a section at the top of the sheet that provides names of the columns.
        /// </remarks>
        public bool IsTitlesSection { get; internal set; }
    }

    /// <summary>
    /// A table row implementation, which can have cells.
    /// </summary>
    /// <remarks>
    /// This class represents a row within a report sheet section.  This is a sequential container for cells.
    /// </remarks>
    public sealed class ReportSectionRow : List<ReportSectionCell>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ReportSectionRow"/> class.
        /// </summary>
        public ReportSectionRow() : base()
        {
        }
    }

    /// <summary>
    /// A cell, which can contain any kind of cell content and has a style.
    /// </summary>
    /// <remarks>
    /// This class represents a cell within a section row of a report sheet.  This is a container for a single value and a cell style.
    /// </remarks>
    [DebuggerDisplay("Value = {Value}, Style = {Style}, Colspan = {Colspan}")]
    public sealed class ReportSectionCell
    {
        /// <summary>
        /// Gets the colspan of the cell.
        /// </summary>
        public int Colspan { get; internal set; }

        /// <summary>
        /// Gets the value of the cell.
        /// </summary>
        public object Value { get; internal set; }

        /// <summary>
        /// Gets the style name of the cell.
        /// </summary>
        public string Style { get; internal set; }
    }
}
