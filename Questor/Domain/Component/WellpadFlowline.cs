/*
 * Fills a pipeline property set for one wellpad flowline from an adapter and then sizes the line.
 * IQTechnicalEngine.Calculate runs LoadDefaults, which supplies a default adapter when none was
 * given and calls CalculateWellpadFlowline. The gas injection sub-type gets fixed geometry and
 * pressures and returns early. Other sub-types take flowrates, temperatures, insulation, burial
 * and the locked pressure end from the adapter before PipelineSizing runs. Recalculate reruns one
 * step chosen by the changed property's name, always followed by sizing. All steps share the
 * _qPropTE values and their IsLocked flags, which the pressure methods change for a while and then
 * put back.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using static RalnoTo.Questor.QuestorShared.PipelineAndFlowlineSharedValidation;

using Material = RalnoTo.Questor.Domain.Component.PipeSize.Material;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Serves as the technical engine that computes a flowline's values and as the target of
    /// single-property recalculation.
    /// </summary>
    public class WellpadFlowline : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Properties

        /// <summary>
        /// Loaded once by the static constructor and shared by every instance; each instance
        /// refreshes its unit categories from it in InitPropertiesInstance.
        /// </summary>
        private static QProperties _PropertyListForType = null;

        /// <summary>
        /// When false, CalculateWellpadFlowline nulls the line's values instead of computing them.
        /// </summary>
        private bool _InUse = true;

        /// <summary>
        /// Null after the name-only constructor until LoadDefaults replaces it with a default
        /// adapter; once set, it is never reset to null.
        /// </summary>
        private IWellpadFlowlineAdapter _Adapter;

        #endregion

        #region Constructors

        internal WellpadFlowline(string Name)
            : base(Name)
        {
            // Init looks up properties in _qPropTE by name to attach validators, so it runs after
            // the base constructor.
            Init();
        }

        internal WellpadFlowline(string DisplayName, IWellpadFlowlineAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            _Adapter = Adapter;

            Init();
        }

        static WellpadFlowline()
        {
            // Runs once, before first use of the type; the PropertyName type is passed alongside
            // the embedded resource name.
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.WellpadFlowline.QProperties.xml", typeof(PropertyName));
        }

        #endregion Constructors

        #region Init

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Each validator is built with the other properties it depends on, so a change to
        /// Material, WallThickness or FlowType can alter whether corrosion allowance, temperatures
        /// or pressures are accepted.
        /// </summary>
        private void InitCustomQValueValidators()
        {
            _qPropTE[PropertyName.CorrosionAllowance].Validator = new CorrosionAllowanceQValueValidator(_qPropTE[PropertyName.Material],
                                                                                                         _qPropTE[PropertyName.WallThickness]);

            _qPropTE[PropertyName.Temperature].Validator = new OnshoreFluidTemperatureQValueValidator(_qPropTE[PropertyName.Material], _qPropTE[PropertyName.FlowType]);
            _qPropTE[PropertyName.InletTemperature].Validator = new OnshoreFluidTemperatureQValueValidator(_qPropTE[PropertyName.Material], _qPropTE[PropertyName.FlowType]);

            _qPropTE[PropertyName.PressureIn].Validator = new OnshoreLinePressureQValueValidator(_qPropTE[PropertyName.Material]);
            _qPropTE[PropertyName.PressureOut].Validator = new OnshoreLinePressureQValueValidator(_qPropTE[PropertyName.Material]);
        }

        private void Init()
        {
            InitPropertiesInstance();
            InitCustomQValueValidators();
        }

        #endregion Init

        #region Utility Methods

        /// <summary>
        /// The fallback adapter is kept in _Adapter, so later recalculations read the same
        /// defaults.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultWellpadFlowlineAdapter();
            }

            CalculateWellpadFlowline();
        }

        /// <summary>
        /// Converts the stored length into the unit the caller asks for.
        /// </summary>
        internal double Length(QUnitID unit)
        {
            return _qPropTE[PropertyName.Length].ToDouble(unit);
        }
        
        #endregion Utility Methods

        #region Calculations

        /// <summary>
        /// Steps run in a fixed order because later ones read values written by earlier ones;
        /// pipeline sizing comes last since it reads flowrates, flow type, pressures and
        /// temperatures.
        /// </summary>
        private void CalculateWellpadFlowline()
        {
            if (_InUse)
            {
                #region Line Length, Inlet and Outlet Pipeline Elevations

                _qPropTE[PropertyName.Length].Assign(_Adapter.Length);

                _qPropTE[PropertyName.ElevationIn].Assign(_Adapter.ElevationIn);
                _qPropTE[PropertyName.ElevationOut].Assign(_Adapter.ElevationOut);

                #endregion

                #region FlowlineMaterialType and Outputs from Conductors

                // The material enum is stored as its integer; FlowlineMaterial casts it back.
                _qPropTE[PropertyName.Material].Parse((int)_Adapter.FlowlineMaterial);

                #endregion


                // The gas injection flowline ignores adapter flowrates and temperatures: geometry,
                // heat transfer coefficient, pressures and burial are fixed here, and the method
                // returns before the sizing step.
                if (SubComponentSubType == (int)WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline)
                {
                    #region Diameter, OD, and CorrAllow and Wall Thickness
                    
                    const double InjectionLineID = 4.0;

                    // Gas Injection Line:  NS 4" ID, (4.5" NPS)
                    _qPropTE[PropertyName.Diameter].Parse(InjectionLineID, QUnitID.Length_Inches);
                    _qPropTE[PropertyName.OuterDiameter].Parse(4.5, QUnitID.Length_Inches);
                   
                    // Gas Injection Line:  CorrAllow 0, wall thickness: 10 mm
                    _qPropTE[PropertyName.CorrosionAllowance].Parse(0, QUnitID.Length_Millimetres);
                    _qPropTE[PropertyName.WallThickness].Parse(10, QUnitID.Length_Millimetres);

                    #endregion
                    
                    #region Oneshore pipeline heat transfer coefficient

                    _qPropTE[PropertyName.InsulationHeatTransferCoefficient].Parse(2, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_degree_Centigrade);

                    #endregion

                    #region Pipeline In and Out Pressure

                    // Pressures follow from the adapter's outlet design pressure plus 1 bar per
                    // kilometre; for example, if the conversion gives 51 bara and the line is 12
                    // km, PressureIn becomes 63 bara and PressureOut 51 bara. The variable holds
                    // bars absolute as returned by the conversion.
                    double pipeLength = _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);
                    double designPressureAbs_barg = Pressure.ConvertDesignToAbsolute(_Adapter.PressureOut_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);

                    // Note: following the pattern used with WGPs even though in this use case pressures are
                    //       based on gas lift line design pressure.  Means that for calcs not involving this 
                    //       sub-type the pressures are required inputs from conductor (esp, wrt, flowing pressure)
                    //       even through these pressures would normally remain NULL
                    double packetPressure_bara = designPressureAbs_barg + pipeLength * 1; 
                    
                    _qPropTE[PropertyName.PressureIn].Parse(packetPressure_bara, QUnitID.Pressure_Bars_absolute);
                    _qPropTE[PropertyName.PressureOut].Parse(designPressureAbs_barg, QUnitID.Pressure_Bars_absolute);

                    #endregion

                    #region Buried or not?

                    // Set directly here, since this branch skips CalculateIsBuried and its terrain
                    // lookup.
                    _qPropTE[PropertyName.IsBuried].Parse(false);

                    #endregion

                    // Density, GasMW, FlowType, flowrates, temperatures and Diameter sizing are
                    // not touched for this sub-type, so they keep any earlier values.
                    return;
                }

                #region Densities and Gas MW from Conductors

                _qPropTE[PropertyName.Density].Parse(_Adapter.LiquidDensity_Api, QUnitID.Liquid_density_Degrees_API);
                _qPropTE[PropertyName.GasMolecularWeight].Parse(_Adapter.GasMolecularWeight);

                #endregion

                #region Inputs from Pipeline Calc

                // These apply only to sub-types other than gas injection; the corrosion allowance
                // of 0.1 inch replaces any earlier value on each full calculation.
                _qPropTE[PropertyName.BuckleArrestors].Parse(false);
                _qPropTE[PropertyName.FlowType].Parse((int)FlowType.TwoPhase);

                _qPropTE[PropertyName.CorrosionAllowance].Parse(0.1, QUnitID.Length_Inches);

                #endregion

                #region Calculated Values

                #region Flowlines

                // The adapter's flow type replaces the two-phase value set above; FlowType is read
                // by the temperature validators and decides the multiphase flag in
                // CalculatePipelineSize.
                _qPropTE[PropertyName.FlowType].Parse((int)_Adapter.FlowType);

                // The returned lists are not used here; only the stored values matter for the
                // steps that follow.
                CalculateHCLiquidFlowrate(_qPropTE[PropertyName.FlowrateHCLiquid]);
                CalculateWaterFlowrate(_qPropTE[PropertyName.FlowrateWater]);
                CalculateGasFlowrate(_qPropTE[PropertyName.FlowrateGas]);

                #endregion

                #region Pipeline

                // CalculateInsulationHeatTransferCoefficient and CalculateIsBuried each call
                // CalculateTemperatureOut, which copies the current InletTemperature, so
                // CalculateTemperatureIn must follow them to leave Temperature matching the
                // adapter's inlet value.
                CalculateAverageEnvironmentTemperature();
                CalculateInsulationHeatTransferCoefficient();
                CalculateIsBuried();
                CalculateTemperatureIn();
                CalculateTemperatureOut();
                // Sets which end is fixed and computes both PressureIn and PressureOut before
                // sizing reads them.
                CalculateLockedPressure(_qPropTE[PropertyName.LockedPressure]);

                CalculatePipelineSize();

                #endregion

                #endregion
            }
            else
            {
                #region Not in Use

                // Only the listed values are nulled; IsBuried, Density, GasMolecularWeight,
                // FlowType, OuterDiameter and SoilThermalConductivity keep what they held.
                _qPropTE[PropertyName.Length].ResetToNull();

                _qPropTE[PropertyName.Diameter].ResetToNull();
                _qPropTE[PropertyName.FlowrateHCLiquid].ResetToNull();
                _qPropTE[PropertyName.FlowrateWater].ResetToNull();
                _qPropTE[PropertyName.FlowrateGas].ResetToNull();

                _qPropTE[PropertyName.Material].ResetToNull();

                _qPropTE[PropertyName.Temperature].ResetToNull();
                _qPropTE[PropertyName.InletTemperature].ResetToNull();

                _qPropTE[PropertyName.InsulationHeatTransferCoefficient].ResetToNull();
                _qPropTE[PropertyName.PressureIn].ResetToNull();
                _qPropTE[PropertyName.PressureOut].ResetToNull();
                _qPropTE[PropertyName.LockedPressure].ResetToNull();

                _qPropTE[PropertyName.CorrosionAllowance].ResetToNull();
                _qPropTE[PropertyName.CladdingThickness].ResetToNull();
                _qPropTE[PropertyName.WallThickness].ResetToNull();

                _qPropTE[PropertyName.ElevationIn].ResetToNull();
                _qPropTE[PropertyName.ElevationOut].ResetToNull();

                #endregion
            }
        }

        #region Flowlines

        /// <summary>
        /// Each flowrate method copies the adapter value into the given property and returns a list
        /// containing only that value, for use by Recalculate.
        /// </summary>
        private QValueList CalculateHCLiquidFlowrate(QValue LiquidFlow)
        {
            LiquidFlow.Parse(_Adapter.HCLiquidFlowrate_bbld, QUnitID.Liquid_volume_flow_Barrels_per_day);

            return new QValueList(LiquidFlow);
        }

        private QValueList CalculateWaterFlowrate(QValue WaterFlow)
        {
            WaterFlow.Parse(_Adapter.WaterFlowrate_bbld, QUnitID.Liquid_volume_flow_Barrels_per_day);

            return new QValueList(WaterFlow);
        }

        private QValueList CalculateGasFlowrate(QValue GasFlow)
        {
            // The adapter figure is read as thousand standard cubic feet per day.
            GasFlow.Parse(_Adapter.GasFlowrate_Mscfd, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);

            return new QValueList(GasFlow);
        }

        #endregion

        #region Pipeline

        /// <summary>
        /// Picks the fixed end from the adapter: UseInletPressure true locks the inlet, otherwise
        /// the outlet. The opposite end's pressure is unlocked so it can be computed, then both
        /// pressures are recalculated and returned with their temperature values.
        /// </summary>
        private QValueList CalculateLockedPressure(QValue LockedPressure)
        {
            PipelinePressureLocked locked;

            if (_Adapter.UseInletPressure)
            {
                locked = PipelinePressureLocked.Inlet;
            }
            else
            {
                locked = PipelinePressureLocked.Outlet;
            }

            LockedPressure.Parse((int)locked);

            QValueList vl = new QValueList(LockedPressure);

            // Reads the mode back from the stored value rather than the local, so the unlock
            // follows what the property actually holds.
            if (LockedPressure.ToInt() == (int)PipelinePressureLocked.Outlet)
            {
                _qPropTE[PropertyName.PressureIn].IsLocked = false;
            }
            else
            {
                _qPropTE[PropertyName.PressureOut].IsLocked = false;
            }

            vl.Append(CalculatePressureIn(_qPropTE[PropertyName.PressureIn]));
            vl.Append(CalculatePressureOut(_qPropTE[PropertyName.PressureOut]));

            return vl;
        }

        /// <summary>
        /// With UseInletPressure true the inlet comes straight from the adapter's inlet design
        /// pressure. Otherwise it is derived: the outlet is computed and sizing runs with the
        /// outlet treated as locked, and locked inputs are held and restored around that run. No
        /// endless recursion follows, since CalculatePressureOut takes its direct adapter branch
        /// under the same flag.
        /// </summary>
        private QValueList CalculatePressureIn(QValue PressureValue)
        {
            #region Don't lock for outlet, that would cause circular calculation

            if (_qPropTE[PropertyName.LockedPressure].ToInt() != (int)PipelinePressureLocked.Inlet)
            {
                PressureValue.IsLocked = false;
            }

            #endregion

            double pressure_bara;

            if (_Adapter.UseInletPressure)
            {
                pressure_bara = Pressure.ConvertDesignToAbsolute(_Adapter.PressureIn_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);
            }
            else
            {
                PipelinePressureLocked locked = (PipelinePressureLocked)_qPropTE[PropertyName.LockedPressure].ToInt();

                #region Calculate disregarding the locked values

                // The outlet is forced to be the locked end for the nested calls, whatever the
                // saved mode was.
                _qPropTE[PropertyName.LockedPressure].ForceParse((int)PipelinePressureLocked.Outlet);

                #region Hold values

                QValue tempPressure = null;

                // A clone is taken only if the value is still locked, which after the check above
                // happens only when the mode was Inlet.
                if (PressureValue.IsLocked)
                {
                    tempPressure = (QValue)PressureValue.Clone();
                }

                QValue tempDiameter = null;

                QValue qVDiameter = _qPropTE[PropertyName.Diameter];

                // Diameter is unlocked for the nested sizing run and relocked afterwards with its
                // held value, so a user-fixed diameter survives the call.
                if (qVDiameter.IsLocked)
                {
                    tempDiameter = (QValue)qVDiameter.Clone();
                    qVDiameter.IsLocked = false;
                }

                #endregion

                CalculatePressureOut(_qPropTE[PropertyName.PressureOut]);
                CalculatePipelineSize();

                #region Reset values

                if (tempPressure != null)
                {
                    PressureValue.IsLocked = false;
                    PressureValue.Assign(tempPressure);
                    PressureValue.IsLocked = true;
                }

                if (tempDiameter != null)
                {
                    qVDiameter.IsLocked = false;
                    qVDiameter.Assign(tempDiameter);
                    qVDiameter.IsLocked = true;
                }

                #endregion

                // Takes the held clone if one was restored, otherwise whatever the nested
                // pressure-out and sizing calls left in the property.
                pressure_bara = PressureValue.ToDouble(QUnitID.Pressure_Bars_absolute);

                // Puts back the mode saved before the override so callers see the original locked
                // end.
                _qPropTE[PropertyName.LockedPressure].ForceParse((int)locked);

                #endregion
            }

            PressureValue.Parse(pressure_bara, QUnitID.Pressure_Bars_absolute);

            QValueList vl = new QValueList(PressureValue);

            // The inlet temperature refresh also appends the pipeline temperature through
            // CalculateTemperatureOut.
            vl.Append(CalculateTemperatureIn());

            return vl;
        }

        /// <summary>
        /// Mirrors CalculatePressureIn with the ends swapped: with UseInletPressure false the
        /// outlet comes from the adapter's outlet design pressure, otherwise the inlet is computed
        /// first and sizing runs with the inlet treated as locked.
        /// </summary>
        private QValueList CalculatePressureOut(QValue PressureValue)
        {
            #region Don't lock for inlet, that would cause circular calculation

            if (_qPropTE[PropertyName.LockedPressure].ToInt() != (int)PipelinePressureLocked.Outlet)
            {
                PressureValue.IsLocked = false;
            }

            #endregion

            double pressure_bara;

            if (!_Adapter.UseInletPressure)
            {
                pressure_bara = Pressure.ConvertDesignToAbsolute(_Adapter.PressureOut_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);
            }
            else
            {
                PipelinePressureLocked locked = (PipelinePressureLocked)_qPropTE[PropertyName.LockedPressure].ToInt();

                #region Calculate disregarding the locked values

                _qPropTE[PropertyName.LockedPressure].ForceParse((int)PipelinePressureLocked.Inlet);

                #region Hold values

                QValue tempPressure = null;

                if (PressureValue.IsLocked)
                {
                    tempPressure = (QValue)PressureValue.Clone();
                }

                QValue tempDiameter = null;

                QValue qVDiameter = _qPropTE[PropertyName.Diameter];
                if (qVDiameter.IsLocked)
                {
                    tempDiameter = (QValue)qVDiameter.Clone();
                    qVDiameter.IsLocked = false;
                }

                #endregion

                // Takes the direct adapter branch of CalculatePressureIn because UseInletPressure
                // is true here, so the two methods do not call each other again.
                CalculatePressureIn(_qPropTE[PropertyName.PressureIn]);
                CalculatePipelineSize();

                #region Reset values

                if (tempPressure != null)
                {
                    PressureValue.IsLocked = false;
                    PressureValue.Assign(tempPressure);
                    PressureValue.IsLocked = true;
                }

                if (tempDiameter != null)
                {
                    qVDiameter.IsLocked = false;
                    qVDiameter.Assign(tempDiameter);
                    qVDiameter.IsLocked = true;
                }

                #endregion

                pressure_bara = PressureValue.ToDouble(QUnitID.Pressure_Bars_absolute);

                _qPropTE[PropertyName.LockedPressure].ForceParse((int)locked);

                #endregion
            }

            PressureValue.Parse(pressure_bara, QUnitID.Pressure_Bars_absolute);

            QValueList vl = new QValueList(PressureValue);

            vl.Append(CalculateTemperatureIn());

            return vl;
        }

        private QValueList CalculateAverageEnvironmentTemperature()
        {
            QValue avgEnvironTemp = _qPropTE[PropertyName.AverageEnvironmentTemperature];
            avgEnvironTemp.Parse(_Adapter.AverageAirTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);

            return new QValueList(avgEnvironTemp);
        }

        private QValueList CalculateInsulationHeatTransferCoefficient()
        {
            QValue insulationHeatTransCoeff = _qPropTE[PropertyName.InsulationHeatTransferCoefficient];

            // With no insulation type the coefficient is left null rather than zero.
            if (_Adapter.SelectedInsulationType == QuestorShared.InsulationSpecificType.None)
            {
                insulationHeatTransCoeff.ResetToNull();
            }
            else
            {
                insulationHeatTransCoeff.Parse(_Adapter.InsulationHeatTransferCoefficient_WPerM2K, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
            }

            QValueList vl = new QValueList(insulationHeatTransCoeff);

            // Also refreshes the pipeline temperature, returned with the coefficient.
            vl.Append(CalculateTemperatureOut());

            return vl;
        }

        private QValueList CalculateIsBuried()
        {
            QValue isBuried = _qPropTE[PropertyName.IsBuried];

            bool buried;

            // Buried gives true; Riser and BuriedClad give false; any other construction type
            // throws ArgumentOutOfRangeException with the type's name as the parameter name,
            // stopping the whole calculation.
            switch (_Adapter.ConstructionType)
            {
                case TerrainConstructionType.Buried:
                    {
                        buried = true;
                        break;
                    }
                case TerrainConstructionType.Riser:
                case TerrainConstructionType.BuriedClad:
                    {
                        buried = false;
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException(_Adapter.ConstructionType.ToString(), "Unhandled construction type in WellpadGroup.CalculateIsBuried");
                    }
            }

            isBuried.Parse(buried);

            QValueList vl = new QValueList(isBuried);

            // Soil conductivity is set whether or not the line is buried.
            vl.Append(CalculateSoilThermalConductivity());
            vl.Append(CalculateTemperatureOut());

            return vl;
        }

        private QValueList CalculateSoilThermalConductivity()
        {
            QValue soilThermalConductivity = _qPropTE[PropertyName.SoilThermalConductivity];

            double soilThermalConductivity_W_per_m_K;

            // Fixed conductivity per terrain in W/m·K; for example Swamp gives 0.33 and
            // ArcticTundra 1.4. A terrain not listed throws, so the adapter must give one of these
            // seven.
            switch (_Adapter.WellpadTerrain)
            {
                case TerrainType.ArcticTundra:
                    {
                        soilThermalConductivity_W_per_m_K = 1.4;
                        break;
                    }
                case TerrainType.Swamp:
                    {
                        soilThermalConductivity_W_per_m_K = 0.33;
                        break;
                    }
                case TerrainType.Offshore:
                    {
                        soilThermalConductivity_W_per_m_K = 0.8;
                        break;
                    }
                case TerrainType.Pipeline_R_O_W:
                    {
                        soilThermalConductivity_W_per_m_K = 1.1;
                        break;
                    }
                case TerrainType.Road_Crossing:
                    {
                        soilThermalConductivity_W_per_m_K = 1;
                        break;
                    }
                case TerrainType.Temperate:
                    {
                        soilThermalConductivity_W_per_m_K = 1.3;
                        break;
                    }
                case TerrainType.Tropical:
                    {
                        soilThermalConductivity_W_per_m_K = 0.5;
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException(_Adapter.WellpadTerrain.ToString(), "Unhandled terrain type in WellpadFlowlines.CalculateSoilThermalConductivity");
                    }
            }

            soilThermalConductivity.Parse(soilThermalConductivity_W_per_m_K, QUnitID.Thermal_conductivity_Watts_per_metre_per_Kelvin);

            return new QValueList(soilThermalConductivity);
        }

        private QValueList CalculateTemperatureIn()
        {
            QValue inletTemp = _qPropTE[PropertyName.InletTemperature];
            // For example an adapter temperature of 60 °C sets InletTemperature to 60 °C, and the
            // call below sets Temperature to 60 °C as well.
            inletTemp.Parse(_Adapter.Temperature_degC, QUnitID.Temperature_Degrees_Centigrade);

            QValueList vl = new QValueList(inletTemp);

            vl.Append(CalculateTemperatureOut());

            return vl;
        }

        /// <summary>
        /// Copies the inlet temperature unchanged into the pipeline temperature; no drop along the
        /// line is computed, so insulation and burial values do not change the result.
        /// </summary>
        private QValueList CalculateTemperatureOut()
        {
            QValue pipeTemp = _qPropTE[PropertyName.Temperature];
            double d = _qPropTE[PropertyName.InletTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            pipeTemp.Parse(d, QUnitID.Temperature_Degrees_Centigrade);

            return new QValueList(pipeTemp);
        }

        /// <summary>
        /// Leaves the diameter as given and returns it with refreshed temperatures; Recalculate
        /// then runs sizing.
        /// </summary>
        private QValueList CalculateDiameter(QValue Diameter)
        {
            QValueList vl = new QValueList(Diameter);

            vl.Append(CalculateTemperatureIn());

            return vl;
        }

        /// <summary>
        /// Returns the value unchanged; the effect of a new corrosion allowance comes from the
        /// sizing step Recalculate runs afterwards.
        /// </summary>
        private QValueList CalculateCorrosionAllowance(QValue CorrosionAllowance)
        {
            return new QValueList(CorrosionAllowance);
        }

        /// <summary>
        /// Returns the value unchanged, like CalculateCorrosionAllowance.
        /// </summary>
        private QValueList CalculateWallThickness(QValue WallThickness)
        {
            return new QValueList(WallThickness);
        }

        /// <summary>
        /// Sizing runs only when at least one flowrate is positive; with all three zero the
        /// diameter is nulled. The returned list holds the pressures, temperatures, diameter,
        /// corrosion allowance and wall thickness in both cases.
        /// </summary>
        private QValueList CalculatePipelineSize()
        {
            if (_qPropTE[PropertyName.FlowrateHCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0 ||
                _qPropTE[PropertyName.FlowrateWater].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0 ||
                _qPropTE[PropertyName.FlowrateGas].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day) > 0)
            {
                // Two-phase flow sets the multiphase flag passed to the sizing routine.
                bool multiphaseFiberPipe = _qPropTE[PropertyName.FlowType].ToInt() == (int)FlowType.TwoPhase;

                PipeSize.PipelineSizing.Calculate(_qPropTE, false, true, LineUsage.Onshore, multiphaseFiberPipe);
            }
            else
            {
                _qPropTE[PropertyName.Diameter].ResetToNull();
            }

            QValueList vl = new QValueList();

            vl.Append(new[] { _qPropTE[PropertyName.PressureIn],
                      _qPropTE[PropertyName.PressureOut],
                      _qPropTE[PropertyName.Temperature],
                      _qPropTE[PropertyName.InletTemperature],
                      _qPropTE[PropertyName.Diameter],
                      _qPropTE[PropertyName.CorrosionAllowance],
                      _qPropTE[PropertyName.WallThickness] });

            return vl;
        }

        /// <summary>
        /// Uses the higher of the two absolute pressures; for example 63 bara in and 51 bara out
        /// passes 63, and a production design pressure of 70 barg from that call yields 77.
        /// </summary>
        private double CalculateDesignPressureBarg()
        {
            double designPressure_in = _qPropTE[PropertyName.PressureIn].ToDouble(QUnitID.Pressure_Bars_absolute);
            double designPressure_out = _qPropTE[PropertyName.PressureOut].ToDouble(QUnitID.Pressure_Bars_absolute);

            var productionDesignPressureBarg = QuestorShared.DesignPressure.CalculateProductionDesignPressure_barg(Math.Max(designPressure_in, designPressure_out));
            return productionDesignPressureBarg * 1.1;
        }
        #endregion

        #endregion Calculations

        #region Members
        /// <summary>
        /// Setting this does not recalculate; the change takes effect on the next Calculate.
        /// </summary>
        public bool InUse
        {
            get { return _InUse; }
            set { _InUse = value; }
        }

        internal Material FlowlineMaterial
        {
            get { return (Material)_qPropTE[PropertyName.Material].ToInt(); }
        }

        /// <summary>
        /// Built anew from the current material on each access.
        /// </summary>
        public DiameterList DiameterList
        {
            get
            {
                return DiameterHandler.CreateDiameterList(_qPropTE[PropertyName.Material]);
            }
        }

        internal double GrpDiameterMm
        {
            get
            {
                return DiameterHandler.GetNominalGrpDiameterMm(_qPropTE[PropertyName.Diameter]);
            }
        }

        /// <summary>
        /// Created anew on each read, so it reflects the pressures stored at that moment.
        /// </summary>
        internal GrpLinePipeCostDataArgs GrpLinePipeCostDataArgs
        {
            get
            {
                return new GrpLinePipeCostDataArgs(CalculateDesignPressureBarg());
            }
        }

        /// <summary>
        /// Density and gas molecular weight come from the adapter, not from the stored Density and
        /// GasMW properties. For example 100 m³/d of liquid at 850 kg/m³ adds 85000 / 86400, about
        /// 0.98 kg/s.
        /// </summary>
        public double MassFlowrate_kg_per_second
        {
            get
            {
                double pipeTemp_C = _qPropTE[PropertyName.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                double liquidDensity_kgPerCubicMetre = CoreUnitDatabase.Convert(QUnitCategoryID.DensityOil,
                                                                                QUnitID.Liquid_density_Degrees_API,
                                                                                QUnitID.Liquid_density_Kilograms_per_cubic_metre,
                                                                                _Adapter.LiquidDensity_Api);
                double gasMW = _Adapter.GasMolecularWeight;
                double gasDensity_Kg_Per_Standard_Cubic_Metre = FluidProperties.CalculateGasDensityAtStpKgPerM3(gasMW);

                // A pipe temperature below 0 °C is replaced by 2.0 °C before the water density
                // lookup.
                double temp = pipeTemp_C < 0 ? 2.0 : pipeTemp_C;
                double waterDensity_Kg_Per_Cubic_Metre = WaterDensity.Calculate(temp);

                double hcLiquidFlowrate_m3_per_day = _qPropTE[PropertyName.FlowrateHCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                // Thousand standard cubic metres per day times 1000 gives standard cubic metres
                // per day.
                double gasFlowrate_Sm3_per_day = _qPropTE[PropertyName.FlowrateGas].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day) * 1000;
                double waterFlowrate_m3_per_day = _qPropTE[PropertyName.FlowrateWater].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                // The sum is each daily volume multiplied by the matching density (the gas at its
                // standard density), divided by the seconds in a day.
                return (hcLiquidFlowrate_m3_per_day * liquidDensity_kgPerCubicMetre + gasFlowrate_Sm3_per_day * gasDensity_Kg_Per_Standard_Cubic_Metre + waterFlowrate_m3_per_day * waterDensity_Kg_Per_Cubic_Metre) / 86400d;
            }
        }
        

        /// <summary>
        /// The strings are the keys into _qPropTE and the names Recalculate matches against;
        /// several differ from the member name, such as Density mapping to "API".
        /// </summary>
        public static class PropertyName
        {
            public const string Length = "Length";
            public const string Diameter = "Diameter";
            public const string FlowrateHCLiquid = "HCLiquidFlow";
            public const string FlowrateWater = "WaterFlow";
            public const string FlowrateGas = "GasFlow";
            public const string Material = "Material";
            public const string Temperature = "PipelineTemperature";
            public const string InletTemperature = "InletTemperature";
            public const string InsulationHeatTransferCoefficient = "InsulationHeatTransferCoefficient";
            public const string AverageEnvironmentTemperature = "AverageEnvironmentTemperature";
            public const string PressureIn = "PressureIn";
            public const string PressureOut = "PressureOut";
            public const string LockedPressure = "PipelinePressureLocked";
            public const string CorrosionAllowance = "CorrosionAllowance";
            public const string CladdingThickness = "CladdingThickness";
            public const string WallThickness = "WallThickness";
            public const string ElevationIn = "InletElevationm";
            public const string ElevationOut = "OutletElevationm";
            public const string IsBuried = "IsBuried";
            public const string SoilThermalConductivity = "SoilThermalConductivity";
            public const string Density = "API";
            public const string GasMolecularWeight = "GasMW";
            public const string BuckleArrestors = "BuckleArrestors";
            public const string FlowType = "FlowType";
            public const string WaterDepth = "WaterDepth";
            public const string OuterDiameter = "StandardOD";
            public const string InnerDiameter = "PLIDinMetres";
            public const string SuperficialGasV = "SuperficialGasVelocity";
            public const string SuperficialLiquidV = "SuperficialLiquidVelocity";
            public const string GasDensity = "GasDensity";
            public const string LiquidDensity = "LiquidDensity";
            public const string GasViscosity = "GasViscosity";
            public const string LiquidViscosity = "LiquidViscosity";
            public const string StartPressure = "StartPressure";
            public const string PipeLength = "BBInputPipelength";
            public const string InclinationAngle = "InclinationAngle";
            public const string CalculateInlet = "CalculateInlet";
        }
        #endregion

        #region IQTechnicalEngine Members

        /// <summary>
        /// The entry point for a full calculation; every call reapplies adapter values over the
        /// current ones.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// The setter replaces the whole set the calculation methods read and write.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Runs the step matching the changed property's name, then always sizes the line. A name
        /// with no case, such as WaterFlow, Length or Material, runs only the sizing step. The
        /// returned list may hold the same value more than once.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList vl = new QValueList();

            switch (ValueToRecalculate.Name)
            {
                case PropertyName.FlowrateHCLiquid:
                    vl.Append(CalculateHCLiquidFlowrate(_qPropTE[PropertyName.FlowrateHCLiquid]));
                    break;

                case PropertyName.FlowrateGas:
                    vl.Append(CalculateGasFlowrate(_qPropTE[PropertyName.FlowrateGas]));
                    break;

                // Any change to either pressure or the locked mode recomputes both pressures
                // through the locked pressure step.
                case PropertyName.PressureIn:
                case PropertyName.PressureOut:
                case PropertyName.LockedPressure:
                    vl.Append(CalculateLockedPressure(_qPropTE[PropertyName.LockedPressure]));
                    break;

                case PropertyName.IsBuried:
                    vl.Append(CalculateIsBuried());
                    break;

                case PropertyName.Temperature:
                    vl.Append(CalculateTemperatureOut());
                    break;

                case PropertyName.InletTemperature:
                    vl.Append(CalculateTemperatureIn());
                    break;

                case PropertyName.Diameter:
                    vl.Append(CalculateDiameter(_qPropTE[PropertyName.Diameter]));
                    break;

                case PropertyName.CorrosionAllowance:
                    vl.Append(CalculateCorrosionAllowance(_qPropTE[PropertyName.CorrosionAllowance]));
                    break;

                case PropertyName.WallThickness:
                    vl.Append(CalculateWallThickness(_qPropTE[PropertyName.WallThickness]));
                    break;
            }

            vl.Append(CalculatePipelineSize());

            return vl;
        }

        #endregion IRecalculable Members
    }
}
