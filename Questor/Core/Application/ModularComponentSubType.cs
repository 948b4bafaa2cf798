namespace RalnoTo.Questor.Core.Application
{
    /// <summary>
    /// The keys of the component types whose ghosting defaults UserData keeps. A key is the simple
    /// class name of the component type, as the callers pass it.
    /// </summary>
    public static class ModularComponentSubType
    {
        /// <summary>
        /// Offshore drilling.
        /// </summary>
        public const string Drilling = "Drilling";
        /// <summary>
        /// Onshore drilling.
        /// </summary>
        public const string DrillingOnshore = "DrillingOnshore";
    }
}
