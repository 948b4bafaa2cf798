/*
 * Gives a heat exchanger model a CO2 membrane stream as its only real input. The constructor
 * stores the stream and streamIn returns it. Every other member returns a fixed null, zero or
 * false.
 */
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class CO2MembraneHeatExchangerAdapter : IHeatExchangerAdapter, ICompAdapter
    {
        private readonly QStream _streamIn;

        public CO2MembraneHeatExchangerAdapter(QStream streamIn)
        {
            _streamIn = streamIn;
        }

        #region IHeatExchangerAdapter Members

        QStream IHeatExchangerAdapter.streamIn
        {
            get { return _streamIn; }
        }

        HeatExchanger IHeatExchangerAdapter.ChildComponent
        {
            // The assigned child component is discarded, because the setter stores nothing.
            set {  }
        }

        RalnoTo.Questor.Core.Technical.QStream IHeatExchangerAdapter.MixStreamIn => null;

        /// <summary>
        /// Both temperature members and both per-train flow limits return 0.
        /// </summary>
        double IHeatExchangerAdapter.MaxAmbientAirTemperature_degC => 0;

        double IHeatExchangerAdapter.CoolantInletTemperature_degC => 0;

        bool IHeatExchangerAdapter.UseSpecificDesignPressure => false;

        double IHeatExchangerAdapter.SpecificDesignPressure_barg => 0;

        bool IHeatExchangerAdapter.IsAcidGas => false;

        bool IHeatExchangerAdapter.IsGasProcessingCooler => false;

        bool IHeatExchangerAdapter.IsInletPressureCalculatedFromPressureDrop => false;

        bool IHeatExchangerAdapter.HasTemperatureDrivingForceValidator => false;

        double IHeatExchangerAdapter.maximumFlowPerTrainFinFan_MMscfd => 0;

        double IHeatExchangerAdapter.maximumFlowPerTrainShellTube_MMscfd => 0;

        #endregion
    }
}
