/*
 * Feeds a heat exchanger's calculation with its inlet stream, the ambient air and coolant
 * temperatures, and per-train flow limits, taken from the gas processing model and the technical
 * database. Most switches are fixed: the exchanger is always reported as a gas processing cooler,
 * with no mix stream, acid gas, specific design pressure, pressure-drop inlet or driving-force
 * validator. The flow limits come from one of two database tables, chosen by whether the
 * container's adapter marks a production facility. ChildComponent must be set before streamIn is
 * read, because streamIn reads the exchanger's inbound links.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adapter class for the Heat Exchanger, links the technical calculations
    /// with the information in the Gas Processing model.
    /// </summary>
    public class GasProcessingHeatExchangerAdapter : SubComponentDataAdapter, IHeatExchangerAdapter
    {
        #region Private data members

        /// <summary>
        /// Cast to GasProcessing on each read; every container-derived value here assumes that
        /// type.
        /// </summary>
        private IContainerComponent _container;
        /// <summary>
        /// Assigned through ChildComponent; streamIn dereferences it.
        /// </summary>
        private HeatExchanger _child;

        #endregion Private data members

        #region Constructors

        /// <summary>
        /// Construct a new HeatExchanger adapter, which is allied to a given technical calculations container
        /// </summary>
        /// <param name="ContainerComponent">the technical calculations container</param>
        public GasProcessingHeatExchangerAdapter(IContainerComponent ContainerComponent)
            : base(ContainerComponent)
        {
            _container = ContainerComponent;
        }

        #endregion Constructors

        #region Private Properties

        /// <summary>
        /// Picks the data table for both flow limits: true reads TechnicalOnshore, false reads
        /// Technical.
        /// </summary>
        private bool IsProductionFacility
        {
            get { return (_container as GasProcessing).Adapter.IsProductionFacility; }
        }

        #endregion Private Properties

        #region IHeatExchangerAdapter Implementation

        HeatExchanger IHeatExchangerAdapter.ChildComponent
        {
            set { _child = value; }
        }

        QStream IHeatExchangerAdapter.streamIn
        {
            get
            {
                // in gas processing the input stream property is used to pass
                // the composite input stream (which is the gas input for
                // this design)
                if (_child.InboundLinks.Count == 0)
                {
                    // With no inbound link, the container's overall inlet gas stream is used
                    // directly.
                    return (_container as GasProcessing).Adapter.InputGasStream;
                }
                else
                {
                    // Only the first inbound link is read, and it must be a GasProcessingStream;
                    // any further links are ignored.
                    return (_child.InboundLinks[0] as GasProcessingStream).OutputStream();
                }
            }
        }

        QStream IHeatExchangerAdapter.MixStreamIn
        {
            // No second stream is mixed into the exchanger.
            get { return null; }
        }

        public double MaxAmbientAirTemperature_degC
        {
            // Converted to degrees Celsius from whatever unit the container holds.
            get { return (_container as GasProcessing).Adapter.AirTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade); }
        }

        public double CoolantInletTemperature_degC
        {
            // Coolant inlet temperature comes from the same container adapter, also converted to
            // degrees Celsius.
            get { return (_container as GasProcessing).Adapter.CoolantInletTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade); }
        }

        public bool UseSpecificDesignPressure
        {
            // Fixed false, paired with the zero design pressure below.
            get { return false; }
        }

        public double SpecificDesignPressure_barg
        {
            get { return 0; }
        }

        double IHeatExchangerAdapter.maximumFlowPerTrainFinFan_MMscfd
        {
            get
            {
                // Fin-fan limit: item GPHEAT1 from the table that IsProductionFacility selects,
                // returned in MMscfd.
                DataItem id;
                if (IsProductionFacility == false)
                {
                    id = DataItem.ONSPEC_MAXFLOW_GPHEAT1;
                    return JetDBReader.Technical.GetItem(id, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }
                else
                {
                    id = DataItem.ONSPECONSHORE_MAXFLOW_GPHEAT1;
                    return JetDBReader.TechnicalOnshore.GetItem(id, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }
            }
        }

        double IHeatExchangerAdapter.maximumFlowPerTrainShellTube_MMscfd
        {
            get
            {
                // Shell-and-tube limit, read like the fin-fan one but from item GPHEAT2.
                DataItem id;
                if (IsProductionFacility == false)
                {
                    id = DataItem.ONSPEC_MAXFLOW_GPHEAT2;
                    return JetDBReader.Technical.GetItem(id, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }
                else
                {
                    id = DataItem.ONSPECONSHORE_MAXFLOW_GPHEAT2;
                    return JetDBReader.TechnicalOnshore.GetItem(id, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }
            }
        }

        bool IHeatExchangerAdapter.IsGasProcessingCooler
        {
            // Gas processing only has coolers, the gas processing input
            // heat exchangers (liquid to liquid) are not included in this model
            get { return true; }
        }

        /// <summary>
        /// Acid gas handling is never reported for this exchanger.
        /// </summary>
        bool IHeatExchangerAdapter.IsAcidGas
        {
            get { return false; }
        }

        bool IHeatExchangerAdapter.IsInletPressureCalculatedFromPressureDrop
        {
            // Inlet pressure is never derived from a pressure drop here.
            get { return false; }
        }

        bool IHeatExchangerAdapter.HasTemperatureDrivingForceValidator
        {
            // Reports that no temperature driving force validator is present.
            get { return false; }
        }

        #endregion IHeatExchangerAdapter Implementation
    }
}
