using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This is the ProductionFacilityProducedWater component class.
    /// A ProductionFacilityProducedWater is a fully pre-defined gas or oil field dev sub-component.
    /// </summary>
    public class ProductionFacilityProducedWater : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IProductionFacilityProducedWater, IEquipmentSubSystem
    {
        /// <summary>
        /// The property list is shared across all instances and loaded once, in the static
        /// constructor.
        /// </summary>
        private static QProperties _PropertyListForType;                            // Static list of object properties (loaded once per class index)
        private IProductionFacilityProducedWaterAdapter _Adapter;

        static ProductionFacilityProducedWater()
        {
            // Init static properties collection
            // create list of default properties
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.ProducingWater.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Copy property list from static class field to object field
        /// </summary>
        /// <remarks>set all unit types</remarks>
        private void InitPropertiesInstance()
        {
            // init object properties
            base.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
		/// Public Initialiser for user defined produced water system
        /// </summary>
        /// <param name="DisplayName">The Display name of the object, usually the name of the component or some other name to locate object visually in tree</param>
        public ProductionFacilityProducedWater(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
		/// Default Initialiser for produced water system
        /// </summary>
        /// <param name="DisplayName">The Display name of the object, usually the name of the component or some other name to locate object visually in tree</param>
        /// <param name="Adapter">Default ProductionFacilityProducedWater Adapter for default Target Tables</param>
        internal ProductionFacilityProducedWater(string DisplayName, IProductionFacilityProducedWaterAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            _Adapter = Adapter;
            Init();
        }

        /// <summary>
		/// Initialise required member fields
        /// </summary>
        private void Init()
        {
            // Each instance refreshes its unit categories from the shared static list.
            InitPropertiesInstance();                                           // Init Object Properties to static defaults
        }

        /// <summary>
        /// Load Default produced water Properties
        /// </summary>
        private void LoadDefaults()
        {
            // The adapter is created on first use when the public constructor was used, which
            // passes no adapter.
            if (_Adapter == null)                                               // Ensure adapter is initialised 
            {
                _Adapter = new DefaultProductionFacilityProducedWaterAdapter();
            }
            CalculateProducedWater();
        }

        /// <summary>
        /// Calculates produced water outputs from defaults
        /// </summary>
        private void CalculateProducedWater()
        {
            // The steps run in this order because the design capacity chain fills in the
            // concentrations and the flotation flag, and the equipment sizes read those values.
            // The totals then read the sizes.
            QValue designCapacity = _qPropTE.Items("DesignCapacity");
            CalculateDesignCapacity(designCapacity);
            CalculateEquipmentSizes();
            CalculateTotals();
        }

        /// <summary>
        /// Calculate design capacity from defaults
        /// </summary>
        /// <param name="DesignCapacity">User defined total produced water flowrate of all stages</param>
        /// <returns>List of values that require recalculation</returns>
        private QValueList CalculateDesignCapacity(QValue DesignCapacity)
        {
            // The design capacity is overwritten from the adapter default, so any value already
            // held is replaced on a full calculation.
            DesignCapacity.Parse(_Adapter.DesignCapacityMbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            // first value will be refreshed automatically (see above) 
            QValueList valuesRecalculated = new QValueList(DesignCapacity);

            // Each step appends the values it recalculates to the list, so a change to the design
            // capacity also refreshes the concentrations and the flotation flag.
            valuesRecalculated.Append(CalculateDischargeConcentration(_qPropTE.Items("DischargeConcentration")));
            return valuesRecalculated;
        }

        /// <summary>
        /// Calculate discharge concentration from defaults
        /// </summary>
        /// <param name="DischargeConcentration">User defined oil concentration in discharge produced water</param>
        /// <returns>List of values that require recalculation</returns>
        private QValueList CalculateDischargeConcentration(QValue DischargeConcentration)
        {
            TechnicalGlobalDatabase.GetItem(DataItem.PRDischargeConcentrationPPM, DischargeConcentration);

            // first value will be refreshed automatically (see above) 
            QValueList valuesRecalculated = new QValueList(DischargeConcentration);

            valuesRecalculated.Append(CalculateSpecificationConcentration(_qPropTE.Items("SpecificationConcentration")));
            return valuesRecalculated;
        }

        /// <summary>
        /// Calculate specification concentration from defaults
        /// </summary>
        /// <param name="SpecificationConcentration">User defined oil concentration in specification from stages/s</param>
        /// <returns>List of values that require recalculation</returns>
        private QValueList CalculateSpecificationConcentration(QValue SpecificationConcentration)
        {
            TechnicalOnshoreDatabase.GetItem(DataItem.GPSpecStageConcentrationPpm, SpecificationConcentration);

            // first value will be refreshed automatically (see above) 
            QValueList valuesRecalculated = new QValueList(SpecificationConcentration);

            // The flotation flag is derived last because it depends on both concentrations set
            // earlier in the chain.
            valuesRecalculated.Append(CalculateGasFlotationUnitSelected(_qPropTE["IsGasFlotationUnitSelected"]));
            return valuesRecalculated;
        }

        /// <summary>
        /// Calculate is gas flotation unit selected from defaults
        /// </summary>
        /// <param name="IsGasFlotationUnitSelected">user defined value if that's is gas flotation unit selected or not</param>
        /// <returns>List of values that require recalculation</returns>
        private QValueList CalculateGasFlotationUnitSelected(QValue IsGasFlotationUnitSelected)
        {
            // Both concentrations are compared in the same unit, so the result does not depend on
            // the units the user entered.
            double dischargeConcentration = _qPropTE["DischargeConcentration"].ToDouble(QUnitID.Liquid_concentration_parts_per_million);
            double specificationConcentration = _qPropTE["SpecificationConcentration"].ToDouble(QUnitID.Liquid_concentration_parts_per_million);

            bool isGasFlotationUnitSelected = false;

            // The flotation unit is selected only when the specification is strictly below the
            // discharge concentration. When the two are equal, no unit is selected.
            if (specificationConcentration < dischargeConcentration)
            {
                isGasFlotationUnitSelected = true;
            }

            IsGasFlotationUnitSelected.Parse(isGasFlotationUnitSelected);
            return new QValueList(IsGasFlotationUnitSelected);
        }

        /// <summary>
        /// Calculate sizes of all equipment from the design capacity
        /// </summary>
        private void CalculateEquipmentSizes()
        {
            double designCapacity = _qPropTE.Items("DesignCapacity").ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            CalculateTiltedPlateSeparator(designCapacity);

            bool isGasFlotationUnitSelected =  _qPropTE["IsGasFlotationUnitSelected"].ToBoolean();
            CalculateGasFlotationUnit(designCapacity, isGasFlotationUnitSelected);            

            CalculateFlashDrums(designCapacity);
        }

        /// <summary>
        /// Calculate Tilted Plate Separator
        /// </summary>
        /// <param name="TotalCapacityMbpd">Capacity in mbpd</param>
        private void CalculateTiltedPlateSeparator(double TotalCapacityMbpd)
        {
            QValue numberOfTrains =  _qPropTE["TiltedPlateNumberOfTrains"];
            QValue numberOfSkids = _qPropTE["TiltedPlateNumberOfSkids"];
            QValue weightPerTrain = _qPropTE["TiltedPlateWeightPerTrain"];
            QValue areaPerTrain = _qPropTE["TiltedPlateAreaPerTrain"];
            QValue powerPerTrain = _qPropTE["TiltedPlatePowerPerTrain"];

            // When the capacity is zero or negative, all outputs for this unit are set to zero
            // below, and nothing is looked up in the tables.
            if (TotalCapacityMbpd > 0)
            {
                //Set Number of trains
                double maxCapacity = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.PRTiltedPlateSeparatorNoOfTrains, tblPRTPSNoOfTrains.Mbpd, tblPRTPSNoOfTrains.NoOfTrains, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                // The train count is the capacity divided by the largest capacity in the trains
                // table, rounded up. For example, 25 mbpd against a maximum of 10 mbpd gives 2.5,
                // which rounds up to 3 trains.
                int trainCount = Maths.RoundUp(TotalCapacityMbpd / maxCapacity);
                numberOfTrains.Parse(trainCount);
                // The count is read back from the property after parsing, so the later steps use
                // the value the property actually holds.
                trainCount = numberOfTrains.ToInt();
                // The floor of 1 applies only to the local count used in the division below, which
                // keeps it from dividing by zero. The stored property keeps whatever was parsed.
                trainCount = Math.Max(trainCount, 1);   //Ensure train count is 1 or more for calculation purposes

                //Reduce TotalCapacityMbpd as WeightLookupCalculations will round up to the next class
                double newTotalCapacityMbpd = (TotalCapacityMbpd / trainCount) - 0.001;
                // Subtracting 0.001 keeps a per-train capacity that lands exactly on a table class
                // boundary inside that class, because the weight lookup rounds up to the next
                // class. For example, 10 mbpd over 2 trains gives 5, which becomes 4.999. Clamping
                // at zero stops a very small capacity from going negative after the offset.
                newTotalCapacityMbpd = Math.Max(newTotalCapacityMbpd, 0);

                //Set Weight per train
                double weightPerTrainValue = WeightLookupCalculations.SkidWeightCalculation<tblPRTPSWeight>(TechnicalGlobalDatabase, DataItem.PRTiltedPlateSeparatorWeight, newTotalCapacityMbpd,
                    tblPRTPSWeight.Mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day,  tblPRTPSWeight.WeightTe, QUnitID.Mass_Tonnes, numberOfSkids);

                weightPerTrain.Parse(weightPerTrainValue, QUnitID.Mass_Tonnes);

                //Set Area per train
                double areaPerTrainValue = WeightLookupCalculations.SkidWeightCalculation<tblPRTPSArea>(TechnicalGlobalDatabase, DataItem.PRTiltedPlateSeparatorArea, newTotalCapacityMbpd,
                    tblPRTPSArea.Mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, tblPRTPSArea.AreaSqM, QUnitID.Area_Square_metre, numberOfSkids);
                areaPerTrain.Parse(areaPerTrainValue, QUnitID.Area_Square_metre);

                //Set Power per train - Currently always zero
                double powerPerTrainValue = 0;
                powerPerTrain.Parse(powerPerTrainValue, QUnitID.Mechanical_power_Kilowatts);
                return;
            }

            // Zeroing every output keeps the totals and the equipment list from carrying over
            // values from an earlier calculation.
            numberOfTrains.Parse(0);
            numberOfSkids.Parse(0);
            weightPerTrain.Parse(0, QUnitID.Mass_Tonnes);
            areaPerTrain.Parse(0, QUnitID.Area_Square_metre);
            powerPerTrain.Parse(0, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculate Gas Flotation Unit
        /// </summary>
        /// <param name="TotalCapacityMbpd">Capacity in mbpd</param>
        /// <param name="IsGasFlotationUnitSelected">boolean to check if unit is selected</param>
        private void CalculateGasFlotationUnit(double TotalCapacityMbpd, bool IsGasFlotationUnitSelected)
        {
            QValue numberOfTrains = _qPropTE["GasFlotationUnitNumberOfTrains"];
            QValue numberOfSkids = _qPropTE["GasFlotationUnitNumberOfSkids"];
            QValue weightPerTrain = _qPropTE["GasFlotationUnitWeightPerTrain"];
            QValue areaPerTrain = _qPropTE["GasFlotationUnitAreaPerTrain"];
            QValue powerPerTrain = _qPropTE["GasFlotationUnitPowerPerTrain"];

            // Both conditions must hold for the unit to be sized. Otherwise its outputs are
            // zeroed, which also leaves it out of the totals and the equipment list.
            if (IsGasFlotationUnitSelected && TotalCapacityMbpd > 0)
            {
                //Set number of trains
                double maxCapacity = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.PRDepuraterNoOfTrains, tblPRDepuraterNoOfTrains.Mbpd, tblPRDepuraterNoOfTrains.NoOfTrains, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                // The gas flotation unit uses the same sizing as the tilted plate separator, but
                // with the depurater tables.
                int trainCount = Maths.RoundUp(TotalCapacityMbpd / maxCapacity);
                numberOfTrains.Parse(trainCount);
                trainCount = numberOfTrains.ToInt();
                trainCount = Math.Max(trainCount, 1);   //Ensure train count is 1 or more for calculation purposes

                //Reduce TotalCapacityMbpd as WeightLookupCalculations will round up to the next class
                double newTotalCapacityMbpd = (TotalCapacityMbpd / trainCount) - 0.001;
                newTotalCapacityMbpd = Math.Max(newTotalCapacityMbpd, 0);

                //Set Weight per train
                double weightPerTrainValue = WeightLookupCalculations.SkidWeightCalculation<tblPRDepuraterWeight>(TechnicalGlobalDatabase, DataItem.PRDepuraterWeight, newTotalCapacityMbpd,
                    tblPRDepuraterWeight.Mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, tblPRDepuraterWeight.WeightTe, QUnitID.Mass_Tonnes, numberOfSkids);
                weightPerTrain.Parse(weightPerTrainValue, QUnitID.Mass_Tonnes);

                //Set Area per train
                double areaPerTrainValue = WeightLookupCalculations.SkidWeightCalculation<tblPRDepuraterArea>(TechnicalGlobalDatabase, DataItem.PRDepuraterArea, newTotalCapacityMbpd,
                    tblPRDepuraterArea.Mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, tblPRDepuraterArea.AreaSqM, QUnitID.Area_Square_metre, numberOfSkids);
                areaPerTrain.Parse(areaPerTrainValue, QUnitID.Area_Square_metre);

                //Set Power per train
                double powerPerTrainValue = WeightLookupCalculations.SkidWeightCalculation<tblPRDepuraterPower>(TechnicalGlobalDatabase, DataItem.PRDepuraterPower, newTotalCapacityMbpd,
                    tblPRDepuraterPower.Mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, tblPRDepuraterPower.PowerKw, QUnitID.Mechanical_power_Kilowatts, numberOfSkids);
                powerPerTrain.Parse(powerPerTrainValue, QUnitID.Mechanical_power_Kilowatts);
                return;
            }
            // Zeroing these values lets the totals sum all three units without checking the
            // flotation flag.
            numberOfTrains.Parse(0);
            numberOfSkids.Parse(0);
            weightPerTrain.Parse(0, QUnitID.Mass_Tonnes);
            areaPerTrain.Parse(0, QUnitID.Area_Square_metre);
            powerPerTrain.Parse(0, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculate Flash Drums
        /// </summary>
        /// <param name="TotalCapacityMbpd">Capacity in mbpd</param>
        private void CalculateFlashDrums(double TotalCapacityMbpd)
        {
            QValue numberOfTrains = _qPropTE["FlashDrumNumberOfTrains"];
            QValue numberOfSkids = _qPropTE["FlashDrumNumberOfSkids"];
            QValue weightPerTrain = _qPropTE["FlashDrumWeightPerTrain"];
            QValue areaPerTrain = _qPropTE["FlashDrumAreaPerTrain"];
            QValue powerPerTrain = _qPropTE["FlashDrumPowerPerTrain"];

            if (TotalCapacityMbpd > 0)
            {
                //Set number of trains
                double maxCapacity = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.PRFlashDrumNoOfTrains, tblPRFlashDrumNoOfTrains.Mbpd, tblPRFlashDrumNoOfTrains.NoOfTrains, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                int trainCount = Maths.RoundUp(TotalCapacityMbpd / maxCapacity);
                // Unlike the other two units, the floor of 1 is applied here before parsing, so
                // the stored flash drum train count is never below 1 when the capacity is
                // positive.
                trainCount = Math.Max(trainCount, 1);   //Ensure train count is 1 or more for calculation purposes
                numberOfTrains.Parse(trainCount);
                trainCount = numberOfTrains.ToInt();

                //Reduce TotalCapacityMbpd as WeightLookupCalculations will round up to the next class
                double newTotalCapacityMbpd = (TotalCapacityMbpd / trainCount) - 0.001;
                newTotalCapacityMbpd = Math.Max(newTotalCapacityMbpd, 0);

                //Set Weight per train
                double weightPerTrainValue = WeightLookupCalculations.SkidWeightCalculation<tblPRFlashDrumWeight>(TechnicalGlobalDatabase, DataItem.PRFlashDrumWeight, newTotalCapacityMbpd,
                    tblPRFlashDrumWeight.Mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, tblPRFlashDrumWeight.WeightTe, QUnitID.Mass_Tonnes, numberOfSkids);
                weightPerTrain.Parse(weightPerTrainValue, QUnitID.Mass_Tonnes);

                //Set Area per train
                double areaPerTrainValue = WeightLookupCalculations.SkidWeightCalculation<tblPRFlashDrumArea>(TechnicalGlobalDatabase, DataItem.PRFlashDrumArea, newTotalCapacityMbpd,
                    tblPRFlashDrumArea.Mbpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, tblPRFlashDrumArea.AreaSqM, QUnitID.Area_Square_metre, numberOfSkids);
                areaPerTrain.Parse(areaPerTrainValue, QUnitID.Area_Square_metre);

                //Set Power per train - Currently always zero
                double powerPerTrainValue = 0;
                powerPerTrain.Parse(powerPerTrainValue, QUnitID.Mechanical_power_Kilowatts);

                return;
            }

            numberOfTrains.Parse(0);
            numberOfSkids.Parse(0);
            weightPerTrain.Parse(0, QUnitID.Mass_Tonnes);
            areaPerTrain.Parse(0, QUnitID.Area_Square_metre);
            powerPerTrain.Parse(0, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculate Totals
        /// </summary>
        private void CalculateTotals()
        {
            //Calculate tilted plate totals
            double tiltedPlateTotalWeightTe, tiltedPlateTotalAreaSqM, tiltedPlateTotalPowerKw;
            CalculateTotalEquipmentSizes(_qPropTE["TiltedPlateNumberOfTrains"], _qPropTE["TiltedPlateNumberOfSkids"], _qPropTE["TiltedPlateWeightPerTrain"],
                _qPropTE["TiltedPlateAreaPerTrain"], _qPropTE["TiltedPlatePowerPerTrain"], out tiltedPlateTotalWeightTe, out tiltedPlateTotalAreaSqM, out tiltedPlateTotalPowerKw);

            //Calculate gas flotation unit totals
            double gasFlotationUnitTotalWeightTe, gasFlotationUnitTotalAreaSqM, gasFlotationUnitTotalPowerKw;
            CalculateTotalEquipmentSizes(_qPropTE["GasFlotationUnitNumberOfTrains"], _qPropTE["GasFlotationUnitNumberOfSkids"], _qPropTE["GasFlotationUnitWeightPerTrain"],
                _qPropTE["GasFlotationUnitAreaPerTrain"], _qPropTE["GasFlotationUnitPowerPerTrain"], out gasFlotationUnitTotalWeightTe, out gasFlotationUnitTotalAreaSqM, out gasFlotationUnitTotalPowerKw);

            //Calculate flash drum totals
            double flashDrumTotalWeightTe, flashDrumTotalAreaSqM, flashDrumTotalPowerKw;
            CalculateTotalEquipmentSizes(_qPropTE["FlashDrumNumberOfTrains"], _qPropTE["FlashDrumNumberOfSkids"], _qPropTE["FlashDrumWeightPerTrain"],
                _qPropTE["FlashDrumAreaPerTrain"], _qPropTE["FlashDrumPowerPerTrain"], out flashDrumTotalWeightTe, out flashDrumTotalAreaSqM, out flashDrumTotalPowerKw);

            //Calculate Total weight, area and power
            double totalWeight = tiltedPlateTotalWeightTe + gasFlotationUnitTotalWeightTe + flashDrumTotalWeightTe;
            double totalArea = tiltedPlateTotalAreaSqM + gasFlotationUnitTotalAreaSqM + flashDrumTotalAreaSqM;
            double totalPower = tiltedPlateTotalPowerKw + gasFlotationUnitTotalPowerKw + flashDrumTotalPowerKw;

            _qPropTE["TotalWeight"].Parse(totalWeight, QUnitID.Mass_Tonnes);
            _qPropTE["TotalArea"].Parse(totalArea, QUnitID.Area_Square_metre);
            _qPropTE["TotalPower"].Parse(totalPower, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculate Total Equipment Sizes
        /// </summary>
        private void CalculateTotalEquipmentSizes(QValue NumberOfTrains, QValue NumberOfSkids, QValue WeightPerTrain, QValue AreaPerTrain, QValue PowerPerTrain, out double TotalWeightTe, out double TotalAreaSqM, out double TotalPowerKw)
        {
            int numberOfTrains = NumberOfTrains.ToInt();
            int numberOfSkids = NumberOfSkids.ToInt();
            double weightPerTrain = WeightPerTrain.ToDouble(QUnitID.Mass_Tonnes);
            double areaPerTrain = AreaPerTrain.ToDouble(QUnitID.Area_Square_metre);
            double powerPerTrain = PowerPerTrain.ToDouble(QUnitID.Mechanical_power_Kilowatts);

            // Each total is trains times skids times the per-train value. For example, 3 trains
            // with 2 skids at 5 te gives 30 te. A count of zero for either trains or skids gives
            // zero totals.
            int totalSkids = numberOfTrains * numberOfSkids;

            TotalWeightTe = totalSkids * weightPerTrain;
            TotalAreaSqM = totalSkids * areaPerTrain;
            TotalPowerKw = totalSkids * powerPerTrain;
        }

        #region IQTechnicalEngine Members

        /// <summary>
        /// Calculation
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Object Properties
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Recalculate
        /// </summary>
        /// <param name="ValueToRecalculate">user changed value</param>
        /// <returns>Set of other values that need to be recalculated</returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // The result stays null for a property name that is not handled, and in that case the
            // sizes and totals are left unchanged.
            QValueList valuesRecalculated = null;
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.DesignCapacity:
                    valuesRecalculated = CalculateDesignCapacity(ValueToRecalculate);
                    break;

                case PropertyName.DischargeConcentration:
                    valuesRecalculated = CalculateDischargeConcentration(ValueToRecalculate);
                    break;

                case PropertyName.SpecificationConcentration:
                    valuesRecalculated = CalculateSpecificationConcentration(ValueToRecalculate);
                    break;

                case PropertyName.IsGasFlotationUnitSelected:
                    valuesRecalculated = CalculateGasFlotationUnitSelected(ValueToRecalculate);
                    break;
            }
            // The sizes and totals are recalculated after any handled change, because every
            // handled property can change the flotation flag or the capacity.
            if (valuesRecalculated != null)
            {
                CalculateEquipmentSizes();
                CalculateTotals();
            }
            return valuesRecalculated;
        }

        #endregion

         #region IProductionFacilityProducedWater Members

        double IProductionFacilityProducedWater.TotalEquipmentWeightTe 
        {
            get { return _qPropTE["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes); }
        }

        QValue IProductionFacilityProducedWater.TotalEquipmentArea
        {
            // A clone is returned so that callers cannot change the stored total area.
            get { return (QValue)_qPropTE["TotalArea"].Clone(); }
        }

        double IProductionFacilityProducedWater.TotalEquipmentPowerKw
        {
            get { return _qPropTE["TotalPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts); }
        }
        
        #endregion

        #region Nested type: PropertyName

        /// <summary>
        /// Property names as string constants.<br />
        /// </summary>
        public static class PropertyName
        {
            public const string DesignCapacity = "DesignCapacity";
            public const string DischargeConcentration = "DischargeConcentration";
            public const string SpecificationConcentration = "SpecificationConcentration";
            public const string IsGasFlotationUnitSelected = "IsGasFlotationUnitSelected";
            public const string TiltedPlateNumberOfTrains = "TiltedPlateNumberOfTrains";
            public const string TiltedPlateNumberOfSkids = "TiltedPlateNumberOfSkids";
            public const string TiltedPlateWeightPerTrain = "TiltedPlateWeightPerTrain";
            public const string TiltedPlateAreaPerTrain = "TiltedPlateAreaPerTrain";
            public const string TiltedPlatePowerPerTrain = "TiltedPlatePowerPerTrain";
            public const string GasFlotationUnitNumberOfTrains = "GasFlotationUnitNumberOfTrains";
            public const string GasFlotationUnitNumberOfSkids = "GasFlotationUnitNumberOfSkids";
            public const string GasFlotationUnitWeightPerTrain = "GasFlotationUnitWeightPerTrain";
            public const string GasFlotationUnitAreaPerTrain = "GasFlotationUnitAreaPerTrain";
            public const string GasFlotationUnitPowerPerTrain = "GasFlotationUnitPowerPerTrain";
            public const string FlashDrumNumberOfTrains = "FlashDrumNumberOfTrains";
            public const string FlashDrumNumberOfSkids = "FlashDrumNumberOfSkids";
            public const string FlashDrumWeightPerTrain = "FlashDrumWeightPerTrain";
            public const string FlashDrumAreaPerTrain = "FlashDrumAreaPerTrain";
            public const string FlashDrumPowerPerTrain = "FlashDrumPowerPerTrain";
            public const string TotalWeight = "TotalWeight";
            public const string TotalArea = "TotalArea";
            public const string TotalPower = "TotalPower";
        }

        #endregion

        #region IEquipmentSubSystem Members

        public EquipmentSubSystem GetEquipment()
        {
            EquipmentSubSystem subSystem = new EquipmentSubSystem("Produced water");

            //Flash drum
            if (_qPropTE["FlashDrumWeightPerTrain"].ToDouble(QUnitID.Mass_Tonnes) > 0)
            {
                int quantity = _qPropTE["FlashDrumNumberOfTrains"].ToInt();
                EquipmentItem flashDrum = CreateItem("Flash drum", quantity, _qPropTE["FlashDrumWeightPerTrain"], subSystem);
                flashDrum.AddCapacityData(_qPropTE["DesignCapacity"]);
            }

            //Tilted Plate separator
            if (_qPropTE["TiltedPlateWeightPerTrain"].ToDouble(QUnitID.Mass_Tonnes) > 0)
            {
                int quantity = _qPropTE["TiltedPlateNumberOfTrains"].ToInt();
                EquipmentItem tiltedPlateSeparator = CreateItem("Tilted plate separator", quantity, _qPropTE["TiltedPlateWeightPerTrain"], subSystem);
                tiltedPlateSeparator.AddCapacityData(_qPropTE["DesignCapacity"]);
            }

            //Gas flotation unit
            if (_qPropTE["GasFlotationUnitWeightPerTrain"].ToDouble(QUnitID.Mass_Tonnes) > 0)
            {
                int quantity = _qPropTE["GasFlotationUnitNumberOfTrains"].ToInt();
                EquipmentItem gasFlotationUnit = CreateItem("Induced gas flotation unit", quantity, _qPropTE["GasFlotationUnitWeightPerTrain"], subSystem);
            }

            //Recycle pump
            EquipmentItem recylePump = subSystem.CreateEquipmentItem();
            recylePump.AddData(EquipmentListColumn.Description, "Recycle pump");
            recylePump.AddData(EquipmentListColumn.ItemCount, 2);
            recylePump.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);

            // The subsystem power is the combined total from all three units.
            subSystem.SetTotal(EquipmentListColumn.Power, _qPropTE["TotalPower"]);

            return subSystem;
        }

        private static EquipmentItem CreateItem(string description, int itemCount, QValue weightPerTrain, EquipmentSubSystem subSystem)
        {
            EquipmentItem item = subSystem.CreateEquipmentItem();
            item.AddData(EquipmentListColumn.Description, description);
            item.AddData(EquipmentListColumn.ItemCount, itemCount);
            // The operating load is split evenly across the installed items. For example, 4 items
            // give 25 percent each.
            item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.00 / itemCount);
            // The item count is passed along with the per-train weight, so the list can derive the
            // weight across all the installed items.
            item.AddData(EquipmentListColumn.DryWeight, weightPerTrain, itemCount);

            return item;
        }
        #endregion
    }
}
