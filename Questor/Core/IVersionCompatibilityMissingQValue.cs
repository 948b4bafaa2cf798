namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Interface for classes that provide fallback logic when a specific QValue (identified by
    /// its name) is missing during the loading of a study or session. This allows the system to provide
    /// alternative values or strategies to maintain compatibility or continuity across versions.
    /// </summary>
    public interface IVersionCompatibilityMissingQValue
    {
        // Provides the QValue to be used as a placeholder when the original one is missing.
        QValue ProvideMissingQValue(string QValueName);
    }
}
