/*
 * Supplies an LNG vapourisation container's settings to a HeatExchanger through
 * IHeatExchangerAdapter. Almost every value is a constant: 30 °C maximum ambient air, 20 °C
 * coolant inlet, no specific design pressure (0 barg), zero per-train flow limits, and false for
 * every flag. streamIn builds a new stream on each read, and MixStreamIn returns null. Most
 * members are explicit interface implementations, reachable only through an IHeatExchangerAdapter
 * reference; the two temperature properties are also public.
 */
using System.Linq;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    public class VapourisationHeatExchangerAdapter : SubComponentDataAdapter, IHeatExchangerAdapter, ICompAdapter
    {
        #region VapourisationHeatExchangerAdapter
        private IContainerComponent _container;
        private HeatExchanger _child;

        public VapourisationHeatExchangerAdapter(IContainerComponent ContainerComponent)
            : base(ContainerComponent)
        {
            this._container = ContainerComponent;

        }
        #endregion

        #region IHeatExchangerAdapter Members
        /// <summary>
        /// Write-only: the assigned exchanger is kept in _child.
        /// </summary>
        HeatExchanger IHeatExchangerAdapter.ChildComponent
        {
            set { _child = value; }
        }
        QStream IHeatExchangerAdapter.streamIn
        {
            get
            {
                //Not requited for LNG vapouriser heat exchanger
                return new QStream(1.0, 1.0, 1.0);
            }
        }


        QStream IHeatExchangerAdapter.MixStreamIn
        {
            get
            {
                //hea exchanger adaptor with two steam in required for stream mixing
                //LNG exchanger has one main stream in, although mass and vapour can be represented by two sub-streams
                //for heat transfer performance calculations, they are single phase streams
                return null;
            }
        }

        #endregion

        #region IHeatExchangerAdapter Members


        public double MaxAmbientAirTemperature_degC
        {
            get
            {
                //hardcoded from old system
                return 30; // degC
            }
        }

        public double CoolantInletTemperature_degC
        {
            get
            {
                //hardcoded from old system
                return 20; // degC
            }
        }
        bool IHeatExchangerAdapter.UseSpecificDesignPressure
        {
            get
            {
                return false;
            }
        }
        double IHeatExchangerAdapter.SpecificDesignPressure_barg
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Zero is returned for both per-train flow limits (fin-fan and shell-and-tube); nothing
        /// here derives a limit from the container.
        /// </summary>
        double IHeatExchangerAdapter.maximumFlowPerTrainFinFan_MMscfd
        {
            get
            {
                return 0;
            }
        }
        double IHeatExchangerAdapter.maximumFlowPerTrainShellTube_MMscfd
        {
            get
            {
                return 0;
            }
        }
        bool IHeatExchangerAdapter.IsAcidGas
        {
            get
            {
                return false;
            }
        }
        bool IHeatExchangerAdapter.IsGasProcessingCooler
        {
            get
            {
                return false;
            }
        }
        bool IHeatExchangerAdapter.IsInletPressureCalculatedFromPressureDrop
        {
            get
            {
                return false;
            }
        }

        bool IHeatExchangerAdapter.HasTemperatureDrivingForceValidator
        {
            get
            {
                return false;
            }
        }

        #endregion
    }

}
