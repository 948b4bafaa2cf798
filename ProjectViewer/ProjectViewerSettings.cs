/*
 * Holds the viewer's stored paths and its recent series sets, and passes Load and Save on to child
 * settings objects, which are the per-window ones registered through AddSettingsForWindow. The
 * project path is read from the shared Questor store and is not written here. The report path and
 * the series sets live in the viewer store. A registered window has its placement loaded at once,
 * then saved and dropped when it closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.ProjectViewer {

    public class ProjectViewerSettings : SettingsBase {

        #region Constructors

        public ProjectViewerSettings(QSettings projectViewerSettings, QSettings questorSettings)
            : base(projectViewerSettings, questorSettings) {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The report path is already a folder (the main window keeps the folder of the last
        /// export), so it is stored as it is.
        /// </summary>
        public override void Save() {
            // An empty report path or an empty series list is skipped, so whatever was stored
            // before stays in the store.
            if (!string.IsNullOrEmpty(ReportPath)) {
                ProjectViewerQSettings.SetSetting(SettingNames.ReportPath, ReportPath);
            }

            if (UserSelectedSeriesSets.Count > 0) {
                ProjectViewerQSettings.SetSetting(SettingNames.UserSelectSeriesSets, UserSelectedSeriesSet.SaveToXml(UserSelectedSeriesSets));
            }

            foreach (SettingsBase setting in _settingsList) {
                setting.Save();
            }

            // Written after the children have saved, so their values are included.
            ProjectViewerQSettings.WriteSettings();
        }

        public override void Load() {
            ProjectPath = QuestorQSettings.GetSetting(SettingNames.ProjectPath, string.Empty);

            ReportPath = ProjectViewerQSettings.GetSetting(SettingNames.ReportPath, string.Empty);

            string seriesXml = ProjectViewerQSettings.GetSetting(SettingNames.UserSelectSeriesSets, string.Empty);
            // Missing or empty XML yields an empty list, so later Count and Insert calls have a
            // list to work on.
            if (!string.IsNullOrEmpty(seriesXml)) {
                UserSelectedSeriesSets = UserSelectedSeriesSet.LoadFromXml(seriesXml).ToList();
            }else {
                UserSelectedSeriesSets = new List<UserSelectedSeriesSet>();
            }
            

            foreach (SettingsBase setting in _settingsList) {
                setting.Load();
            }
        }

        public void AddSettingsForWindow(Window window) {
            // Any earlier registration for the same window is replaced, keeping one entry per
            // window as the Single call in Window_Closing requires.
            WindowSettings settings = _settingsList.OfType<WindowSettings>().SingleOrDefault(ws => ws.Window == window);
            if (settings != null) {
                _settingsList.Remove(settings);
            }

            settings = new WindowSettings(window, ProjectViewerQSettings, QuestorQSettings);
            settings.Load();

            _settingsList.Add(settings);
            // Removing before adding leaves the handler attached once, however many times the
            // window is registered.
            window.Closing -= Window_Closing;
            window.Closing += Window_Closing;
        }

        /// <summary>
        /// Keeps a most-recent-first list of at most five sets. A set already in the list stays
        /// where it is, and when five are held the last one is dropped before the new set goes to
        /// the front.
        /// </summary>
        public void AddUserSelectedSeriesSet(UserSelectedSeriesSet set) {
            if (UserSelectedSeriesSets.Contains(set))
                return;
            if (UserSelectedSeriesSets.Count >= _maxUserSelectedSeriesSets) {
                UserSelectedSeriesSets.RemoveAt(UserSelectedSeriesSets.Count-1);
            }

            UserSelectedSeriesSets.Insert(0, set);
        }

        #endregion Methods

        #region Properties
        public string ProjectPath { get; private set; }

        public string ReportPath { get; set; }

        public IList<UserSelectedSeriesSet> UserSelectedSeriesSets { get; private set; }
        #endregion Properties

        #region Fields

        private int _maxUserSelectedSeriesSets = 5;

        private List<SettingsBase> _settingsList = new List<SettingsBase>();

        private static class SettingNames {

            public const string ProjectPath = "ProjectPath";

            public const string ReportPath = "ReportPath";

            public const string UserSelectSeriesSets = "UserSelectSeriesSets";
        }

        #endregion Fields

        #region Event Handlers

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            var window = (Window)sender;
            WindowSettings settings = _settingsList.OfType<WindowSettings>().Single(ws => ws.Window == window);
            settings.Save();
            // Removing the entry means a later Save no longer touches the closed window.
            _settingsList.Remove(settings);
        }

        #endregion Event Handlers
    }
}
