/*
 * Builds wellpad group components for onshore field development and wires each one to two adapters
 * that answer its questions from the surrounding project. The technical adapter reads field-level
 * defaults from the project's FieldDevProfile and totals figures from the drilling components
 * linked into the group, falling back to field values when no wells are linked. The
 * decommissioning adapter pairs each cost category from the group's cost tree with a percentage
 * from the onshore decommissioning defaults. Both Create overloads attach both adapters before
 * returning, so a component from this factory never lacks either one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>Factory class for the Wellpad Group component</summary>
    class WellpadGroupFactory : ComponentFactory
    {

        /// <summary>
        /// Internal, so instances are made only from within this assembly.
        /// </summary>
        internal WellpadGroupFactory()
        {
        }

        /// <summary>
        /// Creates a wellpad group with only a display name; componentSpecific is accepted but not
        /// used. The group is built first because each adapter keeps a reference back to it, and
        /// the group in turn holds both adapters.
        /// </summary>
        public override Component.QFieldDevComponent Create(string DisplayName, Project.QFieldDevProject Project, object componentSpecific)
        {
            // WellpadGroup construction without an ID is left to WellpadGroup.
            WellpadGroup wellpadGroup = new WellpadGroup(DisplayName);

            WellpadGroupAdapter wellpadGroupAdapter = new WellpadGroupAdapter(Project, wellpadGroup);
            // The adapter is assigned to the group as soon as it exists, so the group can query
            // project data through it from then on.
            wellpadGroup.Adapter = wellpadGroupAdapter;
            SetDecommAdapter(wellpadGroup, Project);

            return wellpadGroup;
        }

        /// <summary>
        /// Same wiring as the other overload, but the group is given a caller-supplied ID, as when
        /// a saved component is rebuilt; componentSpecific is again not used.
        /// </summary>
        public override Component.QFieldDevComponent Create(string DisplayName, string ID, Project.QFieldDevProject Project, object componentSpecific)
        {
            WellpadGroup wellpadGroup = new WellpadGroup(DisplayName, ID);

            WellpadGroupAdapter wellpadGroupAdapter = new WellpadGroupAdapter(Project, wellpadGroup);
            wellpadGroup.Adapter = wellpadGroupAdapter;
            SetDecommAdapter(wellpadGroup, Project);

            return wellpadGroup;
        }

        /// <summary>
        /// Shared by both Create overloads so that every group gets its decommissioning adapter in
        /// the same way.
        /// </summary>
        private void SetDecommAdapter(WellpadGroup wellpadGroup, Project.QFieldDevProject Project)
        {
            WellpadGroupDecommAdapter decommAdapter = new WellpadGroupDecommAdapter(Project, wellpadGroup);
            wellpadGroup.DecommAdapter = decommAdapter;
        }




        /// <summary>
        /// WellpadGroup Adapter for the Well Pad Group
        /// </summary>
        private class WellpadGroupAdapter : IWellpadGroupAdapter
        {
            /// <summary>
            /// Holds one value per computed flow or pump figure. Each WellFlow and Pump getter
            /// writes its fresh total into the matching entry here and then returns that entry, so
            /// the unit category chosen at creation travels with the value.
            /// </summary>
            private QProperties _Properties;

            /// <summary>
            /// Back-reference used to walk the group's inbound links (its connected wells) and to
            /// read the group's own technical properties.
            /// </summary>
            private WellpadGroup _WellpadGroup;
            /// <summary>
            /// Source of all field-level defaults read through FieldDevProfile.Properties.
            /// </summary>
            private Project.QFieldDevProject _Project;

            public WellpadGroupAdapter(Project.QFieldDevProject Project, WellpadGroup wellpadGroup)
            {
                _Project = Project;
                _WellpadGroup = wellpadGroup;

                // Entries are keyed by the same names the getters below use; a getter whose name
                // has no entry here would have nowhere to store its result.
                _Properties = new QProperties();
                _Properties.CreateProperty("WellFlow_LiquidProductionNatural", QValueType.Real, QUnitCategoryID.OilFlow);
                _Properties.CreateProperty("WellFlow_LiquidProductionPumped", QValueType.Real, QUnitCategoryID.OilFlow);
                _Properties.CreateProperty("WellFlow_LiquidProductionGasLift", QValueType.Real, QUnitCategoryID.OilFlow);

                _Properties.CreateProperty("WellFlow_GasProductionNatural", QValueType.Real, QUnitCategoryID.GasStandardFlow);
                _Properties.CreateProperty("WellFlow_GasProductionPumped", QValueType.Real, QUnitCategoryID.GasStandardFlow);
                _Properties.CreateProperty("WellFlow_GasProductionGasLift", QValueType.Real, QUnitCategoryID.GasStandardFlow);

                _Properties.CreateProperty("WellFlow_WaterInjection", QValueType.Real, QUnitCategoryID.OilFlow);
                _Properties.CreateProperty("WellFlow_GasInjection", QValueType.Real, QUnitCategoryID.GasStandardFlow);

                _Properties.CreateProperty("Pump_PowerPerWell", QValueType.Real, QUnitCategoryID.PowerLarge);
                _Properties.CreateProperty("Pump_AreaPerWell", QValueType.Real, QUnitCategoryID.AreaMedium);

                // The fluid temperature adapter receives the field-level property collection from
                // the profile present when this adapter is constructed.
                FluidTemperatureInfo = new WellpadGroupFluidTemperatureAdapter(wellpadGroup, Project.FieldDevProfile.Properties);
            }

            public string Region
            {
                get
                {
                    // Region is returned as the field-level property's text form.
                    return _Project.FieldDevProfile.Properties["Region"].ToString();
                }
            }

            public double GasLiftFlowRate_MMscfd
            {
                get
                {
                    // Starts at zero so a field with no producing wells yields 0 rather than a
                    // division by zero.
                    double gasLiftflowRate_MMscfd = 0;
                    // The gas-lift well count is read from the group's own technical properties,
                    // not from this adapter's WellCount_ProductionGasLift getter.
                    QProperties wellpadProperties = (_WellpadGroup as IQTechnicalEngine).Properties;
                    double fieldGasLiftFlowRate = _Project.FieldDevProfile.Properties["GasLiftFlowRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    int numberProducingWells = _Project.FieldDevProfile.Properties["NumberProducingWells"].ToInt();
                    int numberGIWells = wellpadProperties["WellCount_ProductionGasLift"].ToInt();

                    // Shares the field gas-lift rate in proportion to this group's gas-lift wells:
                    // a field rate of 10 MMscfd with 3 gas-lift wells here out of 12 field
                    // producers gives 10 × 3/12 = 2.5 MMscfd.
                    if (numberProducingWells > 0)
                    {
                        gasLiftflowRate_MMscfd = fieldGasLiftFlowRate * ((double)numberGIWells / (double)numberProducingWells);
                    }
                    return gasLiftflowRate_MMscfd;
                }
            }

            public TerrainType Terrain
            {
                get
                {
                    // The refresh is attempted only when Terrain is empty and the OffOn flag is
                    // set; otherwise the stored value is cast as it stands.
                    QValue q = _Project.FieldDevProfile.Properties["Terrain"];
                    if (q.IsNull && _Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
                    {
                        // Field-level defaults are recalculated and Terrain is read again, since
                        // the earlier QValue came from before the refresh.
                        _Project.FieldDevProfile.RefreshFieldLevelDefaults();

                        q = _Project.FieldDevProfile.Properties["Terrain"];
                        if (q.IsNull)
                        {
                            // Set it to a hard-coded default as this is calculated at SURF Scope and SURF is not allowed to be owned by Onshore.
                            q.Parse(3);
                        }
                    }
                    // The integer in the property is cast straight to TerrainType, so stored
                    // values must match that enum's numbering.
                    return (TerrainType)q.ToInt();
                }
            }

            public QValue Elevation
            {
                get
                {
                    // Returns the field-level QValue itself rather than a number, so callers
                    // choose the unit.
                    QValue val = _Project.FieldDevProfile.Properties["Elevation"];
                    return val;
                }
            }

            public bool MainProduct
            {
                get
                {
                    // MainProduct is read as a flag; WaxyCrude below uses the same flag to decide
                    // between the oil and wet gas cases.
                    return (_Project.FieldDevProfile.Properties["MainProduct"].ToBoolean());
                }
            }

            public int FieldWellCount
            {
                // Sums the three field-level well counts: 10 producers, 4 water injectors and 2
                // gas injectors give 16.
                get
                {
                    // Do not worry about DualCompletion here
                    return (0
                        + _Project.FieldDevProfile.Properties["NumberProducingWells"].ToInt()
                        + _Project.FieldDevProfile.Properties["NumberWaterInjectors"].ToInt()
                        + _Project.FieldDevProfile.Properties["NumberGasInjectors"].ToInt());
                }
            }

            /// <summary>The length of the field (along the major-axis direction)</summary>
            public double FieldLength_km
            {
                // Read in kilometres from the field-level ResLength value.
                get
                {
                    return _Project.FieldDevProfile.Properties["ResLength"].ToDouble(QUnitID.Length_Kilometres);
                }
            }

            public double FieldWidth_km
            {
                // Read in kilometres from the field-level ResWidth value, the partner of
                // FieldLength_km.
                get
                {
                    return _Project.FieldDevProfile.Properties["ResWidth"].ToDouble(QUnitID.Length_Kilometres);
                }
            }

            /// <summary>Top of the producing reservoir, below surface</summary>
            public double ReservoirDepth_m
            {
                get
                {
                    // Read in metres from the field-level ResDepthTop value.
                    return _Project.FieldDevProfile.Properties["ResDepthTop"].ToDouble(QUnitID.Length_Metres);
                }
            }

            public double CO2_pct
            {
                get
                {
                    // Converted to percent from the field-level CO2Content value.
                    return _Project.FieldDevProfile.Properties["CO2Content"].ToDouble(QUnitID.Gas_concentration_Percentage);
                }
            }

            public double H2S_ppm
            {
                get
                {
                    // Converted to parts per million from the field-level H2SContent value.
                    return _Project.FieldDevProfile.Properties["H2SContent"].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
                }
            }

            /// <summary>
            /// Determines the conversion of Oil and gas flow rates to Liquid Flow rates
            /// </summary>
            ///
            public double OilToGrossLiquidsConversion
            {
                // Passes exactly 1 sm3/d of oil through the profile's conversion, so the result is
                // a factor per unit of oil that callers can multiply by any oil rate.
                get
                {
                    double oil_sm3_per_day = 1.0;
                    return _Project.FieldDevProfile.ConvertOilToGrossLiquidsFlowrate(oil_sm3_per_day);
                }
            }

            public double FlowingWellheadPressure_Nm2
            {
                // The field-level flowing wellhead pressure is stored as a design (gauge)
                // pressure; it is read in bar gauge and converted to absolute pressure in N/m2.
                get
                {
                    return Pressure.ConvertDesignToAbsolute(_Project.FieldDevProfile.Properties["FlowingWellheadPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge),
                        QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Newtons_per_square_metre);
                }
            }

            public bool WaxyCrude
            {
                get
                {
                    // Starts as false so that only the oil case can turn it on.
                    bool _waxy_crude = false;
                    if (_Project.FieldDevProfile.Properties["MainProduct"].ToBoolean())
                    {
                        // sizing this parameter from the field-level defaults.
                        _waxy_crude = _Project.FieldDevProfile.Properties["WaxyCrude"].ToBoolean();
                    }
                    else  // this is the wet gas case
                    {
                        _waxy_crude = false;
                    }
                    return _waxy_crude; // default;
                }
            }

            public bool VerticalWells
            {
                get
                {
                    // Delegates to ConnectedAllWellsVertical, which uses linked wells when any
                    // exist and the field deviation otherwise.
                    return ConnectedAllWellsVertical();
                }
            }

            /// <summary>
            /// determines the design pressure of a manifold for multiphase meters.
            /// </summary>
            ///
            /// <remarks>
            /// This is a specific formula, and should be revised if new formula becomes available.
            /// We don't use the design pressures that the user inputs at the field defaults level because it provides wellhead upper-limit pressures and we need the reservoir pressure here.
            /// When we have active pipelines, we should query the pipeline manager object instead.
            /// </remarks>
            public double MultiPhaseMeterDesignPressure_barg
            {
                // The field reservoir pressure sets the floor, and any linked onshore drilling
                // component with a higher reservoir pressure raises it. With a field value of 250
                // bara and wells at 230 and 280 bara, 280 bara goes to the design pressure
                // calculation.
                get
                {
                    // Determine the highest reservoir pressure amongst inflowing wells
                    double mpfmDesignPressure_barg, reservoirPressure_bara;

                    reservoirPressure_bara = _Project.FieldDevProfile.Properties["ResPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);

                    // Only inbound links of type ONSHOREDRILL are considered; other linked
                    // components do not affect the pressure.
                    foreach (QFieldDevComponent component in _WellpadGroup.InboundLinks)
                    {
                        if (component.ComponentType == ComponentType.ONSHOREDRILL)
                        {
                            double p = (component as IComponentDrilling).ReservoirPressureBars();
                            if (reservoirPressure_bara < p)
                            {
                                reservoirPressure_bara = p;
                            }
                        }
                    }
                    // The highest pressure found is turned into a design pressure in bar gauge by
                    // the shared production design pressure rule.
                    mpfmDesignPressure_barg = QuestorShared.DesignPressure.CalculateProductionDesignPressure_barg(reservoirPressure_bara);

                    return mpfmDesignPressure_barg;

                }
            }

            public int WellCount_ProductionNatural
            {
                get
                {
                    // Counts naturally flowing producers over all linked onshore drilling
                    // components; 0 when none are linked.
                    return ConnectedDrillingWells(DrillingValue.LiquidProductionNaturalWells);
                }
            }


            public int WellCount_ProductionPumped
            {
                get
                {
                    // Counts pumped producers over all linked onshore drilling components.
                    return ConnectedDrillingWells(DrillingValue.LiquidProductionPumpedWells);
                }
            }


            public int WellCount_ProductionGasLift
            {
                get
                {
                    // Counts gas-lift producers over all linked onshore drilling components.
                    return ConnectedDrillingWells(DrillingValue.LiquidProductionGasLiftWells);
                }
            }


            public int WellCount_WaterInjection
            {
                get
                {
                    // Counts water injectors through the general drilling interface of each linked
                    // onshore drilling component.
                    return ConnectedDrillingWells(DrillingValue.WaterInjectionWells);
                }
            }


            public int WellCount_GasInjection
            {
                get
                {
                    // Counts gas injectors through the general drilling interface of each linked
                    // onshore drilling component.
                    return ConnectedDrillingWells(DrillingValue.GasInjectionWells);
                }
            }

            public QValue WellFlow_LiquidProductionNatural
            {
                // Each read recomputes the total from the linked wells, so the value follows
                // changes to those wells instead of keeping an earlier result.
                get
                {
                    // The stored entry is passed in to be overwritten with the new liquid total in
                    // barrels per day; the same entry is then read back.
                    ConnectedDrillingData(DrillingValue.LiquidProductionNaturalWells, _Properties["WellFlow_LiquidProductionNatural"]);
                    return _Properties["WellFlow_LiquidProductionNatural"];
                }
            }

            public QValue WellFlow_LiquidProductionPumped
            {
                get
                {
                    ConnectedDrillingData(DrillingValue.LiquidProductionPumpedWells, _Properties["WellFlow_LiquidProductionPumped"]);
                    return _Properties["WellFlow_LiquidProductionPumped"];
                }
            }

            public QValue WellFlow_LiquidProductionGasLift
            {
                get
                {
                    // Totals liquid from gas-lift producers, parsed in barrels per day.
                    ConnectedDrillingData(DrillingValue.LiquidProductionGasLiftWells, _Properties["WellFlow_LiquidProductionGasLift"]);
                    return _Properties["WellFlow_LiquidProductionGasLift"];
                }
            }

            public QValue WellFlow_GasProductionNatural
            {
                // Totals gas from naturally flowing producers, parsed in MMscf per day.
                get
                {
                    ConnectedDrillingData(DrillingValue.GasProductionNaturalWells, _Properties["WellFlow_GasProductionNatural"]);
                    return _Properties["WellFlow_GasProductionNatural"];
                }
            }

            public QValue WellFlow_GasProductionPumped
            {
                get
                {
                    // Totals gas from pumped producers, parsed in MMscf per day.
                    ConnectedDrillingData(DrillingValue.GasProductionPumpedWells, _Properties["WellFlow_GasProductionPumped"]);
                    return _Properties["WellFlow_GasProductionPumped"];
                }
            }

            public QValue WellFlow_GasProductionGasLift
            {
                get
                {
                    // Totals gas from gas-lift producers, parsed in MMscf per day.
                    ConnectedDrillingData(DrillingValue.GasProductionGasLiftWells, _Properties["WellFlow_GasProductionGasLift"]);
                    return _Properties["WellFlow_GasProductionGasLift"];
                }
            }

            public QValue WellFlow_WaterInjection
            {
                get
                {
                    // Water injection is a liquid total, so it is stored in barrels per day like
                    // the production liquids.
                    ConnectedDrillingData(DrillingValue.WaterInjectionWells, _Properties["WellFlow_WaterInjection"]);
                    return _Properties["WellFlow_WaterInjection"];
                }
            }

            public QValue WellFlow_GasInjection
            {
                get
                {
                    // Gas injection is a gas total, stored in MMscf per day like the production
                    // gas.
                    ConnectedDrillingData(DrillingValue.GasInjectionWells, _Properties["WellFlow_GasInjection"]);
                    return _Properties["WellFlow_GasInjection"];
                }
            }
            
            public double Lgr_BblPerMMscf
            {
                get
                {
                    // Reads the field's calculated liquid-gas ratio in barrels per MMscf.
                    return _Project.FieldDevProfile.Properties["LgrCalculated"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);
                }
            }

            public double Gor_ScfPerBbl
            {
                get
                {
                    // Reads the field's calculated gas-oil ratio in scf per barrel.
                    return _Project.FieldDevProfile.Properties["GorCalculated"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
                }
            }

            public QValue Pump_PowerPerWell
            {
                get
                {
                    // Unlike the flow getters this stores an average per pumped well, weighted by
                    // pumped well counts, not a sum.
                    ConnectedDrillingData(DrillingValue.PumpPowerPerPumpedWell, _Properties["Pump_PowerPerWell"]);
                    return _Properties["Pump_PowerPerWell"];
                }
            }
            public QValue Pump_AreaPerWell
            {
                get
                {
                    // Also a per-well average weighted by pumped well count, in square metres.
                    ConnectedDrillingData(DrillingValue.PumpFoundationAreaPerPumpedWell, _Properties["Pump_AreaPerWell"]);
                    return _Properties["Pump_AreaPerWell"];
                }
            }

            /// <summary>
            /// WellpadGroupAdapter for the specialized fluid temperature calculations required by onshore.
            /// </summary>
            ///
            /// <remarks>
            /// This instance is used for both a GOSP or Wellpad, which references this class via the adaptor property.
            /// </remarks>
            public IFluidTemperatureAdapter FluidTemperatureInfo { get; private set; }

            /// <summary>
            /// Class used by Wellpad for the specialized JT Expansion calculations required by onshore.
            /// </summary>
            private class WellpadGroupFluidTemperatureAdapter : FluidTemperatureAdapter
            {
                /// <summary>
                /// The group whose linked wells set the reservoir temperature.
                /// </summary>
                private WellpadGroup wellpadGroup;

                /// <summary>
                /// The field-level properties go to the base class, which exposes them as
                /// _fieldLevelProperties for the overrides below.
                /// </summary>
                internal WellpadGroupFluidTemperatureAdapter(WellpadGroup wellpadGroup, QProperties fieldLevelProperties) : base(fieldLevelProperties)
                {
                    this.wellpadGroup = wellpadGroup;
                }

                /// <summary>
                /// The assumed nominal pressure to use for the temperature drop across a choke calculation.
                /// </summary>
                ///
                /// <remarks>
                /// For the purposes of calculating the JT coefficient, shallow water equipment will have a lower design pressure than the gathering lines sizing.
                /// </remarks>
                public override double PressureForJtCoefficientMpa
                {
                    // Gives 3 MPa when the base class reports the oil case and 8 MPa for gas and
                    // water; nothing else changes the result.
                    get
                    {
                        // This represents a typical operating pressure within onshore compact.
                        double PressureForJtCoefficientMpa;
                        if (IsOilCase)
                        {
                            PressureForJtCoefficientMpa = 3;
                        }
                        else // Gas and water
                        {
                            PressureForJtCoefficientMpa = 8;
                        }

                        return PressureForJtCoefficientMpa;
                    }
                }

                /// <summary>
                /// The assumed response to the average temperature of the air/water during normal operations. This is only really used for vessels but will return a value for pipelines.
                /// </summary>
                ///
                /// <remarks>
                /// It is assumed that the max and min monthly temperatures are provided so the average can be calculated.
                /// </remarks>
                public override double AverageEnvironmentTempDegC()
                {
                    // The field's maximum and minimum monthly ambient temperatures are both read
                    // in degrees Celsius before they are averaged.
                    double maxMonthlyTempDeg_C = _fieldLevelProperties["MaxMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    double minMonthlyTempDeg_C = _fieldLevelProperties["MinMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    // Midpoint of the two: a maximum of 35 °C and minimum of 5 °C give 20 °C.
                    return ((maxMonthlyTempDeg_C + minMonthlyTempDeg_C) / 2);
                }

                /// <summary>
                /// The reservoir temperature. 
                /// This is the maximum temperature for the fluids returning from downhole for production wells or narrow down for injection wells where the field-level value is used.
                /// </summary>
                /// <param name="returnTempUnitId"></param>
                /// <returns></returns>
                public override double ReservoirTemperature(QUnitID returnTempUnitId)
                {
                    // Passes this group and the field-level properties to
                    // ReservoirTemperatures.Calculate, which decides between linked wells and
                    // field values.
                    return ReservoirTemperatures.Calculate(wellpadGroup, _fieldLevelProperties, returnTempUnitId);
                }
            }

            public double ReservoirPressure_bara
            {
                get
                {
                    // Same field ResPressure value that serves as the floor in
                    // MultiPhaseMeterDesignPressure_barg, read here without the linked-well
                    // maximum.
                    return _Project.FieldDevProfile.Properties["ResPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                }
            }
            public QValue Pressure_DesignWellhead
            {
                get
                {
                    // Returns the field-level QValue itself so callers choose the unit.
                    return _Project.FieldDevProfile.Properties["DesignWellheadPressure"];
                }
            }
            public QValue Pressure_GasLift
            {
                get
                {
                    // Returns the field-level gas-lift pressure QValue unconverted.
                    return _Project.FieldDevProfile.Properties["GasLiftPressure"];
                }
            }

            public QValue Pressure_WaterInjection
            {
                get
                {
                    // Returns the field-level water injection pressure QValue unconverted.
                    return _Project.FieldDevProfile.Properties["WaterInjectionPressure"];
                }
            }

            public QValue Pressure_GasInjection
            {
                get
                {
                    // Returns the field-level gas injection pressure QValue unconverted.
                    return _Project.FieldDevProfile.Properties["GasInjectionPressure"];
                }
            }

            public double TemperatureAmbient_degC
            {
                get
                {
                    // A fixed 15 °C regardless of location, unlike AverageAmbientTemperature_DegC,
                    // which is computed from field values.
                    return 15.0;
                }
            }

            /// <summary>
            /// The temperature, in degrees Celsius, used for pump specification during the Pump Sizing phase, based on the current weather conditions in the operating location.
            /// </summary>
            ///
            /// <remarks>
            /// Current weather conditions are approximated by the halfway point between the minimum and maximum temperatures across the whole year.
            /// This represents the ambient temperature that will exist around the time that calculations for the acquisition of the pumps (and therefore the placing of the equipment orders) will be performed.
            /// </remarks>
            public double AverageAmbientTemperature_DegC
            {
                get
                {
                    // Minimum and maximum monthly temperatures come from the field profile in
                    // degrees Celsius.
                    double minTempC = _Project.FieldDevProfile.Properties["MinMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    double maxTempC = _Project.FieldDevProfile.Properties["MaxMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                    // Same midpoint rule as the fluid temperature adapter: 5 °C and 35 °C give 20
                    // °C.
                    return ((minTempC + maxTempC) / 2);

                }
            }

            /// <summary>
            /// The maximum ambient temperature, in degrees Celsius, experienced in the operating location.
            /// </summary>
            public double MaximumAmbientTemperature_DegC
            {
                get
                {
                    // Read directly from the field-level maximum monthly value with no averaging.
                    return _Project.FieldDevProfile.Properties["MaxMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                }
            }


            /// <summary>
            /// The liquid density, in Degrees API.
            /// </summary>
            public double LiquidDensity_Api
            {
                get
                {
                    // Read from the field-level OilDensity value converted to degrees API.
                    return _Project.FieldDevProfile.Properties["OilDensity"].ToDouble(QUnitID.Liquid_density_Degrees_API);
                }
            }

            /// <summary>
            /// The gas molecular weight.
            /// </summary>
            public double GasMolecularWeight
            {
                get
                {
                    // Read from the field-level GasMW value as a dimensionless number.
                    return _Project.FieldDevProfile.Properties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                }
            }

            public bool IsSteamInjectionRequired
            {
                get
                {
                    // Selects linked components by interface type here, not by the ONSHOREDRILL
                    // component type used by the other well loops.
                    IEnumerable<IComponentOnshoreDrilling> connectedDrillWells = _WellpadGroup.InboundLinks.OfType<IComponentOnshoreDrilling>();
                    if (connectedDrillWells.Any())
                    {
                        // With wells linked, the field flag is ignored: steam is required when at
                        // least one linked well has steam injection.
                        return connectedDrillWells.Any(d => d.HasSteamInjection);
                    }
                    else
                    {
                        // With no onshore drilling components linked, the field-level
                        // SteamInjection flag decides.
                        return _Project.FieldDevProfile.Properties["SteamInjection"].ToBoolean();
                    }
                }
            }

            /// <summary>
            /// Loops through the wells connected and sums the flow rate for different types of wells, or other data for the wellpad.
            /// </summary>
            private void ConnectedDrillingData(DrillingValue wellType, QValue qval)
            {
                // Separate accumulators for liquid, gas and pump data; only those for the
                // requested wellType are used, and the rest stay at zero.
                double gas_MMscfd = 0;
                double liquid_bblperday = 0;
                int numberOfPumpedWells = 0;
                double pumpTotalPower_megawatts = 0d;
                double pumpTotalArea_m2 = 0d;

                // With no inbound links, or none of type ONSHOREDRILL, every accumulator stays at
                // zero and the chosen figure is stored as 0.
                foreach (QFieldDevComponent component in _WellpadGroup.InboundLinks)
                {
                    if (component.ComponentType == ComponentType.ONSHOREDRILL)
                    {
                        IComponentOnshoreDrilling wellsComponent = component as IComponentOnshoreDrilling;
                        switch (wellType)
                        {
                            case DrillingValue.LiquidProductionNaturalWells:
                                // Each case adds the component's total for that well category, so
                                // a group linked to several drilling components gets their sum.
                                liquid_bblperday += wellsComponent.ProductionNatural_bbl_per_day();
                                break;

                            case DrillingValue.LiquidProductionPumpedWells:
                                liquid_bblperday += wellsComponent.ProductionPumped_bbl_per_day();
                                break;

                            case DrillingValue.LiquidProductionGasLiftWells:
                                liquid_bblperday += wellsComponent.ProductionGasLift_bbl_per_day();
                                break;

                            case DrillingValue.GasProductionNaturalWells:
                                gas_MMscfd += wellsComponent.ProductionNatural_MMscf_per_day();
                                break;

                            case DrillingValue.GasProductionPumpedWells:
                                gas_MMscfd += wellsComponent.ProductionPumped_MMscf_per_day();
                                break;

                            case DrillingValue.GasProductionGasLiftWells:
                                gas_MMscfd += wellsComponent.ProductionGasLift_MMscf_per_day();
                                break;

                            case DrillingValue.WaterInjectionWells:
                                // Injection rates come through the general drilling interface, not
                                // the onshore one used for production.
                                liquid_bblperday += (component as IComponentDrilling).WaterInjectionBblPerDay();
                                break;

                            case DrillingValue.GasInjectionWells:
                                gas_MMscfd += (component as IComponentDrilling).GasInjectionMMscfd();
                                break;

                            case DrillingValue.PumpPowerPerPumpedWell:
                                //the pump info for bundling is defined at field level
                                int numberOfPumpWellsInCurrentDrillComponent = wellsComponent.NumberOfProductionPumpedWells();
                                // Power is weighted by pumped well count: 4 wells at 0.5 MW and 1
                                // well at 1.0 MW add 3.0 MW over 5 wells.
                                numberOfPumpedWells += numberOfPumpWellsInCurrentDrillComponent;
                                pumpTotalPower_megawatts += wellsComponent.PumpedWellsPumpPower_megawatts() * numberOfPumpWellsInCurrentDrillComponent;
                                break;

                            case DrillingValue.PumpFoundationAreaPerPumpedWell:
                                //the pump info for bundling is defined at field level
                                int numberOfPumpWellsInCurrentDrillComponent1 = wellsComponent.NumberOfProductionPumpedWells();
                                // Area is weighted the same way: 2 wells at 30 m2 and 2 at 50 m2
                                // add 160 m2 over 4 wells.
                                numberOfPumpedWells += numberOfPumpWellsInCurrentDrillComponent1;
                                pumpTotalArea_m2 += wellsComponent.PumpedWellsArea_m2() * numberOfPumpWellsInCurrentDrillComponent1;
                                break;
                        }
                    }
                }
                // The second switch stores the result in the unit matching the category it was
                // summed in: barrels per day for liquids, MMscf per day for gas.
                switch (wellType)
                {
                    //liquid volume flows
                    case DrillingValue.LiquidProductionNaturalWells:
                    case DrillingValue.LiquidProductionPumpedWells:
                    case DrillingValue.LiquidProductionGasLiftWells:
                    case DrillingValue.WaterInjectionWells:
                        qval.Parse(liquid_bblperday, QUnitID.Liquid_volume_flow_Barrels_per_day);
                        break;

                    case DrillingValue.GasProductionNaturalWells:
                    case DrillingValue.GasProductionPumpedWells:
                    case DrillingValue.GasProductionGasLiftWells:
                    case DrillingValue.GasInjectionWells:
                        qval.Parse(gas_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                        break;

                    case DrillingValue.PumpPowerPerPumpedWell:
                        double pumpPowerPerPumpedWell_megawattsPerWell = 0;
                        // The guard leaves the average at 0 when no pumped wells are linked;
                        // otherwise, continuing the example, 3.0 MW / 5 wells = 0.6 MW per well.
                        if (numberOfPumpedWells > 0)
                        {
                            pumpPowerPerPumpedWell_megawattsPerWell = pumpTotalPower_megawatts / numberOfPumpedWells;
                        }
                        qval.Parse(pumpPowerPerPumpedWell_megawattsPerWell, QUnitID.Mechanical_power_Megawatts);
                        break;

                    case DrillingValue.PumpFoundationAreaPerPumpedWell:
                        double pumpFoundationAreaPerPumpedWell_m2 = 0;
                        // Same guard as for power: 160 m2 over 4 wells gives 40 m2 per well, and
                        // no pumped wells gives 0.
                        if (numberOfPumpedWells > 0)
                        {
                            pumpFoundationAreaPerPumpedWell_m2 = pumpTotalArea_m2 / numberOfPumpedWells;
                        }
                        qval.Parse(pumpFoundationAreaPerPumpedWell_m2, QUnitID.Area_Square_metre);
                        break;

                }
            }

            private bool ConnectedAllWellsVertical()
            {
                // if no subecomponents were found, try fieldlevel.
                bool allwellsVertical = true;
                // Only an empty link list falls back to the field; the field value counts as
                // vertical only when MaximumWellDeviation is exactly 0.
                if (_WellpadGroup.InboundLinks.Count == 0)
                {
                    allwellsVertical = _Project.FieldDevProfile.Properties["MaximumWellDeviation"].ToDouble(QUnitID.Dimensionless_Dimensionless) == 0 ? true : false;
                }
                else
                {
                    // Starts from true, so links that are not onshore drilling components leave
                    // the answer true.
                    foreach (QFieldDevComponent component in _WellpadGroup.InboundLinks)
                    {
                        if (component.ComponentType == ComponentType.ONSHOREDRILL)
                        {
                            // The first linked well whose WellProfile is not 3 makes the result
                            // false and stops the loop.
                            if ((((IComponentOnshoreDrilling)component) as IQTechnicalEngine).Properties["WellProfile"].ToInt() != 3)
                            {
                                allwellsVertical = false;
                                break;
                            }
                        }
                    }
                }
                return allwellsVertical;
            }

            /// <summary>
            /// Loops through the wells connected and sums the number of a given type.
            /// </summary>
            private int ConnectedDrillingWells(DrillingValue wellType)
            {
                // Sums over every linked onshore drilling component; with none linked the count is
                // 0.
                int wells = 0;
                foreach (QFieldDevComponent component in _WellpadGroup.InboundLinks)
                {
                    if (component.ComponentType == ComponentType.ONSHOREDRILL)
                    {
                        IComponentDrilling drillComponent = component as IComponentDrilling;
                        IComponentOnshoreDrilling wellsComponent = component as IComponentOnshoreDrilling;
                        switch (wellType)
                        {
                            case DrillingValue.LiquidProductionNaturalWells:
                            // Liquid and gas natural producers share one count, since both read
                            // the number of naturally flowing wells.
                            case DrillingValue.GasProductionNaturalWells:
                                wells += wellsComponent.NumberOfProductionNaturalWells();
                                break;

                            case DrillingValue.LiquidProductionPumpedWells:
                                wells += wellsComponent.NumberOfProductionPumpedWells();
                                break;

                            case DrillingValue.LiquidProductionGasLiftWells:
                                wells += wellsComponent.NumberOfProductionGasLiftWells();
                                break;

                            // Water and gas injector counts come from the general drilling
                            // interface, not the onshore one.
                            case DrillingValue.WaterInjectionWells:
                                wells += drillComponent.WellsWaterInjection();
                                break;

                            // Categories with no case here, such as gas from pumped wells, the
                            // pump figures and gas from gas-lift wells, add nothing and give 0.
                            case DrillingValue.GasInjectionWells:
                                wells += drillComponent.WellsGasInjection();
                                break;
                        }
                    }
                }
                return wells;
            }

            /// <summary>
            /// Selects which figure ConnectedDrillingData and ConnectedDrillingWells collect; each
            /// value maps to one switch case in those methods.
            /// </summary>
            private enum DrillingValue
            {
                LiquidProductionNaturalWells,
                LiquidProductionPumpedWells,
                LiquidProductionGasLiftWells,
                GasProductionNaturalWells,
                GasProductionPumpedWells,
                GasProductionGasLiftWells,
                WaterInjectionWells,
                GasInjectionWells,
                PumpPowerPerPumpedWell,
                PumpFoundationAreaPerPumpedWell
            }





        }

        /// <summary>
        /// Decommissioning Adapter for wellpad group components
        /// </summary>
        private class WellpadGroupDecommAdapter : ICompDecommValuesAdapter
        {
            /// <summary>
            /// Gives access to the onshore decommissioning defaults.
            /// </summary>
            private Project.QFieldDevProject _project;
            /// <summary>
            /// The group whose cost tree and scrap weight are read.
            /// </summary>
            private WellpadGroup _WellpadGroup;

            /// <summary>
            /// Set once per adapter from the ONSHOREWELL component type name; it is the key for
            /// every lookup in the onshore decommissioning defaults.
            /// </summary>
            private string ComponentTypeName = ((ComponentType)ComponentType.ONSHOREWELL).ToString();

            public WellpadGroupDecommAdapter(Project.QFieldDevProject Project, WellpadGroup WellpadGroup)
            {
                _project = Project;
                _WellpadGroup = WellpadGroup;
            }

            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                // Asks the onshore defaults whether this component type is set for detailed
                // decommissioning.
                get { return _project.DecommissioningDefaultsOnshore.ComponentTypeDetailedDecommissioning(ComponentTypeName); }
            }

            double ICompDecommValuesAdapter.CapexEquipment
            {
                // Each Capex getter pulls one category by key from the group's root cost value;
                // each Percentage getter below reads the same key from the decommissioning
                // defaults, so the two stay paired.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("Equipment"); }
            }

            double ICompDecommValuesAdapter.CapexMaterials
            {
                // Materials cost from the group's root cost value.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("Materials"); }
            }

            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                // Prefabrication cost, keyed as in the Percentage getter below.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("Prefabrication"); }
            }

            double ICompDecommValuesAdapter.CapexFabrication
            {
                // Fabrication cost from the group's cost tree.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("Fabrication"); }
            }

            double ICompDecommValuesAdapter.CapexConstruction
            {
                // Construction cost from the group's cost tree.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("Construction"); }
            }

            double ICompDecommValuesAdapter.CapexInstallation
            {
                // Installation cost from the group's cost tree.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("Installation"); }
            }

            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                // Hook-up and commissioning cost is stored under the key HUC.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("HUC"); }
            }

            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                // Design and project management cost is stored under DesignProjMan.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                // Insurance and certification cost is stored under InsCert.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("InsCert"); }
            }

            double ICompDecommValuesAdapter.CapexContingency
            {
                // Total contingency is stored under ContingTot.
                get { return ((IQCostEngine)_WellpadGroup).RootCostValue.ExtractCost("ContingTot"); }
            }



            double ICompDecommValuesAdapter.PercentageEquipment
            {
                // Looks up the equipment percentage for ComponentTypeName; it pairs with
                // CapexEquipment through the shared Equipment key.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Equipment"); }
            }

            double ICompDecommValuesAdapter.PercentageMaterials
            {
                // Materials percentage, paired with CapexMaterials.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Materials"); }
            }

            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                // Prefabrication percentage, paired with CapexPrefabrication.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Prefabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageFabrication
            {
                // Fabrication percentage, paired with CapexFabrication.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Fabrication"); }
            }

            double ICompDecommValuesAdapter.PercentageConstruction
            {
                // Construction percentage, paired with CapexConstruction.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Construction"); }
            }

            double ICompDecommValuesAdapter.PercentageInstallation
            {
                // Installation percentage, paired with CapexInstallation.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Installation"); }
            }

            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                // Uses the same HUC key as CapexHookupAndCom.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "HUC"); }
            }

            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                // Uses the same DesignProjMan key as CapexDesignAndPm.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "DesignProjMan"); }
            }

            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                // Uses the same InsCert key as CapexInsuranceAndCertification.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "InsCert"); }
            }

            double ICompDecommValuesAdapter.PercentageContingency
            {
                // Uses the same ContingTot key as CapexContingency.
                get { return _project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "ContingTot"); }
            }


            /// <summary>
            /// Scrap Weight
            /// </summary>
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                get
                {
                    // Scrap weight in tonnes comes from the group's own steel weight calculation.
                    return _WellpadGroup.ScrapSteelWeightTe();
                }
            }

            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // The numeric Scrap default counts as scrapped only when it equals exactly 1;
                    // any other value gives false.
                    if (_project.DecommissioningDefaultsOnshore.GetValue(ComponentTypeName, "Scrap") == 1)
                        return true;
                    return false;
                }
            }

            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                get
                {
                    // The scrap steel rate is read per tonne from the onshore cost database
                    // attached to the group.
                    return _WellpadGroup.CostOnshoreDatabase.GetItem((DataItem)OnshoreDatabaseDataItems.ScrapSteelRate, QUnitID.Mass_Tonnes);
                }
            }
        }
    }
}
