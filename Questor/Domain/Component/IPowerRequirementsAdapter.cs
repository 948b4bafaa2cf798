/*
 * Declares the electrical loads and supply options that a topsides power requirements component
 * reads from its owner. Loads for each process area are separate doubles in MW, to be summed or
 * assessed by the component. Flags and incoming cable, wind farm and solar values describe sources
 * other than on-board generation, and weights and bed count give further sizing inputs.
 */
using System;
using System.Linq;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsidesPowerRequirementsAdapter.
    /// </summary>
    public interface IPowerRequirementsAdapter : ICompAdapter
    {
        /// <summary>
        /// Each load member is independent, so an absent system can report its own load without
        /// changing the others.
        /// </summary>
        double AcidGasRemoval_MW { get; }
        double AmbientTemperature_degC { get; }
        double AreaForSolarPanels_m2 { get; }
        double CustomEquipment_MW { get; }
        double DewpointControl_MW { get; }
        double DownholeEquipment_MW { get; }
        double Drilling_MW { get; }
        double ExportCompression_MW { get; }
        double ExternalPower_MW { get; }
        double FlashGasCompression_MW { get; }
        double GasCooling_MW { get; }
        double GasDehydration_MW { get; }
        double GasInjectionCompression_MW { get; }
        double GasLiftCompression_MW { get; }
        /// <summary>
        /// Each incoming-cable flag is paired with an MW value further down, so a reader can check
        /// the flag before using the power figure.
        /// </summary>
        bool HasAnyPowerCableAcIncoming { get; }
        bool HasAnyPowerCableDcIncoming { get; }
        bool HasElectricalBuildings { get; }
        bool HasSparePowerGenerationCapacity { get; }
        bool HasWindFarmConnected { get; }
        /// <summary>
        /// This flag is separate from the supply values, and the interface does not derive it from
        /// them.
        /// </summary>
        bool IsGenerationRequired { get; }
        int NumberOfBedsRequiringPower { get; }
        double OffshoreWindFarmPowerSuppliedMW { get; }
        double OilCondExportPump_MW { get; }
        double OilCondProcessing_MW { get; }
        double PowerCableAcIncoming_MW { get; }
        double PowerCableDcIncoming_MW { get; }
        /// <summary>
        /// Two weight members appear, spelled with different unit suffixes (Te here and _tonnes
        /// below).
        /// </summary>
        double ProcessEquipmentWeightTe { get; }
        double Quarters_MW { get; }
        /// <summary>
        /// SeawaterLiftPower, UtilitiesPower and WaterInjectionPower_MW are power values like the
        /// _MW members, but the first two carry no unit in their names.
        /// </summary>
        double SeawaterLiftPower { get; }
        double Stabilisation_MW { get; }
        double SubseaPower_MW { get; }
        double UtilitiesPower { get; }
        double UtilityWeight_tonnes { get; }
        double WaterInjectionPower_MW { get; }
    }
}
