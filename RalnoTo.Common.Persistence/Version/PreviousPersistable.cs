using System;
using System.Collections;
using System.Reflection;

namespace RalnoTo.Common.Persistence.Version {

    /// <summary>
    /// THis class represents a previous persistable instance and its associated migration method.
    /// </summary>
    internal class PreviousPersistable {

        /// <summary>
        /// This property provides the version number of a previous version of the persistable.
        /// </summary>
        public String Version {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// This property provides the type of this previous version of the persistable.
        /// </summary>
        public Type Type {
            get { return type; }
            set { type = value; }
        }

        private String version;
        private Type type;

        /// <summary>
        /// Maps a destination version string to a static MethodInfo that takes the previous
        /// instance.
        /// </summary>
        private Hashtable migrationPaths;

        public PreviousPersistable() {
            migrationPaths = new Hashtable();
        }

        /// <summary>
        /// This method adds a path from this persistable to the destination version specified.
        /// </summary>
        /// <param name="destinationVersion">The destination version to migrate to.</param>
        /// <param name="method">The method providing the migration information and basic algorithm.</param>
        public void AddMigrationPath(String destinationVersion, MethodInfo method) {
            // Hashtable.Add throws ArgumentException for a destination version that is already
            // present.
            migrationPaths.Add(destinationVersion, method);
        }
        
        /// <summary>
        /// This method performs a migration of this persistable instance to the version specified. 
        /// </summary>
        /// <param name="source">The instance to migrate from.</param>
        /// <param name="destinationVersion">The version to migrate to.</param>
        /// <returns>This method returns the migrated persistable instance.</returns>
        public IPersistable Migrate(IPersistable source, String destinationVersion) {
            MethodInfo method;
            if (migrationPaths.ContainsKey(destinationVersion)) {
                method = (MethodInfo) migrationPaths[destinationVersion];
            } else {
                throw new VersionMigrationException("No path exists to migrate to the specified version.");
            }

            IPersistable result;
            try {
                // The null target requires a static method with one parameter. An exception thrown
                // inside the method arrives as TargetInvocationException and is not caught here.
                result = (IPersistable) method.Invoke(null, new Object[] { source });
            } catch (TargetException e) {
                throw new VersionMigrationException("Migration path method for version: " + destinationVersion
                        + " isn't static.", e);
            } catch (ArgumentException e) {
                throw new VersionMigrationException(
                        "Argument for migration path method doesn't match the required signature"
                        + " of: <methodName>( <previous version instance> )", e);
            } catch (TargetParameterCountException e) {
            	throw new VersionMigrationException(
                        "Argument for migration path method doesn't match the required signature"
                        + " of: <methodName>( <previous version instance> )", e);
            } catch (MethodAccessException e) {
                throw new VersionMigrationException(
                        "The persistence framework does not have permission to access the migration path"
                        + " method.", e);
            }

            return result;
        }

        /// <summary>
        /// Returns null, not an empty array, when there are no paths; the order of the keys is not
        /// defined.
        /// </summary>
        public String[] GetSupportedVersions() {
            String[] result = null;
            if ((migrationPaths != null) && (migrationPaths.Count > 0)) {
                result = new String[migrationPaths.Count];
                migrationPaths.Keys.CopyTo(result, 0);
            }
            return result;
        }
    }
}
