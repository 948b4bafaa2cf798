namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    /// <summary>
    /// The kind of a Questor database file. Written from the callers of the database editor and the
    /// project editor, which name the same three kinds under several names; those names are joined
    /// here to the first three ("procurement strategy" is the contracting strategy, a vendor or
    /// costing template is a cost database).
    /// </summary>
    public enum QDBType
    {
        Unknown = 0,
        ContractingStrategy = 1,
        CostDatabase = 2,
        TechnicalDatabase = 3,
        ProjectDatabase = 4,
        ContractedDevelopment = 5,

        ProcurementStrategy = ContractingStrategy,
        Procurement = ContractingStrategy,
        ProcurementDB = ContractingStrategy,
        OffshoreContractingStrategy = ContractingStrategy,
        Costing = ContractingStrategy,
        VendorDB = CostDatabase,
        TechDB = TechnicalDatabase,
        Technical = TechnicalDatabase,
        OffshoreTechnicalDb = TechnicalDatabase,
    }

    /// <summary>
    /// Whether a database serves offshore or onshore developments.
    /// </summary>
    public enum QDBLocation
    {
        Offshore,
        Onshore,
    }

    /// <summary>
    /// The variant of an onshore database (plain, LNG liquefaction or regasification).
    /// </summary>
    public enum QDBVariant
    {
        Normal,
        LngOnshore,
        RegasOnshore,
    }
}
