namespace RalnoTo.Questor.Domain.Component
{
    // The chemical system ids of the topside chemical injection groups: each group's systems are the
    // rows of its technical database table (DataItem.ChemicalDosageTopside...), keyed by these ids.
    // Numbered from 1 within each group, in the order the group adapters list them.

    /// <summary>Ids of the systems in DataItem.ChemicalDosageTopsideOilProcessing.</summary>
    public enum TopsidesChemicalInjectionOilProcessingSystemId
    {
        Defoamer = 1,
        Demulsifier = 2
    }

    /// <summary>Ids of the systems in DataItem.ChemicalDosageTopsideOther.</summary>
    public enum TopsidesChemicalInjectionOtherSystemId
    {
        CorrosionInhibitorGas = 1,
        FlotationAidProducedWater = 2,
        DemulsifierProducedWater = 3,
        DefoamerBallastWater = 4
    }

    /// <summary>Ids of the systems in DataItem.ChemicalDosageTopsideSubsea.</summary>
    public enum TopsidesChemicalInjectionSubseaSystemId
    {
        Methanol = 1,
        AsphalteneInhibitor = 2
    }

    /// <summary>Ids of the systems in DataItem.ChemicalDosageTopsideWaterInjection.</summary>
    public enum TopsidesChemicalInjectionWaterInjectionSystemId
    {
        ScaleInhibitor = 1,
        CorrosionInhibitor = 2,
        Biocide = 3,
        OxygenScavenger = 4
    }
}
