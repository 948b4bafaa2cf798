using System;
using System.Reflection;

using log4net;

using RalnoTo.Common.Persistence.Impl;

namespace RalnoTo.Common.Persistence.Version {
    /// <summary>
    /// This class is a migration manager that knows how to migrated between 
    /// versions of a persistable instance.
    /// </summary>
    internal class Migrator {
        /// <summary>
        /// Log output is at debug level only and is built only when debug is enabled.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //this will contain the persistable instances the migrator can handle.
        //a persistable instance is build from configuration
        private Persistable[] persistables;

        public Migrator() {}

        public Migrator(Persistable[] persistables) {
            this.persistables = persistables;
        }

        public Persistable[] Persistables {
            get { return persistables; }
            set { persistables = value; }
        }

        /// <summary>
        /// Adds the ability to handle a persistable if the migrator does not already know about the persistable
        /// </summary>
        /// <param name="migrator"> Adds the abilty to a migrator to know about a persistable.</param>
        public void AddMigrator(Migrator migrator) {
            if (migrator.persistables != null) {
                if (persistables != null) {
                    Persistable[] tmpPersistableArray;
                    tmpPersistableArray = new Persistable[persistables.Length + migrator.persistables.Length];
                    int index;
                    for (index = 0; index < persistables.Length; index++) {
                        tmpPersistableArray[index] = persistables[index];
                    }

                    int index2 = (persistables.Length);
                    int index3 = 0;
                    while (index2 < tmpPersistableArray.Length) {
                        tmpPersistableArray[index2] = migrator.persistables[index3];
                        index2++;
                        index3++;
                    }
                    persistables = tmpPersistableArray;
                    return;
                } else {
                    // The array is shared with the other migrator, not copied.
                    persistables = migrator.persistables;
                }
            }
        }

        /// <summary>
        /// Persistables that support the type are tried in order until one returns a result. A null
        /// persistables array throws NullReferenceException.
        /// </summary>
        public IPersistable Migrate(IPersistable source, String toVersion) {
            IPersistable migratedPersistable = null;
            
            if (log.IsDebugEnabled) {
                log.Debug("Attempting to migrate: " + source.GetType().FullName + " to version: " + toVersion);
            }

            foreach (Persistable persistable in persistables) {
                if (persistable.IsTypeSupported(source.GetType())) {
                    migratedPersistable = persistable.Migrate(source, toVersion);
                    if (migratedPersistable != null) {
                        break;
                    }
                    //this version of the persistable cannot perform the
                    //migration request, try on another version (typically a major change).
                }
            }

            if (migratedPersistable == null) {
                throw new VersionMigrationException("No persistable information to migrate the provided type.");
            }

            if (log.IsDebugEnabled) {
                log.Debug("Migration complete");
            }

            return migratedPersistable;
        }

        /// <summary>
        /// Targets the version of the first persistable that lists the source type as a previous
        /// version.
        /// </summary>
        public IPersistable Migrate(IPersistable source) {
            // Obtain the latest version
            foreach (Persistable persistable in persistables) {
                if (persistable.IsTypeSupported(source.GetType())) {
                    return Migrate(source, persistable.Version);
                }
            }

            throw new VersionMigrationException("No persistable information to migrate the provided type.");
        }

        /// <summary>
        /// Returns null when no configured version matches; only persistables whose current type
        /// equals currentVersion are searched.
        /// </summary>
        public Type GetPreviousVersionType(Type currentVersion, string previousVersion) {
            Type previousVersionType = null;
 
            if (log.IsDebugEnabled) {
                log.Debug("Retrieving previous version: " + previousVersion + " for " + currentVersion.FullName);
            }

            foreach (Persistable persistable in persistables) {
                if (persistable.Type == currentVersion) {
                    previousVersionType = persistable.GetTypeForVersion(previousVersion);
                    if (previousVersionType != null) {
                        break;
                    }
                }
            }

            if (log.IsDebugEnabled) {
                if (previousVersionType == null) {
                    log.Debug("Could not retrieve previous version.");
                } else {
                    log.Debug("Previous version retrieved: " + previousVersionType.FullName);
                }
            }

            return previousVersionType;
        }
    }
}
