namespace RalnoTo.Common.Persistence {
    /// <summary>
    /// Thrown when the persister finds a difference between the version
    /// of the object that it was given and the object's version in the
    /// storage.
    /// </summary>
    public delegate void PersisterVersionDifferenceEventHandler(object source, PersisterVersionDifferenceEventArgs e);
}
