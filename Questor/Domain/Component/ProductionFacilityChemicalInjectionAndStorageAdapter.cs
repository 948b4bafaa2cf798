using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Implements the chemical injection and storage adapter for the
    /// <see cref="ProductionFacility"/>.
    /// </summary>
    internal partial class ProductionFacilityChemicalInjectionAndStorageAdapter : IChemicalInjectionAndStorageAdapter
    {
        /// <summary>
        /// Reference to <see cref="ProductionFacilityUtilities"/> to access
        /// some commonly used properties.
        /// </summary>
        private readonly ProductionFacilityUtilities _utilities;

        /// <summary>
        /// Constructor for <see cref="ProductionFacilityChemicalInjectionAndStorageAdapter"/> class.
        /// </summary>
        /// <param name="utilities"> Defines the utilities of the production facility. </param>
        public ProductionFacilityChemicalInjectionAndStorageAdapter(ProductionFacilityUtilities utilities)
        {
            _utilities = utilities;
        }
    }

    /// <summary>
    /// IChemicalInjectionAndStorageAdapter interface implementation.
    /// </summary>
    internal partial class ProductionFacilityChemicalInjectionAndStorageAdapter
    {
        #region Interface methods

        /// <summary>
        /// Specifies whether a production analysis has been done on this object.
        /// </summary>
        public bool IsProductionSelected => _utilities.Adapter.Production;

        /// <summary>
        /// Specifies whether a injection water is being done on this object.
        /// </summary>
        public bool IsWaterInjectionSelected =>
            ((IChemicalInjectionAndStorageAdapter)this).InjectionWaterFlow_Mbbld > 0;

        /// <summary>
        /// Specifies whether the production facility has produced water.
        /// </summary>
        public bool HasProducedWater =>
            ((IChemicalInjectionAndStorageAdapter)this).ProducedWaterFlow_Mbbld > 0;

        /// <summary>
        /// Gets the Production Facility object.
        /// </summary>
        public ProductionFacility ProductionFacility => (_utilities.Adapter as ProductionFacilityUtilitiesAdapter)?.ProductionFacility;

        /// <summary>
        /// Create the groups of chemicals that can be injected.
        /// </summary>
        System.Collections.Generic.IEnumerable<ChemicalInjectionGroupInfo> IChemicalInjectionAndStorageAdapter.ChemicalGroups
        {
            get
            {
                // Each group adapter gets this object, so all four groups read the same flows and
                // selection flags.
                IChemicalInjectionGroupAdapter oilProcessingAdapter = new ProductionFacilityChemicalInjectionOilProcessingAdapter(this);
                IChemicalInjectionGroupAdapter waterInjectionAdapter = new ProductionFacilityChemicalInjectionWaterInjectionAdapter(this);
                IChemicalInjectionGroupAdapter otherAdapter = new ProductionFacilityChemicalInjectionOtherAdapter(this);
                IChemicalInjectionGroupAdapter wellpadsAdapter = new ProductionFacilityChemicalInjectionWellpadsAdapter(this);

                // A new array and new group adapters are built on every read, so callers should
                // not depend on getting the same instances back.
                return new[]
                {
                    new ChemicalInjectionGroupInfo(
                        "Oil processing",
                        oilProcessingAdapter),
                    new ChemicalInjectionGroupInfo(
                        "Water injection",
                        waterInjectionAdapter),
                    new ChemicalInjectionGroupInfo(
                        "Other",
                        otherAdapter),
                    new ChemicalInjectionGroupInfo(
                        "Wellpads",
                        wellpadsAdapter)
                };
            }
        }

        /// <summary>
        /// Gets the days in resupply period. I.e how long it takes
        /// to fill a empty storage tank.
        /// </summary>
        double IChemicalInjectionAndStorageAdapter.ResupplyPeriod_day => 7;

        /// <summary>
        /// Gets the days in buffer (storage) period.
        /// I.e. the number of days the storage tanks has to last.
        /// </summary>
        double IChemicalInjectionAndStorageAdapter.BufferPeriod_day => 7;

        /// <summary>
        /// Gets a value indicating whether Plastic tanks should be used
        /// (otherwise steel tanks are to be used).
        /// </summary>
        bool IChemicalInjectionAndStorageAdapter.PlasticTanks => true;

        /// <summary>
        /// Gets The total oil flow thru the production facility.
        /// </summary>
        double IChemicalInjectionAndStorageAdapter.OilFlow_Mbbld
        {
            get
            {
                ProductionFacility fac = ProductionFacility;
                // The facility-wide oil and condensate total is the fallback when no oil
                // processing input stream is present.
                double flow = ((IQTechnicalEngine)fac).Properties["TotalOilCond"]
                    .ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                // The oil processing inlet flow replaces the facility total only when production
                // is selected and that inlet stream exists.
                if (IsProductionSelected)
                {
                    OilProcessing oilpro = fac.GetSubComponent(
                        ProductionFacility.ProductionFacilitySubComponent.OilProcessing) as OilProcessing;

                    // If the sub-component is missing or is not an OilProcessing, the
                    // null-conditional makes inStream null and the fallback stays.
                    Core.Technical.QStream inStream = oilpro?.InputStream;
                    if (inStream != null)
                    {
                        double qhc = inStream.HCVolumeFlow;
                        // HCVolumeFlow is converted from SI volume flow to bbl/d, the same unit
                        // the facility total is read in, so either path returns the same unit.
                        flow = CoreUnitDatabase.Convert(
                            QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second,
                            QUnitID.Liquid_volume_flow_Barrels_per_day,
                            qhc);
                    }

                }

                return flow;
            }
        }

        /// <summary>
        /// Gets The total gas flow thru the production facility.
        /// </summary>
        double IChemicalInjectionAndStorageAdapter.GasFlow_MMscfd
        {
            get
            {
                ProductionFacility fac = ProductionFacility;
                // The facility total gas is used unless gas processing exists and has a first
                // stream.
                double flow = ((IQTechnicalEngine)fac).Properties["TotalGas"]
                    .ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                GasProcessing gp = fac.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing) as GasProcessing;

                if (gp != null)
                {
                    GasProcessingStream stream1 = gp.GetStream1;
                    if (stream1 != null)
                    {
                        // The flow of the first gas processing stream replaces the facility total,
                        // read in the same MMscf/d unit.
                        flow = ((IQTechnicalEngine)stream1).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                }

                return flow;
            }
        }

        /// <summary>
        /// Gets The water injection flow thru the production facility.
        /// </summary>
        double IChemicalInjectionAndStorageAdapter.InjectionWaterFlow_Mbbld
        {
            get
            {
                ProductionFacility fac = ProductionFacility;
                // With no water injection sub-component the flow stays zero, which also makes
                // IsWaterInjectionSelected false.
                double flow = 0;

                ProductionFacilityWaterInjection pwi = fac.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection) as ProductionFacilityWaterInjection;
                if (pwi != null)
                {
                    // The injection capacity is used as the flow, so a positive capacity alone
                    // counts as water injection being selected.
                    flow = ((IQTechnicalEngine)pwi).Properties["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                }

                return flow;
            }
        }

        /// <summary>
        /// Gets The total produced water flow thru the produced water.
        /// </summary>
        double IChemicalInjectionAndStorageAdapter.ProducedWaterFlow_Mbbld
        {
            get
            {
                ProductionFacility fac = ProductionFacility;
                // The facility total produced water is the fallback when there is no produced
                // water sub-component.
                double flow = ((IQTechnicalEngine)fac).Properties["TotalProducedWater"]
                    .ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                ProductionFacilityProducedWater ppw = fac.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProducedWater) as ProductionFacilityProducedWater;
                if(ppw != null)
                {
                    // The design capacity of the produced water sub-component replaces the
                    // facility total, so HasProducedWater follows that capacity when the
                    // sub-component is present.
                    flow = ((IQTechnicalEngine)ppw).Properties["DesignCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                }

                return flow;
            }
        }

        /// <summary>
        /// Gets The total ballast water flow thru the production facility.
        /// </summary>
        double IChemicalInjectionAndStorageAdapter.BallastFlow_Mbbld
        {
            // This adapter always reports zero ballast flow.
            get { return 0; }
        }

        #endregion
    }
}
