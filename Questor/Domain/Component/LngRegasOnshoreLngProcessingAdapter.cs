using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshoreLngProcessingAdapter

    /// <summary>
    /// Gives LNG processing its sales gas specification and a feed stream built from the tank
    /// composition.
    /// </summary>
    internal class LngRegasOnshoreLngProcessingAdapter : ILngProcessingAdapter
    {
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshoreLngProcessingAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region ILngProcessingAdapter Member

        /// <summary>
        /// The Sales Gas Specification
        /// </summary>
        SalesGasSpecification ILngProcessingAdapter.SalesGasSpecificationType =>
            (SalesGasSpecification)_RegasOnshore_TE.Properties["SalesGasSpec"].ToInt();

        /// <summary>
        /// The Wobbe Number Specification for Sales Gas (Btu/scf)
        /// </summary>
        double ILngProcessingAdapter.SalesGasSpecWobbeNumber_BtuScf =>
            _RegasOnshore_TE.Properties["WobbeNumber"].ToDouble(QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);

        /// <summary>
        /// The Higher Heating Value (HHV) Specification for Sales Gas (Btu/scf)
        /// </summary>
        double ILngProcessingAdapter.SalesGasSpecHHV_BtuScf =>
            _RegasOnshore_TE.Properties["HigherHeatingValue"].ToDouble(QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);

        /// <summary>
        /// The Maximum Nitrogen content for Sales Gas (mol%)
        /// </summary>
        double ILngProcessingAdapter.MaximumNitrogenContent =>
            _RegasOnshore_TE.Properties["MaximumNitrogenContent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        /// <summary>
        /// The liquid feed stream to LNG processing (liquid).
        /// </summary>
        public LngProcessingStreamLiquid InletStream
        {
            // A new stream is built on every read, so callers should keep the result rather than
            // read the property again.
            get
            {
                LngProcessingStreamLiquid streamFeed = null;

                // This returns null when the Composition subcomponent is missing or is not an
                // LngComposition. Callers must then handle a null stream.
                LngComposition TankComposition = _RegasOnshore.
                    GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Composition) as LngComposition;
                if (TankComposition != null)
                {
                    streamFeed = new LngProcessingStreamLiquid("Inlet stream", TankComposition);
                    (streamFeed as IQTechnicalEngine).Properties["FlowrateLiquid"].Assign(_RegasOnshore_TE.Properties["InletCapacityLng"]);
                    streamFeed.CalculateMolarFlows();
                    // The feed is fixed at -161 °C and 10 bara. These values are set after the
                    // molar flows are worked out.
                    streamFeed.Temperature_degC = -161;
                    streamFeed.Pressure_bara = 10;
                }

                return streamFeed;
            }
        }

        #endregion ILngProcessingAdapter Member

        #region ILngSubcomponentAdapter Member

        /// <summary>
        /// The specific type of the subcomponent model
        /// </summary>
        public SpecificType SpecificComponentType => SpecificType.LngRegasOnshore;

        #endregion ILngSubcomponentAdapter Member
    }

    #endregion LngRegasOnshoreLngProcessingAdapter
}
