/*
 * Main window of a project viewer that loads project files on a BackgroundWorker, builds one
 * report sheet per project plus two comparison sheets, and shows each sheet in a tab hosting a
 * FarPoint spread through WindowsFormsHost. Tabs 0 and 1 are the fixed comparison tabs, and
 * project tabs from index 2 on follow the order of the report sheet manager's Sheets. Built-in and
 * custom commands meet in CommandBinding_CanExecute and CommandBinding_Executed, which dispatch by
 * command name. While a load runs, IsInProgress disables the tab control and every command except
 * Help. Print, preview and export each build a fresh spread from sheets the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using RalnoTo.Questor.Core.Reporting;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.Win32;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Interaction logic for ProjectViewerMainWindow.xaml
    /// </summary>
    public sealed partial class ProjectViewerMainWindow : Window
    {
        /// <summary>
        /// Summary manager taken from the static Instance property; adding and removing projects
        /// and the default unit set all go through it.
        /// </summary>
        private readonly ProjectSummaryManager _projectSummaryManager = ProjectSummaryManager.Instance;
        /// <summary>
        /// Owns the per-project report sheets and the two comparison sheets; its Sheets order is
        /// kept in step with the tabs from index 2 on.
        /// </summary>
        private readonly ReportSheetManager _reportSheetManager = new ReportSheetManager();
        /// <summary>
        /// These format strings take a file name as {0}.
        /// </summary>
        private const string FileCannotBeWrittenMessage = "The project viewer cannot access the file '{0}' because it is being used by another program";
        private const string FileCannotBeFoundMessage = "The project file '{0}' cannot be found. Please verify if the path to it is correct.";
        private const string ProjectCannotBeReadMessage = "The project viewer can not read the project '{0}'. The project may be from an old version of QUE$TOR.";
        private const string CloseAllConfirmationMessage = "Are you sure you want to close all the projects?";
        private const string ProjectAlreadyOpenMessage = "You already have project '{0}' open. Do you want to open another copy of it?";

        private const string SettingsFileName = "ProjectViewer.settings";
        private const string DefaultReportName = "Project viewer report";

        /// <summary>
        /// Created once in the static constructor; their Name values match the Commands constants
        /// so CommandBinding_Executed can dispatch on them.
        /// </summary>
        public static RoutedUICommand CloseAllCommand;
        public static RoutedUICommand ExportCommand;
        public static RoutedUICommand ExitCommand;
        public static RoutedUICommand GraphDataCommand;

        private OpenFileDialog _openFileDialog;
        private SaveFileDialog _saveFileDialog;

        /// <summary>
        /// Backing field for IsInProgress; write through the property so the tab control's enabled
        /// state follows it.
        /// </summary>
        private bool _isInProgress;

        #region commandnames
        /// <summary>
        /// Names compared against RoutedUICommand.Name in both command handlers; they cover the
        /// built-in application and navigation commands as well as the four custom ones.
        /// </summary>
        private static class Commands
        {
            public const string Open = "Open";
            public const string Help = "Help";
            public const string PrintPreview = "PrintPreview";
            public const string Print = "Print";
            public const string Close = "Close";
            public const string CloseAll = "CloseAll";
            public const string Export = "Export";
            public const string Exit = "Exit";
            public const string NextPage = "NextPage";
            public const string PreviousPage = "PreviousPage";
            public const string GraphData = "GraphData";
        }
        #endregion

        private static class Settings
        {
            public const string Width = "ProjectViewerMainWindow.Width";
            public const string Height = "ProjectViewerMainWindow.Height";
            public const string X = "ProjectViewerMainWindow.X";
            public const string Y = "ProjectViewerMainWindow.Y";
            public const string Maximized = "ProjectViewerMainWindow.Maximized";

            public const string ProjectPath = "ProjectPath";
            public const string ReportPath = "ReportPath";
            public const string DefaultUnitSet = "DefaultUnitSet";
        }

        /// <summary>
        /// A static constructor runs before the first instance constructor, so the command fields
        /// are set before InitializeComponent loads the XAML.
        /// </summary>
        static ProjectViewerMainWindow()
        {
            InitCommands();
        }

        /// <summary>
        /// InitializeComponent must come first because InitControls reads XAML resources and named
        /// controls; the worker must exist before the progress events are hooked, since their
        /// handler calls it.
        /// </summary>
        public ProjectViewerMainWindow()
        {
            InitializeComponent();
            InitControls();
            InitBackgroundWorker();
            // Both static events pass percentages to ProgressChangedHandler, which forwards them
            // to the worker.
            ReportCreator.ProgressChanged += ProgressChangedHandler;
            ProjectSummaryManager.ProgressChanged += ProgressChangedHandler;
        }

        private static void InitCommands()
        {
            var type = typeof(ProjectViewerMainWindow);
            // Ctrl+Shift+W closes all projects; the built-in Close gets plain Ctrl+W below.
            CloseAllCommand = new RoutedUICommand("Close all", Commands.CloseAll, type, new InputGestureCollection { new KeyGesture(Key.W, ModifierKeys.Control | ModifierKeys.Shift) });
            ExportCommand = new RoutedUICommand("Export", Commands.Export, type);
            ExitCommand = new RoutedUICommand("Exit", Commands.Exit, type);
            GraphDataCommand = new RoutedUICommand("Graph data", Commands.GraphData, type);

            // These gestures are added to the process-wide built-in commands; because a static
            // constructor runs only once, they are not added twice.
            ApplicationCommands.Close.InputGestures.Add(new KeyGesture(Key.W, ModifierKeys.Control));
            NavigationCommands.NextPage.InputGestures.Add(new KeyGesture(Key.PageDown, ModifierKeys.Control));
            NavigationCommands.PreviousPage.InputGestures.Add(new KeyGesture(Key.PageUp, ModifierKeys.Control));
        }

        private void InitBackgroundWorker()
        {
            // One worker is reused for every load; WorkerReportsProgress must be true or
            // ReportProgress throws.
            BackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };

            // Stays attached for the window's lifetime, unlike the per-load handlers that
            // OpenProjects adds and removes, and resets the status label and bar after every run.
            BackgroundWorker.RunWorkerCompleted += (c, d) =>
            {
                lblMessage.Content = string.Empty;
                pbProgress.Value = pbProgress.Minimum;
            };

            // Raised through the context of the thread that started the worker, here the UI
            // thread. A null or empty state, as sent by ProgressChangedHandler, keeps the current
            // message. ReportProgress(0, "Opening...") updates the label and sets the bar back to
            // 0.
            BackgroundWorker.ProgressChanged += (sender, e) =>
                                                    {
                                                        var state = (String)e.UserState;

                                                        if (!String.IsNullOrEmpty(state))
                                                        {
                                                            lblMessage.Content = state;
                                                        }

                                                        pbProgress.Value = e.ProgressPercentage;
                                                    };
        }

        private void InitControls()
        {
            // Routes the close button of any CloseableTabItem in the window to the same path as
            // the Close command.
            AddHandler(CloseableTabItem.CloseTabEvent, new RoutedEventHandler(CloseTab_Clicked));
            // Dialogs are declared as XAML resources and reused, so their folder and file name
            // carry over between calls; Window_Closing reads the save dialog's last FileName.
            _openFileDialog = (OpenFileDialog)Resources["openFileDialog"];
            _saveFileDialog = (SaveFileDialog)Resources["saveFileDialog"];
            // The two fixed tabs get their spreads once here; UpdateComparisonSheets refills them
            // whenever projects change.
            ComparisonSpread = AddNewSheetToTabItem(tabComparison);
            DefaultComparisonSpread = AddNewSheetToTabItem(tabDefaultComparison);
            DefaultComparisonSpread.CellClick += DefaultComparisonSpread_CellClick;
        }

        /// <summary>
        /// Tab indices count the two fixed comparison tabs but the manager's indices do not, so 2
        /// is subtracted: moving tab 4 to tab 2 moves sheet 2 to sheet 0. The sort bar is then
        /// switched to manual sort.
        /// </summary>
        private void TabControl_TabOrderChanged(object sender, TabOrderChangedEventArgs e)
        {
            const int skipIndex = 2;

            _reportSheetManager.ChangeProjectOrder(e.OldIndex - skipIndex, e.NewIndex - skipIndex);
            UpdateComparisonSheets();
            SortBar.SetManualSort();
        }

        #region basic app event handlers
        /// <summary>
        /// Help is enabled even while a load is running; every other command is disabled until it
        /// finishes.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var commandName = ((RoutedUICommand)e.Command).Name;

            if (commandName == Commands.Help)
            {
                e.CanExecute = true;
                return;
            }

            if (IsInProgress)
            {
                e.CanExecute = false;
                return;
            }

            switch (commandName)
            {
                // Only project tabs (index 2 and above) can be closed; the comparison tabs at 0
                // and 1 and no selection (-1) cannot.
                case Commands.Close:
                    var index = tabControl.SelectedIndex;
                    e.CanExecute = index > 1;
                    break;
                // These need at least one loaded project sheet.
                case Commands.CloseAll:
                case Commands.Export:
                case Commands.Print:
                case Commands.PrintPreview:
                case Commands.GraphData:
                    e.CanExecute = _reportSheetManager.Sheets.Count > 0;
                    break;
                default:
                    e.CanExecute = true;
                    break;
            }
        }

        /// <summary>
        /// Any name not listed throws, so every command bound to these handlers must appear in the
        /// switch.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var commandName = ((RoutedUICommand)e.Command).Name;

            switch (commandName)
            {
                case Commands.Open:
                    Open();
                    break;
                case Commands.Close:
                    var projectToClose = (TabItem)tabControl.SelectedItem;
                    CloseProject(projectToClose);
                    break;
                case Commands.CloseAll:
                    CloseAllProjects();
                    break;
                case Commands.Export:
                    Export();
                    break;
                case Commands.Print:
                    Print();
                    break;
                case Commands.PrintPreview:
                    PrintPreview();
                    break;
                case Commands.Exit:
                    Close();
                    break;
                case Commands.Help:
                    ShowQuestorHelp();
                    break;
                case Commands.NextPage:
                    SelectNextTab();
                    break;
                case Commands.PreviousPage:
                    PreviousPage();
                    break;
                case Commands.GraphData:
                    GraphData();
                    break;
                default:
                    throw new InvalidOperationException("Unknown command!");
            }

            // Makes WPF re-run CanExecute at once, so Close All, for example, greys out right
            // after the last project closes.
            CommandManager.InvalidateRequerySuggested();
        }
        #endregion

        /// <summary>
        /// Sorting only matters with two or more sheets; the finally block restores the cursor even
        /// if sorting throws.
        /// </summary>
        private void SortBar_ProjectSortSettingsChanged(object sender, EventArgs e)
        {
            if (_reportSheetManager.Sheets.Count > 1)
            {
                try
                {
                    Cursor = Cursors.Wait;
                    var projectSortSettings = SortBar.GetProjectSortSettings();
                    ArrangeProjects(projectSortSettings);
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }

        #region progress
        /// <summary>
        /// Called from the managers during loading on the worker thread; passes only a percentage,
        /// so the status text stays as it is.
        /// </summary>
        private void ProgressChangedHandler(Int32 percentage)
        {
            BackgroundWorker.ReportProgress(percentage);
        }

        private BackgroundWorker BackgroundWorker { get; set; }
        #endregion

        #region tab handlers
        /// <summary>
        /// Tabs that are not TabItems with a ReportSheet tag are left open by CloseProject. This
        /// path bypasses CommandBinding_Executed, so it requeries commands itself.
        /// </summary>
        private void CloseTab_Clicked(Object sender, RoutedEventArgs e)
        {
            try
            {
                Cursor = Cursors.Wait;
                var closedTabItem = e.Source as TabItem;
                CloseProject(closedTabItem);
                CommandManager.InvalidateRequerySuggested();
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }
        #endregion

        /// <summary>
        /// Stores the folder of the last export in App.Settings.ReportPath for the next session;
        /// nothing is stored if no file was ever chosen.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(_saveFileDialog.FileName))
            {
                App.Settings.ReportPath = Path.GetDirectoryName(_saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Start folders come from App.Settings. Command-line arguments after the executable are
        /// opened as project paths, so "viewer a.prj b.prj" opens two projects.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _openFileDialog.InitialDirectory = App.Settings.ProjectPath;
            _saveFileDialog.InitialDirectory = App.Settings.ReportPath;

            var args = Environment.GetCommandLineArgs().Skip(1).ToArray(); //skip 0'th - it's always executable's path (with no args)
            if (args.Any()) { OpenProjects(args); }
        }

        private FpSpread ComparisonSpread { get; set; }
        private FpSpread DefaultComparisonSpread { get; set; }

        /// <summary>
        /// Setting this enables or disables the whole tab control, and CommandBinding_CanExecute
        /// reads it to disable commands.
        /// </summary>
        private bool IsInProgress
        {
            get => _isInProgress;
            set
            {
                _isInProgress = value;
                tabControl.IsEnabled = !_isInProgress;
            }
        }
        #region logic
        /// <summary>
        /// Modal graph window owned by this window, fed from the sheet manager's graph data.
        /// </summary>
        private void GraphData()
        {
            var window = new GraphWindow(_reportSheetManager.GetGraphDataManager()) { Owner = this };
            window.ShowDialog();
        }

        /// <summary>
        /// Moves one tab right and stops at the last tab instead of wrapping around.
        /// </summary>
        private void SelectNextTab()
        {
            if (_reportSheetManager.Sheets.Count > 0 && tabControl.SelectedIndex < tabControl.Items.Count - 1)
            {
                tabControl.SelectedIndex++;
            }
        }

        /// <summary>
        /// Moves one tab left and stops at the first tab instead of wrapping around.
        /// </summary>
        private void PreviousPage()
        {
            if (_reportSheetManager.Sheets.Count > 0 && tabControl.SelectedIndex > 0)
            {
                tabControl.SelectedIndex--;
            }
        }

        /// <summary>
        /// The dialog edits a clone, so Cancel leaves the current unit set untouched. Only on OK is
        /// the clone assigned back, and the comparison is marked dirty before the comparison sheets
        /// are refilled.
        /// </summary>
        private void ChangeDefaultUnitSet()
        {
            var currentSystemInfo = _projectSummaryManager.DefaultUnitSetInfo.Clone();
            var changeUnitSetWindow = new ChangeUnitSetWindow(currentSystemInfo) { Owner = this };

            if (changeUnitSetWindow.ShowDialog().GetValueOrDefault())
            {
                _projectSummaryManager.DefaultUnitSetInfo = currentSystemInfo;

                _reportSheetManager.SetComparisonDirty();
                UpdateComparisonSheets();
            }
        }

        /// <summary>
        /// The help topic depends on whether any project is loaded: the About page with none, the
        /// Interface page otherwise. The CHM path is resolved against the current working
        /// directory.
        /// </summary>
        private void ShowQuestorHelp()
        {
            string topic;

            if (_reportSheetManager.Sheets.Count == 0)
            {
                topic = ".\\Tools\\Project_Viewer\\Project_Viewer_-_About.htm";
            }
            else
            {
                topic = ".\\Tools\\Project_Viewer\\Project_Viewer_-_Interface.htm";
            }

            var path = Path.GetFullPath("QUESTOR.CHM");
            System.Windows.Forms.Help.ShowHelp(null, path, System.Windows.Forms.HelpNavigator.Topic, topic);
        }

        /// <summary>
        /// Each chosen file that is already open needs a Yes before it is opened again. If nothing
        /// is left, no background run starts.
        /// </summary>
        private void Open()
        {
            if (_openFileDialog.ShowDialog().GetValueOrDefault())
            {
                var projectsToOpen = new List<string>();

                foreach (var fileName in _openFileDialog.FileNames)
                {
                    if (_projectSummaryManager.CheckIfAlreadyOpen(fileName))
                    {
                        var result = MessageBox.Show(string.Format(ProjectAlreadyOpenMessage, fileName),
                                                     Title,
                                                     MessageBoxButton.YesNo,
                                                     MessageBoxImage.Question);

                        if (result == MessageBoxResult.Yes)
                        {
                            projectsToOpen.Add(fileName);
                        }
                    }
                    else
                    {
                        projectsToOpen.Add(fileName);
                    }
                }

                if (projectsToOpen.Count == 0) return;

                OpenProjects(projectsToOpen);
            }
        }

        /// <summary>
        /// Loading runs in DoWork and the tabs are built in RunWorkerCompleted. Results pass
        /// between them through captured arrays that use the same indices as projectsToOpen. Both
        /// handlers are attached for this call only and removed in onComplete, so the next load
        /// does not run them again.
        /// </summary>
        private void OpenProjects(IList<string> projectsToOpen)
        {
            // A slot stays null when its file fails to load.
            var summaries = new ProjectSummary[projectsToOpen.Count];
            var reportSheets = new ReportSheet[projectsToOpen.Count];

            ReportSheet comparisonReportSheet = null;
            ReportSheet defaultComparisonReportSheet = null;
            DoWorkEventHandler action = null;
            RunWorkerCompletedEventHandler onComplete = null;

            // Runs on the worker thread, so it touches no WPF control directly and sends error
            // messages to the dispatcher.
            action = (c, d) =>
            {
                int initialProgress = 0;
                // Progress is split into equal shares: one per project plus two for the comparison
                // sheets. Reading a project takes two thirds of its share and building its sheet
                // takes the rest. With 3 files, i = 20 and j = 13: file 1 uses 0–13 and 13–20, and
                // the comparison sheets get 60–80 and 80–100. A failed file does not advance
                // initialProgress.
                var i = 100 / (projectsToOpen.Count + 2);
                var j = (2 * i) / 3;

                for (var i1 = 0; i1 < projectsToOpen.Count; i1++)
                {
                    var currentFileName = Path.GetFileNameWithoutExtension(projectsToOpen[i1]);
                    // Puts the file name in the label and sets the bar back to 0; the managers
                    // then report within the range they are given.
                    BackgroundWorker.ReportProgress(0, string.Format("Opening '{0}' project...", currentFileName));

                    try
                    {
                        // Turning a missing path into FileNotFoundException gets it the "cannot be
                        // found" message instead of the generic one.
                        if (!File.Exists(projectsToOpen[i1]))
                        {
                            throw new FileNotFoundException();
                        }

                        summaries[i1] = _projectSummaryManager.AddProject(projectsToOpen[i1], initialProgress, initialProgress + j);
                        reportSheets[i1] = _reportSheetManager.AddSummary(summaries[i1], initialProgress + j, initialProgress + i);
                        initialProgress += i;
                    }
                    catch (FileNotFoundException)
                    {
                        // BeginInvoke queues the message box on the UI thread without waiting, so
                        // loading goes on with the next file.
                        Action showMessageBoxAction = () => MessageBox.Show(string.Format(FileCannotBeFoundMessage, currentFileName),
                                                                            Title,
                                                                            MessageBoxButton.OK,
                                                                            MessageBoxImage.Exclamation);
                        Dispatcher.BeginInvoke(showMessageBoxAction, null);
                    }
                    catch (Exception)
                    {
                        Action showMessageBoxAction = () => MessageBox.Show(string.Format(ProjectCannotBeReadMessage, currentFileName),
                                                                            Title,
                                                                            MessageBoxButton.OK,
                                                                            MessageBoxImage.Exclamation);
                        Dispatcher.BeginInvoke(showMessageBoxAction, null);
                    }
                }

                // The comparison sheets are built after all files, from whatever loaded, and use
                // the last two shares of progress.
                BackgroundWorker.ReportProgress(0, "Creating projects sheet...");

                comparisonReportSheet = _reportSheetManager.CreateComparisonSheet(initialProgress, initialProgress + i);
                initialProgress += i;

                BackgroundWorker.ReportProgress(0, "Creating comparison sheet...");

                defaultComparisonReportSheet = _reportSheetManager.CreateDefaultComparisonSheet(initialProgress, initialProgress + i);
            };

            onComplete = (c, d) =>
            {
                // RunWorkerCompleted is raised on the UI thread, so tabs and spreads can be
                // created here. Files that failed left a null summary or report sheet and get no tab.
                for (var i = 0; i < projectsToOpen.Count; i++)
                {
                    if (summaries[i] != null && reportSheets[i] != null)
                    {
                        var newSpread = CreateTab(summaries[i].Title, reportSheets[i]);
                        newSpread.SuspendLayout();
                        SpreadSheetHelper.PopulateSheet(reportSheets[i], newSpread.Sheets[0], false);
                        newSpread.ResumeLayout();
                    }
                }

                // Tabs are shown only when a comparison sheet exists; otherwise the tab control
                // keeps its current visibility.
                if (comparisonReportSheet != null)
                {
                    UpdateComparisonSheets();

                    if (tabControl.Visibility == Visibility.Hidden)
                    {
                        tabControl.Visibility = Visibility.Visible;
                    }
                }

                // Detaching here stops these closures from running again on later loads of the
                // shared worker.
                BackgroundWorker.DoWork -= action;
                BackgroundWorker.RunWorkerCompleted -= onComplete;

                // Clears the busy flag before requerying, so CanExecute sees it false; the sort
                // bar appears once there are two or more sheets.
                IsInProgress = false;
                CommandManager.InvalidateRequerySuggested();
                UpdateSortBarVisibility();
                Cursor = Cursors.Arrow;
            };

            BackgroundWorker.DoWork += action;
            BackgroundWorker.RunWorkerCompleted += onComplete;

            // Set before RunWorkerAsync so commands stay disabled for the whole run; Open
            // therefore cannot start a second run on the busy worker.
            IsInProgress = true;
            Cursor = Cursors.AppStarting;

            BackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Works only on tabs whose Tag is a ReportSheet. It removes the tab, then the summary,
        /// then the sheet. A null comparison sheet afterwards hides the tab control; otherwise the
        /// comparison spreads are refilled.
        /// </summary>
        private void CloseProject(TabItem tabItem)
        {
            var reportSheet = tabItem.Tag as ReportSheet;

            if (reportSheet != null)
            {
                tabControl.Items.Remove(tabItem);
                _projectSummaryManager.RemoveProject(reportSheet.AssociatedSummary);
                _reportSheetManager.Remove(reportSheet);

                if (_reportSheetManager.ComparisonSheet == null)
                {
                    tabControl.Visibility = Visibility.Hidden;
                }
                else
                {
                    UpdateComparisonSheets();
                }

                UpdateSortBarVisibility();
            }
        }

        /// <summary>
        /// Asks first. On Yes it keeps the first two items (the fixed comparison tabs), rebuilds
        /// the list with only them, and hides the control.
        /// </summary>
        private void CloseAllProjects()
        {
            var result = MessageBox.Show(CloseAllConfirmationMessage,
                                         Title,
                                         MessageBoxButton.YesNo,
                                         MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                _projectSummaryManager.RemoveAllProjects();
                _reportSheetManager.RemoveAll();

                var comparisonHeader = tabControl.Items[0];
                var defaultComparisonHeader = tabControl.Items[1];
                tabControl.Items.Clear();
                tabControl.Items.Add(comparisonHeader);
                tabControl.Items.Add(defaultComparisonHeader);
                tabControl.Visibility = Visibility.Hidden;
                UpdateSortBarVisibility();
            }
        }

        /// <summary>
        /// The tab is appended at the end, matching the sheet AddSummary added. Tag links it to its
        /// sheet for CloseProject, and the tooltip binds to the project's summary.
        /// </summary>
        private FpSpread CreateTab(string header, ReportSheet reportSheet)
        {
            var result = new CloseableTabItem
            {
                Header = header,
                Tag = reportSheet,
                ToolTip = new ProjectDetailsToolTipContent { DataContext = reportSheet.AssociatedSummary }
            };

            tabControl.Items.Add(result);

            return AddNewSheetToTabItem(result);
        }

        /// <summary>
        /// The user picks sheets, then a file. Cancelling either step stops the export. An
        /// IOException from saving, such as a file open in another program, is shown as a message;
        /// other exceptions are not caught here.
        /// </summary>
        private void Export()
        {
            const bool forExport = true;

            var selectedSheets = GetSelectedSheets(forExport);
            if (selectedSheets.Length == 0) return;

            var spread = PrepareReport(selectedSheets, SpreadSheetPurpose.Export);
            if (!_saveFileDialog.ShowDialog().GetValueOrDefault()) return;

            try
            {
                spread.SaveExcel(_saveFileDialog.FileName);
            }
            catch (IOException)
            {
                var message = string.Format(FileCannotBeWrittenMessage, Path.GetFileName(_saveFileDialog.FileName));
                MessageBox.Show(message,
                                Title,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// The printer check comes before the report is built; the document is disposed once the
        /// print dialog closes.
        /// </summary>
        private void Print()
        {
            const bool forExport = false;

            var selectedSheets = GetSelectedSheets(forExport);
            if (selectedSheets.Length == 0) return;

            if (ReportDocument.PrinterAvailable)
            {
                var spread = PrepareReport(selectedSheets, SpreadSheetPurpose.Print);
                using (var document = new ProjectViewerReportDocument(spread))
                {
                    document.ShowPrintDialog(null);
                }
            }
            else
            {
                MessageBox.Show("There is currently no printer set up. Add a printer and try again.",
                                "QUE$TOR Project Viewer",
                                MessageBoxButton.OK,
                                MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Unlike Print, this builds the report before checking for a printer.
        /// </summary>
        private void PrintPreview()
        {
            const bool forExport = false;

            var selectedSheets = GetSelectedSheets(forExport);
            if (selectedSheets.Length == 0) return;

            var spread = PrepareReport(selectedSheets, SpreadSheetPurpose.Print);

            if (ReportDocument.PrinterAvailable)
            {
                using (var document = new ProjectViewerReportDocument(spread)
                       {
                           DocumentName = DefaultReportName + "\t"
                       })
                {
                    document.ShowPrintPreviewDialog(null);
                }
            }
            else
            {
                MessageBox.Show("There is currently no printer set up. Add a printer and try again.",
                                "QUE$TOR Project Viewer",
                                MessageBoxButton.OK,
                                MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Tabs change only when Sort returns true. The tab list is captured before Clear, then
        /// rebuilt with the two fixed tabs first and project tabs in the order newOrder is
        /// enumerated. Each pair's Value is an old sheet index plus 2 for the fixed tabs, so values
        /// 2, 0, 1 put old tabs 4, 2, 3 after them. The selection is restored afterwards.
        /// </summary>
        private void ArrangeProjects(ProjectSortSettings sortSettings)
        {
            if (_reportSheetManager.Sort(sortSettings, out var newOrder))
            {
                var tabItems = tabControl.Items.Cast<TabItem>().ToList();

                var comparisonTabHeader = tabControl.Items[0];
                var defaultComparisonTabHeader = tabControl.Items[1];
                var selection = tabControl.SelectedItem;

                tabControl.Items.Clear();
                tabControl.Items.Add(comparisonTabHeader);
                tabControl.Items.Add(defaultComparisonTabHeader);

                foreach (var pair in newOrder)
                {
                    var sourceIndex = pair.Value + 2; //2 - default and summary
                    tabControl.Items.Add(tabItems[sourceIndex]);
                }

                tabControl.SelectedItem = selection;
                UpdateComparisonSheets();
            }
        }

        #endregion
        #region utils
        /// <summary>
        /// Order returned: comparison sheet, then default comparison sheet, then chosen projects in
        /// manager order. Both are inserted at 0, so the comparison sheet, inserted last, ends up
        /// first. Cancelling gives an empty array, which callers treat as nothing to do.
        /// </summary>
        private ReportSheet[] GetSelectedSheets(bool export)
        {
            var sheetList = new List<ReportSheet>();

            var projectSelectionInfo = _reportSheetManager.Sheets.Select(s => new SelectedProject { ReportSheet = s }).ToList();
            var projectSelectorWindow = new ProjectSelectorWindow(projectSelectionInfo, export) { Owner = this };

            if (projectSelectorWindow.ShowDialog().GetValueOrDefault())
            {
                sheetList = projectSelectionInfo.Where(sp => sp.Selected).Select(sp => sp.ReportSheet).ToList();

                if (projectSelectorWindow.DefaultComparisonViewSelected)
                {
                    sheetList.Insert(0, _reportSheetManager.DefaultComparisonSheet);
                }

                if (projectSelectorWindow.ComparisonViewSelected)
                {
                    sheetList.Insert(0, _reportSheetManager.ComparisonSheet);
                }
            }

            return sheetList.ToArray();
        }

        /// <summary>
        /// The sort bar shows only with two or more sheets, and is reset to manual sort each time
        /// it goes from hidden to visible.
        /// </summary>
        private void UpdateSortBarVisibility()
        {
            var newVisibility = _reportSheetManager.Sheets.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
            if ((newVisibility == Visibility.Visible) && (SortBar.Visibility != Visibility.Visible))
            {
                SortBar.SetManualSort();
            }

            SortBar.Visibility = newVisibility;
        }

        /// <summary>
        /// Refills both fixed spreads from the manager's current sheets, with layout suspended
        /// while the cells are written.
        /// </summary>
        private void UpdateComparisonSheets()
        {
            ComparisonSpread.SuspendLayout();
            DefaultComparisonSpread.SuspendLayout();

            SpreadSheetHelper.PopulateSheet(_reportSheetManager.ComparisonSheet, ComparisonSpread.Sheets[0], false);
            SpreadSheetHelper.PopulateSheet(_reportSheetManager.DefaultComparisonSheet, DefaultComparisonSpread.Sheets[0], true);

            ComparisonSpread.ResumeLayout();
            DefaultComparisonSpread.ResumeLayout();
        }

        /// <summary>
        /// Builds a new spread for each call with one unprotected sheet per report, named by its
        /// title, in the order given.
        /// </summary>
        private static FpSpread PrepareReport(IList<ReportSheet> selectedSheets, SpreadSheetPurpose purpose)
        {
            var reportSpread = SpreadSheetHelper.CreateSpread(purpose);
            reportSpread.SuspendLayout();

            foreach (var reportSheet in selectedSheets)
            {
                var sheetView = SpreadSheetHelper.CreateSheetView(purpose);

                sheetView.SheetName = reportSheet.Title;
                sheetView.Protect = false;
                reportSpread.Sheets.Add(sheetView);
                SpreadSheetHelper.PopulateSheet(reportSheet, sheetView, purpose, false);
            }

            reportSpread.ResumeLayout();

            return reportSpread;
        }

        /// <summary>
        /// Wraps a display spread in a WindowsFormsHost with a margin of 5 and makes it the tab's
        /// content; the spread is returned so the caller can fill it.
        /// </summary>
        private static FpSpread AddNewSheetToTabItem(TabItem tabItem)
        {
            WindowsFormsHost host = new WindowsFormsHost { Margin = new Thickness(5) };
            var spread = SpreadSheetHelper.CreateSpread(SpreadSheetPurpose.Display);
            var sheetView = SpreadSheetHelper.CreateSheetView(SpreadSheetPurpose.Display);

            spread.Sheets.Add(sheetView);          
            host.Child = spread;

            tabItem.Content = host;

            return spread;
        }

        /// <summary>
        /// Only a left click on a hyperlink cell opens the unit set dialog; e.Cancel stops the
        /// spread's own handling of that click.
        /// </summary>
        private void DefaultComparisonSpread_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (!(DefaultComparisonSpread.Sheets[0].Cells[e.Row, e.Column].CellType is HyperLinkCellType)) return;

            ChangeDefaultUnitSet();
            e.Cancel = true;
        }
        #endregion
    }
}
