/*
 * Maps each kind of custom production facility equipment to a display text and to the identifier
 * of a standard equipment line item, so that a custom item is costed with the bulk factors of that
 * line. The static option table holds one entry per enum value. A lookup by enum value scans the
 * table in order and returns the first entry that matches.
 */
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// What a custom equipment item of a production facility is treated as.
    /// </summary>
    public enum ProductionFacilityCustomEquipmentType
    {
        Manifolding,
        Vessels,
        HeatExchangersFinFan,
        HeatExchangersShellAndTube,
        Pumps,
        Columns,
        Compressors
    }

    /// <summary>
    /// One treat-as choice: its text, and the standard equipment line item whose bulk factors the
    /// custom item borrows.
    /// </summary>
    internal class ProductionFacilityCustomEquipmentTreatAsOption
    {
        public ProductionFacilityCustomEquipmentType EnumOption { get; }
        public string Description { get; }
        /// <summary>
        /// Identifier of the borrowed standard line item; Pumps, for example, borrows from
        /// EqpPumpOilCond.
        /// </summary>
        public string LineItem { get; }

        public ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType enumOption, string description, string lineItem)
        {
            EnumOption = enumOption;
            Description = description;
            LineItem = lineItem;
        }
    }

    /// <summary>
    /// The treat-as choices of production facility custom equipment.
    /// </summary>
    internal static class ProductionFacilityCustomEquipmentBulks
    {
        /// <summary>
        /// Each enum member must have an entry here. An enum member added without an entry makes
        /// GetByEnumOption throw for that value.
        /// </summary>
        public static readonly ProductionFacilityCustomEquipmentTreatAsOption[] TreatAsOptions =
        {
            new ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType.Manifolding, "Manifolding", "EqpManifolds"),
            new ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType.Vessels, "Vessels", "EqpOPSeparation"),
            new ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType.HeatExchangersFinFan, "Heat exchangers - fin fan", "EqpGPGasCoolAir"),
            new ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType.HeatExchangersShellAndTube, "Heat exchangers - shell and tube", "EqpGPGasCoolWater"),
            new ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType.Pumps, "Pumps", "EqpPumpOilCond"),
            new ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType.Columns, "Columns", "EqpGPNGL"),
            new ProductionFacilityCustomEquipmentTreatAsOption(ProductionFacilityCustomEquipmentType.Compressors, "Compressors", ProductionFacilityBulks.GasCompressionBulks.CentrifugalElectricDriver)
        };

        /// <summary>
        /// Scans the seven entries in array order, so if two entries shared an enum value the
        /// earlier one would win.
        /// </summary>
        public static ProductionFacilityCustomEquipmentTreatAsOption GetByEnumOption(ProductionFacilityCustomEquipmentType enumOption)
        {
            // First throws InvalidOperationException when no option carries the requested value.
            return TreatAsOptions.First(option => option.EnumOption == enumOption);
        }
    }
}
