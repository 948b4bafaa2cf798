/*
 * Restores a production facility's technical inputs to default values and attaches a custom
 * validator to one of them. ResetQValues writes most defaults into the Properties collection
 * reached through the IQTechnicalEngine interface, pairing each number with a unit from the
 * statically imported Units class. It copies elevation from the project profile and derives the
 * oil case from the profile's main product, while the prefabrication settings go to _qPropTE
 * instead. InitCustomQValueValidators reads three partial-stream items from the same Properties
 * collection and passes them to the validator it assigns to MediumArrivalPressure.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Metrics;
using static RalnoTo.Questor.Domain.Component.ProductionFacility.Units;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Represents a production facility on an onshore field development
    /// </summary>
    public partial class ProductionFacility :
        QFieldDevComponent,
        IQTechnicalEngine,
        IQCostEngine,
        IContainerComponent,
        IPrefabricatedComponent,
        IOnshoreComponent,
        IRecalculable,
        ILicensedComponent,
        IComponentProductionFacility,
        IComponentPowerGenAndDist,
        IComponentProductExport,
        IComponentExport,
        IComponentExportPipeline,
        IComponentHasManHoursSubCostSheetsGeneral,
        IComponentHasManHoursSubCostSheetsOnshore,
        IScheduleComponent,
        IQDecommDefaultCostEngine,
        IPipelineEndpoint,
        IEquipmentList,
        IComponentMetricsSectionProvider,
        ISubComponentCostSheetHost,
        IGasTurbineCount,
        ICompressorCount,
        IEquipmentCount
    {
        #region IQTechnicalEngine Members

        private void ResetQValues()
        {
            QProperties p = ((IQTechnicalEngine)this).Properties;

            // reset common facility properties

            p.Items("Elevation").Assign(_projectProfile.Properties.Items("Elevation"));
            p.Items("Terrain").Parse(3, None);
            // OilCase is the profile's MainProduct value converted to a boolean.
            p.Items("OilCase").Parse(_projectProfile.Properties["MainProduct"].ToBoolean());
            // Export gas capacity defaults to 50 MMscm/day and water injection to 15 m3/day, while
            // gas injection and gas lift capacity start at zero.
            p.Items("CapacityExportGas").Parse(50.0, MMscmPerDay);
            p.Items("CapacityGasInj").Parse(0.0, MMscmPerDay);
            p.Items("CapacityGasLift").Parse(0.0, MMscmPerDay);
            p.Items("CapacityWaterInj").Parse(15.0, m3PerDay);

            //reset flow related  
            p.Items("LiquidNGLFlow").Parse(0.0, m3PerDay);
            p.Items("LiquidLPGFlow").Parse(0.0, m3PerDay);
            p.Items("LiquidGasolineFlow").Parse(0.0, m3PerDay);
            p.Items("LiquidDensityOil").Parse(0.0, kgPerm3);
            p.Items("LiquidDensityNGL").Parse(0.0, kgPerm3);
            p.Items("LiquidDensityLPG").Parse(0.0, kgPerm3);
            p.Items("LiquidDensityGasoline").Parse(0.0, kgPerm3);
            p.Items("LiquidDensityWater").Parse(0.0, kgPerm3);

            // reset default prefab parameters            

            _qPropTE["Prefab_Type"].Parse(2);
            _qPropTE["Prefab_ModulePct"].Parse(0.0);
            _qPropTE["Prefab_OtherPipingSpoolsPresent"].Parse(true);
            _qPropTE["Prefab_OtherSteelworkPresent"].Parse(true);
            _qPropTE["Prefab_OtherPipingSpoolsPct"].Parse(75);
            _qPropTE["Prefab_OtherSteelworkPct"].Parse(75);
           

            //facility process concepts
            p.Items("AcidGas").Parse(true);
            p.Items("MaxAmbientTemp").Parse( 0.0, C);
            p.Items("IncreasedFoundation").Parse(false);
            p.Items("WinterFacilities").Parse(false);
            // reset production load conditions
            p.Items("CO2Content").Parse(0, Percent );
            // Gas molecular weight 32, gas-oil ratio 100 SCM and liquid-gas ratio 12 are the only
            // nonzero load defaults in this group.
            p.Items("GasMW").Parse( 32.0, None);
            p.Items("GasOilRatio").Parse(100.0, SCM);
            p.Items("H2SContent").Parse( 0.0, Ppm);
            p.Items("LiquidGasRatio").Parse(12.0, m3_B);
            p.Items("NumberOfConnectedProducers").Parse(0, None);
            p.Items("OilDensity").Parse(0.0, kgPerm3);
            p.Items("ReservoirPressure").Parse(0.0, bara);
            p.Items("ReservoirDepth").Parse(0.0, m);
            // High, medium and partial arrival conditions, well-stream and separated flows, and
            // totals all start at zero.
            p.Items("HighArrivalTemperature").Parse( 0.0, C);
            p.Items("HighArrivalPressure").Parse( 0.0, bara);
            p.Items("WellStreamOilCond").Parse(0.0, m3PerDay );
            p.Items("WellStreamProducedWater").Parse(0.0, m3PerDay);
            p.Items("WellStreamGas").Parse( 0.0, MMscmPerDay);
            p.Items("SeparatedOilCond").Parse(0.0, m3PerDay);
            p.Items("SeparatedProducedWater").Parse(0.0, m3PerDay);
            p.Items("SeperatedGas").Parse( 0.0, MMscmPerDay);
            p.Items("MediumArrivalTemperature").Parse( 0.0, C);
            p.Items("MediumArrivalPressure").Parse( 0.0, bara);
            p.Items("PartialStreamOilCond").Parse(0.0, m3PerDay );
            p.Items("PartialProducedWater").Parse(0.0, m3PerDay);
            p.Items("PartialGas").Parse( 0.0, MMscmPerDay);
            p.Items("TotalOilCond").Parse(0.0, m3PerDay );
            p.Items("TotalProducedWater").Parse(0.0, m3PerDay);
            p.Items("TotalGas").Parse( 0.0, MMscmPerDay);            
        }

        /// <summary>
        /// The MediumArrivalPressure validator is built from the PartialStreamOilCond,
        /// PartialProducedWater and PartialGas values held by this same collection.
        /// </summary>
        void InitCustomQValueValidators()
        {
            QProperties p = ((IQTechnicalEngine)this).Properties;
            QValue QPartialStreamOilCondValue = p["PartialStreamOilCond"];
            QValue QPartialProducedWaterValue = p["PartialProducedWater"];
            QValue QPartialGasValue = p["PartialGas"];

            p["MediumArrivalPressure"].Validator = new MediumInletPressureQValueValidator(QPartialStreamOilCondValue, QPartialProducedWaterValue, QPartialGasValue);
        }
        #endregion
    }
}
