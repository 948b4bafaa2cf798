namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The names of the chunks (line items) a cost summary is built from; each name is the
    /// name the cost values of a component's cost sheet are stored under.
    /// </summary>
    public static class CostSummaryChunkNames
    {
        public const string TotalCost = "TotalCost";
        public const string Equipment = "Equipment";
        public const string Materials = "Materials";
        public const string MaterialsAndConstruction = "MaterialsAndConstruction";
        public const string Fabrication = "Fabrication";
        public const string Prefabrication = "Prefabrication";
        public const string Installation = "Installation";
        public const string Construction = "Construction";
        public const string HUC = "HUC";
        public const string Design = "Design";
        public const string ProjMan = "ProjMan";
        public const string DesignProjMan = "DesignProjMan";
        public const string InsCert = "InsCert";
        public const string ContingTot = "ContingTot";
        public const string Scrap = "Scrap";
    }
}
