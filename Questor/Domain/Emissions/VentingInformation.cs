namespace RalnoTo.Questor.Domain.Emissions
{
    /// <summary>
    /// One vented process of one component, for one row of the venting table of the emissions
    /// sheet. The daily CO2 and CH4 are either numbers or sheet formulas (naming emission factors);
    /// a part left null writes no cell.
    /// </summary>
    internal class VentingInformation
    {
        public VentingInformation(string componentType, bool componentOffshore, string componentId, string componentAlias,
            string reportItem, double? co2Emissions_te_d, double? ch4Emissions_te_d)
        {
            ComponentType = componentType;
            ComponentOffshore = componentOffshore;
            ComponentID = componentId;
            ComponentAlias = componentAlias;
            ReportItem = reportItem;
            Co2Emissions_te_d = co2Emissions_te_d;
            Ch4Emissions_te_d = ch4Emissions_te_d;
        }

        public VentingInformation(string componentType, bool componentOffshore, string componentId, string componentAlias,
            string reportItem, string co2EmissionsFormula_te_d, string ch4EmissionsFormula_te_d)
        {
            ComponentType = componentType;
            ComponentOffshore = componentOffshore;
            ComponentID = componentId;
            ComponentAlias = componentAlias;
            ReportItem = reportItem;
            Co2EmissionsFormula_te_d = co2EmissionsFormula_te_d;
            Ch4EmissionsFormula_te_d = ch4EmissionsFormula_te_d;
        }

        public string ComponentType { get; }
        public bool ComponentOffshore { get; }
        public string ComponentID { get; }
        public string ComponentAlias { get; }
        public string ReportItem { get; }
        public double? Co2Emissions_te_d { get; }
        public double? Ch4Emissions_te_d { get; }
        public string Co2EmissionsFormula_te_d { get; }
        public string Ch4EmissionsFormula_te_d { get; }
    }
}
