/*
 * Supplies the inputs and outputs of IOilProcessingAdaptor from a Topside and a project production
 * profile. Most members read a named property from the component's technical-engine properties.
 * The test separator rates are design rates taken from the profile's properties.
 * Manifolding-dependent values look up the Manifolding subcomponent on each read and fall back
 * when it is absent. Some members are fixed: Onshore is false, LiveExport is true, the slug volume
 * is 3.0 and RefineryFullyStabilised is false.
 */
using System;
using log4net;

namespace RalnoTo.Questor.Domain.Component
{
    public class TopsidesOilProcessingAdaptor : SubComponentDataAdapter, IOilProcessingAdaptor
    {
        private static readonly ILog log = LogManager.GetLogger( typeof( Topside ) );

        /// <summary>
        /// The Topside passed in; the getters cast it to Topside and IQTechnicalEngine, so it must
        /// be both.
        /// </summary>
        private IContainerComponent _parentComponent;
        /// <summary>
        /// Profile whose properties supply the well count and the design rates for the test
        /// separator.
        /// </summary>
        private ProductionProfile _projectProfile;

        public TopsidesOilProcessingAdaptor(IContainerComponent c, ProductionProfile profile) : base(c)
        {
            _parentComponent = c;
            _projectProfile = profile;
        }


        bool IOilProcessingAdaptor.OilProcessingEnabled
        {
            // Processing is reported as enabled exactly when the component's "Production" property
            // is true.
            get { return ((IQTechnicalEngine)_parentComponent).Properties["Production"].ToBoolean(); }
        }
       
        #region Implementation of IOilProcessingAdaptor

        #region Inputs

        bool IOilProcessingAdaptor.Onshore { get { return false; } }
        Core.QValue IOilProcessingAdaptor.OilField { get { return ((IQTechnicalEngine)_parentComponent).Properties["OilCase"]; } }
        Core.QValue IOilProcessingAdaptor.OilGravity {get { return ((IQTechnicalEngine)_parentComponent).Properties["OilDensity"]; }}
        Core.QValue IOilProcessingAdaptor.GasMolWeight { get { return ((IQTechnicalEngine)_parentComponent).Properties["GasMW"]; } }
        /// <summary>
        /// Logs the rate in thousand barrels per day at debug level, then returns the QValue
        /// unconverted; the property is read once for the log and once for the result.
        /// </summary>
        Core.QValue IOilProcessingAdaptor.OilRate { get { log.Debug("Oil Rate: " + ((IQTechnicalEngine)_parentComponent).Properties["OilProcCapacity"].ToDouble(Core.QUnitID.Liquid_volume_flow_Thousand_barrels_per_day).ToString() + " Mbbl/d"); return ((IQTechnicalEngine)_parentComponent).Properties["OilProcCapacity"]; } }
        Core.QValue IOilProcessingAdaptor.WaterRate { get { return ((IQTechnicalEngine)_parentComponent).Properties["WaterRate"]; } }
        Core.QValue IOilProcessingAdaptor.CO2Content { get { return ((IQTechnicalEngine)_parentComponent).Properties["CO2Content"]; } }
        Core.QValue IOilProcessingAdaptor.H2SContent { get { return ((IQTechnicalEngine)_parentComponent).Properties["H2SContent"]; } }

        double IOilProcessingAdaptor.ArrivalTemperatureC
        {
            get
            {
                // The wellstream arrival temperature arrives in °F and is converted to °C, so 212
                // °F gives 100 °C.
                var tempDegf = ((Topside)_parentComponent).GetWellstreamArrivalTemperature_degF();
                return Core.CoreUnitDatabase.Convert(Core.QUnitCategoryID.Temperature,Core.QUnitID.Temperature_Degrees_Fahrenheit,Core.QUnitID.Temperature_Degrees_Centigrade,tempDegf);
            }
        }

