using System;
using System.Reflection;

using log4net;

using RalnoTo.Common.Persistence.Impl;

namespace RalnoTo.Common.Persistence.Version {

	/// <summary>
	/// This class creates a migrator based upon the xml configuration provided 
	/// </summary>
	internal class MigratorFactory {
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static Migrator migrator;

		static MigratorFactory() {
        	migrator = new Migrator();
        }

        private MigratorFactory() {}

        /// <summary>
        /// This method enables a client to configure the Version Migrator that is used by the persistence framework.
        /// </summary>
		/// <param name="versionMigrationConfiguration">THe location that contain the configuration element. </param>
        public static void AddMigrationConfiguration(ILocation versionMigrationConfiguration) {
            // The configuration is read with migration enabled; its version is compared with
            // "1.0".
            IPersister xmlPersister = PersisterFactory.GetPersister(EPersistenceMechanism.XML);

            Migrator newMigrator =
                VersionLoadUtil.LoadMigrator(
                    (Value.PersistenceValue) xmlPersister.Read(versionMigrationConfiguration,
                                                typeof(Value.PersistenceValue)));

            // The lock covers only the merge; GetMigrator hands out the same instance without
            // locking.
            lock (migrator) {
	            migrator.AddMigrator(newMigrator);
			}
        }

        /// <summary>
        /// This method retrieves the migrator with any configured migration paths.
        /// </summary>
        /// <returns>returns the migrator configured through the AddMigrationConfiguration </returns>
        public static Migrator GetMigrator() {
            return migrator;
        }
	}
}
