/*
 * Turns a parsed migration configuration into a Migrator by resolving every configured type
 * through PersistenceUtil. Each declared persistable gets its current type and version, plus one
 * entry per previous version. Each previous version records, per destination version, the
 * migration method to invoke. Any resolution failure propagates, so no partially built Migrator is
 * returned. Array order follows the configuration order.
 */
using System;
using System.Reflection;
using RalnoTo.Common.Persistence.Version.Value;

namespace RalnoTo.Common.Persistence.Version {
    internal class VersionLoadUtil {
        public static Migrator LoadMigrator(PersistenceValue persistenceValue) {
            Migrator migrator = new Migrator();
            Persistable[] persistables = new Persistable[persistenceValue.Persistable.Length];
            for(int i = 0; i < persistenceValue.Persistable.Length; i++) {
                persistables[i] = new Persistable();
                persistables[i].Type = PersistenceUtil.GetType(persistenceValue.Persistable[i].AssemblyName, persistenceValue.Persistable[i].ClassName);
                persistables[i].Version = persistenceValue.Persistable[i].CurrentVersion;

                // A null PreviousVersion list yields an empty array rather than null, so a
                // persistable with no history gets a Previous of length zero.
                PreviousPersistable[] previousPersistable = new PreviousPersistable[persistenceValue.Persistable[i].PreviousVersion == null ? 0 : persistenceValue.Persistable[i].PreviousVersion.Length];
                for(int j = 0; j < previousPersistable.Length; j++) {
                    previousPersistable[j] = new PreviousPersistable();
                    previousPersistable[j].Type = PersistenceUtil.GetType(persistenceValue.Persistable[i].PreviousVersion[j].AssemblyName, persistenceValue.Persistable[i].PreviousVersion[j].ClassName);
                    previousPersistable[j].Version = persistenceValue.Persistable[i].PreviousVersion[j].VersionNumber;

                    foreach(MigrationValue migration in persistenceValue.Persistable[i].PreviousVersion[j].Migration) {
                        Type type = PersistenceUtil.GetType(migration.AssemblyName, migration.ClassName);
                        string methodName = migration.MethodName;
                        // The migration method is matched by name and by a single parameter of
                        // exactly the previous version's type.
                        MethodInfo method = type.GetMethod(methodName, new Type[]{previousPersistable[j].Type});

                        previousPersistable[j].AddMigrationPath(migration.DestinationVersion, method);
                    }
                }

                persistables[i].Previous = previousPersistable;
            }

            migrator.Persistables = persistables;
            return migrator;
        }

        private VersionLoadUtil() {
        }
    }
}