        double IOilProcessingAdaptor.ArrivalPressureBar
        {
            get
            {
                // The manifolding pressure is used only when a Manifolding subcomponent exists and
                // has production. Otherwise the result depends on OilField: true gives 35.0 and
                // false gives 80.0, so with no manifolding and OilField false the result is 80.0.
                var manifoldingSubComponent = ((Topside)_parentComponent).GetSubComponent(Topside.TopsidesSubComponent.Manifolding);
                if ( manifoldingSubComponent != null )
                {
                    var manifolding = (QuestorShared.IManifolding)manifoldingSubComponent;
                    if (manifolding.HasProduction)
                    {
                        return manifolding.ProductionOperatingPressure_bara;
                    }
                }
                if ( ((IOilProcessingAdaptor)this).OilField.ToBoolean() )
                    return 35.0;

                return 80.0;
            }      
        }

        double IOilProcessingAdaptor.SlugVolume
        {
            get { return 3.0; }
        }

        Core.QValue IOilProcessingAdaptor.AirTemperature { get{return ((IQTechnicalEngine)_parentComponent).Properties["MaxAirTemp"]; } }

        /// <summary>
        /// The seawater cooling temperature comes from the technical database item, in °C.
        /// </summary>
        double IOilProcessingAdaptor.WaterTemperatureC { get { return ((DataAccess.DBReader)DataAccess.JetDBReader.Technical).GetItem(DataAccess.DataItem.QCoolingSeawaterTemperature, Core.QUnitID.Temperature_Degrees_Centigrade); } }

        /// <summary>
        /// The coolant inlet is that same seawater temperature plus 5, so 10 °C seawater gives 15
        /// °C.
        /// </summary>
        double IOilProcessingAdaptor.CoolantInletTemperatureC { get { return ((DataAccess.DBReader)DataAccess.JetDBReader.Technical).GetItem(DataAccess.DataItem.QCoolingSeawaterTemperature, Core.QUnitID.Temperature_Degrees_Centigrade)+5; } }

        int IOilProcessingAdaptor.NumberOfProductionWellsInField { get { return _projectProfile.Properties["NumberProducingWells"].ToInt(); } }
        bool IOilProcessingAdaptor.LiveExport { get { return true; } }
		
        bool IOilProcessingAdaptor.PartiallyStabilised
        {
            get
            {
                // Partial stabilisation follows the Topside's oil-export-required flag from the
                // profile.
                if ((containerComponent as Topside).IsOilExportRequiredFromProfile)
                    return true;

                return false;
            }
        }

        bool IOilProcessingAdaptor.TestSeparatorRequired
        {
            get
            {
                // A test separator is needed only when the manifolding has a test facility without
                // test multiphase metering. With no manifolding the answer stays false, and
                // HasTest true with metering true also gives false.
                bool retVal = false;
                var manifoldingSubComponent = ((Topside)_parentComponent).GetSubComponent(Topside.TopsidesSubComponent.Manifolding);
                if (manifoldingSubComponent != null)
                {
                    var hasTest = ((QuestorShared.IManifolding)manifoldingSubComponent).HasTest;
                    bool hasTestMultiphaseMetering = ((QuestorShared.IManifolding)manifoldingSubComponent).HasTestMultiphaseMetering;

                    retVal = hasTest && !hasTestMultiphaseMetering;
                }

                return retVal;
            }
        }

