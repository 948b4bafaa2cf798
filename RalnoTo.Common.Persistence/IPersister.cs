/*
 * Reads persistables from a location, either by type or into an existing instance, optionally
 * migrating their version, writes them back, and raises an event when versions differ.
 */
using System;

namespace RalnoTo.Common.Persistence {
    public interface IPersister {
        IPersistable Read(ILocation location, Type type);
        IPersistable Read(ILocation location, Type type, bool migrateVersion);
        IPersistable Read(ILocation location, IPersistable persistable);
        IPersistable Read(ILocation location, IPersistable persistable, bool migrateVersion);
        void Write(IPersistable persistable, ILocation location);
        event PersisterVersionDifferenceEventHandler OnPersisterVersionDifferenceHandler;
    }
}
