/*
 * Models a PLET sub-component: it derives technical properties from an adapter and prices the PLET
 * as a set of unit-rate × quantity cost lines. The technical values are set in a fixed chain of
 * steps: enabled, count, valve, soil, pressure rating, trawler protection and jumper type. Each
 * step sets its property from the adapter, or resets it to null when the PLET is disabled, and
 * then triggers the next step. The cost engine rebuilds the cost tree and passes it to a cost
 * value handler, where one quantity function and one unit-rate function are registered for each
 * line, keyed by the line's name. Several of those functions read technical properties or the
 * quantities and costs of other lines. A separate validator warns when a flexible jumper is chosen
 * for a pipeline over 16 inches.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.QuestorShared.Soil;
using Condition = RalnoTo.Questor.QuestorShared.Soil.Condition;

namespace RalnoTo.Questor.Offshore
{

    /// <summary>
    /// Technical properties live in _qPropTE and cost lines in _qcvalRoot. Almost every calculation
    /// here reads one of these two stores rather than fields of its own.
    /// </summary>
    public class Plet : QFieldDevSubComponent, IQTechnicalEngine, IQCostEngine, IRecalculable
    {
        /// <summary>
        /// Pipeline diameter limit in inches for flexible jumpers; PletJumperTypeQValueValidator
        /// checks against the same value of 16.
        /// </summary>
        public const double FlexibleJumperDiameterLimit_in = 16.0;

        /// <summary>
        /// Stored in the JumperType property as its integer value, so 1 and 2 are what Jumper casts
        /// back from. An enabled PLET holding any other value throws in CostUnitRateJumperLength.
        /// </summary>
        public enum JumperType
        {
            [EnumOptionText("Flexible")]
            Flexible = 1,
            [EnumOptionText("Rigid")]
            Rigid = 2
        }

        private delegate double CostQuantityCalculation(QUnitID requiredUnit);

        private delegate double CostUnitRateCalculation(QUnitID requiredUnit);

        /// <summary>
        /// The attributes give each property its label and value type, and
        /// InitCapexPropertiesFromAttributes creates the properties from them in the constructor.
        /// Recalculate switches on these same strings.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition("Enabled", "PLET required", QValueType.Boolean)]
            public const string Enabled = "Enabled";
            [QValueDefinition("Count", "Number of PLETs", QValueType.Integer)]
            public const string Count = "Count";
            [QValueDefinition("ValveSelected", "Valve", QValueType.Boolean)]
            public const string ValveSelected = "ValveSelected";
            [QValueDefinition("SoilConditions", "Soil conditions", typeof(Condition))]
            public const string SoilConditions = "SoilConditions";
            [QValueDefinition("PressureRating", "Pressure rating", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string PressureRating = "PressureRating";
            [QValueDefinition("TrawlerProtection", "Trawler protection", QValueType.Boolean)]
            public const string TrawlerProtection = "TrawlerProtection";
            [QValueDefinition("JumperType", "Jumper type", typeof(JumperType))]
            public const string JumperType = "JumperType";
        }

        /// <summary>
        /// Short line names that are prefixed by GetCostValueName before use. They must match the
        /// literals passed in ResetQCostValues, or a registered calculation finds no line.
        /// </summary>
        private static class CostValue
        {
            public const string Structure = "Structure";
            public const string Valve = "Valve";
            public const string ProtectionStructure = "ProtectionStructure";
            public const string Mudmat = "Mudmat";
            public const string JumperLength = "JumperLength";
            public const string JumperConnectorCount = "JumperConnectorCount";
            public const string BendRestrictors = "BendRestrictors";
            public const string EhtfActiveAccessories = "EhtfActiveAccessories";
            public const string Total = "Total";
        }

        /// <summary>
        /// Source of design inputs such as pipeline diameter, pressures, water depth, material and
        /// options; it is read through the Adapter property.
        /// </summary>
        private IPletAdapter _adapter = null;
        private CostValueHandler _costValueHandler = new CostValueHandler(true);

        /// <summary>
        /// The adapter is stored before ResetQCostValues runs, because that method reads
        /// Adapter.IncludeEhtfCosts to decide whether the EHTF line exists. Properties are created
        /// from attributes first, since the validator setup indexes the JumperType property.
        /// </summary>
        internal Plet(string displayName, IPletAdapter adapter) :
            base(displayName, adapter)
        {
            _adapter = adapter;

            InitCapexPropertiesFromAttributes(typeof(Plet.PropertyName));
            ResetQCostValues();
            InitCostCalculations();
            InitCustomQValueValidators();
        }

        public override bool HasCostSheet
        {
            get
            {
                return false;
            }
        }

        #region Cost calculation

        /// <summary>
        /// Rebuilds the cost tree as a group total plus one unit-rate × quantity line per item.
        /// Each line carries the unit category its quantity is measured in: mass for structure,
        /// protection and mudmat, length for jumper and bend restrictors, and dimensionless for
        /// counts. It runs at construction and again at the start of every cost calculation.
        /// </summary>
        private void ResetQCostValues()
        {
            _costValueHandler.ResetQCostValues(this, () =>
            {
                _qcvalRoot.Init(GetCostValueName("Total"), Alias, QCostValue.QCostValueType.GroupTotal);
                _qcvalRoot.AddLineItem(GetCostValueName("Structure"), "Structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                _qcvalRoot.AddLineItem(GetCostValueName("Valve"), "Valve", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                _qcvalRoot.AddLineItem(GetCostValueName("ProtectionStructure"), "Protection structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                _qcvalRoot.AddLineItem(GetCostValueName("Mudmat"), "Mudmat", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                _qcvalRoot.AddLineItem(GetCostValueName("JumperLength"), "[placeholder]", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
                _qcvalRoot.AddLineItem(GetCostValueName("JumperConnectorCount"), "Jumper connectors", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                _qcvalRoot.AddLineItem(GetCostValueName("BendRestrictors"), "Bend restrictors", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);

                // The EHTF line exists only when the adapter includes EHTF costs, and its quantity
                // is rounded to one decimal place.
                if (Adapter.IncludeEhtfCosts)
                {
                    _qcvalRoot.AddLineItem(GetCostValueName("EhtfActiveAccessories"), "EHTF active PLET accessories", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge).RoundToDP = 1;
                }
            });
        }

        /// <summary>
        /// Prefixes the component name, so 'Structure' on a component named 'PLET 1' becomes 'PLET
        /// 1 Structure'. Every line lookup uses this form, so differently named components don't
        /// share line names.
        /// </summary>
        private string GetCostValueName(string name)
        {
            return Name + " " + name;
        }

        /// <summary>
        /// Attaches a validator that checks the jumper choice against pipeline diameter whenever
        /// the JumperType value is validated.
        /// </summary>
        private void InitCustomQValueValidators()
        {
            PletJumperTypeQValueValidator jumperTypeValidator = new PletJumperTypeQValueValidator(this);
            _qPropTE[PropertyName.JumperType].Validator = jumperTypeValidator;
        }

        /// <summary>
        /// Clears the handler, then registers one quantity function and one unit-rate function per
        /// line under the same prefixed names as the lines. The EHTF functions are registered even
        /// when that line is absent; both return 0 when IncludeEhtfCosts is false. Structure is
        /// registered first, and the EHTF functions, which read other lines, come last.
        /// </summary>
        private void InitCostCalculations()
        {
            _costValueHandler.ClearCostCalculations();
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.Structure), CostQuantityStructure);
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.Valve), CostQuantityValve);
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.ProtectionStructure), CostQuantityProtectionStructure);
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.Mudmat), CostQuantityMudmat);
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.JumperLength), CostQuantityJumperLength);
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.JumperConnectorCount), CostQuantityJumperConnectorCount);
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.BendRestrictors), CostQuantityBendRestrictor);
            _costValueHandler.AddCostQuantityCalculations(GetCostValueName(CostValue.EhtfActiveAccessories), CostQuantityEhtfActiveAccessories);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.Structure), CostUnitRateStructure);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.Valve), CostUnitRateValve);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.ProtectionStructure), CostUnitRateProtectionStructure);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.Mudmat), CostUnitRateMudmat);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.JumperLength), CostUnitRateJumperLength);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.JumperConnectorCount), CostUnitRateJumperConnectorCount);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.BendRestrictors), CostUnitRateBendRestrictor);
            _costValueHandler.AddCostUnitRateCalculations(GetCostValueName(CostValue.EhtfActiveAccessories), CostUnitRateEhtfActiveAccessories);
        }

        /// <summary>
        /// Titles the jumper cost line from the current jumper type, for example 'Jumper (Rigid)'.
        /// When the property is null, as after CalculateJumperType on a disabled PLET, the title is
        /// plain 'Jumper'.
        /// </summary>
        private void SetJumperTypeCostItemTitle()
        {
            string jumperTypeCostItemTitle;
            QValue jumperTypeProp = _qPropTE[PropertyName.JumperType];
            if (jumperTypeProp.IsNull)
            {
                jumperTypeCostItemTitle = "Jumper";
            }
            else
            {
                string jumperType = jumperTypeProp.ToString();
                jumperTypeCostItemTitle = string.Format("Jumper ({0})", jumperType);
            }
            _costValueHandler.SetDisplayName(GetCostValueName(CostValue.JumperLength), jumperTypeCostItemTitle);
        }

        /// <summary>
        /// Total PLET mass in resultUnit: the structure line's quantity already in the cost tree
        /// plus the valve weight. Protection and mudmat quantities are derived from this, so the
        /// structure and valve lines need their quantities before those lines are computed.
        /// </summary>
        private double GetPletWeight(QUnitID resultUnit)
        {
            double structureWeight = QCostValue.ReturnQCostValue(_qcvalRoot, GetCostValueName(CostValue.Structure)).ToDoubleQuantity(resultUnit);
            double valveWeight = GetWeightValve(resultUnit);
            return structureWeight + valveWeight;
        }

        /// <summary>
        /// Builds a cost per unit mass. Fabrication man-hours per kg times labour cost per man-hour
        /// gives a per-kg fabrication cost, which is converted to a rate per resultUnit; the
        /// material cost, read directly in resultUnit, is then added. For example, 0.5 Mhr/kg at 80
        /// per Mhr is 40 per kg, and with 10 per kg of material the rate is 50 per kg.
        /// </summary>
        private double GetMassUnitRate(DataItem fabricationDataMhrPerMass, DataItem labourDataCostPerMhr, DataItem materialDataCostPerMass, QUnitID resultUnit)
        {
            double fabricationMhrPerKg = CostDatabase.GetItem(fabricationDataMhrPerMass, QUnitID.Man_time_per_mass_Man_hours_per_kilogram);
            double fabricationCostPerKg_ = CostDatabase.GetItem(labourDataCostPerMhr, QUnitID.Man_time_Man_hours);

            double fabricationCostPerKg = fabricationMhrPerKg * fabricationCostPerKg_;
            fabricationCostPerKg = CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Mass, QUnitID.Mass_Kilograms, resultUnit, fabricationCostPerKg);

            double matrialCostPerKg = CostDatabase.GetItem(materialDataCostPerMass, resultUnit);

            return fabricationCostPerKg + matrialCostPerKg;
        }

        /// <summary>
        /// Picks the material cost factor item for the pipeline material; the first four material
        /// options all map to the same item. The factor multiplies the structure and valve unit
        /// rates.
        /// </summary>
        private double GetMaterialCostFactor(Material pipelineMaterial)
        {
            DataItem materialCostFactor = pipelineMaterial.ChooseOffshore(DataItem.MaterialCost_Cs0583g10c, DataItem.MaterialCost_Cs0583g10c, DataItem.MaterialCost_Cs0583g10c, DataItem.MaterialCost_Cs0583g10c, DataItem.MaterialCost_SsAisi304, DataItem.MaterialCost_SsAisi316, DataItem.MaterialCost_Sc0451, DataItem.MaterialCost_ScUns31803, DataItem.MaterialCost_ScUns32760);
            return CostDatabase.GetItem(materialCostFactor);
        }

        /// <summary>
        /// Valve mass in resultUnit: the per-valve weight, looked up by pipeline diameter in inches
        /// and by pressure-rating column, times the valve count on the Valve line. Two valves of
        /// 1,500 kg each give 3,000 kg.
        /// </summary>
        private double GetWeightValve(QUnitID resultUnit)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            // The pressure rating property, held in psig, selects one of four class columns of the
            // weight table.
            TabPletWeight pressureRatingColumn = DesignPressure.SelectDesignPressureDataColumn(_qPropTE[PropertyName.PressureRating], TabPletWeight.P150Mawp, TabPletWeight.P300Mawp, TabPletWeight.P600Mawp, TabPletWeight.P900Mawp);
            double valveWeight = TechnicalGlobalDatabase.GetItemFromTable(DataItem.PletValveWeight, Adapter.PipelineDiameter_in, TabPletWeight.PipelineInDiam, QUnitID.Length_Inches, pressureRatingColumn, resultUnit);
            // The Valve line quantity is Count when a valve is selected and 0 otherwise.
            double valveCount = QCostValue.ReturnQCostValue(_qcvalRoot, GetCostValueName(CostValue.Valve)).ToDoubleQuantity(QUnitID.Dimensionless_Dimensionless);
            return valveWeight * valveCount;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Replacing the adapter through the setter does not itself recalculate any property or
        /// cost.
        /// </summary>
        public IPletAdapter Adapter
        {
            get
            {
                return _adapter;
            }
            internal set
            {
                _adapter = value;
            }
        }

        /// <summary>
        /// These accessors read the stored property values, not the adapter's current ones.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _qPropTE[PropertyName.Enabled].ToBoolean();
            }
        }

        public int Count
        {
            get
            {
                return _qPropTE[PropertyName.Count].ToInt();
            }
        }

        public bool ValveSelected
        {
            get
            {
                return _qPropTE[PropertyName.ValveSelected].ToBoolean();
            }
        }

        /// <summary>
        /// Stored as an int and cast back. CostQuantityMudmat throws for any value other than the
        /// three soil conditions it handles.
        /// </summary>
        public Condition SoilConditions
        {
            get
            {
                return (Condition)(_qPropTE[PropertyName.SoilConditions].ToInt());
            }
        }

        public bool TrawlerProtection
        {
            get
            {
                return _qPropTE[PropertyName.TrawlerProtection].ToBoolean();
            }
        }

        public JumperType Jumper
        {
            get
            {
                return (JumperType)_qPropTE[PropertyName.JumperType].ToInt();
            }
        }

        #endregion

        #region Calculations

        /// <summary>
        /// Starts the technical chain. Enabled follows the adapter when the PLET is available and
        /// is null otherwise; then each following step runs and appends the properties it set.
        /// Enabled must be set first because every later step reads it.
        /// </summary>
        private QValueList CalculateEnabled()
        {
            QValue enabledProp = _qPropTE[PropertyName.Enabled];
            if (Adapter.Available)
            {
                enabledProp.Parse(Adapter.Enabled);
            }
            else
            {
                enabledProp.ResetToNull();
            }
            // The returned list holds this property and every property recalculated after it.
            QValueList recalculatedProps = new QValueList(enabledProp);
            recalculatedProps.Append(CalculateCount());
            return recalculatedProps;
        }

        /// <summary>
        /// Each later step follows one pattern. When the PLET is enabled the value comes from the
        /// adapter or a rule; otherwise it is reset to null, so a disabled PLET carries no earlier
        /// values.
        /// </summary>
        private QValueList CalculateCount()
        {
            QValue countProp = _qPropTE[PropertyName.Count];
            if (Enabled)
            {
                countProp.Parse(Adapter.Count);
            }
            else
            {
                countProp.ResetToNull();
            }
            QValueList recalculatedProps = new QValueList(countProp);
            recalculatedProps.Append(CalculateValveSelected());
            return recalculatedProps;
        }

        /// <summary>
        /// An enabled PLET always gets a selected valve; no adapter option is read for it.
        /// </summary>
        private QValueList CalculateValveSelected()
        {
            QValue valveProp = _qPropTE[PropertyName.ValveSelected];
            if (Enabled)
            {
                valveProp.Parse(true);
            }
            else
            {
                valveProp.ResetToNull();
            }
            QValueList recalculatedProps = new QValueList(valveProp);
            recalculatedProps.Append(CalculateSoilConditions());
            return recalculatedProps;
        }

        /// <summary>
        /// Copies the adapter's soil condition as its integer value.
        /// </summary>
        private QValueList CalculateSoilConditions()
        {
            QValue soilProp = _qPropTE[PropertyName.SoilConditions];
            if (Enabled)
            {
                Condition soil = Adapter.SoilCondition;
                soilProp.Parse((int)soil);
            }
            else
            {
                soilProp.ResetToNull();
            }
            QValueList recalculatedProps = new QValueList(soilProp);
            recalculatedProps.Append(CalculatePressureRating());
            return recalculatedProps;
        }

        /// <summary>
        /// Stores the pressure rating in psig. It is either the adapter's specific design pressure
        /// or a value derived from the maximum pipeline pressure in bara. The valve, connector and
        /// jumper rates later select their table columns from this value.
        /// </summary>
        private QValueList CalculatePressureRating()
        {
            QValue pressureRatingProp = _qPropTE[PropertyName.PressureRating];
            if (Enabled)
            {
                if (Adapter.UseSpecificDesignPressure)
                {
                    pressureRatingProp.Parse(Adapter.DesignPressure_psig, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
                }
                else
                {
                    double designPressurePsi = DesignPressure.CalculateDesignPressurePsig(Adapter.MaximumPipelinePressure_bara);
                    pressureRatingProp.Parse(designPressurePsi, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
                }
            }
            else
            {
                pressureRatingProp.ResetToNull();
            }
            QValueList recalculatedProps = new QValueList(pressureRatingProp);
            recalculatedProps.Append(CalculateTrawlerProtection());
            return recalculatedProps;
        }

        /// <summary>
        /// When high-level protection is offered, the adapter's selection decides. Otherwise
        /// protection is needed in water no deeper than the stored threshold: with a threshold of
        /// 100 m, depths of 90 m and exactly 100 m need protection, while 150 m does not.
        /// </summary>
        private QValueList CalculateTrawlerProtection()
        {
            QValue trawlerProtectionProp = _qPropTE[PropertyName.TrawlerProtection];
            if (Enabled)
            {
                bool trawlerProtectionNeeded;
                if (_adapter.IsHighLevelTrawlerProtectionAvailable)
                {
                    trawlerProtectionNeeded = _adapter.IsHighLevelTrawlerProtectionSelected;
                }
                else
                {
                    double waterDepthLimit_m = TechnicalDatabase.GetItem(DataItem.ThresholdWaterDepthForTrawlerProtection, QUnitID.Length_Metres);
                    trawlerProtectionNeeded = Adapter.WaterDepth_m <= waterDepthLimit_m;
                }
                trawlerProtectionProp.Parse(trawlerProtectionNeeded);
            }
            else
            {
                trawlerProtectionProp.ResetToNull();
            }
            QValueList recalculatedProps = new QValueList(trawlerProtectionProp);
            recalculatedProps.Append(CalculateJumperType());
            return recalculatedProps;
        }

        /// <summary>
        /// As the last step of the chain it returns only its own property. It also retitles the
        /// jumper cost line so the title follows the type, including the null case.
        /// </summary>
        private QValueList CalculateJumperType()
        {
            QValue jumperTypeProp = _qPropTE[PropertyName.JumperType];
            if (Enabled)
            {
                jumperTypeProp.Parse((int)Adapter.PreferredJumperType);
            }
            else
            {
                jumperTypeProp.ResetToNull();
            }

            SetJumperTypeCostItemTitle();
            return new QValueList(jumperTypeProp);
        }

        #endregion

        #region Cost Calculations

        /// <summary>
        /// Structure mass per PLET from the diameter table, times Count; for example, 8,000 kg per
        /// PLET with Count 3 gives 24,000 kg.
        /// </summary>
        private double CostQuantityStructure(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            return TechnicalGlobalDatabase.GetItemFromTable(DataItem.PletValveWeight, Adapter.PipelineDiameter_in, TabPletWeight.PipelineInDiam, QUnitID.Length_Inches, TabPletWeight.PletStructureWeight, args.RequiredUnit) * Count;
        }

        /// <summary>
        /// One valve per selected PLET, so the valve quantity equals Count.
        /// </summary>
        private double CostQuantityValve(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            if (ValveSelected)
            {
                return Count;
            }
            return 0.0;
        }

        /// <summary>
        /// The protection structure mass is 40% of the PLET weight when trawler protection is on,
        /// so 12,000 kg gives 4,800 kg.
        /// </summary>
        private double CostQuantityProtectionStructure(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            if (TrawlerProtection)
            {
                return GetPletWeight(args.RequiredUnit) * 0.4;
            }
            return 0.0;
        }

        private double CostQuantityMudmat(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            // The mudmat weight is the PLET weight times a factor that rises with soil hardness.
            // For example, 12,000 kg on average soil gives 18,000 kg. A soil condition outside
            // these three throws, so an enabled PLET needs a valid soil value.
            double factor;
            switch (SoilConditions)
            {
                case Condition.SoilPoor:
                    factor = 1.22;
                    break;
                case Condition.SoilAverage:
                    factor = 1.5;
                    break;
                case Condition.SoilGood:
                    factor = 1.86;
                    break;
                default:
                    throw new InvalidOperationException("Unknown soil type for PLET mudmat calculation.");
            }

            return GetPletWeight(args.RequiredUnit) * factor;
        }

        /// <summary>
        /// A fixed 80 m of jumper per PLET, converted to the required length unit; Count 3 gives
        /// 240 m.
        /// </summary>
        private double CostQuantityJumperLength(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            double jumperLength_m = 80.0;
            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).Convert(QUnitID.Length_Metres, args.RequiredUnit, jumperLength_m) * Count;
        }

        /// <summary>
        /// Two connectors per PLET, so Count 3 gives 6.
        /// </summary>
        private double CostQuantityJumperConnectorCount(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            return 2.0 * Count;
        }

        /// <summary>
        /// Gives 10 m, converted to the required unit, for a flexible jumper and 0 for a rigid one.
        /// The amount is the same whatever Count is, and the line costs 0 for a disabled PLET
        /// because its unit rate is 0.
        /// </summary>
        private double CostQuantityBendRestrictor(CostCalculationArgs args)
        {
            double bendRestrictionLength_mm = 0.0;
            if (Jumper == JumperType.Flexible)
            {
                bendRestrictionLength_mm = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, args.RequiredUnit, 10.0);
            }

            return bendRestrictionLength_mm;
        }

        /// <summary>
        /// The quantity is 10% of the structure mass plus 4 kg per valve, with structure and valve
        /// quantities read back from the cost sheet and the valve count rounded. For example,
        /// 20,000 kg and 2 valves give 0.1 × 20,008 = 2,000.8 kg.
        /// </summary>
        private double CostQuantityEhtfActiveAccessories(CostCalculationArgs args)
        {
            if (!Enabled || !Adapter.IncludeEhtfCosts)
            {
                return 0.0;
            }

            _costValueHandler.StoreLockedValues();

            double structureQuantity = _costValueHandler.GetQuantityFromCostSheet(GetCostValueName(CostValue.Structure), args.RequiredUnit);
            // unitsPerKg holds 4 kg expressed in the required unit and is applied once per valve.
            double unitsPerKg = CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Kilograms, args.RequiredUnit, 4.0);
            double valveQuantity = Maths.Round(_costValueHandler.GetQuantityFromCostSheet(GetCostValueName(CostValue.Valve), QUnitID.Dimensionless_Dimensionless)) * unitsPerKg;
            double netQuantity = structureQuantity + valveQuantity;
            return 0.1 * netQuantity;
        }

        /// <summary>
        /// Takes the mass rate from fabrication, labour and an installation material item chosen by
        /// Adapter.Diverless, then scales it by the pipeline material factor. For example, 50 per
        /// kg with a factor of 1.2 gives 60 per kg.
        /// </summary>
        private double CostUnitRateStructure(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }
            
            DataItem installationMaterialCostAsFunctionOfMass;
            if (Adapter.Diverless)
            {
                installationMaterialCostAsFunctionOfMass = DataItem.InstallationMaterialCost_Divers;
            }
            else
            {
                installationMaterialCostAsFunctionOfMass = DataItem.InstallationMaterialCost_NoDivers;
            }

            double fullInstalationCostPerKg = GetMassUnitRate(DataItem.FabricationData_Mhr, DataItem.LabourData_Cost, installationMaterialCostAsFunctionOfMass, args.RequiredUnit);
            double materialCost = GetMaterialCostFactor(Adapter.PipelineMaterial);
            return fullInstalationCostPerKg * materialCost;
        }

        /// <summary>
        /// Per-valve cost from the table, by pipeline diameter and pressure-rating column, times
        /// the material factor.
        /// </summary>
        private double CostUnitRateValve(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }
            
            TabPLETValveCost pressureRating = DesignPressure.SelectDesignPressureDataColumn<TabPLETValveCost>(_qPropTE[PropertyName.PressureRating], TabPLETValveCost.P150MaxOpPressure, TabPLETValveCost.P300MaxOpPressure, TabPLETValveCost.P600MaxOpPressure, TabPLETValveCost.P900MaxOpPressure);

            double valveCost = CostDatabase.GetItemFromTable(DataItem.PLETValveCost, Adapter.PipelineDiameter_in, TabPLETValveCost.PipelineSize, QUnitID.Length_Inches, pressureRating, args.RequiredUnit);
            double materialCost = GetMaterialCostFactor(Adapter.PipelineMaterial);
            return valveCost * materialCost;
        }

        /// <summary>
        /// Uses the skid installation fabrication and labour rates with its own diver-dependent
        /// material item, and applies no material factor.
        /// </summary>
        private double CostUnitRateProtectionStructure(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            DataItem installationMaterialCostAsFunctionOfMass;
            if (Adapter.Diverless)
            {
                installationMaterialCostAsFunctionOfMass = DataItem.InstallMatCost_Div;
            }
            else
            {
                installationMaterialCostAsFunctionOfMass = DataItem.InstallMatCost_NoDiv;
            }

            return GetMassUnitRate(DataItem.SkidInstallationFabricationRateData, DataItem.SkidInstallationLabourRateData, installationMaterialCostAsFunctionOfMass, args.RequiredUnit);
        }

        /// <summary>
        /// Uses the attachment-material rates, with no diver or material dependence.
        /// </summary>
        private double CostUnitRateMudmat(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            return GetMassUnitRate(DataItem.AttachmentMaterialCostFabricationData, DataItem.AttachmentMaterialCostLabourData, DataItem.AttachmentMaterialCost, args.RequiredUnit);
        }

        /// <summary>
        /// Chooses the flexible or rigid jumper rate from the pressure rating and diameter; any
        /// other stored jumper value throws.
        /// </summary>
        private double CostUnitRateJumperLength(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            double unitRate;
            switch (Jumper)
            {
                case JumperType.Flexible:
                    unitRate = FlexibleJumpersCost.UnitRate(CostDatabase, _qPropTE[PropertyName.PressureRating], Adapter.PipelineDiameter_in, args.RequiredUnit);
                    break;
                case JumperType.Rigid:
                    unitRate = RigidJumpersCost.UnitRate(CostDatabase, _qPropTE[PropertyName.PressureRating], Adapter.PipelineDiameter_in, args.RequiredUnit);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Jumper", string.Format("Unknown jumper type option {0}.", Jumper));
            }

            return unitRate;
        }

        /// <summary>
        /// Per-connector cost from the connector table, by diameter and pressure-rating column.
        /// </summary>
        private double CostUnitRateJumperConnectorCount(CostCalculationArgs args)
        {
            if (!Enabled)
            {
                return 0.0;
            }

            TabConnectorsCost pressureRating = DesignPressure.SelectDesignPressureDataColumn(_qPropTE[PropertyName.PressureRating], TabConnectorsCost.P150MaxOpPressure, TabConnectorsCost.P300MaxOpPressure, TabConnectorsCost.P600MaxOpPressure, TabConnectorsCost.P900MaxOpPressure);
            return CostDatabase.GetItemFromTable(DataItem.ConnectorCost, Adapter.PipelineDiameter_in, TabConnectorsCost.PipelineSize, QUnitID.Length_Inches, pressureRating, args.RequiredUnit);
        }

        /// <summary>
        /// Rate per length from the termination calculator by diameter, or 0 for a disabled PLET.
        /// </summary>
        private double CostUnitRateBendRestrictor(CostCalculationArgs args)
        {
            double unitRate;
            if (!Enabled)
            {
                unitRate = 0.0;
            }
            else
            {
                unitRate = TerminationUnitRateCalculator.BendRestrictorCostUnitRate(Adapter.PipelineDiameter_in, args.RequiredUnit);
            }
            return unitRate;
        }

        /// <summary>
        /// Sets the rate so that rate × quantity equals 30% of the other line costs already in the
        /// cost tree, leaving out bend restrictors and the EHTF line itself. Those lines need their
        /// costs computed before this one. With costs of 1,000,000 and a quantity of 2,000.8 kg the
        /// rate is about 149.94 per kg, giving 300,000.
        /// </summary>
        private double CostUnitRateEhtfActiveAccessories(CostCalculationArgs args)
        {
            if (!Enabled || !Adapter.IncludeEhtfCosts)
            {
                return 0.0;
            }

            double structureCost = _qcvalRoot.ExtractCost(GetCostValueName(CostValue.Structure));
            double valveCost = _qcvalRoot.ExtractCost(GetCostValueName(CostValue.Valve));
            double protectionStructureCost = _qcvalRoot.ExtractCost(GetCostValueName(CostValue.ProtectionStructure));
            double mudmatCost = _qcvalRoot.ExtractCost(GetCostValueName(CostValue.Mudmat));
            double jumperLengthCost = _qcvalRoot.ExtractCost(GetCostValueName(CostValue.JumperLength));
            double jumperConnectorCountCost = _qcvalRoot.ExtractCost(GetCostValueName(CostValue.JumperConnectorCount));
            double netCosts = structureCost + valveCost + protectionStructureCost + mudmatCost + jumperLengthCost + jumperConnectorCountCost;
            double netCostFactored = 0.3 * netCosts;

            // Recomputes the quantity rather than reading it back from the line.
            double quantity = CostQuantityEhtfActiveAccessories(args);

            return netCostFactored / quantity;
        }

        #endregion

        #region IQTechnicalEngine impl

        /// <summary>
        /// Runs the whole chain from Enabled and discards the list of changed properties.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            CalculateEnabled();
        }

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

        #region IRecalculable impl

        /// <summary>
        /// Restarts the chain at the changed property, so only it and the properties after it are
        /// recalculated. For example, PressureRating recalculates itself, then TrawlerProtection
        /// and JumperType. A name not in PropertyName yields null.
        /// </summary>
        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            QValueList recalcResults = null;

            switch (ValueToRecalculate.Name)
            {
                case PropertyName.Enabled:
                    recalcResults = CalculateEnabled();
                    break;
                case PropertyName.Count:
                    recalcResults = CalculateCount();
                    break;
                case PropertyName.ValveSelected:
                    recalcResults = CalculateValveSelected();
                    break;
                case PropertyName.SoilConditions:
                    recalcResults = CalculateSoilConditions();
                    break;
                case PropertyName.PressureRating:
                    recalcResults = CalculatePressureRating();
                    break;
                case PropertyName.TrawlerProtection:
                    recalcResults = CalculateTrawlerProtection();
                    break;
                case PropertyName.JumperType:
                    recalcResults = CalculateJumperType();
                    break;
            }

            return recalcResults;
        }

        #endregion

        #region IQCostEngine impl

        /// <summary>
        /// Rebuilds the cost lines before computing them, so a change in IncludeEhtfCosts takes
        /// effect at the next cost calculation.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            ResetQCostValues();
            _costValueHandler.CostComponent();
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get
            {
                return _qcvalRoot;
            }
            set
            {
                _qcvalRoot = value;
            }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            get
            {
                return base.CapexCostSummary;
            }
        }

        #endregion
    }

	#region PletJumperTypeQValueValidator
	/// <summary>
	/// Warns when the flexible jumper type is chosen for a pipeline over 16 inches. At exactly 16
	/// inches, or for a rigid jumper, no status is set.
	/// </summary>
	internal class PletJumperTypeQValueValidator : Questor.Core.IQValueValidator
	{
		private Plet _plet;
		public PletJumperTypeQValueValidator(Plet plet)
		{
            _plet = plet;
        }
		public void Validate(Questor.Core.QValueValidatorOptions e)
		{
			// Compares the integer index of the chosen option with the Flexible enum value.
			var jumperTypeIndex = e.QValueToValidate.ToInt();
            var pipelineDiameter = _plet.Adapter.PipelineDiameter_in;

            if (jumperTypeIndex == (int) Plet.JumperType.Flexible && pipelineDiameter > 16)
            {
                // Flexible jumpers are not avialable above
                e.StatusLevel = QValueStatusLevel.Warning;
                var category = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory((QUnitCategoryID) CoreUnitCategoryID.Mass);
                e.StatusText = StaticRangeQValueValidator.CreateMessage(
                    "Flexible jumpers are not available above #limit#.", 
                    category.ID, category.DefaultQUnit.ID, 
                    Core.QUnitID.Length_Inches,
                    pipelineDiameter, 
                    Core.QUnitID.Length_Inches,
                    16);
            }
		}
	}
	#endregion
}
