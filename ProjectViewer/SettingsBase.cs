/*
 * Abstract base for settings objects that read and write two stores given at construction, the
 * viewer's own and the shared Questor one; subclasses implement Load and Save against them.
 */
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.ProjectViewer {

    public abstract class SettingsBase {

        #region Constructors

        public SettingsBase(QSettings projectViewerSettings, QSettings questorSettings) {
            ProjectViewerQSettings = projectViewerSettings;
            QuestorQSettings = questorSettings;
        }

        #endregion Constructors

        #region Methods

        public abstract void Save();

        public abstract void Load();

        #endregion Methods

        #region Properties

        protected QSettings ProjectViewerQSettings { get; private set; }

        protected QSettings QuestorQSettings { get; private set; }

        #endregion Properties
    }
}
