namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The vessels of a subsea installation, each a sub-component of it: lay vessels, installation
    /// support vessels, additional work vessels and supply vessels.
    /// </summary>
    public enum SubseaInstallationSubComponent
    {
        ReellayVessel,
        SpoolLayVessel,
        DPSlayVessel,
        JLayVessel,
        UltraDeepVessel,
        DiverSupportVessel,
        ConstructionSupportVessel,
        SubseaConstructionVessel,
        SubseaDiverVessel,
        TrenchingVessel,
        SurveyVessel,
        DredgerVessel,
        RockDumpingVessel,
        SupplyVessel,
        Barge,
        MediumAHTSVessel
    }
}
