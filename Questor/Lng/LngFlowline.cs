/*
 * Sizes the LNG unloading flowline of a marine infrastructure sub-component and stores the results
 * in the sub-component's own property set. Calculate on the engine interface picks an adapter,
 * falling back to fixed defaults, and splits the adapter's unloading rate across the flowlines.
 * When that rate is positive it builds a working LngFlowline. The LngFlowline copies the engine's
 * properties into a private set, takes length, material, elevations, temperature, density and an
 * atmospheric outlet pressure, runs the shared pipeline sizing routine and copies its values back
 * with Save. With no positive rate the flowline properties are reset to null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using static RalnoTo.Questor.Lng.MarineInfrastructure;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The adapter supplies the unloading rate, flowline count, length, outlet elevation and
    /// material, so the calculation takes these inputs from it rather than from the engine's
    /// properties.
    /// </summary>
    public class MarineInfrastructureFlowline : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// Shared by all instances and loaded once in the static constructor; each instance
        /// refreshes its unit categories from it.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Stays null after the single-argument constructor until LoadDefaults installs the default
        /// adapter. The calculation methods, LngPresent and Recalculate all dereference it, so they
        /// need either the two-argument constructor or a prior Calculate.
        /// </summary>
        private IMarineInfrastructureFlowlineAdapter _Adapter;

        static MarineInfrastructureFlowline()
        {
            // Runs once per type, before any instance exists, so every instance sees the same
            // definitions. The PropertyName passed here is the outer class that lists the names
            // used in the XML.
            _PropertyListForType =
                GetPropertiesFromResource("RalnoTo.Questor.Lng.MarineInfrastructure.MarineInfrastructureFlowline.QProperties.xml",
                typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            this.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Leaves the adapter unset; the default adapter is only installed once Calculate runs.
        /// </summary>
        public MarineInfrastructureFlowline(string DisplayName)
            : base(DisplayName)
        {
            this.Init();
        }

        /// <summary>
        /// The adapter is handed to the base class and also kept here, so LoadDefaults leaves it in
        /// place.
        /// </summary>
        public MarineInfrastructureFlowline(string DisplayName, IMarineInfrastructureFlowlineAdapter Adapter) : base(DisplayName, Adapter)
        {
            _Adapter = Adapter;
            this.Init();
        }

        private void Init()
        {
            this.SubComponentSubType = 10001;

            this.InitPropertiesInstance();
            this.InitCustomQValueValidators();
        }

        /// <summary>
        /// Entry point of every engine Calculate: it makes sure an adapter exists and then
        /// recalculates. The returned list is discarded here, unlike in Recalculate.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultMarineInfrastructureFlowlineAdapter();
            }

            this.CalculateMarineInfrastructureFlowline();
        }

        /// <summary>
        /// Registers nothing for this engine's properties; per-property validators are attached on
        /// the LngFlowline's private set instead.
        /// </summary>
        private void InitCustomQValueValidators()
        {
        }

        /// <summary>
        /// Branches on the adapter's unloading rate. A positive rate writes the per-line flow and
        /// sizes the flowline. Zero or negative clears the ten flowline properties, so no earlier
        /// sizing results remain. Returns what CalculateUnloadingRate produced in the positive case
        /// and an empty list otherwise.
        /// </summary>
        private QValueList CalculateMarineInfrastructureFlowline()
        {
            QValueList Result = new QValueList();

            if (_Adapter.LngUnloadingRate_M3Day > 0)
            {
                // The flow is written before CalculateFlowline because the LngFlowline constructor
                // copies HCLiquidFlow from this engine into its own set, so the helper picks up
                // the new flow.
                Result.Append(CalculateUnloadingRate(_qPropTE["HCLiquidFlow"]));
                this.CalculateFlowline();
            }
            else
            {
                _qPropTE["Material"].ResetToNull();
                _qPropTE["HCLiquidFlow"].ResetToNull();
                _qPropTE["Length"].ResetToNull();
                _qPropTE["PressureIn"].ResetToNull();
                _qPropTE["PressureOut"].ResetToNull();
                _qPropTE["PipelineTemperature"].ResetToNull();
                _qPropTE["Diameter"].ResetToNull();
                _qPropTE["CorrosionAllowance"].ResetToNull();
                _qPropTE["WallThickness"].ResetToNull();
                _qPropTE["PipelinePressureLocked"].ResetToNull();
            }

            return Result;
        }

        /// <summary> 
        /// CalcUnloadingRate
        /// </summary>
        /// <returns> 
        /// QValueList
        /// </returns>
        private QValueList CalculateUnloadingRate(QValue LngFlowrate)
        {
            // Splits the flow evenly across the flowlines. With the default adapter this gives
            // 10.0 / 1 = 10.0 m3/day per line; with 3 lines, 30 m3/day becomes 10 each.
            double FlowrateTotal = _Adapter.LngUnloadingRate_M3Day;
            int FlowlinesCount = _Adapter.LngNumberOfFlowlines;
            double FlowrateSingle = FlowrateTotal / FlowlinesCount;

            // Parses in place into the passed QValue, which is this engine's HCLiquidFlow
            // property, so the engine property itself now holds the per-line rate in cubic metres
            // per day.
            LngFlowrate.Parse(FlowrateSingle, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
   
            return new QValueList(LngFlowrate);
        }

        /// <summary> 
        /// CalcFlowline
        /// </summary>
        private void CalculateFlowline()
        {
            // The constructor pulls the engine's current properties into the helper through
            // SetDefaults, so each value set below overrides what the engine held.
            LngFlowline Flowline = new LngFlowline(this);

            // The adapter gives the length in metres and the helper is fed kilometres, so the
            // default 1000 m becomes 1 km.
            double Length_km = _Adapter.LngFlowlineLength_m / 1000;
            int Material = _Adapter.LngFlowlineMaterial;

            // Elevation
            double InletElevation_m = 0.0;
            // The inlet is fixed at zero, so the adapter's elevation (50 m by default) is the full
            // height difference between the two ends.
            double OutletElevation_m = _Adapter.RegasFacilityElevation_m;

            Flowline.InletElevation.Parse(InletElevation_m, QUnitID.Length_Metres);
            Flowline.OutletElevation.Parse(OutletElevation_m, QUnitID.Length_Metres);

            // A zero or negative adapter length falls back to the database default length,
            // converted from metres to kilometres. It also forces carbon steel X60 whatever
            // material the adapter gave.
            if (Length_km <= 0)
            {
                Length_km = base.TechnicalGlobalDatabase.GetItem(DataItem.DefaultFlowlineLength, QUnitID.Length_Metres) / 1000;
                Material = (int)Domain.Component.PipeSize.Material.CarbonSteelX60;
            }

            Flowline.Length.Parse(Length_km, QUnitID.Length_Kilometres);
            Flowline.Material.Parse(Material);

            // Settings
            double Temperature = base.TechnicalGlobalDatabase.GetItem(DataItem.DefaultAvgAmbientTemperature, QUnitID.Temperature_Degrees_Centigrade);
            // Temperature is reset to the database default after SetDefaults copied the engine's
            // stored value over it. Density, which SetDefaults does not touch, is parsed again
            // from the database default.
            double Density = base.TechnicalGlobalDatabase.GetItem(DataItem.DefaultLiquidDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);

            Flowline.Temperature.Parse(Temperature, QUnitID.Temperature_Degrees_Centigrade);
            Flowline.Density.Parse(Density, QUnitID.Liquid_density_Kilograms_per_cubic_metre);

            // Tests the stored value rather than Length_km, so sizing runs only when the parsed
            // length is positive. Otherwise the helper is saved unsized and carries the copied
            // engine values back.
            if (Flowline.Length.ToDouble(QUnitID.Length_Kilometres) > 0.0)
            {
                // The outlet is held at one atmosphere, expressed in bar absolute, and selected as
                // the option shown as "Fixed pressure when sizing".
                double FacilityOutletPressure_bara = AtmosphericPressureBara();
                Flowline.PressureOut.Parse(FacilityOutletPressure_bara, QUnitID.Pressure_Bars_absolute);
                Flowline.LockedPressure.Parse((int)PipelinePressureLocked.OutletPressureLocked);
                Flowline.Calculate();
            }

            // Runs whether or not sizing happened and copies the helper's values back to this
            // engine's properties, together with unit conversion and lock states.
            Flowline.Save();
        }

        private double AtmosphericPressureBara()
        {
            return Core.Technical.Pressure.AtmospheresToBara.Calculate(1.0);
        }

        #region Properties

        /// <summary>
        /// True only for a positive adapter unloading rate, the same test that chooses between
        /// sizing and clearing in CalculateMarineInfrastructureFlowline.
        /// </summary>
        public bool LngPresent
        {
            get { return _Adapter.LngUnloadingRate_M3Day > 0; }
        }

        /// <summary>
        /// Reads the engine property directly, so it shows whatever Save last wrote, or a null
        /// value after a clearing pass.
        /// </summary>
        internal QValue LngPressureIn
        {
            get { return _qPropTE["PressureIn"]; }
        }

        #endregion

        #region IQTechnicalEngine Members
        /// <summary>
        /// Explicit interface member; the helper's Undo reaches it through its IQTechnicalEngine
        /// reference to re-run the whole calculation.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            this.LoadDefaults();
        }

        /// <summary>
        /// The helper's getter methods index this same set, so replacing it through the setter
        /// changes where LngFlowline reads from and writes to.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            set
            {
                _qPropTE = value;
            }
        }
        #endregion

        /// <summary>
        /// Recalculate the MarineInfrastructureFlowline based on changes in value.
        /// </summary>
        /// <param name="ValueToRecalculate">The changed QValue.</param>
        /// <returns>List of values whose state might have changed.</returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList Result = null;
            switch(ValueToRecalculate.Name)
            {
                case "HCLiquidFlow":
                    Result = CalculateMarineInfrastructureFlowline();
                    break;
            }

            return Result;
        }
        #region Subclasses

        /// <summary>
        /// Working copy for one sizing pass. It owns a private QProperties laid out for the
        /// pipeline sizing routine, seeded from the engine by SetDefaults and written back by Save.
        /// Both directions go through TransferValue, and the engine is only reached through its
        /// IQTechnicalEngine Properties.
        /// </summary>
        public class LngFlowline
        {
            /// <summary>
            /// The set handed to PipelineSizing; it also holds secondary entries that Save never
            /// copies back.
            /// </summary>
            private QProperties _Properties;
            /// <summary>
            /// The owning engine seen through its interface; every getter below indexes its
            /// Properties by name.
            /// </summary>
            private IQTechnicalEngine _MarineInfrastructureFlowlineTE;

            #region Declarations

            // CPF-Lang-Flowline les outputs (Flowline UCF)
            private QValue _qvalDiameter;
            private QValue _qvalOuterDiameter;
            private QValue _qvalLength;
            private QValue _qvalFlowrate;
            private QValue _qvalMaterial;
            private QValue _qvalTemperature;
            private QValue _qvalPressureIn;
            private QValue _qvalPressureOut;
            private QValue _qvalLockedPressure;
            private QValue _qvalCorrosionAllowance;
            private QValue _qvalWallThickness;
            /// <summary>
            /// Created under the name API with a liquid-density unit category; Save copies it to
            /// the engine property of the same name.
            /// </summary>
            private QValue _qvalDensity;
            private QValue _qvalInletElevation;
            private QValue _qvalOutletElevation;
            #endregion

            #region Constructors

            /// <summary>
            /// Builds the set in a fixed order: main properties with their unit categories,
            /// database defaults for temperature and density, elevations, and fixed secondary
            /// inputs. SetDefaults then pulls the engine's values over the main properties, and
            /// validators are attached last.
            /// </summary>
            public LngFlowline(MarineInfrastructureFlowline Flowline)
            {
                _MarineInfrastructureFlowlineTE = Flowline;
                _Properties = new QProperties();

                // Defaults here come from this shared technical database reader, not from the
                // engine's TechnicalGlobalDatabase used in CalculateFlowline.
                DataAccess.DBReader TechDBReader = DataAccess.JetDBReader.TechnicalGlobal;

                _qvalDiameter = _Properties.CreateProperty(
                    "Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter);
                _qvalLength = _Properties.CreateProperty(
                    "Length", QValueType.Real, QUnitCategoryID.LengthMedium);
                _qvalFlowrate = _Properties.CreateProperty(
                    "HCLiquidFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);

                // Carbon steel X60 is the only material offered, matching the fallback in
                // CalculateFlowline and the default adapter.
                QValueEnumOption[] MaterialOptions = { Domain.Component.PipeSize.Material.CarbonSteelX60.EnumOption() };
                _qvalMaterial = _Properties.CreateProperty("Material", MaterialOptions);

                _qvalTemperature = _Properties.CreateProperty(
                    "PipelineTemperature", QValueType.Real, QUnitCategoryID.Temperature);

                _qvalPressureIn = _Properties.CreateProperty(
                    "PressureIn", QValueType.Real, QUnitCategoryID.Pressure);
                _qvalPressureOut = _Properties.CreateProperty(
                    "PressureOut", QValueType.Real, QUnitCategoryID.Pressure);

                // Two choices. SetDefaults always ends by selecting the outlet option, and
                // CalculateFlowline selects it again before sizing.
                QValueEnumOption[] LockedPressureOptions = { 
                    new QValueEnumOption((int)PipelinePressureLocked.InletPressureLocked, "Inlet pressure"), 
                    new QValueEnumOption((int)PipelinePressureLocked.OutletPressureLocked, "Outlet pressure")
                };
                _qvalLockedPressure = _Properties.CreateProperty("PipelinePressureLocked", LockedPressureOptions);
                _qvalLockedPressure.DisplayName = "Fixed pressure when sizing";

                _qvalCorrosionAllowance = _Properties.CreateProperty(
                    "CorrosionAllowance", QValueType.Real, QUnitCategoryID.PipelineWalls);
                _qvalWallThickness = _Properties.CreateProperty(
                    "WallThickness", QValueType.Real, QUnitCategoryID.PipelineWalls);

                _qvalDensity = _Properties.CreateProperty(
                    "API", QValueType.Real, QUnitCategoryID.DensityLiquid);

                _qvalOuterDiameter = _Properties.CreateProperty(
                    "StandardOD", QValueType.Real, QUnitCategoryID.PipelineDiameter);

                // AsetDefaults
                double DefaultTemperature = TechDBReader.GetItem(DataItem.DefaultAvgAmbientTemperature, QUnitID.Temperature_Degrees_Centigrade);
                _qvalTemperature.Parse(DefaultTemperature, QUnitID.Temperature_Degrees_Centigrade);
                double DensitityDefault = TechDBReader.GetItem(DataItem.DefaultLiquidDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                _qvalDensity.Parse(DensitityDefault, QUnitID.Liquid_density_Kilograms_per_cubic_metre);

                _qvalInletElevation = _Properties.CreateProperty(
                    "InletElevationm", QValueType.Real, QUnitCategoryID.LengthMedium);
                // The inlet starts at 0 m, the same value CalculateFlowline parses again.
                _qvalInletElevation.Parse(0, QUnitID.Length_Metres);

                _qvalOutletElevation = _Properties.CreateProperty(
                    "OutletElevationm", QValueType.Real, QUnitCategoryID.LengthMedium);
                // Taken straight from the engine's OutletElevationm rather than through
                // TransferValue, so no unit conversion or lock handling applies here.
                _qvalOutletElevation.Assign(this._MarineInfrastructureFlowlineTE.Properties["OutletElevationm"]);

                // BuckleArrestors and the entries down to CalculateInlet exist only in this
                // private set; Save does not copy them to the engine.
                _Properties.CreateProperty("BuckleArrestors", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(false);

                QValueEnumOption[] FlowTypeOptions = { 
                        new QValueEnumOption((int)FlowType.Oil, "Oil"), 
                        new QValueEnumOption((int)FlowType.Liquid, "Liquid"), 
                        new QValueEnumOption((int)FlowType.WaterInjection, "Water injection"), 
                        new QValueEnumOption((int)FlowType.GasInjection, "Gas injection"), 
                        new QValueEnumOption((int)FlowType.Methanol, "Methanol"), 
                        new QValueEnumOption((int)FlowType.Gas, "Gas"), 
                        new QValueEnumOption((int)FlowType.TwoPhase, "Two phase"), 
                        new QValueEnumOption((int)FlowType.GasLift, "Gas lift"), 
                        new QValueEnumOption((int)FlowType.NGL, "NGL"), 
                        new QValueEnumOption((int)FlowType.LPG, "LPG"), 
                        new QValueEnumOption((int)FlowType.Gasoline, "Gasoline"), 
                        new QValueEnumOption((int)FlowType.Water, "Water"), 
                        new QValueEnumOption((int)FlowType.OilAndGas, "Oil and gas"), 
                        new QValueEnumOption((int)FlowType.OilAndWater, "Oil and water"), 
                        new QValueEnumOption((int)FlowType.Other, "Other"), 
                        new QValueEnumOption((int)FlowType.Condensate, "Condensate"),
                        new QValueEnumOption((int)FlowType.LNG, "LNG"),
                    };
                // Flow type is fixed to LNG; the full option list only supplies the enum choices
                // the property accepts.
                _Properties.CreateProperty("FlowType", FlowTypeOptions).Parse((int)FlowType.LNG);

                // Gas flow, water flow and water depth start at zero; the entries after them are
                // created without a value.
                _Properties.CreateProperty("GasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow).Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                _Properties.CreateProperty("WaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                _Properties.CreateProperty("WaterDepth", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(0.0, QUnitID.Length_Metres);
                _Properties.CreateProperty("PLIDinMetres", QValueType.Real, QUnitCategoryID.LengthMedium);
                _Properties.CreateProperty("SuperficialGasVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid);
                _Properties.CreateProperty("SuperficialLiquidVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid);
                _Properties.CreateProperty("GasDensity", QValueType.Real, QUnitCategoryID.DensityGas);
                _Properties.CreateProperty("LiquidDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
                _Properties.CreateProperty("GasViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
                _Properties.CreateProperty("LiquidViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
                _Properties.CreateProperty("StartPressure", QValueType.Real, QUnitCategoryID.Pressure);
                _Properties.CreateProperty("BBInputPipelength", QValueType.Real, QUnitCategoryID.LengthMedium);
                _Properties.CreateProperty("InclinationAngle", QValueType.Real, QUnitCategoryID.Dimensionless);

                _Properties.CreateProperty("CalculateInlet", QValueType.Boolean, QUnitCategoryID.Dimensionless);

                // Runs after every field exists, because it writes into them. Passing false
                // unlocks each destination and then gives it the engine value's lock state and,
                // for matching categories, its unit.
                SetDefaults(false);
                InitCustomQValueValidators();
            }

            /// <summary>
            /// These validators sit only on the helper's private properties, not on the engine's.
            /// </summary>
            private void InitCustomQValueValidators()
            {
                _Properties["Length"].Validator = new LengthQValueValidator();
                _Properties["PressureIn"].Validator = new MIPressureInQValueValidator();
                _Properties["PressureOut"].Validator = new MIPressureOutQValueValidator();
                _Properties["PipelineTemperature"].Validator = new MIPipelineTemperatureQValueValidator();
                _Properties["WallThickness"].Validator = new WallThicknessQValueValidator();
                _Properties["CorrosionAllowance"].Validator = new CorrosionAllowanceQValueValidator();
            }
            #endregion

            #region Calc + Save

            /// <summary>
            /// Sizes the private set in place with onshore line usage. CalculateFlowline calls it
            /// only for a positive length and after fixing the outlet pressure.
            /// </summary>
            public void Calculate()
            {
                PipelineSizing.Calculate(_Properties, false, false, LineUsage.Onshore);
            }

            /// <summary>
            /// Copies from the helper to the engine, the reverse of SetDefaults, for fourteen
            /// values including density and both elevations. False means each engine value is
            /// unlocked and overwritten, then takes the helper's lock state and, for matching
            /// categories, its unit.
            /// </summary>
            public void Save()
            {
                // Main outputs

                TransferValue(_qvalDiameter, GetLngFlowrateValueDiameter(), false);
                TransferValue(_qvalOuterDiameter, GetLngFlowrateValueOuterDiameter(), false);
                TransferValue(_qvalLength, GetLngFlowrateValueLength(), false);
                TransferValue(_qvalFlowrate, GetLngFlowrateValueFlowrate(), false);
                TransferValue(_qvalMaterial, GetLngFlowrateValueMaterial(), false);
                TransferValue(_qvalTemperature, GetLngFlowrateValueTemperature(), false);
                TransferValue(_qvalPressureIn, GetLngFlowrateValuePressureIn(), false);
                TransferValue(_qvalPressureOut, GetLngFlowrateValuePressureOut(), false);
                TransferValue(_qvalLockedPressure, GetLngFlowrateValueLockedPressure(), false);
                TransferValue(_qvalCorrosionAllowance, GetLngFlowrateValueCorrosionAllowance(), false);
                TransferValue(_qvalWallThickness, GetLngFlowrateValueWallThickness(), false);
                TransferValue(_qvalDensity, GetLngFlowrateValueAPI(), false);
                TransferValue(_qvalInletElevation, GetLngFlowrateValueInletElevation(), false);
                TransferValue(_qvalOutletElevation, GetLngFlowrateValueOutletElevation(), false);

                // Secondary outputs are not saved as these QValues doesn't exist on FlowlineComp.
            }


            /// <summary>
            /// Maps the control's name to the matching engine property for the eleven values
            /// listed, unlocks that engine value and reruns the engine's Calculate. The rerun
            /// builds a fresh helper from the now-unlocked value.
            /// </summary>
            public void Undo(QValue controlQval)
            {
                
                QValue undoQval = null;
                // Matched by name, not by reference, so a control QValue from any set with the
                // same property name selects the engine property.
                if (controlQval.Name == _qvalDiameter.Name) undoQval = GetLngFlowrateValueDiameter();
                else if (controlQval.Name == _qvalOuterDiameter.Name) undoQval = GetLngFlowrateValueOuterDiameter();
                else if (controlQval.Name == _qvalLength.Name) undoQval = GetLngFlowrateValueLength();
                else if (controlQval.Name == _qvalFlowrate.Name) undoQval = GetLngFlowrateValueFlowrate();
                else if (controlQval.Name == _qvalMaterial.Name) undoQval = GetLngFlowrateValueMaterial();
                else if (controlQval.Name == _qvalTemperature.Name) undoQval = GetLngFlowrateValueTemperature();
                else if (controlQval.Name == _qvalPressureIn.Name) undoQval = GetLngFlowrateValuePressureIn();
                else if (controlQval.Name == _qvalPressureOut.Name) undoQval = GetLngFlowrateValuePressureOut();
                else if (controlQval.Name == _qvalLockedPressure.Name) undoQval = GetLngFlowrateValueLockedPressure();
                else if (controlQval.Name == _qvalCorrosionAllowance.Name) undoQval = GetLngFlowrateValueCorrosionAllowance();
                else if (controlQval.Name == _qvalWallThickness.Name) undoQval = GetLngFlowrateValueWallThickness();
                undoQval.IsLocked = false;
                _MarineInfrastructureFlowlineTE.Calculate();
            }

            /// <summary>
            /// Copies from the engine to the helper, the reverse of Save, for eleven values;
            /// density and the elevations are not pulled. With IgnoreLocks true, TransferValue
            /// leaves lock states and units as they are.
            /// </summary>
            public void SetDefaults(bool IgnoreLocks)
            {
                TransferValue(GetLngFlowrateValueDiameter(), _qvalDiameter, IgnoreLocks);
                TransferValue(GetLngFlowrateValueOuterDiameter(), _qvalOuterDiameter, IgnoreLocks);
                TransferValue(GetLngFlowrateValueLength(), _qvalLength, IgnoreLocks);
                TransferValue(GetLngFlowrateValueFlowrate(), _qvalFlowrate, IgnoreLocks);
                TransferValue(GetLngFlowrateValueMaterial(), _qvalMaterial, IgnoreLocks);
                TransferValue(GetLngFlowrateValueTemperature(), _qvalTemperature, IgnoreLocks);
                TransferValue(GetLngFlowrateValuePressureIn(), _qvalPressureIn, IgnoreLocks);
                TransferValue(GetLngFlowrateValuePressureOut(), _qvalPressureOut, IgnoreLocks);
                TransferValue(GetLngFlowrateValueLockedPressure(), _qvalLockedPressure, IgnoreLocks);
                TransferValue(GetLngFlowrateValueCorrosionAllowance(), _qvalCorrosionAllowance, IgnoreLocks);
                TransferValue(GetLngFlowrateValueWallThickness(), _qvalWallThickness, IgnoreLocks);
                // Overrides whatever locked-pressure choice was copied from the engine, so after
                // defaults the outlet is the fixed side.
                _qvalLockedPressure.Parse((int)PipelinePressureLocked.OutletPressureLocked);
            }

            #endregion

            /// <summary>
            /// Each getter returns the engine's own QValue by property name; the names match the
            /// constants in the outer PropertyName class.
            /// </summary>
            private QValue GetLngFlowrateValueDiameter()
            {
                return _MarineInfrastructureFlowlineTE.Properties["Diameter"];
            }

            private QValue GetLngFlowrateValueOuterDiameter()
            {
                return _MarineInfrastructureFlowlineTE.Properties["StandardOD"];
            }

            private QValue GetLngFlowrateValueLength()
            {
                return _MarineInfrastructureFlowlineTE.Properties["Length"];
            }

            private QValue GetLngFlowrateValueFlowrate()
            {
                return _MarineInfrastructureFlowlineTE.Properties["HCLiquidFlow"];
            }

            private QValue GetLngFlowrateValueMaterial()
            {
                return _MarineInfrastructureFlowlineTE.Properties["Material"];
            }

            private QValue GetLngFlowrateValueTemperature()
            {
                return _MarineInfrastructureFlowlineTE.Properties["PipelineTemperature"];
            }

            private QValue GetLngFlowrateValuePressureIn()
            {
                return _MarineInfrastructureFlowlineTE.Properties["PressureIn"];
            }

            private QValue GetLngFlowrateValuePressureOut()
            {
                return _MarineInfrastructureFlowlineTE.Properties["PressureOut"];
            }

            private QValue GetLngFlowrateValueLockedPressure()
            {
                return _MarineInfrastructureFlowlineTE.Properties["PipelinePressureLocked"];
            }

            private QValue GetLngFlowrateValueCorrosionAllowance()
            {
                return _MarineInfrastructureFlowlineTE.Properties["CorrosionAllowance"];
            }

            private QValue GetLngFlowrateValueWallThickness()
            {
                return _MarineInfrastructureFlowlineTE.Properties["WallThickness"];
            }

            private QValue GetLngFlowrateValueGasMW()
            {
                return _MarineInfrastructureFlowlineTE.Properties["GasMW"];
            }

            private QValue GetLngFlowrateValueAPI()
            {
                return _MarineInfrastructureFlowlineTE.Properties["API"];
            }

            private QValue GetLngFlowrateValueInletElevation()
            {
                return _MarineInfrastructureFlowlineTE.Properties["InletElevationm"];
            }

            private QValue GetLngFlowrateValueOutletElevation()
            {
                return _MarineInfrastructureFlowlineTE.Properties["OutletElevationm"];
            }

            /// <summary>
            /// Copies one value across sets and chooses how by unit category. A dimensionless
            /// source is assigned directly. Equal categories are assigned, and unless locks are
            /// ignored the destination also takes the source unit. Categories sharing a core
            /// category are converted numerically into the destination's current unit, and any
            /// other pairing writes nothing. For example, 2 km arriving at a destination shown in
            /// metres, under a different category with the same core category, is parsed as 2000 m.
            /// </summary>
            private void TransferValue(QValue Src, QValue Dst, bool IgnoreLock)
            {
                // With IgnoreLock false the destination is unlocked before writing and receives
                // the source's lock state at the end, so the lock follows the value even when no
                // branch writes.
                if (!IgnoreLock)
                    Dst.IsLocked = false;

                if (Src.QUnitCategory.ID == QUnitCategoryID.Dimensionless)
                {
                    Dst.Assign(Src);
                }
                else if (Dst.QUnitCategory == Src.QUnitCategory)
                {
                    Dst.Assign(Src);
                    if (!IgnoreLock)
                        Dst.ChangeUnit(Src.QUnit);
                }
                else if (Src.QUnitCategory.CoreCategoryID == Dst.QUnitCategory.CoreCategoryID)
                {
                    // Read in the source's own unit and converted into the unit the destination
                    // currently shows, so the destination keeps its display unit.
                    double SrcVal = Src.ToDouble(Src.QUnit.ID);
                    double DstVal = CoreUnitDatabase.Convert(Src.QUnitCategory.CoreCategoryID, Src.QUnit.ID, Dst.QUnit.ID, SrcVal);
                    Dst.Parse(DstVal, Dst.QUnit.ID);
                }

                if (!IgnoreLock)
                    Dst.IsLocked = Src.IsLocked;
            }

            #region Properties

            public QValue Density
            {
                get { return _qvalDensity; }
            }

            public QValue Diameter
            {
                get { return _qvalDiameter; }
            }

            public QValue Length
            {
                get { return _qvalLength; }
            }

            public QValue Flowrate
            {
                get { return _qvalFlowrate; }
            }

            public QValue Material
            {
                get { return _qvalMaterial; }
            }

            public QValue Temperature
            {
                get { return _qvalTemperature; }
            }

            public QValue PressureIn
            {
                get { return _qvalPressureIn; }
            }

            public QValue PressureOut
            {
                get { return _qvalPressureOut; }
            }

            public QValue LockedPressure
            {
                get { return _qvalLockedPressure; }
            }

            public QValue InletElevation
            {
                get { return _qvalInletElevation; }
            }

            public QValue OutletElevation
            {
                get { return _qvalOutletElevation; }
            }

            public QValue CorrosionAllowance
            {
                get { return _qvalCorrosionAllowance; }
            }

            public QValue WallThickness
            {
                get { return _qvalWallThickness; }
            }

            public QValue DefaultPressureIn
            {
                get { return _Properties["DefaultInletPressure"]; }
            }

            public QValue DefaultPressureOut
            {
                get { return _Properties["DefaultOutletPressure"]; }
            }

            /// <summary>
            /// Created lazily. The first read calls PipelineSizing.SetDefaultPressures on the
            /// private set before indexing DefaultPressureLocked; once that entry exists, the call
            /// is skipped.
            /// </summary>
            public QValue DefaultLockedPressure
            {
                get
                {
                    if (!_Properties.ItemExists("DefaultPressureLocked"))
                    {
                        PipelineSizing.SetDefaultPressures(_Properties);
                    }
                    return _Properties["DefaultPressureLocked"];
                }
            }
            #endregion

            #region QProperty names

            /// <summary>
            /// QProperty names from Questor that we are interested in.
            /// </summary>
            private static class PropertyName
            {
                /// <summary>
                /// Holds only the locked-pressure name, the same string used when the constructor
                /// creates that property.
                /// </summary>
                public const string LockedPressure = "PipelinePressureLocked";
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// List of name of properties that this type uses.
        /// </summary>
        public static class PropertyName
        {
            //Values used in QProperties.xml file
            public const string Lng_Material = "Material";
            /// <summary>
            /// Passed to GetPropertiesFromResource in the static constructor. The same strings are
            /// the indexer keys used by the engine and the helper, so renaming one requires
            /// changing the matching literal.
            /// </summary>
            public const string Lng_Flowrate = "HCLiquidFlow";
            public const string Lng_Length = "Length";
            public const string Lng_PressureIn = "PressureIn";
            public const string Lng_PressureOut = "PressureOut";
            public const string Lng_Temperature = "PipelineTemperature";
            public const string Lng_NominalDiameter = "Diameter";
            public const string Lng_OuterDiameter = "StandardOD";
            public const string Lng_CorrosionAllowance = "CorrosionAllowance";
            public const string Lng_WallThickness = "WallThickness";
            public const string Lng_PressureLocked = "PipelinePressureLocked";
            public const string Lng_GasMW = "GasMW";
            public const string Lng_API = "API";
            public const string Lng_InletElevation = "InletElevationm";
            public const string Lng_OutletElevation = "OutletElevationm";
            /// <summary>
            /// The three default-pressure names belong to the helper's private set and are read
            /// through its Default properties.
            /// </summary>
            public const string Lng_DefaultPressureIn = "DefaultInletPressure";
            public const string Lng_DefaultPressureOut = "DefaultOutletPressure";
            public const string Lng_DefaultPressureLocked = "DefaultPressureLocked";
        }
    }

    /// <summary>
    /// Grades inlet pressures by their value in bar absolute: below 0 is critical, below 1 or above
    /// 700 is a warning, and a null value passes with no status. Messages quote the threshold
    /// converted into the value's current unit, rounded to three decimal places.
    /// </summary>
    internal class MIPressureInQValueValidator : IQValueValidator
    {
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision MinPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            
            if (!e.QValueToValidate.IsNull)
            {
                // Every comparison uses this absolute-pressure reading whatever unit the value is
                // shown in. For example, 0.5 bar absolute falls in the warning band between 0 and
                // 1.
                double Pin_barg = e.QValueToValidate.ToDouble(QUnitID.Pressure_Bars_absolute);
                QUnit CurrentUnit = e.QValueToValidate.QUnit;
            
                // Validate zero pressure
                if (Pin_barg < 0)
                {
                    // The threshold, not the entered value, is converted for the message, so the
                    // text reads in the value's own unit.
                    double Pin_psig = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, CurrentUnit.ID, 0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Inlet pressure must be greater than " + Maths.Round(Pin_psig, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
                else if (Pin_barg < 1)
                {
                    double Pin_psig = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, CurrentUnit.ID, 1);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Inlet pressure should be more than " + Maths.Round(Pin_psig, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
                else if (Pin_barg > 700)
                {
                    double Pin_psig = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, CurrentUnit.ID, 700);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Inlet pressure should be less than " + Maths.Round(Pin_psig, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
            }
        }
    }
}
