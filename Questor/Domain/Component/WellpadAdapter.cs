/*
 * Exposes wellpad-group and wellpad data to the automated wellpad and flowline cost models as
 * enums, flags, raw values and plain doubles in fixed units. WellpadAdapter totals flows for one
 * wellpad by multiplying the group's per-well rates by the well counts stored on that wellpad's
 * property bag. WellpadFlowlineBundleAdapter reads flowline settings from the group's property
 * bag, and stored flows and flags from the bundle's associated wellpad. Both adapters hold the
 * group twice: typed as WellpadGroup for its members and its Adapter, and cast to
 * IQTechnicalEngine for named Properties lookups. No getter caches a value, so each read reflects
 * the group and wellpad as they are at call time.
 */
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The adapter provides questor
    /// approved properties to all of
    /// the automated WELLPAD cost
    /// models.
    /// </summary>
    class WellpadAdapter : IWellpadAdapter, ICompAdapter
    {
        /// <summary>
        /// Typed reference used for the group's per-well flow rates, downstream facilities and its
        /// Adapter, which carries the design pressures and fluid data.
        /// </summary>
        private WellpadGroup _WellpadGroup;
        /// <summary>
        /// The same group object seen as an IQTechnicalEngine, used for lookups into its named
        /// property bag such as "Terrain".
        /// </summary>
        private IQTechnicalEngine _WellpadGroupTE;
        /// <summary>
        /// The wellpad whose well counts scale the group's per-well flow rates in the flow getters.
        /// </summary>
        private Wellpad _WellPad;

        public WellpadAdapter(WellpadGroup wpadgrp, Wellpad wellpad)
        {
            this._WellpadGroup = wpadgrp;
            // An explicit reference cast, so construction throws InvalidCastException when the
            // group does not implement IQTechnicalEngine.
            this._WellpadGroupTE = (IQTechnicalEngine)wpadgrp;
            this._WellPad = wellpad;
        }

        public bool MainProduct
        {
            // main product indicator (Oil or Gas)
            get { return ((WellpadGroup)this._WellpadGroup).Adapter.MainProduct; }
        }

        /// <summary>
        /// The stored property is an integer code cast straight to the enum with no range check, so
        /// a code with no matching member comes back as an undefined TerrainType value.
        /// </summary>
        public TerrainType Terrain
        {
            // field properties
            get { return (TerrainType)(((IQTechnicalEngine)this._WellpadGroupTE).Properties["Terrain"].ToInt()); }
        }

        public bool WaxyCrude
        {
            // reservoir properties
            get { return ((WellpadGroup)this._WellpadGroup).Adapter.WaxyCrude; }
        }

        public QFieldDevComponent[] ProductionFacilitiesDownstream
        {
            get { return this._WellpadGroup.ProductionFacilitiesDownstream; }
        }

        public QValue Pump_PowerPerWell
        {
            get { return this._WellpadGroup.Adapter.Pump_PowerPerWell; }
        }

        public QValue Pump_AreaPerWell
        {
            get { return this._WellpadGroup.Adapter.Pump_AreaPerWell; }
        }

        /// <summary>
        /// Reads the same Pressure_DesignWellhead value as Pressure_ProductionPumped_barg, so
        /// natural-flow and pumped production report one shared pressure.
        /// </summary>
        public double Pressure_ProductionNatural_barg
        {
            get { return this._WellpadGroup.Adapter.Pressure_DesignWellhead.ToDouble(QUnitID.Design_pressure_Bar_gauge); }
        }

        public double Pressure_ProductionPumped_barg
        {
            get { return this._WellpadGroup.Adapter.Pressure_DesignWellhead.ToDouble(QUnitID.Design_pressure_Bar_gauge); }
        }
     
        /// <summary>
        /// Each injection and gas-lift pressure is read from the group adapter's stored value and
        /// converted to design bar gauge.
        /// </summary>
        public double Pressure_ProductionGasLift_barg
        {
            get { return this._WellpadGroup.Adapter.Pressure_GasLift.ToDouble(QUnitID.Design_pressure_Bar_gauge); }
        }

        public double Pressure_WaterInjection_barg
        {
            get { return this._WellpadGroup.Adapter.Pressure_WaterInjection.ToDouble(QUnitID.Design_pressure_Bar_gauge); }
        }

        public double Pressure_GasInjection_barg
        {
            get { return this._WellpadGroup.Adapter.Pressure_GasInjection.ToDouble(QUnitID.Design_pressure_Bar_gauge); }
        }

        /// <summary>
        /// Adds, for each production type with a positive well count, the group's per-well liquid
        /// rate times that count. For example, 3 natural wells at 500 bbl/d and 2 pumped wells at
        /// 200 bbl/d, with no gas-lift wells, give 1500 + 400 = 1900 bbl/d. Counts are doubles, so
        /// a fractional count scales the rate in proportion, while zero or negative counts add
        /// nothing.
        /// </summary>
        public double Flowrate_HCLiquids_bbld
        {
            get
            {
                double LiquidVolume_bbld = 0;
                double NumberOfWells = 0;
                QProperties theProperties = ((IQTechnicalEngine)this._WellPad).Properties;
                
                NumberOfWells = theProperties["WellCount_ProductionNatural"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    LiquidVolume_bbld = LiquidVolume_bbld + (this._WellpadGroup.FlowratePerWell_LiquidProductionNatural_bbld * NumberOfWells);
                }
                NumberOfWells = theProperties["WellCount_ProductionPumped"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    LiquidVolume_bbld = LiquidVolume_bbld + (this._WellpadGroup.FlowratePerWell_LiquidProductionPumped_bbld * NumberOfWells);
                }
                NumberOfWells = theProperties["WellCount_ProductionGasLift"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    LiquidVolume_bbld = LiquidVolume_bbld + (this._WellpadGroup.FlowratePerWell_LiquidProductionGasLift_bbld * NumberOfWells);
                }
                return LiquidVolume_bbld;
            }
        }

        /// <summary>
        /// Treats the hydrocarbon liquid total as oil and scales it to gross liquid, taking water
        /// as gross minus oil. With 1900 bbl/d and a conversion factor of 1.25, gross is 2375 and
        /// water is 475 bbl/d. A factor of 1 gives zero water, and a factor below 1 gives a
        /// negative result.
        /// </summary>
        public double Flowrate_Water_bbld
        {
            get
            {
                double GrossLiquidVolume_bbld = this.Flowrate_HCLiquids_bbld;
                return (GrossLiquidVolume_bbld * this._WellpadGroup.Adapter.OilToGrossLiquidsConversion) - GrossLiquidVolume_bbld;
            }
        }

        /// <summary>
        /// Sums produced gas over the three production types the same way as the liquid total, each
        /// scaled by its positive well count.
        /// </summary>
        public double Flowrate_ProductionGas_Mscfd
        {
            get
            {
                double GasVolume_Mscfd = 0;
                double NumberOfWells = 0;
                QProperties theProperties = ((IQTechnicalEngine)this._WellPad).Properties;
                NumberOfWells = theProperties["WellCount_ProductionNatural"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    GasVolume_Mscfd = GasVolume_Mscfd + (this._WellpadGroup.FlowratePerWell_GasProductionNatural_Mscfd * NumberOfWells);
                }
                NumberOfWells = theProperties["WellCount_ProductionPumped"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    GasVolume_Mscfd = GasVolume_Mscfd + (this._WellpadGroup.FlowratePerWell_GasProductionPumped_Mscfd * NumberOfWells);
                }
                NumberOfWells = theProperties["WellCount_ProductionGasLift"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    GasVolume_Mscfd = GasVolume_Mscfd + (this._WellpadGroup.FlowratePerWell_GasProductionGasLift_Mscfd * NumberOfWells);
                    // Gas-lift wells also add the injected lift gas, so this total holds produced
                    // gas plus lift gas, and the lift part is the same amount
                    // Flowrate_GasLift_Mscfd returns.
                    GasVolume_Mscfd = GasVolume_Mscfd + (this._WellpadGroup.FlowratePerWell_GasLift_Mscfd * NumberOfWells);
                }
                return GasVolume_Mscfd;
            }
        }

        public double Flowrate_WaterInjection_bbld
        {
            get
            {
                double LiquidVolume_bbld = 0;
                // Only water-injection wells count, and a zero or negative count leaves the result
                // at 0.
                double NumberOfWells = ((IQTechnicalEngine)this._WellPad).Properties["WellCount_WaterInjection"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    LiquidVolume_bbld = this._WellpadGroup.FlowratePerWell_WaterInjection_bbld * NumberOfWells;
                }
                return LiquidVolume_bbld;
            }
        }

        public double Flowrate_GasInjection_Mscfd
        {
            get
            {
                double GasVolume_Mscfd = 0;
                double NumberOfWells = ((IQTechnicalEngine)this._WellPad).Properties["WellCount_GasInjection"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    GasVolume_Mscfd = this._WellpadGroup.FlowratePerWell_GasInjection_Mscfd * NumberOfWells;
                }
                return GasVolume_Mscfd;
	        }
        }

        /// <summary>
        /// Uses the count of gas-lift production wells, since lift gas is supplied per producing
        /// gas-lift well rather than per injection well.
        /// </summary>
        public double Flowrate_GasLift_Mscfd
        {
            get
            {
                double GasVolume_Mscfd = 0;
                double NumberOfWells = ((IQTechnicalEngine)this._WellPad).Properties["WellCount_ProductionGasLift"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (NumberOfWells > 0)
                {
                    GasVolume_Mscfd = this._WellpadGroup.FlowratePerWell_GasLift_Mscfd * NumberOfWells;
                }
                return GasVolume_Mscfd;
            }
        }

        /// <summary>
        /// Forwards the group's steam flag, which cost models can use to decide whether
        /// steam-related cost applies.
        /// </summary>
        public bool SteamInjectionRequired
        {
            get { return this._WellpadGroup.IsSteamInjectionRequired; }
        }

        public double MaximumAmbientTemperature_DegC
        {
            get { return this._WellpadGroup.Adapter.MaximumAmbientTemperature_DegC; }
        }
    }

	/// <summary>
	/// WellpadFlowlineBundleAdapter provides a 
	/// clean separation of Questor proerties
	/// and the Wellpad Flowline.  The adapter is
	/// designed to aid in the understanding of 
	/// Questor WellpadFlowline properties, and
	/// provide a first pass href for unit conversions.
	/// </summary>
	public class WellpadFlowlineBundleAdapter : IWellpadFlowlineBundleAdapter, ICompAdapter
	{
        /// <summary>
        /// The group, seen both as WellpadGroup for typed members and as IQTechnicalEngine for its
        /// property bag, supplies flowline construction settings shared by the whole group.
        /// </summary>
        private WellpadGroup _WellpadGroup;
        private IQTechnicalEngine _WellpadGroupTE;
        /// <summary>
        /// The bundle whose AssociatedWellpad supplies the stored flows, well count and metering
        /// flags for this flowline.
        /// </summary>
        private WellpadFlowlineBundle _Bundle;

        public WellpadFlowlineBundleAdapter(WellpadGroup wpadgrp, WellpadFlowlineBundle Bundle)
        {
            this._WellpadGroup = wpadgrp;
            this._WellpadGroupTE = (IQTechnicalEngine)wpadgrp;
            this._Bundle = Bundle;
        }

        public QValue ElevationIn
        {
            get
            {
                // Returned as a raw QValue, so converting it to a unit is left to the caller,
                // unlike ElevationOut_m, which returns metres.
                return this._WellpadGroupTE.Properties["Elevation"];
            }
        }

        public double ElevationOut_m
        {
            // Scans the group's downstream production facilities for the first one whose ID equals
            // the associated wellpad's "Connection_PF_Guid" string, and returns that facility's
            // elevation. An empty list or no matching ID falls through to the group's own
            // elevation, giving the same height at both ends and so no elevation change along the
            // flowline.
            get
            {
                // get the ProductionFacility
                foreach (QFieldDevComponent prodfacility in this._WellpadGroup.ProductionFacilitiesDownstream)
                {
                    // check if this production facility is chosen connectionm PF
                    if (prodfacility.ID == ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["Connection_PF_Guid"].ToString())
                    {
                        // Cast through object to the onshore interface, which throws
                        // InvalidCastException at run time when the matched facility does not
                        // implement IOnshoreComponent.
                        return ((IOnshoreComponent)(object)prodfacility).Elevation_m;
                    }
                }
                return this._WellpadGroupTE.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);
            }
        }

        public QValue Terrain
        {
            get
            {
                return this._WellpadGroupTE.Properties["Terrain"];
            }
        }

        public TerrainConstructionType ConstructionType
        {
            get
            {
                // The stored integer is cast to TerrainConstructionType without a range check.
                return (TerrainConstructionType)(this._WellpadGroupTE.Properties["Flowline_Construction"].ToInt());
            }
        }

        public PipeSize.Material FlowlineMaterialProduction
        {
            get
            {
                // Each of the four material getters reads a separate integer code from the group's
                // property bag and casts it to PipeSize.Material, so every service can have its
                // own pipe material.
                return (PipeSize.Material)(this._WellpadGroupTE.Properties["Flowline_MaterialProduction"].ToInt());
            }
        }

        public PipeSize.Material FlowlineMaterialWaterInjection
        {
            get
            {
                return (PipeSize.Material)(this._WellpadGroupTE.Properties["Flowline_MaterialWaterInjection"].ToInt());
            }
        }

        public PipeSize.Material FlowlineMaterialGasInjection
        {
            get
            {
                return (PipeSize.Material)(this._WellpadGroupTE.Properties["Flowline_MaterialGasInjection"].ToInt());
            }
        }

        public PipeSize.Material FlowlineMaterialGasLift
        {
            get
            {
                return (PipeSize.Material)(this._WellpadGroupTE.Properties["Flowline_MaterialGasLift"].ToInt());
            }
        }

        public bool MFMTestManifoldPresent
        {
            get
            {
                // The metering and test-separation flags come from the wellpad's own properties,
                // not the group's, so they can differ between wellpads in one group.
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["MultiPhaseMeterTestManifoldPresent"].ToBoolean();
            }
        }

        public bool MFMAllProdWellsPresent
        {
            get
            {
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["MultiPhaseMeterAllProdWellsPresent"].ToBoolean();
            }
        }

        public bool TestSeparation
        {
            get
            {
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["TestSeparationPresent"].ToBoolean();
            }
        }

        public int WellCount_Production
        {
            get
            {
                // Reads the wellpad's total production well count directly, with no split by
                // production type.
                return this._Bundle.AssociatedWellpad.ProductionWellCount;
            }
        }

        public double FlowratePerWell_ProductionLiquid_bbld
        {
            get
            {
                // Adds the three per-well liquid rates without weighting them by well counts. For
                // example, 500 + 200 + 0 gives 700 bbl/d, whatever mix of wells the wellpad has.
                return this._WellpadGroup.FlowratePerWell_LiquidProductionNatural_bbld +
                       this._WellpadGroup.FlowratePerWell_LiquidProductionPumped_bbld +
                       this._WellpadGroup.FlowratePerWell_LiquidProductionGasLift_bbld;
            }
        }

        public double FlowratePerWell_ProductionWater_bbld
        {
            get 
            {
                // Uses the same water formula as WellpadAdapter.Flowrate_Water_bbld, applied to
                // the per-well sum: 700 bbl/d at a factor of 1.25 gives 875 - 700 = 175 bbl/d.
                double grosslqd =  this.FlowratePerWell_ProductionLiquid_bbld;
                return (grosslqd * this._WellpadGroup.Adapter.OilToGrossLiquidsConversion) - grosslqd;
             }
        }

        public double FlowratePerWell_ProductionGas_Mscfd
        {
            // Sums only the produced gas of the three types. Lift gas is left out here, unlike
            // WellpadAdapter.Flowrate_ProductionGas_Mscfd, and is reported separately by
            // Flowrate_GasLift_Mscfd.
            get { return 
                this._WellpadGroup.FlowratePerWell_GasProductionNatural_Mscfd +
                this._WellpadGroup.FlowratePerWell_GasProductionPumped_Mscfd +
                this._WellpadGroup.FlowratePerWell_GasProductionGasLift_Mscfd; 
            }
        }

        public double Flowrate_ProductionLiquid_bbld
        {
            get
            {
                // The bundle's total flows are read from values stored on the wellpad, converted
                // to barrels per day, rather than recomputed from well counts.
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["Flow_HCLiquid"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
        }

        public double Flowrate_ProductionWater_bbld
        {
            get
            {
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["Flow_Water"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
        }

        public double Flowrate_ProductionGas_Mscfd
        {
            get
            {
                // Gas flows are converted to thousand standard cubic feet per day before return.
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["Flow_Gas"].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            }
        }

        public double Flowrate_WaterInjection_bbld
        {
            get
            {
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["Flow_WaterInjection"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
        }

        public double Flowrate_GasInjection_Mscfd
        {
            get
            {
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["Flow_GasInjection"].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            }
        }

        public double Flowrate_GasLift_Mscfd
        {
            get
            {
                return ((IQTechnicalEngine)this._Bundle.AssociatedWellpad).Properties["Flow_GasLift"].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            }
        }

        public double Pressure_Production_barg
        {
            get
            {
                // The flowing wellhead pressure is held in absolute newtons per square metre and
                // is converted to a design gauge pressure in bar.
                return Core.Technical.Pressure.ConvertAbsoluteToDesign(
                    this._WellpadGroup.Adapter.FlowingWellheadPressure_Nm2, QUnitID.Pressure_Newtons_per_square_metre, QUnitID.Design_pressure_Bar_gauge);
            }
        }

        public double Pressure_WaterInjection_barg
        {
            get
            {
                return this._WellpadGroup.Adapter.Pressure_WaterInjection.ToDouble(QUnitID.Design_pressure_Bar_gauge);
            }
        }

        public double Pressure_GasInjection_barg
        {
            get
            {
                return this._WellpadGroup.Adapter.Pressure_GasInjection.ToDouble(QUnitID.Design_pressure_Bar_gauge);
            }
        }

        public double Pressure_GasLift_barg
        {
            get
            {
                return this._WellpadGroup.Adapter.Pressure_GasLift.ToDouble(QUnitID.Design_pressure_Bar_gauge);
            }
        }

        public double Pressure_SteamInjection_barg
        {
            get
            {
                // assume pressure of 5bar higher than the reservoir pressure, in absolute
                return Core.Technical.Pressure.ConvertAbsoluteToDesign(
                    (this._WellpadGroup.Adapter.ReservoirPressure_bara + 5.0), QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge);
            }
        }
        
        public double Temperature_Production_degC
        {
            get
            {
                // The production temperature comes from the group's "WellheadTemperature"
                // property, converted to degrees Celsius.
                return this._WellpadGroupTE.Properties["WellheadTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        public double Temperature_WaterInjection_degC
        {
            get
            {
                // The water injection, gas injection and gas-lift streams all take the group's
                // ambient temperature, so they share one value.
                return this._WellpadGroup.Adapter.TemperatureAmbient_degC;
            }
        }

        public double Temperature_GasInjection_degC
        {
            get
            {
                return this._WellpadGroup.Adapter.TemperatureAmbient_degC;
            }
        }

        public double Temperature_GasLift_degC
        {
            get
            {
                return this._WellpadGroup.Adapter.TemperatureAmbient_degC;
            }
        }

        public double LiquidDensity_Api
        {
            get
            {
                return this._WellpadGroup.Adapter.LiquidDensity_Api;
            }
        }

        public double GasMolecularWeight
        {
            get
            {
                return this._WellpadGroup.Adapter.GasMolecularWeight;
            }
        }

        /// <summary>
        /// Returns the Production and Test Flowlines Insulation Selection
        /// </summary>
        public InsulationSpecificType ProductionAndTestFlowlineInsulationSelection
        {
            get
            {
                // The stored integer is cast to InsulationSpecificType without a range check.
                // Production and test flowlines share this one setting.
                return (InsulationSpecificType)(this._WellpadGroupTE.Properties["Flowline_ProductionInsulationSpecificType"].ToInt());
            }
        }

        /// <summary>
        /// Returns the Water Injection Flowlines Insulation Selection
        /// </summary>
        public InsulationSpecificType WaterInjectionFlowlineInsulationSelection
        {
            get
            {
                // Water injection flowlines read their own insulation code. No insulation getter
                // exists here for the gas injection or gas-lift lines.
                return (InsulationSpecificType)(this._WellpadGroupTE.Properties["Flowline_WaterInjectionInsulationSpecificType"].ToInt());
            }
        }   

        public double AverageAmbientTemperature_DegC
        {
            get
            {
                return this._WellpadGroup.Adapter.AverageAmbientTemperature_DegC;
            }
        }
    }
}
