/*
 * Declares what the topside utilities component reads from its owner: the topsides functions, the
 * heating, cooling and power duties of each process, the weight of each module, bed counts, the
 * substructure, the gas processing selections and the topsides object itself. Duties and powers
 * carry MW in their names, and weights carry te. All members are get-only.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsideUtilitiesAdapter.
    /// </summary>
    public interface ITopsideUtilitiesAdapter : ICompAdapter
    {
        /// <summary>
        /// These flags say which functions the topsides carries. QuartersOnly is a separate flag
        /// from Quarters.
        /// </summary>
        bool Wellhead { get; }
        bool Production { get; }
        bool Drilling { get; }
        bool Compression { get; }
        bool Quarters { get; }
        bool QuartersOnly { get; }
        bool FuelGasRequired { get; }
        bool HasWaterInjectionSupplyPipeline { get; }
        double WaterInjectionCapacity_Mbbld { get; }
        double TopsidesFlareCapacity_MMscfd { get; }
        /// <summary>
        /// The duties are split by process and into heating, cooling and power, all in MW.
        /// </summary>
        double CrudeDutyCooling_MW { get; }
        double CrudeDutyHeating_MW { get; }
        double GasProcessingHeatingMediumDuty_MW { get; }
        double DrillingPower_MW { get; }
        double GasCompressionPower_MW { get; }
        double AfterCoolerDuty_MW { get; }
        double OilCondensateExportPump_MW { get; }
        double StabiliserDuty_MW { get; }
        double WaterInjectionPower_MW { get; }
        double GasProcessingWaterCoolerDuty_MW { get; }
        double CustomEquipmentCoolingMediumDuty_MW { get; }
        double CustomEquipmentHeatingMediumDuty_MW { get; }
        bool IsMicroturbineUsed { get; }
        double DesignPower_MW { get; }
        double OilExportNonElectricDuty_MW { get; }
        double WaterInjectionNonElectricDuty_MW { get; }
        double GasProcAmineWeightTe { get; }
        double GasProcMoleWeightTe { get; }
        double GasProcessingWeight_te { get; }
        /// <summary>
        /// Whether any custom equipment exists, alongside the custom equipment cooling and heating
        /// duties above.
        /// </summary>
        bool HasAnyCustomEquipment { get; }
        double WellheadItemsWeight_te { get; }
        double CommsControlWeight_te { get; }
        double DrillingFacilitiesWeight_te { get; }
        double GasExportWeight_te { get; }
        double GasFlashWeight_te { get; }
        double GasInjectWeight_te { get; }
        double OilProcessingWeight_te { get; }
        double QuartersWeight_te { get; }
        double WaterInjectionWeight_te { get; }
        double FacilitiesForSubseaWeight_te { get; }
        /// <summary>
        /// Required and existing beds are separate members, so the component gets both the demand
        /// and what is already in place.
        /// </summary>
        int NumberOfRequiredBeds { get; }
        int NumberOfExistingBeds { get; }
        Topside.TopsideSubstructureType SubstructureType { get; }
        Topside.TopsideSubstructureSubType SubstructureSubType { get; }
        bool IntegrateExistingSystems { get; }
        double DesignProducedWater_Mbbld { get; }
        bool WaterInjectionSulphateRemovalSelected { get; }
        double VfdAdditionalCoolingMedium_MW { get; }
        bool GasProcAgrConventionalSelected { get; }
        int GasProcAgrConventionalTrains { get; }
        bool GasProcAgrMembraneSelected { get; }
        bool GasProcAgrSelected { get; }
        bool GasProcDewpointRefrigSelected { get; }
        bool GasProcMercuryRemovalSelected { get; }
        bool HasBlastWallSelected { get; }
        bool HasElectricalBuildingsSelected { get; }
        bool IsSubseaConnected { get; }
        /// <summary>
        /// The only member that hands over an object rather than a value: the Topside itself, whose
        /// nested types also give SubstructureType and SubstructureSubType.
        /// </summary>
        Topside Topsides { get; }
        double VfdAdditionalHvac_Te { get; }
    }
}
