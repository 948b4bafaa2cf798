/*
 * Computes the sizing values for a platform drilling facility and turns them into cost inputs and
 * an equipment list. Calculation reads scenario data from an adapter and lookup tables from the
 * technical and cost databases, and writes every result into the shared property bag _qPropTE. The
 * steps must run in a fixed order: rig type, rig count, drill string length and power option
 * first, then power requirement, dry weight, operating weight factor and unit rate, because each
 * later step reads values the earlier ones wrote. A boolean property from older saved data is
 * accepted through ProvideMissingQValue and consumed once by the rig type step. The nested
 * EquipmentList class reads the finished properties to build the equipment rows.
 */
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Acts as technical engine, recalculable component, equipment source and provider of missing
    /// legacy values. All calculated state lives in _qPropTE, which the base class owns and this
    /// class also exposes through IQTechnicalEngine.Properties.
    /// </summary>
    public class DrillingFacilities : QFieldDevSubComponent, IQTechnicalEngine,
                                      Core.IRecalculable, IEquipmentSystem, Core.IVersionCompatibilityMissingQValue
    {
        /// <summary>
        /// Values are stored as integers in the DrillingPowerOption property and cast back, so the
        /// numbers 1 and 2 must match the stored data and the resource definitions.
        /// </summary>
        public enum DrillingPowerOption
        {
            SelfContained = 1,
            Integrated = 2
        }

        /// <summary>
        /// Stored as an integer in the Rigs property. PowerRequirement_MW also uses the numeric
        /// value (1 or 2) directly as a table lookup key, so renumbering would change the power
        /// lookups.
        /// </summary>
        public enum Rigs
        {
            OneRig = 1,
            TwoRigs = 2
        }

        /// <summary>
        /// These strings are the keys into _qPropTE and the names Recalculate switches on. The type
        /// is also passed to the resource loader in the static constructor, so a constant added
        /// here should have a matching definition in the embedded XML.
        /// </summary>
        public static class PropertyName
        {
            public const string DrillingPowerOption = "DrillingPowerOption";
            public const string DrillPower = "DrillPower";
            public const string Rigs = "Rigs";
            public const string DrillStringLength = "DrillStringLength";
            public const string TotalWeight = "TotalWeight";
            public const string OperatingWeightFactor = "OperatingWeightFactor";
            public const string UnitRate = "UnitRate";
            public const string RigType = "RigType";
        }

        /// <summary>
        /// Names of properties that only appear in older saved data and are no longer part of the
        /// current property set.
        /// </summary>
        private static class VersionCompatibilityPropertyName
        {
            public const string TenderAssistedDrilling = "TenderAssistedDrilling";
        }

        /// <summary>
        /// Shared by every instance; filled once per process by the static constructor and used as
        /// the template for each instance's unit categories.
        /// </summary>
        private static Core.QProperties _PropertyListForType;
        static DrillingFacilities()
        {
            // The resource path is a literal, so moving or renaming the embedded XML file breaks
            // type initialization for every DrillingFacilities instance.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.DrillingFacilities.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Per-instance holder for legacy values created by ProvideMissingQValue. It is empty
        /// unless loading asked for a missing legacy name, and CalculateRigType removes the entry
        /// after reading it.
        /// </summary>
        private Core.QProperties _legacyProperties = new Core.QProperties();

        /// <summary>
        /// Construct an DrillingFacilities with a given name.
        /// </summary>
        public DrillingFacilities(string displayName)
            : base(displayName)
        {
            // The adapter must be assigned before InitPropertiesInstance, because that method
            // reads Adapter.ReservoirDepth_m to build the drill string validator.
            _adapter = new DefaultTopsideDrillingFacilitiesAdapter();
            InitPropertiesInstance();
        }

        // For test purpose
        internal DrillingFacilities(string name, ITopsideDrillingFacilitiesAdapter drillingFacilitiesAdapter)
            : base(name, drillingFacilitiesAdapter)
        {
            // The same adapter is handed to the base class and stored here, so Adapter returns the
            // injected test adapter rather than a default one.
            _adapter = drillingFacilitiesAdapter;
            InitPropertiesInstance();
        }

        private void InitPropertiesInstance()
        {
            // Applies the shared type definitions to this instance's properties. The validator
            // below is given the adapter's reservoir depth as it is at this moment; replacing
            // Adapter later does not rebuild the validator here.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);

            //DrillStringLength must have DrillStringLength Validator
            _qPropTE["DrillStringLength"].Validator = new DrillStringLengthValidator(TechnicalDatabase, Adapter.ReservoirDepth_m);
        }

        #region Qvalue properties

        /// <summary>
        /// Source of scenario data (wells, depths, pressure, tender assistance flags) for all
        /// calculations. The setter accepts any value, including null; Calculate replaces a null
        /// adapter with the default one, but Recalculate does not.
        /// </summary>
        public ITopsideDrillingFacilitiesAdapter Adapter
        {
            get { return _adapter; }

            set { _adapter = value; }
        }

        private ITopsideDrillingFacilitiesAdapter _adapter;

        /// <summary>
        /// Reads the value last written by CalculateOperatingWeightFactor, converted to a
        /// dimensionless number.
        /// </summary>
        public double OperatingWeightFactor
        {
            get { return _qPropTE["OperatingWeightFactor"].ToDouble(Core.QUnitID.Dimensionless_Dimensionless); }
        }

        #endregion

        #region private parameters

        /// <summary>
        /// Read from the technical database on every access, so changing the database changes the
        /// next drill string length.
        /// </summary>
        private double FreeboardHeight_m
        {
            get { return TechnicalDatabase.GetItem(DataAccess.DataItem.FreeboardHeight, Core.QUnitID.Length_Metres); }
        }
        #endregion

        #region QProperty Accessability shortcuts
        /// <summary>
        /// These shortcuts re-read and cast the stored integer each time, so they always reflect
        /// the latest write to _qPropTE. An integer outside the enum still casts and is only
        /// rejected by the default branches of the switches that use it.
        /// </summary>
        private DrillingPowerOption PowerSource { get { return (DrillingPowerOption)_qPropTE[PropertyName.DrillingPowerOption].ToInt(); } }
        private DrillingFacilitiesRigType RigType { get { return (DrillingFacilitiesRigType)_qPropTE[PropertyName.RigType].ToInt(); } }
        private Rigs RigCount { get { return (Rigs)_qPropTE[PropertyName.Rigs].ToInt(); } }

        #endregion


        #region Need implementations

        /// <summary>
        /// Sets the rig type from the scenario. A locked legacy TenderAssistedDrilling value is
        /// first mapped (true to FixedPlatformTsv, false to FixedPlatformFull) and the rig type
        /// locked. After that the adapter-based rule parses the rig type again either way. Returns
        /// the rig type wrapped in a list for Recalculate.
        /// </summary>
        private Core.QValueList CalculateRigType()
        {
            var rigType = _qPropTE[PropertyName.RigType];

            // The legacy value is only present when ProvideMissingQValue created it during loading
            // of older data.
            if (_legacyProperties.ItemExists(VersionCompatibilityPropertyName.TenderAssistedDrilling))
            {
                var tenderAssisted = _legacyProperties[VersionCompatibilityPropertyName.TenderAssistedDrilling];

                // An unlocked legacy value is discarded without effect; only a locked one is
                // carried over to the rig type.
                if (tenderAssisted.IsLocked)
                {
                    if (tenderAssisted.ToBoolean())
                    {
                        rigType.Parse((int)DrillingFacilitiesRigType.FixedPlatformTsv);
                    }
                    else
                    {
                        rigType.Parse((int)DrillingFacilitiesRigType.FixedPlatformFull);
                    }

                    rigType.IsLocked = true;
                }

                // Removed so the legacy mapping happens at most once per loaded instance, even
                // though Calculate and Recalculate call this method repeatedly.
                _legacyProperties.RemoveProperty(VersionCompatibilityPropertyName.TenderAssistedDrilling);
            }

            // A scenario counts as tender assisted when the adapter says so directly, or when
            // drilling is present without quarters. Example: TenderAssisted false, Drilling true,
            // Quarters false gives true and so FixedPlatformTsv.
            var scenarioIsTenderAssistedDrilling = Adapter.TenderAssisted || 
                                                     (Adapter.Drilling && !Adapter.Quarters);

            // Only FixedPlatformTsv or FixedPlatformFull are set here; FixedPlatformWorkover is
            // never chosen by this method.
            var legacyDummyGuiCall = scenarioIsTenderAssistedDrilling;
            if (legacyDummyGuiCall)
            {
                rigType.Parse((int)DrillingFacilitiesRigType.FixedPlatformTsv);
            }
            else
            {
                rigType.Parse((int)DrillingFacilitiesRigType.FixedPlatformFull);
            }

            return new Core.QValueList(rigType);
        }

        /// <summary>
        /// Rig count depends only on the adapter's well count and is overwritten on every call.
        /// </summary>
        private Core.QValueList CalculateNumberOfRigs()
        {
            var numberOfRigs = _qPropTE[PropertyName.Rigs];

            // Strictly greater than 40: 41 wells give TwoRigs, exactly 40 give OneRig.
            var legacyDummyGuiCall = Adapter.Wells > 40;
            if (legacyDummyGuiCall)
            {
                numberOfRigs.Parse((int)Rigs.TwoRigs);
            }
            else
            {
                numberOfRigs.Parse((int)Rigs.OneRig);
            }

            return new Core.QValueList(numberOfRigs);
        }

        /// <summary>
        /// Drill string length is the deepest measured well depth plus the freeboard height from
        /// the technical database. Example: 3500 m measured depth and 25 m freeboard give 3525 m.
        /// </summary>
        private Core.QValueList CalculateDrillStringLength()
        {
            var drillStringLength = _qPropTE[PropertyName.DrillStringLength];

            var legacyDummyGuiCall = Adapter.MaximumMeasuredDepth_m +
                                     FreeboardHeight_m;

            // The DrillStringLength validator set in InitPropertiesInstance applies to this
            // property; how Parse reacts to a value it rejects is decided by the property class.
            drillStringLength.Parse(legacyDummyGuiCall, Core.QUnitID.Length_Metres);

            return new Core.QValueList(drillStringLength);
        }

        /// <summary>
        /// Always writes SelfContained, whatever the current option. Within Calculate every later
        /// step therefore sees SelfContained; an Integrated value only survives in Recalculate
        /// calls that do not target DrillingPowerOption.
        /// </summary>
        private Core.QValueList CalculatePowerSource()
        {
            var powerSource = _qPropTE[PropertyName.DrillingPowerOption];
            powerSource.Parse((int)DrillingPowerOption.SelfContained);

            return new Core.QValueList(powerSource);
        }

        /// <summary>
        /// Fills DrillPower according to the current power option, which must already be settled by
        /// CalculatePowerSource or by the stored value.
        /// </summary>
        private Core.QValueList CalculatePowerRequirement()
        {
            var drillPower = _qPropTE["DrillPower"];

            var powerOption = (DrillingPowerOption)_qPropTE["DrillingPowerOption"].ToInt();

            switch (powerOption)
            {
                case DrillingPowerOption.SelfContained: 
                    // With a self-contained power unit the drilling power is left empty rather
                    // than set to zero.
                    drillPower.ResetToNull();
                    break;

                case DrillingPowerOption.Integrated:
                    // Integrated power comes from the table lookup in PowerRequirement_MW, using
                    // the current rig type and rig count.
                    drillPower.Parse(PowerRequirement_MW, Core.QUnitID.Mechanical_power_Megawatts);
                    break;

                 // Reached only when the stored integer is neither 1 nor 2.
                 default:
                    throw new System.ArgumentOutOfRangeException("Drilling power option", powerOption, "Unknown drilling power option");
            }

            return new Core.QValueList(drillPower);
        }

        /// <summary>
        /// Looks up the drilling dry weight from a rig-type specific table, keyed by drill string
        /// length, and reduces it for integrated power. It reads RigType, RigCount,
        /// DrillStringLength and PowerSource, so those must be calculated first.
        /// </summary>
        private Core.QValueList CalculateTotalDryWeight()
        {
            var totalWeight = _qPropTE[PropertyName.TotalWeight];

            DataAccess.DataItem weightDataItem;
            int drillStringTableColumn, totalDryWeightColumn;

            // Each rig type has its own table data item, its drill string key column and one
            // weight column per rig count.
            switch (RigType)
            {
                case DrillingFacilitiesRigType.FixedPlatformFull:
                    weightDataItem = DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_MassForFP;
                    drillStringTableColumn = 1048141;

                    // Any count other than OneRig, including an unexpected integer, uses the
                    // two-rig weight column.
                    if (RigCount == Rigs.OneRig)
                    {
                        totalDryWeightColumn = 1048142;
                    }
                    else
                    {
                        totalDryWeightColumn = 1048143;
                    }
                    break;

                case DrillingFacilitiesRigType.FixedPlatformTsv:
                    weightDataItem = DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_MassForTsvFP;
                    drillStringTableColumn = 1048151;

                    if (RigCount == Rigs.OneRig)
                    {
                        totalDryWeightColumn = 1048152;
                    }
                    else
                    {
                        totalDryWeightColumn = 1048153;
                    }
                    break;

                case DrillingFacilitiesRigType.FixedPlatformWorkover:
                    weightDataItem = DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_MassForWorkover;
                    drillStringTableColumn = 440077;

                    if (RigCount == Rigs.OneRig)
                    {
                        totalDryWeightColumn = 440082;
                    }
                    else
                    {
                        totalDryWeightColumn = 440087;
                    }
                    break;

                default:
                    throw new System.ArgumentException(UnknownRigTypeMessage(RigType));
            }

            double drillStringLength = _qPropTE["DrillStringLength"].ToDouble(Core.QUnitID.Length_Metres);

            // The limit is read as dimensionless and compared with the well count below, not with
            // a length.
            double drillingMassCalculationDepthLimit = TechnicalDatabase.GetItem(DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_DepthLimitForMassCalculation, Core.QUnitID.Dimensionless_Dimensionless);

            // When the well count exceeds the limit, the drill string length is replaced before
            // the weight lookup. Equal to the limit keeps the calculated length.
            if (Adapter.Wells > drillingMassCalculationDepthLimit)
            {
                // Uses the same column as both key and result, so the lookup returns a value from
                // the drill string column itself for the current length; one metre is added, and
                // the adjusted length then keys the weight lookup below.
                drillStringLength = TechnicalDatabase.GetItemFromTable(weightDataItem, 
                                        drillStringLength, drillStringTableColumn, Core.QUnitID.Length_Metres, 
                                        drillStringTableColumn, Core.QUnitID.Length_Metres) + 1;
            }

            // Weight comes from the rig-count column chosen above, keyed by the possibly adjusted
            // drill string length.
            var totalDryWeight_t = TechnicalDatabase.GetItemFromTable(weightDataItem,
                                                                        drillStringLength, drillStringTableColumn, Core.QUnitID.Length_Metres, 
                                                                        totalDryWeightColumn, Core.QUnitID.Mass_Tonnes);

            // With integrated power the weight is reduced in proportion to the power requirement,
            // then held at a minimum of 1 tonne. Example: 400 t, 5 MW and 10 t/MW give 350 t; 40 t
            // with the same power would drop to -10 t and become 1 t.
            if (PowerSource == DrillingPowerOption.Integrated)
            {
                var derrickBlockDensityConversion = TechnicalDatabase.GetItem(DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_DerrickBlockDensityConversion, Core.QUnitID.Mass_per_power_Tonnes_per_Megawatt);
                totalDryWeight_t -= PowerRequirement_MW * derrickBlockDensityConversion;
                totalDryWeight_t = System.Math.Max(1, totalDryWeight_t);
            }

            // Self-contained power leaves the table weight unchanged.
            totalWeight.Parse(totalDryWeight_t, Core.QUnitID.Mass_Tonnes);

            return new Core.QValueList(totalWeight);
        }

        /// <summary>
        /// Looks up the operating weight factor keyed by reservoir pressure gradient, with the
        /// result column chosen by rig type.
        /// </summary>
        private Core.QValueList CalculateOperatingWeightFactor()
        {
            var operatingWeightFactor = _qPropTE[PropertyName.OperatingWeightFactor];
            
            double reservoirDepth_m = Adapter.MaximumTrueVerticalDepth_m;
            // Gradient in bar per metre. Example: 300 bara over 3000 m gives 0.1 bar/m. With a
            // true vertical depth of zero, double division gives infinity (or NaN when pressure is
            // also zero), and that value becomes the lookup key.
            double reservoirPressureGradient = Adapter.ReservoirPressure_bara / reservoirDepth_m;

            // Reads the stored rig type directly, so this step depends on CalculateRigType having
            // run first when called from Calculate.
            var rigType = (DrillingFacilitiesRigType)_qPropTE[PropertyName.RigType].ToInt();

            int operatingWeightTableColumn;
            switch (rigType)
            {
                case DrillingFacilitiesRigType.FixedPlatformFull:
                    operatingWeightTableColumn = 454011;
                    break;

                case DrillingFacilitiesRigType.FixedPlatformTsv:
                    operatingWeightTableColumn = 454021;
                    break;

                case DrillingFacilitiesRigType.FixedPlatformWorkover:
                    operatingWeightTableColumn = 454031;
                    break;

                default:
                    throw new System.ArgumentException(UnknownRigTypeMessage(rigType));
            }


            // Column 454001 is the pressure gradient key column; the result comes from the
            // rig-type column chosen above.
            var operatingWeightFactorValue = TechnicalDatabase.GetItemFromTable(
                                                DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_DrillingTime, reservoirPressureGradient,
                                                454001, Core.QUnitID.Pressure_per_length_Bars_per_metre,
                                                operatingWeightTableColumn, Core.QUnitID.Dimensionless_Dimensionless);

            operatingWeightFactor.Parse(operatingWeightFactorValue, Core.QUnitID.Dimensionless_Dimensionless);

            return new Core.QValueList(operatingWeightFactor);
        }

        /// <summary>
        /// Shared by every switch on rig type so unknown values give the same message text.
        /// </summary>
        private static string UnknownRigTypeMessage(DrillingFacilitiesRigType rigType)
        {
            return "Unknown rig type option " + rigType;
        }

        /// <summary>
        /// Drilling power in megawatts, recomputed on every access. It is 0 unless the power option
        /// is Integrated; otherwise a rig-type table is looked up with the rig count (1.0 or 2.0)
        /// as key. The result is always divided by 1.2 before it is returned.
        /// </summary>
        private double PowerRequirement_MW
        {
            get
            {
                double drillPower_MW = 0;

                // Self-contained power skips the lookup, so the result is 0 / 1.2, which is 0.
                if (PowerSource == DrillingPowerOption.Integrated)
                {
                    DataAccess.DataItem powerRequirementDataItem;
                    int numRigsColumn, powerRequirementColumn;

                    // Each rig type uses its own data item and pair of key and result columns.
                    switch (RigType)
                    {
                        case DrillingFacilitiesRigType.FixedPlatformFull:
                            powerRequirementDataItem = DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_PowerForFP;
                            numRigsColumn = 1048121;
                            powerRequirementColumn = 1048122;
                            break;

                        case DrillingFacilitiesRigType.FixedPlatformTsv:
                            powerRequirementDataItem = DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP;
                            numRigsColumn = 1048131;
                            powerRequirementColumn = 1048132;
                            break;

                        case DrillingFacilitiesRigType.FixedPlatformWorkover:
                            powerRequirementDataItem = DataAccess.DataItem.DrillingFacilities_CBMCUR_Drilling_PowerForWorkover;
                            numRigsColumn = 440057;
                            powerRequirementColumn = 440062;
                            break;

                        default:
                            throw new System.ArgumentException(UnknownRigTypeMessage(RigType));
                    }

                    // RigCount is cast to double so that the enum value 1 or 2 serves as the table
                    // key.
                    drillPower_MW = TechnicalDatabase.GetItemFromTable(powerRequirementDataItem, 
                                        (double)RigCount, numRigsColumn, Core.QUnitID.Dimensionless_Dimensionless,
                                         powerRequirementColumn, Core.QUnitID.Mechanical_power_Megawatts);
                }

                // Example: a table value of 6 MW gives 5 MW. Both DrillPower and the weight
                // reduction in CalculateTotalDryWeight use this divided value.
                return drillPower_MW / 1.2;
            }
        } 



        /// <summary>
        /// Picks the cost per unit rate from the cost database by rig type and power option, and
        /// writes it into the UnitRate property. It returns nothing, so Recalculate does not report
        /// UnitRate among the changed values.
        /// </summary>
        private void CalculateCostUnitRate()
        {
            double unitRate;

            // Six cost items in total: full, tender assisted and workover rigs, each with or
            // without a diesel engine; Integrated selects the diesel-engine variant.
            switch (RigType)
            {
                case DrillingFacilitiesRigType.FixedPlatformFull:
                    if (PowerSource == DrillingPowerOption.Integrated)
                    {
                        unitRate = CostDatabase.GetItem(DataAccess.DataItem.FullRigWithDieselEngine_250T_put, Core.QUnitID.Mass_Tonnes);
                    }
                    else
                    {
                        unitRate = CostDatabase.GetItem(DataAccess.DataItem.FullRig_250T_put, Core.QUnitID.Mass_Tonnes);
                    }
                    break;

                case DrillingFacilitiesRigType.FixedPlatformTsv:
                    if (PowerSource == DrillingPowerOption.Integrated)
                    {
                        unitRate = CostDatabase.GetItem(DataAccess.DataItem.TenderAssistedRigWithDieselEngine_250T_put, Core.QUnitID.Mass_Tonnes);
                    }
                    else
                    {
                        unitRate = CostDatabase.GetItem(DataAccess.DataItem.TenderAssistedRig_250T_put, Core.QUnitID.Mass_Tonnes);
                    }
                    break;

                case DrillingFacilitiesRigType.FixedPlatformWorkover:
                    if (PowerSource == DrillingPowerOption.Integrated)
                    {
                        unitRate = CostDatabase.GetItem(DataAccess.DataItem.WorkoverRigWithDieselEngine_250T_put, Core.QUnitID.Mass_Tonnes);
                    }
                    else
                    {
                        unitRate = CostDatabase.GetItem(DataAccess.DataItem.WorkoverRig_250T_put, Core.QUnitID.Mass_Tonnes);
                    }
                    break;

                default:
                    // Unlike the other rig type switches, this one throws without a message.
                    throw new System.ArgumentOutOfRangeException();
            }

            var drillingXWppb = _qPropTE[PropertyName.TotalWeight].ToDouble(Core.QUnitID.Mass_Tonnes);

            // The unit rate is written through a QValueUnitRate built on the same property bag and
            // the UnitRate name, which is how the result reaches _qPropTE.
            var uRateTemporaryQValue = new QValueUnitRate(_qPropTE, PropertyName.UnitRate);
            uRateTemporaryQValue.Parse(unitRate, Core.QUnitID.Mass_Tonnes);
        }

        #endregion

        #region IQTechnicalEngine implementation

        /// <summary>
        /// Exposes the internal property bag itself. Setting it replaces the bag that every
        /// calculation and the equipment list read from.
        /// </summary>
        Core.QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return this._qPropTE;
            }
            set
            {
                this._qPropTE = value;
            }
        }

        /// <summary>
        /// Full recalculation in dependency order. Rig type, rig count, drill string length and
        /// power option are overwritten from the adapter and fixed rules, so values set by a user
        /// are replaced each time this runs.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            //Just keep this for tests
            if (_adapter == null)
            {
                // Guards the test constructor, which may pass a null adapter.
                _adapter = new DefaultTopsideDrillingFacilitiesAdapter();
            }

            // These four steps only write their own property, so their relative order does not
            // matter; all four must finish before the steps below.
            CalculateRigType();
            CalculateNumberOfRigs();
            CalculateDrillStringLength();
            CalculatePowerSource();

            //Must recalc when drilling power option are validated.
            CalculatePowerRequirement();

            //Must recalc when drilling length and drilling power option are validated.
            CalculateTotalDryWeight();

            //Must recalc when rig type is changed.
            CalculateOperatingWeightFactor();

            // Runs last because it reads the rig type and power option settled above.
            CalculateCostUnitRate();

        }

        #endregion

        #region IRecalculable implementation

        /// <summary>
        /// Recomputes the named property, then always re-runs power requirement, dry weight,
        /// operating weight factor and unit rate so the dependent values follow. Returned list
        /// holds the named value first and then the three dependents; for example "DrillPower"
        /// appears twice.
        /// </summary>
        public Core.QValueList Recalculate(Core.QValue valueToRecalculate)
        {
            var PropertiesThatChanged = new Core.QValueList();

            // Names match the PropertyName constants. UnitRate and OperatingWeightFactor-only
            // flows are not separate: "UnitRate" falls to the default branch and throws.
            switch (valueToRecalculate.Name)
            {
                case "RigType":
                    PropertiesThatChanged.Append(CalculateRigType());
                    break;

                // Changing the rig count is followed by new dry weight and unit rate below, since
                // both depend on it.
                case "Rigs":
                    PropertiesThatChanged.Append(CalculateNumberOfRigs());
                    break;

                case "DrillStringLength":
                    PropertiesThatChanged.Append(CalculateDrillStringLength());
                    break;

                case "DrillingPowerOption":
                    PropertiesThatChanged.Append(CalculatePowerSource());
                    break;

                case "DrillPower":
                    PropertiesThatChanged.Append(CalculatePowerRequirement());
                    break;

                case "TotalWeight":
                    PropertiesThatChanged.Append(CalculateTotalDryWeight());
                    break;

                case "OperatingWeightFactor":
                    PropertiesThatChanged.Append(CalculateOperatingWeightFactor());
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("valueToRecalculate", valueToRecalculate.Name, "Not able to recalculate drilling facilities value.");
            }

            // These run after the switch so that, for example, a new drill string length is
            // reflected in TotalWeight before the result is returned.
            PropertiesThatChanged.Append(CalculatePowerRequirement());
            PropertiesThatChanged.Append(CalculateTotalDryWeight());
            PropertiesThatChanged.Append(CalculateOperatingWeightFactor());
            // Called for its effect on UnitRate only; nothing is appended for it.
            CalculateCostUnitRate();
            return PropertiesThatChanged;
        }


        /// <summary>
        /// Reads the values currently in the property bag; run Calculate or Recalculate first so
        /// the list matches the latest inputs.
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            return EquipmentList.GenerateSystem(this);
        }

        #endregion

        /// <summary>
        /// Called for property names found in saved data but missing from the current set. Only the
        /// legacy TenderAssistedDrilling name gets a new boolean property, stored in
        /// _legacyProperties for CalculateRigType to consume; any other name returns null.
        /// </summary>
        public Core.QValue ProvideMissingQValue(string QValueName)
        {
            if(QValueName == VersionCompatibilityPropertyName.TenderAssistedDrilling)
            {
                return _legacyProperties.CreateProperty(VersionCompatibilityPropertyName.TenderAssistedDrilling, Core.QValueType.Boolean, Core.QUnitCategoryID.Dimensionless);
            }

            return null;
        }

        /// <summary>
        /// Builds the equipment list from the calculated properties; it keeps no state between
        /// calls.
        /// </summary>
        private static class EquipmentList
        {
            /// <summary>
            /// Builds one subsystem named after the rig type, adds the common rig items and the
            /// type-specific items, and sets the dry weight and power totals from the calculated
            /// properties. Returns null instead of a system when the subsystem reports no items.
            /// </summary>
            public static EquipmentSystem GenerateSystem(DrillingFacilities drillingFacilities)
            {
                var sc = ((IQTechnicalEngine)drillingFacilities).Properties;

                var rigType = (DrillingFacilitiesRigType) sc[PropertyName.RigType].ToInt();
                // Full and tender assisted rigs extend the default name; workover replaces it
                // entirely.
                var rigName = "Drilling rig";

                switch (rigType)
                {
                    case DrillingFacilitiesRigType.FixedPlatformFull:
                        rigName += " - full";
                        break;
                    case DrillingFacilitiesRigType.FixedPlatformTsv:
                        rigName += " - tender assisted";
                        break;
                    case DrillingFacilitiesRigType.FixedPlatformWorkover:
                        rigName = "Workover rig";
                        break;
                    default:
                        // Unknown rig types stop here, which is why the second switch below needs
                        // no default branch.
                        throw new System.ArgumentException(UnknownRigTypeMessage(rigType));
                }
                
                // Items are created through the subsystem, so the order of the calls below is the
                // order of the rows.
                var subSys = new EquipmentSubSystem(rigName);

                var numRigs = sc[PropertyName.Rigs].ToInt();
                // The rig count is read as a plain integer, so every per-rig item count scales
                // with it: 1 or 2 for valid data.
                AddCommon(subSys, numRigs);

                switch (rigType)
                {
                    case DrillingFacilitiesRigType.FixedPlatformFull:
                        AddFullSpecific(subSys, drillingFacilities, numRigs);
                        break;
                    case DrillingFacilitiesRigType.FixedPlatformTsv:
                        // Tender assisted rigs add only the drill string row on top of the common
                        // items.
                        AddTenderAssistedSpecific(subSys);
                        break;
                    case DrillingFacilitiesRigType.FixedPlatformWorkover:
                        AddWorkoverSpecific(subSys, drillingFacilities, numRigs);
                        break;
                }

                // Totals take the property values as they are; DrillPower is empty for
                // self-contained power, as set by CalculatePowerRequirement.
                subSys.SetTotal(EquipmentListColumn.DryWeight, sc[PropertyName.TotalWeight]);
                subSys.SetTotal(EquipmentListColumn.Power, sc[PropertyName.DrillPower]);

                EquipmentSystem sys = null;
                if(subSys.EquipmentItems.Length != 0)
                {
                    sys = new EquipmentSystem("Drilling facilities");
                    sys.AddEquipmentSubSystem(subSys);
                }

                return sys;
            }

            /// <summary>
            /// Adds the eight items every rig type has, each counted once per rig at 100 percent
            /// capacity.
            /// </summary>
            private static void AddCommon(EquipmentSubSystem subSystem, int numRigs)
            {
                var derrick = subSystem.CreateEquipmentItem();
                derrick.AddData(EquipmentListColumn.Description, "Derrick");
                derrick.AddData(EquipmentListColumn.ItemCount, numRigs);
                derrick.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var derrickSubStruct = subSystem.CreateEquipmentItem();
                derrickSubStruct.AddData(EquipmentListColumn.Description, "Derrick sub-structure");
                derrickSubStruct.AddData(EquipmentListColumn.ItemCount, numRigs);
                derrickSubStruct.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var topDrive = subSystem.CreateEquipmentItem();
                topDrive.AddData(EquipmentListColumn.Description, "Top drive");
                topDrive.AddData(EquipmentListColumn.ItemCount, numRigs);
                topDrive.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
                
                var drillFloor = subSystem.CreateEquipmentItem();
                drillFloor.AddData(EquipmentListColumn.Description, "Drill floor");
                drillFloor.AddData(EquipmentListColumn.ItemCount, numRigs);
                drillFloor.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
                
                var dogHouse = subSystem.CreateEquipmentItem();
                dogHouse.AddData(EquipmentListColumn.Description, "Dog house");
                dogHouse.AddData(EquipmentListColumn.ItemCount, numRigs);
                dogHouse.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
                
                var turnTable = subSystem.CreateEquipmentItem();
                turnTable.AddData(EquipmentListColumn.Description, "Turntable");
                turnTable.AddData(EquipmentListColumn.ItemCount, numRigs);
                turnTable.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
                
                var crownBlock = subSystem.CreateEquipmentItem();
                crownBlock.AddData(EquipmentListColumn.Description, "Crown block");
                crownBlock.AddData(EquipmentListColumn.ItemCount, numRigs);
                crownBlock.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var pipeRack = subSystem.CreateEquipmentItem();
                pipeRack.AddData(EquipmentListColumn.Description, "Piperack");
                pipeRack.AddData(EquipmentListColumn.ItemCount, numRigs);
                pipeRack.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
            }

            /// <summary>
            /// Rows for a full rig. Mud pumps are doubled per rig: two rigs give four pumps.
            /// </summary>
            private static void AddFullSpecific(EquipmentSubSystem subSystem, DrillingFacilities drillingFacilities, int numRigs)
            {
                // Added with a description only, so this row carries no count or capacity.
                subSystem.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Drill string / bits");

                var mudPump = subSystem.CreateEquipmentItem();
                mudPump.AddData(EquipmentListColumn.Description, "Mud pump");
                mudPump.AddData(EquipmentListColumn.ItemCount, numRigs * 2);
                mudPump.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);



                var mudTank = subSystem.CreateEquipmentItem();
                mudTank.AddData(EquipmentListColumn.Description, "Mud tank");
                mudTank.AddData(EquipmentListColumn.ItemCount, numRigs);
                mudTank.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var koomey = subSystem.CreateEquipmentItem();
                koomey.AddData(EquipmentListColumn.Description, "Koomey unit");
                koomey.AddData(EquipmentListColumn.ItemCount, numRigs);
                koomey.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);

                var handlingEquip = subSystem.CreateEquipmentItem();
                handlingEquip.AddData(EquipmentListColumn.Description, "Handling equipment");
                handlingEquip.AddData(EquipmentListColumn.ItemCount, numRigs);
                handlingEquip.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);

                // Power option is read from the property bag, not from the PowerSource shortcut,
                // because this nested static class works on the passed instance.
                var powerOption = ((IQTechnicalEngine) drillingFacilities).Properties
                    [PropertyName.DrillingPowerOption].ToInt();

                // A separate power unit row appears only for self-contained power, two per rig.
                // Integrated power adds no row here.
                if (powerOption == (int) DrillingPowerOption.SelfContained)
                {
                    var powerUnit = subSystem.CreateEquipmentItem();
                    powerUnit.AddData(EquipmentListColumn.Description, "Power unit");
                    powerUnit.AddData(EquipmentListColumn.ItemCount, numRigs * 2);
                    powerUnit.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
                    powerUnit.AddData(EquipmentListColumn.Remarks, "Diesel driven DC generator");
                }


                var hpAir = subSystem.CreateEquipmentItem();
                hpAir.AddData(EquipmentListColumn.Description, "HP air system");
                hpAir.AddData(EquipmentListColumn.ItemCount, numRigs);
                hpAir.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var drillWaterSys = subSystem.CreateEquipmentItem();
                drillWaterSys.AddData(EquipmentListColumn.Description, "Drilling water system");
                drillWaterSys.AddData(EquipmentListColumn.ItemCount, numRigs);
                drillWaterSys.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
            }

            /// <summary>
            /// Only adds the drill string row; other tender assisted equipment is not listed.
            /// </summary>
            private static void AddTenderAssistedSpecific(EquipmentSubSystem subSystem)
            {
                subSystem.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Drill string / bits");
            }

            /// <summary>
            /// Rows for a workover rig. Mud pumps, circulating tanks, Koomey units and water
            /// systems are counted twice per rig; the other counted rows once per rig.
            /// </summary>
            private static void AddWorkoverSpecific(EquipmentSubSystem subSystem, DrillingFacilities drillingFacilities, int numRigs)
            {
                // The backslashes are escaped, so the description text contains single backslashes
                // between the words.
                subSystem.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Tubing \\ drill string \\ bits");

                var mudPump = subSystem.CreateEquipmentItem();
                mudPump.AddData(EquipmentListColumn.Description, "Mud pump");
                mudPump.AddData(EquipmentListColumn.ItemCount, numRigs * 2);
                mudPump.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var mudTank = subSystem.CreateEquipmentItem();
                mudTank.AddData(EquipmentListColumn.Description, "Mud tank");
                mudTank.AddData(EquipmentListColumn.ItemCount, numRigs);
                mudTank.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
  


                var circTank = subSystem.CreateEquipmentItem();
                circTank.AddData(EquipmentListColumn.Description, "Circulating tank");
                circTank.AddData(EquipmentListColumn.ItemCount, numRigs * 2);
                circTank.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var reserveTank = subSystem.CreateEquipmentItem();
                reserveTank.AddData(EquipmentListColumn.Description, "Reserve tank");
                reserveTank.AddData(EquipmentListColumn.ItemCount, numRigs);
                reserveTank.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var koomey = subSystem.CreateEquipmentItem();
                koomey.AddData(EquipmentListColumn.Description, "Koomey unit");
                koomey.AddData(EquipmentListColumn.ItemCount, numRigs * 2);
                koomey.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var handlingEquip = subSystem.CreateEquipmentItem();
                handlingEquip.AddData(EquipmentListColumn.Description, "Handling equipment");
                handlingEquip.AddData(EquipmentListColumn.ItemCount, numRigs);
                handlingEquip.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);

                var powerOption = ((IQTechnicalEngine)drillingFacilities).Properties
                    [PropertyName.DrillingPowerOption].ToInt();

                // As with the full rig, the power unit row exists only for self-contained power,
                // but here it is counted once per rig.
                if (powerOption == (int) DrillingPowerOption.SelfContained)
                {
                    var powerUnit = subSystem.CreateEquipmentItem();
                    powerUnit.AddData(EquipmentListColumn.Description, "Rig power unit");
                    powerUnit.AddData(EquipmentListColumn.ItemCount, numRigs);
                    powerUnit.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
                    powerUnit.AddData(EquipmentListColumn.Remarks, "Diesel driven DC generator");
                }


                var hydraulicPower = subSystem.CreateEquipmentItem();
                hydraulicPower.AddData(EquipmentListColumn.Description, "Hydraulic power unit");
                hydraulicPower.AddData(EquipmentListColumn.ItemCount, numRigs);
                hydraulicPower.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var hpair = subSystem.CreateEquipmentItem();
                hpair.AddData(EquipmentListColumn.Description, "HP air system");
                hpair.AddData(EquipmentListColumn.ItemCount, numRigs);
                hpair.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);



                var waterSystem = subSystem.CreateEquipmentItem();
                waterSystem.AddData(EquipmentListColumn.Description, "Water system");
                waterSystem.AddData(EquipmentListColumn.ItemCount, numRigs * 2);
                waterSystem.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var sandTrap = subSystem.CreateEquipmentItem();
                sandTrap.AddData(EquipmentListColumn.Description, "Sand traps");
                sandTrap.AddData(EquipmentListColumn.ItemCount, numRigs);
                sandTrap.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);


                var shaleShaker = subSystem.CreateEquipmentItem();
                shaleShaker.AddData(EquipmentListColumn.Description, "Shale shaker");
                shaleShaker.AddData(EquipmentListColumn.ItemCount, numRigs);
                shaleShaker.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);



                var mudClean = subSystem.CreateEquipmentItem();
                mudClean.AddData(EquipmentListColumn.Description, "Mud cleaning system");
                mudClean.AddData(EquipmentListColumn.ItemCount, numRigs);
                mudClean.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);



                // Description-only row with no count or capacity, like the tools and auxiliary
                // rows at the end.
                subSystem.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Choke & kill manifold");


                var bopStack = subSystem.CreateEquipmentItem();
                bopStack.AddData(EquipmentListColumn.Description, "BOP stack");
                bopStack.AddData(EquipmentListColumn.ItemCount, numRigs);
                bopStack.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);



                // Both rows carry only a description and are the last items added to the workover
                // list.
                subSystem.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Tools");
                subSystem.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Auxiliary equipments");

            }
        }
    }
}
