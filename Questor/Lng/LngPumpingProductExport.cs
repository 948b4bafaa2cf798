/*
 * Sizes the gas send-out pipeline of an LNG pumping stage from figures supplied by an adapter and
 * stores the results in the component's property set. A Calculate call on the engine interface
 * first makes sure an adapter exists. It then either sets the gas flow from the adapter's send-out
 * rate and sizes a pipeline, or clears the pipeline properties when no LNG is imported. The nested
 * pipeline class keeps its own property set: it copies the parent's values in when built, takes
 * length, material, temperature and outlet pressure, runs the shared onshore sizing routine and
 * copies results back with Save. A separate validator checks a pump differential pressure against
 * a fixed ceiling.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using static RalnoTo.Questor.QuestorShared.PipelineAndFlowlineSharedValidation;

namespace RalnoTo.Questor.Lng 
{    
    /// <summary>
    /// Serves both as the engine the host calls to calculate and as the holder of the values the
    /// pipeline helper reads and writes; the helper reaches them through the
    /// IQTechnicalEngine.Properties accessor, so both sides must use the same names from
    /// PropertyName.
    /// </summary>
    public class LngPumpingProductExport : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// Property keys shared by the resource definition, the parent's property set and the
        /// helper's own set; values are copied between the two sets by these names, so changing one
        /// here changes the key on both sides. The three Default keys are only read on the helper's
        /// set.
        /// </summary>
        public static class PropertyName
        {
            public const string GasExportPipeline_Material = "Material";
            public const string GasExportPipeline_Flowrate = "GasFlow";
            public const string GasExportPipeline_Length = "Length";
            public const string GasExportPipeline_PressureIn = "PressureIn";
            public const string GasExportPipeline_PressureOut = "PressureOut";            
            public const string GasExportPipeline_Temperature = "PipelineTemperature";
            public const string GasExportPipeline_NominalDiameter = "Diameter";
            public const string GasExportPipeline_CorrosionAllowance = "CorrosionAllowance";
            public const string GasExportPipeline_CladdingThickness = "CladdingThickness";
            public const string GasExportPipeline_WallThickness = "WallThickness";
            public const string GasExportPipeline_PressureLocked = "PipelinePressureLocked";
            public const string GasExportPipeline_GasMW = "GasMW";
            public const string GasExportPipeline_API = "API";
            public const string GasExportPipeline_InletElevation = "InletElevationm";
            public const string GasExportPipeline_OutletElevation = "OutletElevationm";
            public const string GasExportPipeline_DefaultPressureIn = "DefaultInletPressure";
            public const string GasExportPipeline_DefaultPressureOut = "DefaultOutletPressure";
            public const string GasExportPipeline_DefaultPressureLocked = "DefaultPressureLocked";
        }

        /// <summary>
        /// Built once per type in the static constructor and shared by every instance; each
        /// instance applies it through RefreshUnitCategoriesForProperties.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Null when the one-argument constructor is used; LoadDefaults then supplies a default
        /// adapter, so the code that reads it expects a Calculate call to have run or an adapter to
        /// have been passed in.
        /// </summary>
        private ILngPumpingProductExportAdapter _Adapter = null;
        /// <summary>
        /// Only held and exposed through AllowExportPipelineLengthEdit; the calculations in this
        /// class don't read it.
        /// </summary>
        private bool _AllowExportPipelineEdit = false;

        static LngPumpingProductExport()
        {
            // The resource name must match an embedded XML resource, and the properties it defines
            // are keyed by the constants in PropertyName.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Lng.LngPumping.LngPumpingProductExport.QProperties.xml", typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            base.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        public LngPumpingProductExport(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public LngPumpingProductExport(string DisplayName, ILngPumpingProductExportAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // Stored before Init so a supplied adapter is kept; LoadDefaults creates a default one
            // only while this is still null.
            this._Adapter = Adapter;
            Init();
        }

        private void Init() {

            // Marks this sub-component as the LNG product export subtype before its properties get
            // their unit categories.
            base.SubComponentSubType = (int)ComponentSubType.LngProductExport;
            InitPropertiesInstance();

            // custom QValue validation                     
            InitCustomQValueValidators();
        }

        /// <summary>
        /// Ensures an adapter exists, then runs the export calculation; this is the only place a
        /// default adapter is created.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
                _Adapter = new DefaultLngPumpingProductExportAdapter();

            CalculateProductExport();
        }

        private void InitCustomQValueValidators()
        {
        }

        private double GetExportRateForExportMethod()
        {
            double ExportRate = 0;
            return ExportRate + _qPropTE[PropertyName.GasExportPipeline_Flowrate].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        /// <summary>
        /// Discards the list CalculateExportLNG returns; here only its effect on the properties
        /// matters.
        /// </summary>
        private void CalculateProductExport()
        {
            CalculateExportLNG();            
        }

        /// <summary>
        /// The returned list holds the gas flow value when LNG is imported and is empty otherwise;
        /// Recalculate hands it to its caller. Example: an import rate of 0 takes the else branch
        /// and clears the pipeline values, while 0.1 Mbbl/d sets the flow and sizes the line.
        /// </summary>
        private QValueList CalculateExportLNG()
        {            
            QValueList qvList = new QValueList();

            double ProductImportRateLngMbblPerDay = _Adapter.LngImportRate_MbblPerDay;

            // Zero or negative import means no export pipeline, so its values are cleared.
            // Cladding thickness, gas molecular weight, API and the two elevations are not in the
            // cleared set and keep their last values.
            if (ProductImportRateLngMbblPerDay > 0)
            {
                qvList.Append(CalculateExportRate(ProductImportRateLngMbblPerDay, _qPropTE[PropertyName.GasExportPipeline_Flowrate]));
                CalculatePipeline();
            }
            else
            {
                _qPropTE[PropertyName.GasExportPipeline_Material].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_Flowrate].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_Length].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_PressureIn].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_PressureOut].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_Temperature].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_NominalDiameter].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_CorrosionAllowance].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_WallThickness].ResetToNull();
                _qPropTE[PropertyName.GasExportPipeline_PressureLocked].ResetToNull();
            }
            return qvList;
        }

        /// <summary>
        /// Sets the flow in place to the adapter's gas send-out rate in million standard cubic feet
        /// per day, and also returns that same value in a one-item list.
        /// </summary>
        private QValueList CalculateExportRate(double ProductImportRateLngMbblPerDay, QValue GasExportPipelineFlowrate)
        {
            double GasSendOutRate = _Adapter.GasSendOutRate_MMScfDay;
            GasExportPipelineFlowrate.Parse(GasSendOutRate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            return new QValueList(GasExportPipelineFlowrate);            
        }

        /// <summary>
        /// Order matters: the helper's constructor copies the parent's current values, the steps
        /// below overwrite length, material, temperature and outlet pressure, sizing runs only for
        /// a positive length, and Save writes every helper value back, inputs included, even when
        /// no sizing ran.
        /// </summary>
        private void CalculatePipeline()
        {
            LngPumpingProductExportPipeline GasExportPipeline = new LngPumpingProductExportPipeline(this);            
            
            double gasPipelineLength_Km;
            int gasPipelineMatlIndex;
            double Lm = _Adapter.GasExportPipeline_LengthKm;
            int Index = _Adapter.GasExportPipeline_Material;
            // An adapter length above zero is used together with the adapter's material index;
            // otherwise the onshore database default length is used and the material falls back to
            // option index 0. Example: adapter length 0 km with material 3 gives the database
            // default length and material 0.
            if (Lm > 0)
            {
                gasPipelineLength_Km = Lm;
                gasPipelineMatlIndex = Index;
            }
            else
            {
                gasPipelineLength_Km = TechnicalOnshoreDatabase.GetItem(DataItem.DefaultPipelineLength, QUnitID.Length_Kilometres);
                gasPipelineMatlIndex = 0;
            }
            GasExportPipeline.Length.Parse(gasPipelineLength_Km, QUnitID.Length_Kilometres);
            GasExportPipeline.Material.Parse(gasPipelineMatlIndex);
            
            // Temperature always comes from the receiving terminal operating temperature,
            // replacing what the helper copied from the parent.
            double productExportTemp = TechnicalOnshoreDatabase.GetItem(DataItem.ReceivingTerminalOperatingTemperature, QUnitID.Temperature_Degrees_Centigrade);
            GasExportPipeline.Temperature.Parse(productExportTemp, QUnitID.Temperature_Degrees_Centigrade);

            // With a positive length, the outlet pressure is set to the receiving terminal
            // pressure in bar absolute and chosen as the fixed pressure for sizing; a zero or
            // negative database default length skips sizing.
            if (GasExportPipeline.Length.ToDouble(QUnitID.Length_Kilometres) > 0)
            {
                double terminalPressureOut = TechnicalOnshoreDatabase.GetItem(DataItem.ReceivingTerminalPressure, QUnitID.Pressure_Bars_absolute);
                GasExportPipeline.PressureOut.Parse(terminalPressureOut, QUnitID.Pressure_Bars_absolute);
                GasExportPipeline.LockedPressure.Parse((int)PipelinePressureLocked.Outlet);
                GasExportPipeline.Calculate();
            }
            GasExportPipeline.Save();
        }

        public bool LngPresent
        {
            // Reads the adapter on each call rather than a stored flag, so it needs an adapter
            // that was passed in or set by a Calculate call.
            get { return _Adapter.LngImportRate_MbblPerDay > 0; }
        }

        internal QValue GasExportPipelinePressureIn
        {
            // Gives code in the same assembly the stored inlet pressure, which Save writes after
            // sizing.
            get { return _qPropTE[PropertyName.GasExportPipeline_PressureIn]; }
        }

        public bool AllowExportPipelineLengthEdit
        {
            get { return _AllowExportPipelineEdit; }
            set { _AllowExportPipelineEdit = value; }
        }
        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {            
            // Every engine calculation goes through LoadDefaults, so the first call also supplies
            // a default adapter when none was passed in.
            LoadDefaults();            
        }

        QProperties IQTechnicalEngine.Properties
        {
            // The helper's accessors look values up through this property on each call, so
            // replacing the set here changes what they read and write.
            get { return this._qPropTE; }
            set { this._qPropTE = value; }
        }

        #endregion
                
        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList newGasFlowQValList = null;
            // Only a change to the gas flow triggers recalculation; any other value returns null
            // rather than an empty list. The recalculation sets the flow from the adapter's
            // send-out rate again, replacing the edited value.
            if (ValueToRecalculate.Name == PropertyName.GasExportPipeline_Flowrate)
            {
                newGasFlowQValList = CalculateExportLNG();
            }
            return newGasFlowQValList;
        }

        #endregion

        /// <summary>
        /// Works on a private property set laid out as the PipelineSizing routine expects, so
        /// sizing never writes to the parent's properties directly; values move between the two
        /// sets only through SetDefaults, Save and TransferValue.
        /// </summary>
        public class LngPumpingProductExportPipeline
        {                                    
            /// <summary>
            /// Helper's own working set, handed to PipelineSizing and searched by the validators
            /// and default-pressure accessors.
            /// </summary>
            private QProperties _Properties;
            /// <summary>
            /// The parent seen through the engine interface: its Properties give source and target
            /// values, and its Calculate is rerun by Undo.
            /// </summary>
            private IQTechnicalEngine _LngPumpingProductExportTE;

            // Flowline input            
            private QValue _qvalDiameter; 
            private QValue _qvalLength;
            private QValue _qvalFlowrate;
            private QValue _qvalMaterial;
            private QValue _qvalTemperature;
            private QValue _qvalPressureIn;
            private QValue _qvalPressureOut;
            private QValue _qvalLockedPressure;

            // Flowline output
            private QValue _qvalCorrosionAllowance;
            private QValue _qvalWallThickness;
            private QValue _qvalCladdingThickness;

            //wall thickness input
            private QValue _qvalGasMW;
            private QValue _qvalAPI;
            private QValue _qvalInletElevation;
            private QValue _qvalOutletElevation;

            /// <summary>
            /// Reads the parent's _Adapter directly for density, molecular weight and elevations,
            /// so the adapter must be set before a helper is built.
            /// </summary>
            public LngPumpingProductExportPipeline(LngPumpingProductExport LngPumpingProductExport)
            {
                _LngPumpingProductExportTE = LngPumpingProductExport;                
                _Properties = new QProperties();

                // create export pipeline properties list. all properties consumed here, no outputs captured
                _qvalDiameter = _Properties.CreateProperty(PropertyName.GasExportPipeline_NominalDiameter, QValueType.Real, QUnitCategoryID.PipelineDiameter);
                _qvalLength = _Properties.CreateProperty(PropertyName.GasExportPipeline_Length, QValueType.Real, QUnitCategoryID.LengthLong);
                _qvalFlowrate = _Properties.CreateProperty(PropertyName.GasExportPipeline_Flowrate, QValueType.Real, QUnitCategoryID.GasStandardFlow);
               
                // Material choices are limited to onshore pipeline materials; the index parsed in
                // CalculatePipeline selects among these.
                QValueEnumOption[] materialOptions = PipelineMaterialList.EnumOptionArray(PipelineMaterialList.Onshore());                
                _qvalMaterial = _Properties.CreateProperty(PropertyName.GasExportPipeline_Material, materialOptions);
                
                _qvalTemperature = _Properties.CreateProperty(PropertyName.GasExportPipeline_Temperature, QValueType.Real, QUnitCategoryID.Temperature);
                // SetDefaults below copies the parent's temperature over this value, and
                // CalculatePipeline sets it once more.
                double op = DataAccess.JetDBReader.TechnicalOnshore.GetItem(DataAccess.DataItem.ReceivingTerminalOperatingTemperature, QUnitID.Temperature_Degrees_Centigrade);
                _qvalTemperature.Parse(op, QUnitID.Temperature_Degrees_Centigrade);

                _qvalPressureIn = _Properties.CreateProperty(PropertyName.GasExportPipeline_PressureIn, QValueType.Real, QUnitCategoryID.Pressure);
                _qvalPressureOut = _Properties.CreateProperty(PropertyName.GasExportPipeline_PressureOut, QValueType.Real, QUnitCategoryID.Pressure);
                // Two choices telling the sizing routine which end pressure stays fixed;
                // SetDefaults always ends with Outlet selected.
                QValueEnumOption[] pressureLockedOptions = new QValueEnumOption[] { new QValueEnumOption((int)PipelinePressureLocked.Inlet, "Inlet pressure"), new QValueEnumOption((int)PipelinePressureLocked.Outlet, "Outlet pressure") };
                _qvalLockedPressure = _Properties.CreateProperty(PropertyName.GasExportPipeline_PressureLocked, pressureLockedOptions);
                _qvalLockedPressure.DisplayName = "Fixed pressure when sizing";

                _qvalCladdingThickness = _Properties.CreateProperty(PropertyName.GasExportPipeline_CladdingThickness, QValueType.Real, QUnitCategoryID.PipelineWalls);
                _qvalCorrosionAllowance = _Properties.CreateProperty(PropertyName.GasExportPipeline_CorrosionAllowance, QValueType.Real, QUnitCategoryID.PipelineWalls);
                _qvalWallThickness = _Properties.CreateProperty(PropertyName.GasExportPipeline_WallThickness, QValueType.Real, QUnitCategoryID.PipelineWalls);

                _qvalAPI = _Properties.CreateProperty(PropertyName.GasExportPipeline_API, QValueType.Real, QUnitCategoryID.DensityLiquid);
                // The adapter gives the density in kilograms per cubic metre.
                _qvalAPI.Parse(LngPumpingProductExport._Adapter.Density_API, QUnitID.Liquid_density_Kilograms_per_cubic_metre);

                _qvalGasMW = _Properties.CreateProperty(PropertyName.GasExportPipeline_GasMW, QValueType.Real, QUnitCategoryID.Dimensionless);
                _qvalGasMW.DisplayName = "Gas molecular weight";
                _qvalGasMW.Parse(LngPumpingProductExport._Adapter.GasMolecularWeight, QUnitID.Dimensionless_Dimensionless);

                _qvalInletElevation = _Properties.CreateProperty(PropertyName.GasExportPipeline_InletElevation, QValueType.Real, QUnitCategoryID.LengthMedium);
                _qvalInletElevation.Parse(LngPumpingProductExport._Adapter.ElevationM, QUnitID.Length_Metres);

                _qvalOutletElevation = _Properties.CreateProperty(PropertyName.GasExportPipeline_OutletElevation, QValueType.Real, QUnitCategoryID.LengthMedium);
                _qvalOutletElevation.Parse(LngPumpingProductExport._Adapter.ExportPipelineOutletElevationM, QUnitID.Length_Metres);

                // piecemeal wall thickness calc parameters
                // recreate onshore integrity fluid and bb parameters                
                _Properties.CreateProperty("BuckleArrestors", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(false);
                // The sizing routine gets a full set of flow types with Gas selected; the
                // temperature validator attached in Calculate also reads this property, so it must
                // exist before Calculate runs.
                QValueEnumOption[] flowTypeOptions = new QValueEnumOption[] { new QValueEnumOption((int)FlowType.Oil, "Oil"), new QValueEnumOption((int)FlowType.Liquid, "Liquid"), new QValueEnumOption((int)FlowType.WaterInjection, "Water injection"), new QValueEnumOption((int)FlowType.GasInjection, "Gas injection"), new QValueEnumOption((int)FlowType.Methanol, "Methanol"), new QValueEnumOption((int)FlowType.Gas, "Gas"), new QValueEnumOption((int)FlowType.TwoPhase, "Two phase"), new QValueEnumOption((int)FlowType.GasLift, "Gas lift"), new QValueEnumOption((int)FlowType.NGL, "NGL"), new QValueEnumOption((int)FlowType.LPG, "LPG"), new QValueEnumOption((int)FlowType.Gasoline, "Gasoline"), new QValueEnumOption((int)FlowType.Water, "Water"), new QValueEnumOption((int)FlowType.OilAndGas, "Oil and gas"), new QValueEnumOption((int)FlowType.OilAndWater, "Oil and water"), new QValueEnumOption((int)FlowType.Other, "Other"), new QValueEnumOption((int)FlowType.Condensate, "Condensate"), new QValueEnumOption((int)FlowType.LNG, "LNG") };
                _Properties.CreateProperty("FlowType", flowTypeOptions).Parse((int)FlowType.Gas);
                // Zero liquid flow, zero water flow and zero water depth describe a gas-only line,
                // matching the onshore usage passed to sizing.
                _Properties.CreateProperty("HCLiquidFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
                _Properties.CreateProperty("WaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
                _Properties.CreateProperty("WaterDepth", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(0, QUnitID.Length_Metres);
                // Created empty for the sizing routine to fill; none of these extra results have a
                // matching field, so Save doesn't copy them to the parent.
                _Properties.CreateProperty("StandardOD", QValueType.Real, QUnitCategoryID.PipelineDiameter);
                // undocumented results
                _Properties.CreateProperty("PLIDinMetres", QValueType.Real, QUnitCategoryID.LengthMedium);
                _Properties.CreateProperty("SuperficialGasVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid);
                _Properties.CreateProperty("SuperficialLiquidVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid);
                _Properties.CreateProperty("GasDensity", QValueType.Real, QUnitCategoryID.DensityGas);
                _Properties.CreateProperty("LiquidDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
                _Properties.CreateProperty("GasViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
                _Properties.CreateProperty("LiquidViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
                _Properties.CreateProperty("StartPressure", QValueType.Real, QUnitCategoryID.Pressure);
                // subsea hydraulic dp
                _Properties.CreateProperty("BBInputPipelength", QValueType.Real, QUnitCategoryID.LengthLong);
                _Properties.CreateProperty("InclinationAngle", QValueType.Real, QUnitCategoryID.Dimensionless);
                _Properties.CreateProperty("CalculateInlet", QValueType.Boolean, QUnitCategoryID.Dimensionless);

                // Copies the parent's current values in with locks honoured, so each helper value
                // takes the parent's lock state, then fixes the outlet pressure as the sizing end.
                SetDefaults(false);
            }

            /// <summary>
            /// Attaches range checks to sizing inputs and outputs; the pressure and temperature
            /// checks are built with the material property, and the temperature check also with
            /// FlowType, so those properties must already exist, as the constructor ensures.
            /// </summary>
            private void InitCustomQValueValidators()
            {
                _Properties[PropertyName.GasExportPipeline_Length].Validator = new LengthQValueValidator();
                _Properties[PropertyName.GasExportPipeline_PressureIn].Validator = new OnshoreLinePressureQValueValidator(_Properties[PropertyName.GasExportPipeline_Material]);
                _Properties[PropertyName.GasExportPipeline_PressureOut].Validator = new OnshoreLinePressureQValueValidator(_Properties[PropertyName.GasExportPipeline_Material]);
                _Properties[PropertyName.GasExportPipeline_Temperature].Validator = new OnshoreFluidTemperatureQValueValidator(_Properties[PropertyName.GasExportPipeline_Material], _Properties["FlowType"]);
                _Properties[PropertyName.GasExportPipeline_WallThickness].Validator = new WallThicknessQValueValidator();
                _Properties[PropertyName.GasExportPipeline_CorrosionAllowance].Validator = new CorrosionAllowanceQValueValidator();
            }


            public void Calculate()
            {
                // Validators are attached on each Calculate call, just before sizing, and replace
                // any attached by an earlier call.
                InitCustomQValueValidators();
                // The routine reads and writes _Properties in place; the two false flags and
                // onshore usage are passed as they stand.
                PipelineSizing.Calculate(_Properties, false, false, LineUsage.Onshore);
            }

            /// <summary>
            /// Copies fifteen helper values back to the parent with locks honoured: each parent
            /// value is unlocked, written and then given the helper value's lock state. Gas
            /// molecular weight, API and the elevations only travel this way, since SetDefaults
            /// doesn't read them from the parent.
            /// </summary>
            public void Save()
            {
                TransferValue(_qvalDiameter, GetProductExportValueDiameter(), false);
                TransferValue(_qvalLength, GetProductExportValueLength(), false);
                TransferValue(_qvalFlowrate, GetProductExportValueFlowrate(), false);
                TransferValue(_qvalMaterial, GetProductExportValueMaterial(), false);
                TransferValue(_qvalTemperature, GetProductExportValueTemperature(), false);
                TransferValue(_qvalPressureIn, GetProductExportValuePressureIn(), false);
                TransferValue(_qvalPressureOut, GetProductExportValuePressureOut(), false);
                TransferValue(_qvalLockedPressure, GetProductExportValueLockedPressure(), false);
                TransferValue(_qvalCorrosionAllowance, GetProductExportValueCorrosionAllowance(), false);
                TransferValue(_qvalWallThickness, GetProductExportValueWallThickness(), false);
                TransferValue(_qvalCladdingThickness, GetProductExportValueCladdingThickness(), false);
                TransferValue(_qvalGasMW, GetProductExportValueGasMW(), false);
                TransferValue(_qvalAPI, GetProductExportValueAPI(), false);
                TransferValue(_qvalInletElevation, GetProductExportValueInletElevation(), false);
                TransferValue(_qvalOutletElevation, GetProductExportValueOutletElevation(), false);
            }

            /// <summary>
            /// Finds the parent property whose name matches the control value, unlocks it and
            /// reruns the parent calculation. Only the ten names checked below are handled; any
            /// other name leaves undoQVal null, and the unlock step then throws a
            /// NullReferenceException.
            /// </summary>
            public void Undo(QValue controlQval)
            {
                QValue undoQVal = null;
                if (controlQval.Name == _qvalDiameter.Name)
                    undoQVal = GetProductExportValueDiameter();
                else if (controlQval.Name == _qvalLength.Name)
                    undoQVal = GetProductExportValueLength();
                else if (controlQval.Name == _qvalFlowrate.Name)
                    undoQVal = GetProductExportValueFlowrate();
                else if (controlQval.Name == _qvalMaterial.Name)
                    undoQVal = GetProductExportValueMaterial();
                else if (controlQval.Name == _qvalTemperature.Name)
                    undoQVal = GetProductExportValueTemperature();
                else if (controlQval.Name == _qvalPressureIn.Name)
                    undoQVal = GetProductExportValuePressureIn();
                else if (controlQval.Name == _qvalPressureOut.Name)
                    undoQVal = GetProductExportValuePressureOut();
                else if (controlQval.Name == _qvalLockedPressure.Name)
                    undoQVal = GetProductExportValueLockedPressure();
                else if (controlQval.Name == _qvalCorrosionAllowance.Name)
                    undoQVal = GetProductExportValueCorrosionAllowance();
                else if (controlQval.Name == _qvalWallThickness.Name)
                    undoQVal = GetProductExportValueWallThickness();
                                
                undoQVal.IsLocked = false;
                // The parent's Calculate builds a new helper rather than reusing this one.
                _LngPumpingProductExportTE.Calculate();
            }

            /// <summary>
            /// Copies eleven parent values into the helper. With IgnoreLocks true, the helper
            /// values keep their own lock flags and units and take only the parent's numbers. The
            /// last line overrides whichever fixed-pressure choice was copied.
            /// </summary>
            public void SetDefaults(bool IgnoreLocks)
            {                
                TransferValue(GetProductExportValueDiameter(), _qvalDiameter, IgnoreLocks);
                TransferValue(GetProductExportValueLength(), _qvalLength, IgnoreLocks);
                TransferValue(GetProductExportValueFlowrate(), _qvalFlowrate, IgnoreLocks);
                TransferValue(GetProductExportValueMaterial(), _qvalMaterial, IgnoreLocks);
                TransferValue(GetProductExportValueTemperature(), _qvalTemperature, IgnoreLocks);
                TransferValue(GetProductExportValuePressureIn(), _qvalPressureIn, IgnoreLocks);
                TransferValue(GetProductExportValuePressureOut(), _qvalPressureOut, IgnoreLocks);
                TransferValue(GetProductExportValueLockedPressure(), _qvalLockedPressure, IgnoreLocks);
                TransferValue(GetProductExportValueCorrosionAllowance(), _qvalCorrosionAllowance, IgnoreLocks);
                TransferValue(GetProductExportValueWallThickness(), _qvalWallThickness, IgnoreLocks);
                TransferValue(GetProductExportValueCladdingThickness(), _qvalCladdingThickness, IgnoreLocks);                
                _qvalLockedPressure.Parse((int)PipelinePressureLocked.Outlet);
            }

            #region Property accessors
            /// <summary>
            /// Each accessor looks up the value by name in the parent's current property set, so a
            /// set replaced through the Properties setter is seen on the next call.
            /// </summary>
            private QValue GetProductExportValueDiameter()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_NominalDiameter];
            }

            private QValue GetProductExportValueLength()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_Length];
            }

            private QValue GetProductExportValueFlowrate()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_Flowrate];
            }

            private QValue GetProductExportValueMaterial()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_Material];
            }

            private QValue GetProductExportValueTemperature()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_Temperature];
            }

            private QValue GetProductExportValuePressureIn()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_PressureIn];
            }

            private QValue GetProductExportValuePressureOut()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_PressureOut];
            }

            private QValue GetProductExportValueLockedPressure()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_PressureLocked];
            }

            private QValue GetProductExportValueCorrosionAllowance()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_CorrosionAllowance];
            }

            private QValue GetProductExportValueWallThickness()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_WallThickness];
            }

            private QValue GetProductExportValueCladdingThickness()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_CladdingThickness];
            }

            private QValue GetProductExportValueGasMW()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_GasMW];
            }

            private QValue GetProductExportValueAPI()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_API];
            }

            private QValue GetProductExportValueInletElevation()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_InletElevation];
            }
            private QValue GetProductExportValueOutletElevation()
            {
                return _LngPumpingProductExportTE.Properties[PropertyName.GasExportPipeline_OutletElevation];
            }

            #endregion
            
            /// <summary>
            /// Moves one value between the parent and helper sets, choosing the method by unit
            /// category. A dimensionless source is assigned as is. The same category assigns after
            /// the destination switches to the source's unit, and a shared core category converts
            /// the number. Categories with no common core leave the destination value unchanged.
            /// </summary>
            private void TransferValue(QValue Src, QValue Dst, bool IgnoreLock)
            {
                // Unlocking first lets the write go through on a locked destination; the lock is
                // restored from the source at the end.
                if (!IgnoreLock)
                    Dst.IsLocked = false;

                if (Src.QUnitCategory.ID == QUnitCategoryID.Dimensionless){
                    Dst.Assign(Src);                    
                }
                else if (Dst.QUnitCategory == Src.QUnitCategory)
                {
                    // The unit switch happens only when locks are honoured, so with IgnoreLock
                    // true the destination keeps its own display unit.
                    if (!IgnoreLock)
                        Dst.ChangeUnit(Src.QUnit);
                    Dst.Assign(Src);
                }
                else if (Src.QUnitCategory.CoreCategoryID == Dst.QUnitCategory.CoreCategoryID)
                {                    
                    // Reads the number in the source's unit and converts it into the destination's
                    // current unit before parsing. Example: 2 in a kilometre source parsed into a
                    // metre destination becomes 2000.
                    double cval = Src.ToDouble(Src.QUnit.ID);
                    double convVal = CoreUnitDatabase.Convert(Src.QUnitCategory.CoreCategoryID, Src.QUnit.ID ,Dst.QUnit.ID, cval);
                    Dst.Parse(convVal, Dst.QUnit.ID);
                }

                // Even when nothing was copied, the destination still takes the source's lock
                // state.
                if (!IgnoreLock)
                    Dst.IsLocked = Src.IsLocked;
            }

            public DiameterList DiameterList
            {
                // Built afresh on each read from the currently selected material.
                get { return DiameterHandler.CreateDiameterList(_qvalMaterial); }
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

            public QValue CorrosionAllowance
            {
                get { return _qvalCorrosionAllowance; }
            }

            public QValue WallThickness
            {
                get { return _qvalWallThickness; }
            }

            public QValue CladdingThickness
            {
                get { return _qvalCladdingThickness; }
            }

            /// <summary>
            /// Read only from the helper's set; the constructor doesn't create this key or the
            /// outlet one, so the lookup relies on an earlier step having added them.
            /// </summary>
            public QValue DefaultPressureIn
            {
                get { return _Properties[PropertyName.GasExportPipeline_DefaultPressureIn]; }
            }

            public QValue DefaultPressureOut
            {
                get { return _Properties[PropertyName.GasExportPipeline_DefaultPressureOut]; }
            }

            public QValue DefaultLockedPressure
            {
                get 
                {
                    // Asks PipelineSizing to set the default pressures on the helper's set on the
                    // first read; later reads find the stored value.
                    if (!_Properties.ItemExists(PropertyName.GasExportPipeline_DefaultPressureLocked))
                        PipelineSizing.SetDefaultPressures(_Properties);

                    return _Properties[PropertyName.GasExportPipeline_DefaultPressureLocked];
                }
            }
        }
    }
    
    /// <summary>
    /// Checks a pump differential pressure. Null values pass, values above 200 bar get a warning,
    /// negative values get a critical status, and values from 0 to 200 leave the status as it was.
    /// The adapter passed in is only stored.
    /// </summary>
    class PumpDifferentialPressureQValueValidator : IQValueValidator
    {
        // field
        ILngPumpingProductExportAdapter _ProductExportAdapter;
        //constructor
        public PumpDifferentialPressureQValueValidator(ILngPumpingProductExportAdapter ProductExportAdapter)
        {
            _ProductExportAdapter = ProductExportAdapter;
        }
        #region IQValueValidator Members
        public void Validate(QValueValidatorOptions e)
        {
            // Ceiling in bar; it is also converted into the checked value's own unit for the
            // warning text.
            int maxValue = 200;
            if (!e.QValueToValidate.IsNull)
            {
                QPrecision precision = new QPrecision(QPrecisionType.SignificantFigures, 3);
                //Pump Differential Pressure
                QValue qvalue = e.QValueToValidate;
                double qValueBar = e.QValueToValidate.ToDouble(QUnitID.Pressure_Bars_absolute); 
                // Example: a value held in bar absolute of 250 gives "Should be less than 200"
                // followed by the unit abbreviation, with the limit rounded to three significant
                // figures; a value of -5 gives "Cannot be negative."
                double qValueMax = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, qvalue.UnitID, maxValue);

                if (qValueBar > maxValue)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Should be less than " + precision.Round(qValueMax).ToString() + " " + qvalue.QUnit.Abbr;
                }
                else if (qValueBar < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be negative.";
                }
            }
        }
        #endregion
    }
}
