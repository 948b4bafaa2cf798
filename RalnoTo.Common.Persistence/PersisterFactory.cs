/*
 * Hands out IPersister implementations by mechanism and registers migration configuration
 * locations with the migrator factory. XML is the only mechanism in the switches; any other value
 * raises PersistenceException. The crypto variants build an XmlPersister around a symmetric
 * algorithm and a hash, which is either supplied or derived from the algorithm's key.
 */
using System.Reflection;
using System.Security.Cryptography;

using log4net;

using RalnoTo.Common.Persistence.Impl;
using RalnoTo.Common.Persistence.Version;

namespace RalnoTo.Common.Persistence {
    public class PersisterFactory {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void AddMigrationConfiguration(ILocation migrationConfiguration) {
            // A null location is refused here, before it reaches MigratorFactory.
            if(migrationConfiguration != null)
                MigratorFactory.AddMigrationConfiguration(migrationConfiguration);
            else
                throw new PersistenceException("Migration configuration location is null.");
        }

        public static IPersister GetPersister(EPersistenceMechanism persistenceMechanism) {
            switch(persistenceMechanism) {
                case EPersistenceMechanism.XML:
                    return new XmlPersister();
                default:
                    throw new PersistenceException("Persistence mechanism " + persistenceMechanism + " does not exist.");
            }
        }

        public static IPersister GetSymmetricCryptoPersister(EPersistenceMechanism persistenceMechanism, SymmetricAlgorithm algorithm, HashAlgorithm hash) {
            // Both arguments are checked before the mechanism, so a null algorithm is reported
            // even when the mechanism is unsupported.
            if(algorithm == null)
                throw new System.NullReferenceException("Symmetric algorithm is null.");

            if(hash == null)
                throw new System.NullReferenceException("Hash algorithm is null.");

            switch(persistenceMechanism) {
                case EPersistenceMechanism.XML:
                    return new XmlPersister(algorithm, hash);
                default:
                    throw new PersistenceException("Persistence mechanism " + persistenceMechanism + " does not support symmetric encryption.");
            }
        }

        public static IPersister GetSymmetricCryptoPersister(EPersistenceMechanism persistenceMechanism, SymmetricAlgorithm algorithm) {
            // The hash is an HMAC-SHA1 keyed with the algorithm's Key. The key must therefore be
            // set before this call, and one key serves both encryption and hashing.
            HashAlgorithm hash = new HMACSHA1(algorithm.Key);

            switch(persistenceMechanism) {
                case EPersistenceMechanism.XML:
                    return new XmlPersister(algorithm, hash);
                default:
                    throw new PersistenceException("Persistence mechanism " + persistenceMechanism + " does not support symmetric encryption.");
            }
        }

        private PersisterFactory() {
        }
    }
}
