namespace RalnoTo.Questor.Domain.Component
{
    // The chemical system ids of the production facility chemical injection groups: each group's
    // systems are the rows of its technical database table (DataItem.ProductionFacilityChemInject...),
    // keyed by these ids. Numbered from 1 within each group, in the order the group adapters list them.

    /// <summary>Ids of the systems in DataItem.ProductionFacilityChemInjectOilProcessing.</summary>
    public enum ProductionFacilityChemicalInjectionOilProcessingSystemId
    {
        Defoamer = 1,
        Demulsifier = 2
    }

    /// <summary>Ids of the systems in DataItem.ProductionFacilityChemInjectOther.</summary>
    public enum ProductionFacilityChemicalInjectionOtherSystemId
    {
        CorrosionInhibitorGas = 1,
        FlotationAidProducedWater = 2,
        DemulsifierProducedWater = 3
    }

    /// <summary>Ids of the systems in DataItem.ProductionFacilityChemInjectWaterInjection.</summary>
    public enum ProductionFacilityChemicalInjectionWaterInjectionSystemId
    {
        ScaleInhibitor = 1,
        CorrosionInhibitor = 2,
        Biocide = 3,
        OxygenScavenger = 4
    }

    /// <summary>Ids of the systems in DataItem.ProductionFacilityChemInjectWellpads.</summary>
    public enum ProductionFacilityChemicalInjectionWellpadsSystemId
    {
        Methanol = 1,
        AsphalteneInhibitor = 2
    }
}
