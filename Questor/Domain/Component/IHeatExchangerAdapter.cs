/*
 * Declares what a heat exchanger reads from its owner: the main and mixing inlet streams,
 * per-train flow limits, flags that change how it is designed and checked, and temperature and
 * design-pressure settings.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by CO2MembraneHeatExchangerAdapter, GasCompressionHeatExchangerAdapter, GasProcessingHeatExchangerAdapter, LngProcessingDemethaniserReboilerAdapter, OilProcessingHeatExchangerAdapter, VapourisationHeatExchangerAdapter.
    /// </summary>
    public interface IHeatExchangerAdapter : ICompAdapter
    {
        HeatExchanger ChildComponent { set; }
        QStream streamIn { get; }
        QStream MixStreamIn { get; }
        /// <summary>
        /// Separate per-train flow caps are given for fin-fan and shell-and-tube units, both in
        /// MMscfd.
        /// </summary>
        double maximumFlowPerTrainFinFan_MMscfd { get; }
        double maximumFlowPerTrainShellTube_MMscfd { get; }
        bool IsAcidGas { get; }
        bool IsGasProcessingCooler { get; }
        bool IsInletPressureCalculatedFromPressureDrop { get; }
        bool HasTemperatureDrivingForceValidator { get; }
        double MaxAmbientAirTemperature_degC { get; }
        double CoolantInletTemperature_degC { get; }
        /// <summary>
        /// This flag pairs with SpecificDesignPressure_barg and says whether that fixed value
        /// applies.
        /// </summary>
        bool UseSpecificDesignPressure { get; }
        double SpecificDesignPressure_barg { get; }
    }
}
