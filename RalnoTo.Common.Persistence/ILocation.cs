/*
 * Storage target reporting which persistence mechanisms it supports and whether it exists.
 */
namespace RalnoTo.Common.Persistence {
    public enum EPersistenceMechanism {XML = 1}

    public interface ILocation {
        bool IsMechanismSupported(EPersistenceMechanism mechanism);
        bool Exists();
    }
}