        double IOilProcessingAdaptor.TestSeparatorOilRate_Mbblpd
        {
            get
            {
                var projProps = _projectProfile.Properties;
                double oilRate;
                // MainProduct true selects the oil production design rate, and false selects the
                // associated liquid design rate; both are read in thousand bbl/d.
                if (projProps["MainProduct"].ToBoolean())
                {
                    oilRate = projProps["OilProductionDesignRate"].ToDouble(Core.QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                }
                else
                {
                    oilRate = projProps["AssociatedLiquidDesignRate"].ToDouble(Core.QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                }

                return oilRate;
            }
        }

        double IOilProcessingAdaptor.TestSeparatorGasRate_MMscfpd
        {
            get
            {
                var projProps = _projectProfile.Properties;
                double gasRate;
                // This mirrors the oil rate choice: MainProduct true gives the associated gas
                // design rate, false gives the gas production design rate, both in MMscf/d.
                if (projProps["MainProduct"].ToBoolean())
                {
                    gasRate = projProps["AssociatedGasDesignRate"].ToDouble(Core.QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }
                else
                {
                    gasRate = projProps["GasProductionDesignRate"].ToDouble(Core.QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }

                return gasRate;
            }
        }

        double IOilProcessingAdaptor.TestSeparatorWaterRate_Mbblpd
        {
            get
            {
                var projProps = _projectProfile.Properties;

                // Water is the gross liquids design rate minus the oil rate chosen by the same
                // MainProduct branch, e.g. 50 − 30 = 20 Mbbl/d.
                var liquidRate = projProps["GrossLiquidsDesignRate"].ToDouble(Core.QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

                var oilRate = ((IOilProcessingAdaptor)this).TestSeparatorOilRate_Mbblpd;

                return liquidRate - oilRate;
            }
        }
        #endregion

        #region Outputs

        bool IOilProcessingAdaptor.CombinedGasAndCondensate
        {
            get { return (containerComponent as Topside).IsCombinedGasAndCondensateFromProfile;}
        }

        bool IOilProcessingAdaptor.FullyStabilised
        {
            get
            {
                // Full stabilisation follows the Topside's tanker-export flag from the profile.
                if ( (containerComponent as Topside).IsOilTankerExportFromProfile )
                    return true;
                return false;
            }
        }

        bool IOilProcessingAdaptor.RefineryFullyStabilised
        {
            get
            {
                return false;
            }
        }

        Core.QValue IOilProcessingAdaptor.GasExportRate
        {
            get { return ((IQTechnicalEngine)containerComponent).Properties["GasExportDisposeCapacity"]; }
        }

        Core.QValue IOilProcessingAdaptor.GasLiftRate 
        {
            get { return ((IQTechnicalEngine)containerComponent).Properties["GLCapacity"]; }
        }

        Core.QValue IOilProcessingAdaptor.GasInjectionRate 
        {
            get { return ((IQTechnicalEngine)containerComponent).Properties["GICapacity"]; }
        }

        bool IOilProcessingAdaptor.UseSpecificDesignPressureForStream1HeatEx
        {
            get
            {
                // A specific design pressure is used only when the manifolding has production and
                // is not HIPPS-protected; without manifolding the answer is false.
                var manifoldingSubComponent = ((Topside)_parentComponent).GetSubComponent(Topside.TopsidesSubComponent.Manifolding);
                if (manifoldingSubComponent != null)
                {
                    var manifolding = (QuestorShared.IManifolding)manifoldingSubComponent;
                    return manifolding.HasProduction && !manifolding.IsManifoldHippsProtected;
                }
                return false;
            }
        }

        double IOilProcessingAdaptor.SpecificDesignPressureForStream1HeatEx_barg
        {
            get
            {
                // Returns the production manifold design pressure whenever manifolding exists,
                // even when the flag above is false, and 0 when it is absent.
                var manifoldingSubComponent = ((Topside)_parentComponent).GetSubComponent(Topside.TopsidesSubComponent.Manifolding);
                if (manifoldingSubComponent != null)
                {
                    var manifolding = (QuestorShared.IManifolding)manifoldingSubComponent;
                    return manifolding.ProductionManifoldDesignPressure_barg;
                }
                return 0;
            }
        }

        bool IOilProcessingAdaptor.IsAcidGas
        {
            get { return ((Topside)_parentComponent).AcidGas; }
        }
        #endregion

        #endregion


	}
}
