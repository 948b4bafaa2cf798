/*
 * Declares the inputs that an oil processing component reads from either a production facility or
 * a topsides owner. These are fluid properties, rates, arrival conditions and the stabilisation
 * and export choices. Rates and fluid properties come as QValue for the reader to convert, while
 * temperatures and pressures come as doubles with the unit in the name.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by ProductionFacilityOilProcessingAdaptor, TopsidesOilProcessingAdaptor.
    /// </summary>
    public interface IOilProcessingAdaptor : ICompAdapter
    {
        /// <summary>
        /// This flag is exposed together with all the other inputs, so a reader can check it before
        /// using the rest.
        /// </summary>
        bool OilProcessingEnabled { get; }
        bool Onshore { get; }
        Core.QValue OilField { get; }
        Core.QValue OilGravity { get; }
        Core.QValue GasMolWeight { get; }
        Core.QValue OilRate { get; }
        Core.QValue WaterRate { get; }
        Core.QValue CO2Content { get; }
        Core.QValue H2SContent { get; }
        /// <summary>
        /// Arrival conditions are plain doubles, unlike the QValue rates, so no unit conversion is
        /// applied to them.
        /// </summary>
        double ArrivalTemperatureC { get; }
        double ArrivalPressureBar { get; }
        double SlugVolume { get; }
        Core.QValue AirTemperature { get; }
        double WaterTemperatureC { get; }
        double CoolantInletTemperatureC { get; }
        int NumberOfProductionWellsInField { get; }
        bool LiveExport { get; }
        bool PartiallyStabilised { get; }
        /// <summary>
        /// The three test separator rates below are separate members from this flag.
        /// </summary>
        bool TestSeparatorRequired { get; }
        double TestSeparatorOilRate_Mbblpd { get; }
        double TestSeparatorGasRate_MMscfpd { get; }
        double TestSeparatorWaterRate_Mbblpd { get; }
        bool CombinedGasAndCondensate { get; }
        /// <summary>
        /// LiveExport, PartiallyStabilised, FullyStabilised and RefineryFullyStabilised are
        /// independent booleans, and this interface does not make them exclusive.
        /// </summary>
        bool FullyStabilised { get; }
        bool RefineryFullyStabilised { get; }
        /// <summary>
        /// The export, lift and injection gas rates are QValues, so each reader picks the unit when
        /// it converts them.
        /// </summary>
        Core.QValue GasExportRate { get; }
        Core.QValue GasLiftRate { get; }
        Core.QValue GasInjectionRate { get; }
        bool UseSpecificDesignPressureForStream1HeatEx { get; }
        /// <summary>
        /// This value is read together with the flag on the previous line.
        /// </summary>
        double SpecificDesignPressureForStream1HeatEx_barg { get; }
        bool IsAcidGas { get; }
    }
}
