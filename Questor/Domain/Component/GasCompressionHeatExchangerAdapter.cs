using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adapter Class implementation of HeatExchanger Adapter for Geberating HeatExchanger required by Gas Compression
    /// </summary>
    public class GasCompressionHeatExchangerAdapter : IHeatExchangerAdapter
    {
        /// <summary>
        /// The container is stored but no shown member reads it; the cooler gets fixed defaults
        /// instead.
        /// </summary>
        QFieldDevComponent _container;
        HeatExchanger _child;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ContainerComponent">Parent Component</param>
        public GasCompressionHeatExchangerAdapter(QFieldDevComponent ContainerComponent)
        {
            _container = ContainerComponent;
        }
        /// <summary>
        /// this property assigns the given value to childComponent.
        /// </summary>
        HeatExchanger IHeatExchangerAdapter.ChildComponent
        {
            // Write-only; the heat exchanger hands itself in here and nothing here reads it back.
            set { _child = value; }
        }
        /// <summary>
        ///  this property get the value for stream of the HeatExchanger  
        /// </summary>
        QStream IHeatExchangerAdapter.streamIn
        {
            // A fixed placeholder stream with all three values at 1, so cooler sizing does not
            // depend on the compressor's actual flow.
            get { return new QStream(1, 1, 1); }
        }
        /// <summary>
        ///  this property get the value for mix stream of the HeatExchanger  
        /// </summary>
        QStream IHeatExchangerAdapter.MixStreamIn
        {
            // Null means no mixed inlet stream is supplied.
            get { return null; }
        }
        /// <summary>
        ///  this property get the value for maximum air temperture of the HeatExchanger  
        /// </summary>
        double IHeatExchangerAdapter.MaxAmbientAirTemperature_degC
        {
            // Fixed design air temperature of 25 degC regardless of the site's ambient
            // temperature.
            get { return 25; }
        }
        /// <summary>
        ///  this property get the value for coolant inlet temperature of the HeatExchanger
        /// </summary>
        double IHeatExchangerAdapter.CoolantInletTemperature_degC
        {
            // Fixed coolant inlet of 20 degC, independent of the compressor adapters'
            // CoolantInletTemperature_C.
            get { return 20; }
        }
        /// <summary>
        ///  this property check whether the design pressur is specific or not for HeatExchanger  
        /// </summary>
        public bool UseSpecificDesignPressure { get { return false; } }
        /// <summary>
        ///  this property get the value for specific design pressure of the HeatExchanger  
        /// </summary>
        public double SpecificDesignPressure_barg { get { return 0; } }
        /// <summary>
        ///  this property get the value for maximum flow per train fin fan of the HeatExchanger  
        /// </summary>
        double IHeatExchangerAdapter.maximumFlowPerTrainFinFan_MMscfd
        {
            // Zero for both per-train flow limits is passed as-is; how zero is treated depends on
            // the heat exchanger.
            get { return 0; }
        }
        /// <summary>
        ///  this property get the value for maximum flow per train shell tube of the HeatExchanger  
        /// </summary>
        double IHeatExchangerAdapter.maximumFlowPerTrainShellTube_MMscfd
        {
            get { return 0; }
        }
        /// <summary>
        ///  this property get the value for IsAcidGas of the HeatExchanger  
        /// </summary>
        bool IHeatExchangerAdapter.IsAcidGas
        {
            // All the following flags are false, so acid gas, gas processing, pressure-drop inlet
            // and driving-force validation are all off for this cooler.
            get { return false; }
        }
        /// <summary>
        ///  this property get the value for IsGasProcesingCooler of the HeatExchanger  
        /// </summary>
        bool IHeatExchangerAdapter.IsGasProcessingCooler
        {
            get { return false; }
        }
        /// <summary>
        ///  this property get the value for IsInletPressureCalculatedFromPressureDrop of the HeatExchanger  
        /// </summary>
        bool IHeatExchangerAdapter.IsInletPressureCalculatedFromPressureDrop
        {
            get { return false; }
        }
        /// <summary>
        ///  this property get the value for HasTemperaturedrivingForceValidator of the HeatExchanger  
        /// </summary>
        bool IHeatExchangerAdapter.HasTemperatureDrivingForceValidator
        {
            get { return false; }
        }
    }
}
