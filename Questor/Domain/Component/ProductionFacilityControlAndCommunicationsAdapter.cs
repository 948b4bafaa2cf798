/*
 * Gives control and communications sizing a read-only view of a production facility. It exposes
 * the oil case flag, the oil and gas design rates, and whether the facility is a manifold station.
 * Each property reads the facility's current technical engine properties, so no value is cached.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductionFacilityControlAndCommunicationsAdapter
        : IProductionFacilityControlAndCommunicationsAdapter, ICompAdapter
    {
        private ProductionFacility _ProductionFacility;
        private IQTechnicalEngine _ProductionFacility_TE;
        public ProductionFacilityControlAndCommunicationsAdapter(ProductionFacility Component)
        {
            _ProductionFacility = Component;
            // The same facility object is stored a second time through its IQTechnicalEngine
            // interface, and the property lookups below go through that reference.
            _ProductionFacility_TE = Component;
        }

        public bool OilCase
        {
            get { return _ProductionFacility_TE.Properties["OilCase"].ToBoolean(); }
        }
        public double OilDesignRateBBlPerDay
        {
            // The design rates are converted on read: oil to barrels per day and gas to million
            // standard cubic feet per day.
            get { return _ProductionFacility_TE.Properties["TotalOilCond"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day); }
        }
        public double GasDesignRateMMScfd
        {
            get { return _ProductionFacility_TE.Properties["TotalGas"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); }
        }
        public bool IsManifoldStation
        {
            get { return _ProductionFacility.IsManifoldStation(); }
        }
    }
}
