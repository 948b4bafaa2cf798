using System;
using System.Collections;

namespace RalnoTo.Common.Persistence.Version {
    /// <summary>
    /// This class represent the configuration mapping of migrations paths between
    /// various versions of a persistable instance to the current version of the instance and how 
    /// to move between versions.
    /// </summary>
    internal class Persistable {

        private Type type;
        private String version;

        private PreviousPersistable[] previous;

        public Persistable() {}

        public Type Type {
            get { return type; }
            set { type = value; }
        }

        public String Version {
            get { return version; }
            set { version = value; }
        }

        public PreviousPersistable[] Previous {
            get { return previous; }
            set { previous = value; }
        }

        /// <summary>
        /// Supported means the type is one of the previous versions, not the current type. A null
        /// Previous throws NullReferenceException.
        /// </summary>
        public bool IsTypeSupported(Type type) {
            bool supported = false;
            foreach (PreviousPersistable previous in Previous) {
                if (previous.Type == type) {
                    supported = true;
                    break;
                }
            }

            return supported;
        }

        public Type GetTypeForVersion(string version) {
            Type pType = null;

            if (Previous != null) {
                foreach (PreviousPersistable previous in Previous) {
                    // Exact, case-sensitive string match on the version.
                    if (previous.Version.CompareTo(version) == 0) {
                        pType = previous.Type;
                        break;
                    }
                }
            }
            
            return pType;
        }

        /// <summary>
        /// Each step migrates to the next step's version, and the last to toVersion. For path [1.0,
        /// 1.1] and target 2.0: 1.0 to 1.1, then 1.1 to 2.0.
        /// </summary>
        public IPersistable Migrate(IPersistable source, String toVersion) {
            // Obtain the starting version.
            string sourceVersion = source.Version;

            // Create a path of migrations
            ArrayList path = BuildMigrationPath(sourceVersion, toVersion, null);

            if (path != null) {
                // Perform the migration
                for (int i = 0; i < path.Count; i++) {
                    source = ((PreviousPersistable)(path[i])).Migrate(
                        source, i < (path.Count - 1) ? ((PreviousPersistable)(path[i + 1])).Version : toVersion);
                }
                return source;
            } else {
                // Null means this persistable has no path, and the caller tries the next one.
                return null;
            }
        }

        /// <summary>
        /// Depth-first search for the shortest chain of previous versions from fromVersion whose
        /// last step leads directly to toVersion. Returns null when there is none.
        /// </summary>
        public ArrayList BuildMigrationPath(string fromVersion, string toVersion, ArrayList existingPath) {
            PreviousPersistable usableMigration = null;
            
            // First see if this persistable can migrate to the new version
            foreach (PreviousPersistable previous in this.previous) {
                if (previous.Version == fromVersion) {
                    if (existingPath == null) {
                        existingPath = new ArrayList();
                    }
                    // A version already on the path stops the search there, which prevents cycles.
                    if (existingPath.Contains(previous)) {
                        // This path already exists
                        break;
                    }
                    existingPath.Add(previous);
                    usableMigration = previous;
                    break;
                }
            }

            bool success = false;
            ArrayList bestWorkingPath = null;
            if (usableMigration != null) {
                // Check for a direct migration
                string[] directVersions = usableMigration.GetSupportedVersions();
                if (directVersions != null) {
                    foreach (string version in directVersions) {
                        if (version == toVersion) {
                            success = true;
                            // Each recursive call works on its own copy of the path, so a returned
                            // path holds only the steps of its own branch.
                            bestWorkingPath = existingPath;
                            break;
                        }
                    }

                    if (!success) {
                        // No direct migration, see if it can do a multi-step
                        foreach (string version in usableMigration.GetSupportedVersions()) {
                            foreach (PreviousPersistable previous in this.previous) {
                                if (previous.Version == version) {
                                    ArrayList path = BuildMigrationPath(version, toVersion, new ArrayList(existingPath));
                                    if (path != null) {
                                        if (bestWorkingPath == null) {
                                            bestWorkingPath = path;
                                        } else if (bestWorkingPath.Count > path.Count) {
                                            bestWorkingPath = path;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bestWorkingPath;
        }
    }
}
