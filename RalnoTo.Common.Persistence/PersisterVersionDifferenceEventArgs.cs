namespace RalnoTo.Common.Persistence {
    using System;

    /// <summary>
    /// Provides data for the PersisterVersionDifferenceEventHandler event.
    /// </summary>
    public class PersisterVersionDifferenceEventArgs : EventArgs {
        /// <summary>
        /// Instantiates an instance of this class.
        /// </summary>
        /// <param name="versionFound">the version that was found</param>
        /// <param name="versionRequested">the version that was requested</param>
        public PersisterVersionDifferenceEventArgs(string versionFound, string versionRequested) {
            this.versionFound = versionFound;
            this.versionRequested = versionRequested;
        }

        /// <summary>
        /// Returns the version that was found.
        /// </summary>
        public string VersionFound {
            get {
                return versionFound;
            }
        }

        /// <summary>
        /// Returns the version that was requested.
        /// </summary>
        public string VersionRequested {
            get {
                return versionRequested;
            }
        }

        // fields

        private string versionFound;
        private string versionRequested;
    }
}
