using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Lng
{
 public class Vapourisation : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IContainerComponent
    {
        /// <summary>
        /// Property definitions for the type, read from the named embedded XML resource together
        /// with the PropertyName type; as a static field it is initialised once for the type and
        /// shared by all instances.
        /// </summary>
        private static QProperties _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Lng.Vapourisation.QProperties.xml", typeof(PropertyName));
 
        /// <summary>
        /// Source of the feed composition, LNG capacity, terrain and pressures. It stays null after
        /// the one-argument constructor, yet CalculateDefaults and the sizing methods read it, so
        /// an instance needs the adapter before any calculation.
        /// </summary>
        private IVapourisationAdapter _Adapter;
        /// <summary>
        /// Composition totals, each a sum over the six feed components weighted by mole percent;
        /// CalculateDefaults zeroes and refills them on every run and divides all but this sum of
        /// percents by 100.
        /// </summary>
        private double _totalCompositionPercent;
        /// <summary>
        /// Mole-fraction average molecular weight after CalculateDefaults; the fuel gas formula
        /// divides by it.
        /// </summary>
        private double _totalCompositionMW;
        private double _totalVapourisationHeatKjKg;
        private double _totalIntermediateKjKg;
        private double _totalHeatCapacityKjKg;
        private double _totalSensibleHeatKjKg;
        /// <summary>
        /// Average heat of combustion after CalculateDefaults; the fuel gas formula divides by it,
        /// so a zero value gives infinity or NaN rather than an exception.
        /// </summary>
        private double _totalHeatOfCombustion;
        /// <summary>
        /// Created on first use by CalculateGasCompression and set back to null when submerged
        /// combustion is disabled, so the next enabled run builds a fresh one.
        /// </summary>
        private GasCompression _gasCompression;
        /// <summary>
        /// Created on first use by CalculateHeatExchanger and set back to null when the
        /// intermediate fluid section is disabled.
        /// </summary>
        private HeatExchanger _heatExchanger;

        /// <summary>
        /// Labels for the three regas process choices, keyed by the enum codes stored in the
        /// RegasProcess property; each call builds a new dictionary.
        /// </summary>
        public static ListDictionary UIRegasProcessTypeEN()
        {
            return new ListDictionary { 
                { LngRegasProcessType.OpenRack, "Open rack" }, 
                { LngRegasProcessType.SubmergedCombustion, "Submerged combustion" }, 
                { LngRegasProcessType.IntermediateFluid, "Intermediate fluid" } 
            };
        }

        /// <summary>
        /// Labels for heating medium choices; water is the single entry.
        /// </summary>
        public static ListDictionary UIRegasHeatingMediumTypeEN()
        {
            return new ListDictionary { 
                { LngRegasHeatingMediumType.Water, "Water" } 
            };
        }

        #region QComponent methods

        /// <summary>
        /// Runs during construction, before Init attaches the custom validators.
        /// </summary>
        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }
        #endregion

        #region design functions
        /// <summary>
        /// Builds the component without an adapter, so _Adapter stays null and calculation needs
        /// the other constructor.
        /// </summary>
        public Vapourisation(string displayName) :
            base(displayName)
        {
            Init();
        }

        /// <summary>
        /// The adapter goes to the base through an as cast, which yields null there if the object
        /// does not implement ICompAdapter, while _Adapter keeps the full reference.
        /// </summary>
        public Vapourisation(string displayName, IVapourisationAdapter adapter) :
            base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init();
        }

        /// <summary>
        /// Shared set-up for both constructors: refreshes unit categories, then attaches the custom
        /// validators.
        /// </summary>
        private void Init()
        {
            InitPropertiesInstance();
            InitCustomQValueValidators();
        }
 
        /// <summary>
        /// Entry point of a full calculation, reached from IQTechnicalEngine.Calculate.
        /// </summary>
        private void LoadDefaults()
        {
            CalculateVapourisation();
        }

        /// <summary>
        /// Attaches validators that hold a reference to this component; properties are looked up by
        /// string key, so each key must name a property of the loaded set.
        /// </summary>
        private void InitCustomQValueValidators()
        {
            _qPropTE["OpenRackNumberOfVapourisers"].Validator = new OpenRackNumberOfVapourisersQValueValidator(this);
            _qPropTE["SubmergedCombustionNumberOfVapourisers"].Validator = new SubmergedCombustionNumberOfVapourisersQValueValidator(this);
            // The heat exchanger count takes the intermediate fluid validator, since that count
            // plays the part of the vapouriser number in that section.
            _qPropTE["NumberOfHeatExchangers"].Validator = new IntermediateFluidNumberOfVapourisersQValueValidator(this);
            //changing regas process type may overwrite user's selection for required equipment
            _qPropTE["RegasProcess"].Validator = new PrimaryMethodQValueValidator(this);
        }
        #endregion

        #region design calculation
        /// <summary>
        /// Fixed order: defaults first, because every later section reads Capacity, Duty,
        /// RegasProcess and the Required flags that CalculateDefaults writes. CalculateDefaults is
        /// called without regasProcessChosen here, so the flags are rewritten only when no valid
        /// process was stored, and all returned lists are discarded.
        /// </summary>
        private void CalculateVapourisation()
        {
            CalculateDefaults();
            CalculateOpenRack(_qPropTE.Items(PropertyName.OpenRackRequired));
            CalculateSubmergedCombustion(_qPropTE.Items(PropertyName.SubmergedCombustionRequired));
            CalculateIntermediateFluid(_qPropTE.Items(PropertyName.IntermediateFluidRequired));
            CalculateGasMetering(_qPropTE.Items(PropertyName.GasMetering));
        }

        /// <summary>
        /// Sets the regas process and the three Required flags, recomputes the composition totals,
        /// export flowrate and heat duty, writes Terrain, and returns the process, export flowrate,
        /// capacity and duty. Recalculate passes regasProcessChosen as true when the user changed
        /// RegasProcess, which makes the flags follow the stored process even though it is valid.
        /// </summary>
        private QValueList CalculateDefaults(bool regasProcessChosen = false)
        {
            QValue regasProcess = _qPropTE.Items(PropertyName.RegasProcess);
            QValue gasExportFlowrate = _qPropTE.Items(PropertyName.GasExportFlowrate);

            #region Regas process
            // Any stored integer other than the three codes 290, 390 and 490 counts as not stored.
            int storedRegasProcess = regasProcess.ToInt();
            bool regasProcessStored = storedRegasProcess == (int)LngRegasProcessType.OpenRack || storedRegasProcess == (int)LngRegasProcessType.SubmergedCombustion
                || storedRegasProcess == (int)LngRegasProcessType.IntermediateFluid;
            if (!regasProcessStored || regasProcessChosen)
            {
                // The regas process is taken from the database default only when no valid type is
                // stored, and Recalculate runs this method first. The three Required flags below
                // follow it when it is set or chosen, so exactly one vapouriser type is then enabled.
                if (!regasProcessStored)
                {
                    // Reached only when the stored value is not one of the three codes; the
                    // database default replaces it before the switch reads it.
                    LngRegasProcessType regasProcessType = GetDefaultRegasProcessTypeFromDatabase();
                    regasProcess.Parse((int)regasProcessType);
                }

                // The default branch covers any other value by writing OpenRack with an explicit
                // dimensionless unit and enabling open rack alone.
                switch (regasProcess.ToInt())
                {
                    case (int)LngRegasProcessType.OpenRack:
                        _qPropTE[PropertyName.OpenRackRequired].Parse(true);
                        _qPropTE[PropertyName.SubmergedCombustionRequired].Parse(false);
                        _qPropTE[PropertyName.IntermediateFluidRequired].Parse(false);
                        break;
                    case (int)LngRegasProcessType.SubmergedCombustion:
                        _qPropTE[PropertyName.OpenRackRequired].Parse(false);
                        _qPropTE[PropertyName.SubmergedCombustionRequired].Parse(true);
                        _qPropTE[PropertyName.IntermediateFluidRequired].Parse(false);
                        break;
                    case (int)LngRegasProcessType.IntermediateFluid:
                        _qPropTE[PropertyName.OpenRackRequired].Parse(false);
                        _qPropTE[PropertyName.SubmergedCombustionRequired].Parse(false);
                        _qPropTE[PropertyName.IntermediateFluidRequired].Parse(true);
                        break;
                    default:
                        regasProcess.Parse((int)LngRegasProcessType.OpenRack, QUnitID.Dimensionless_Dimensionless);
                        _qPropTE[PropertyName.OpenRackRequired].Parse(true);
                        _qPropTE[PropertyName.SubmergedCombustionRequired].Parse(false);
                        _qPropTE[PropertyName.IntermediateFluidRequired].Parse(false);
                        break;
                }
            }
            #endregion

            #region  RequestedHeatContent
            // Mole percents in the order C1 to C5 and then inerts; index i - 1 in the loop below
            // pairs each with table row SortOrder i, so the table rows must follow this same
            // order.
            double[] percentComponents = new double[6];
            percentComponents[0] = _Adapter.C1MolePercent;
            percentComponents[1] = _Adapter.C2MolePercent;
            percentComponents[2] = _Adapter.C3MolePercent;
            percentComponents[3] = _Adapter.C4MolePercent;
            percentComponents[4] = _Adapter.C5MolePercent;
            percentComponents[5] = _Adapter.InertsMolePercent;

            // Totals are zeroed on each call because the loop only adds to them.
            _totalCompositionPercent = 0;
            _totalCompositionMW = 0;
            _totalVapourisationHeatKjKg = 0;
            _totalIntermediateKjKg = 0;
            _totalHeatCapacityKjKg = 0;
            _totalSensibleHeatKjKg = 0;
            _totalHeatOfCombustion = 0;

            // Each pass reads five columns of row i from the physical properties table and adds
            // the percent-weighted value to each total. With C1 at 90 and C2 at 10 and molecular
            // weights a and b, the molecular weight sum is 90a + 10b, and after the division by
            // 100 below it is 0.9a + 0.1b.
            for (int i = 1; i <= 6; i++)
            {
                double compositionMW = ((DBReader)JetDBReader.TechnicalGlobal).GetItemFromTable(DataItem.PhysicalProperties,
                    i, TabTFCOMPONENTS.SortOrder, TabTFCOMPONENTS.MwNumber, QUnitID.Dimensionless_Dimensionless);

                // This column is read as molecular weight times heat of vapourisation, so dividing
                // by the molecular weight gives the per-mass value; a zero molecular weight gives
                // infinity or NaN, as these are doubles.
                double compositionMWTimesHeatOfVapourisation = ((DBReader)JetDBReader.TechnicalGlobal).GetItemFromTable(DataItem.PhysicalProperties,
                    i, TabTFCOMPONENTS.SortOrder, TabTFCOMPONENTS.WatHeatOfVapourisation, QUnitID.Heating_value_mass_kilojoule_per_kilogram);
                double heatOfVapourisation = compositionMWTimesHeatOfVapourisation / compositionMW;

                double sensibleHeatLNG = ((DBReader)JetDBReader.TechnicalGlobal).GetItemFromTable(DataItem.PhysicalProperties,
                    i, TabTFCOMPONENTS.SortOrder, TabTFCOMPONENTS.LngAverageEnthalpy, QUnitID.Heating_value_mass_kilojoule_per_kilogram);
                sensibleHeatLNG *= 1000; // Multiply result by 1000 to transfer to kJ/kg

                double sensibleHeatBelow600 = ((DBReader)JetDBReader.TechnicalGlobal).GetItemFromTable(DataItem.PhysicalProperties,
                    i, TabTFCOMPONENTS.SortOrder, TabTFCOMPONENTS.LngFlameTempN2600F, QUnitID.Heating_value_mass_kilojoule_per_kilogram);

                double enthalpy = ((DBReader)JetDBReader.TechnicalGlobal).GetItemFromTable(DataItem.PhysicalProperties,
                    i, TabTFCOMPONENTS.SortOrder, TabTFCOMPONENTS.EnthalpyHc, QUnitID.Heating_value_mass_kilojoule_per_kilogram);

                _totalCompositionPercent += percentComponents[i - 1];
                _totalCompositionMW += percentComponents[i - 1] * compositionMW;
                // The vapourisation total weights the raw column, while the intermediate total
                // weights the per-mass value from the division above.
                _totalVapourisationHeatKjKg += percentComponents[i - 1] * compositionMWTimesHeatOfVapourisation;
                _totalIntermediateKjKg += percentComponents[i - 1] * heatOfVapourisation;
                _totalHeatCapacityKjKg += percentComponents[i - 1] * sensibleHeatLNG;
                _totalSensibleHeatKjKg += percentComponents[i - 1] * sensibleHeatBelow600;
                _totalHeatOfCombustion = _totalHeatOfCombustion + percentComponents[i - 1] * enthalpy;
            }
            // Dividing by 100 turns the percent-weighted sums into mole-fraction averages;
            // _totalCompositionPercent stays a plain sum of percents.
            _totalCompositionMW /= 100;
            _totalVapourisationHeatKjKg /= 100;
            _totalIntermediateKjKg /= 100;
            _totalHeatCapacityKjKg /= 100;
            _totalSensibleHeatKjKg /= 100;
            _totalHeatOfCombustion = _totalHeatOfCombustion / 100;

            // LNG density from the global database, used both for the export flowrate and, below,
            // for the mass flow behind the duty.
            double DBLNGDensity = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            QValue capacity = _qPropTE.Items(PropertyName.Capacity);
            // Capacity takes the adapter's value on every run and is then read back in cubic
            // metres per day.
            capacity.Parse(_Adapter.CapacityLngM3Day, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            double dCapacity = capacity.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            // Example with density 450 kg/m3 and 1000 m3/d: 0.45 × 1000 × 365.25 = 164362.5, times
            // the factor 134 gives 22024575, and over 1000 gives 22024.575, stored in million
            // standard cubic metres per day.
            double DBREHWorkingCapacity = DBLNGDensity / 1000 * dCapacity * 365.25;
            double DBLNGtoGasConversionFactor = 134.0;
            double DBGasOut = DBLNGtoGasConversionFactor * DBREHWorkingCapacity;
            gasExportFlowrate.Parse(DBGasOut / 1000, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);

            #endregion

            #region Duty
            {
                // Heat duty in kW is the LNG mass flow in kg/s times the sum of the per-mass
                // vapourisation and sensible heat totals in kJ/kg.
                QValue duty = _qPropTE.Items(PropertyName.Duty);
                double density = DBLNGDensity;// kg/m3

                // Cubic metres per day times kg per cubic metre over 86400 seconds gives kg/s:
                // 8640 m3/d at 450 kg/m3 is 45 kg/s, so totals summing to 800 kJ/kg give a duty of
                // 36000 kW.
                double m3PerDayToKgPerSec = capacity.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * density / 86400.0;
                duty.Parse(m3PerDayToKgPerSec * (_totalVapourisationHeatKjKg + _totalSensibleHeatKjKg), QUnitID.Heat_duty_Kilowatts);
            }
            #endregion

            // Terrain is copied from the adapter as an integer code.
            _qPropTE.Items(PropertyName.Terrain).Parse((int)_Adapter.Terrain);
            // Recalculate appends section results to this list in some cases, so these four values
            // then come first in its result.
            return new QValueList(regasProcess, gasExportFlowrate, capacity, _qPropTE.Items(PropertyName.Duty));
        }

        /// <summary>
        /// Maps the onshore database setting, coded 1, 2 or 3, to the enum codes 290, 390 and 490;
        /// the cast truncates the database double to int, and any other value falls back to
        /// OpenRack.
        /// </summary>
        private LngRegasProcessType GetDefaultRegasProcessTypeFromDatabase()
        {
            LngRegasProcessType regasProcessType = LngRegasProcessType.OpenRack;
            switch ((int)((DBReader)JetDBReader.TechnicalOnshore).GetItem(DataItem.ONSHRegasVapourisationRegasProcessType, QUnitID.Dimensionless_Dimensionless))
            {
                case (int)RegasProcessType.OpenRack:
                    regasProcessType = LngRegasProcessType.OpenRack;
                    break;
                case (int)RegasProcessType.SubmergedCombustion:
                    regasProcessType = LngRegasProcessType.SubmergedCombustion;
                    break;
                case (int)RegasProcessType.IntermediateFluid:
                    regasProcessType = LngRegasProcessType.IntermediateFluid;
                    break;
                default:
                    regasProcessType = LngRegasProcessType.OpenRack;
                    break;
            }
            return regasProcessType;
        }

        /// <summary>
        /// Sizes open rack vapourisers and their seawater supply when the flag is true; otherwise
        /// every open rack and seawater output is reset to null. The returned list holds the flag
        /// and the outputs except the spare vapouriser count.
        /// </summary>
        private QValueList CalculateOpenRack(QValue OpenRackEnabled)
        {
            QValue openRackNumberOfVapourisers = _qPropTE.Items(PropertyName.OpenRackNumberOfVapourisers);
            QValue openRackSpareVapourisers = _qPropTE.Items(PropertyName.OpenRackSpareVapourisers);
            QValue openRackDesignDutyPerVapouriser = _qPropTE.Items(PropertyName.OpenRackDesignDutyPerVapouriser);
            QValue openRackWeight = _qPropTE.Items(PropertyName.OpenRackWeight);
            QValue openRackArea = _qPropTE.Items(PropertyName.OpenRackArea);
            QValue seawaterFlowrate = _qPropTE.Items(PropertyName.SeawaterFlowrate);
            QValue seawaterPumpDifferentialPressure = _qPropTE.Items(PropertyName.SeawaterPumpDifferentialPressure);
            QValue seawaterTotalPumpPower = _qPropTE.Items(PropertyName.SeawaterTotalPumpPower);
            QValue numberOfSeawaterPumps = _qPropTE.Items(PropertyName.NumberOfSeawaterPumps);
            QValue designDutyPerSeawaterPump = _qPropTE.Items(PropertyName.DesignDutyPerSeawaterPump);
            QValue seawaterPumpWeight = _qPropTE.Items(PropertyName.SeawaterPumpWeight);
            QValue intakeStationFilterWeight = _qPropTE.Items(PropertyName.IntakeStationFilterWeight);
            QValue seawaterPumpArea = _qPropTE.Items(PropertyName.SeawaterPumpArea);
            QValue capacity = _qPropTE.Items(PropertyName.Capacity);
            if (OpenRackEnabled.ToBoolean())
            {
                #region Types, numbers and duties of vapourisers required
                // Largest capacity in the vapouriser weights table, used as the per-vapouriser
                // capacity in the counts below.
                double DBLNGVapouriserDesignDuty = ((DBReader)JetDBReader.TechnicalGlobal).GetMaxFromTable(DataItem.LNGVaporizerWeights,
                    (int)TabTFLNGVAPORIZERWEIGHTS.OTBLTRACKCAPACITYM3D, (int)TabTFLNGVAPORIZERWEIGHTS.OTBLTRACKCAPACITYM3D, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                double dRequestedCapacity = capacity.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                int numberOfVapourisersRequired = 0;
                double designDutyPerVapouriser = 0;
                // As the chosen process, units are counted so that one fewer than the total
                // carries 100 percent; otherwise they cover half the capacity. With 24000 m3/d and
                // a table maximum of 12000, chosen gives 24000 / 12000 + 1 = 3 units at 100 / 2 =
                // 50 percent each, and not chosen gives 24000 / 2 / 12000 = 1 unit at 50 / 1 = 50
                // percent.
                if (_qPropTE["RegasProcess"].ToInt() == (int)LngRegasProcessType.OpenRack)
                {
                    numberOfVapourisersRequired = Maths.RoundUp(dRequestedCapacity / DBLNGVapouriserDesignDuty + 1);
                    // The floor of 2 keeps the divisor n - 1 below from being zero.
                    if (numberOfVapourisersRequired <= 1)
                        numberOfVapourisersRequired = 2;

                    designDutyPerVapouriser = 100.0 / (numberOfVapourisersRequired - 1);
                }
                else
                {
                    numberOfVapourisersRequired = Maths.RoundUp(dRequestedCapacity / 2 / DBLNGVapouriserDesignDuty);
                    // The floor of 1 keeps the division by the count from being zero, for example
                    // when capacity is zero.
                    if (numberOfVapourisersRequired <= 0)
                        numberOfVapourisersRequired = 1;

                    designDutyPerVapouriser = 50.0 / numberOfVapourisersRequired;
                }

                openRackNumberOfVapourisers.Parse(numberOfVapourisersRequired);
                openRackDesignDutyPerVapouriser.Parse(designDutyPerVapouriser, QUnitID.Dimensionless_Dimensionless);

                //update other values with new designDuty
                numberOfVapourisersRequired = openRackNumberOfVapourisers.ToInt();
                designDutyPerVapouriser = openRackDesignDutyPerVapouriser.ToDouble();
                // Capacity share of one vapouriser, used for the per-unit weight lookup: 50
                // percent of 24000 m3/d is 12000 m3/d.
                double requestedCapacityWa = designDutyPerVapouriser / 100 * _qPropTE["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                #endregion

                #region Weights and Areas
                QValue DBOpenRackWeightCount = _qPropTE["OpenRackWeightCount"];
                // Per-unit skid weight looked up by that capacity in the open rack weight column,
                // with the weight count property passed along; the total weight is this times the
                // unit count.
                double dOpenRackWeight = WeightLookupCalculations.SkidWeightCalculation<TabTFLNGVAPORIZERWEIGHTS>(TechnicalGlobalDatabase, DataItem.LNGVaporizerWeights, requestedCapacityWa,
                    TabTFLNGVAPORIZERWEIGHTS.OTBLTRACKCAPACITYM3D, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, TabTFLNGVAPORIZERWEIGHTS.WEIGHTKG, QUnitID.Mass_Kilograms, DBOpenRackWeightCount);
                openRackWeight.Parse(dOpenRackWeight * numberOfVapourisersRequired, QUnitID.Mass_Kilograms);
                double dVapouriserFootprintRatio = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.VapourisationExportLNGFootprintConversionRatio, QUnitID.Area_per_mass_square_metre_per_tonne);
                // Area is the total weight times the footprint ratio from the database.
                openRackArea.Parse(openRackWeight.ToDouble(QUnitID.Mass_Kilograms) * dVapouriserFootprintRatio, QUnitID.Area_Square_metre);
                #endregion

                #region Seawater pumps
                // Nominal vapouriser heat duty converted from kW to kcal/h with the constant
                // defined at the end of the class.
                double nominalHeatSupplyRate = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGVaporizerHeatDuty, QUnitID.Heat_duty_Kilowatts) * KcalPerHourPerKilowatt;
                double duty = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGVaporizerSeawaterRateForDuty, QUnitID.Mass_flow_Kilograms_per_second);
                // Seawater mass flow is the duty over the product of nominal heat supply and
                // seawater rate, scaled by the installed duty fraction capped at 1. Three units at
                // 50 percent give 1.5, capped to 1, while a single unit at 50 percent gives 0.5
                // and halves the flow.
                double dSeaWaterFlowRateOpenRackPerOf = _qPropTE["Duty"].ToDouble(QUnitID.Heat_duty_Kilowatts) / (nominalHeatSupplyRate * duty) * Math.Min(1, numberOfVapourisersRequired * designDutyPerVapouriser / 100);
                double dFudgeFactorSeawaterRateOpenRack = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGVaporizerFudgeFactorSeaWaterRate, QUnitID.Dimensionless_Dimensionless);

                // The fudge factor is a percentage added on top: a factor of 10 multiplies the
                // flow by 110 / 100 = 1.1.
                double dSeaWaterFlowRateOpenRack = dSeaWaterFlowRateOpenRackPerOf * (100 + dFudgeFactorSeawaterRateOpenRack) / 100;
                double dSeaWaterDensity = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGSeaWaterDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre); // kg/m3

                // Mass flow over seawater density gives the volume flow in cubic metres per
                // second.
                seawaterFlowrate.Parse(dSeaWaterFlowRateOpenRack / dSeaWaterDensity, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
                ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGVaporizerSeaChestPressure, seawaterPumpDifferentialPressure);
                // The database call above writes the sea chest pressure straight into the
                // differential pressure property; here the flow becomes litres per second, and
                // next that pressure read in millimetres of water over 1000 gives metres of head.
                double dSeaWaterFlowRateOpenRackLps = seawaterFlowrate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second) * 1000.0;
                double dVapouriserFudgeFactorPump = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGVaporizerPumpDifferential, QUnitID.Dimensionless_Dimensionless);
                double dSeaChestHeadMetresWater = seawaterPumpDifferentialPressure.ToDouble(QUnitID.Pressure_Millimetres_water) / 1000.0;
                // Pump power in kW is litres per second times metres of head over 36 times the
                // pump factor from the database.
                double dSeaWaterPumpPower = dSeaWaterFlowRateOpenRackLps * dSeaChestHeadMetresWater / (36 * dVapouriserFudgeFactorPump);

                seawaterTotalPumpPower.Parse(dSeaWaterPumpPower, QUnitID.Mechanical_power_Kilowatts);
                // Pump count from total power in MW is power / 5 + 2, truncated by the int cast
                // and never below 2: 12 MW gives 12 / 5 + 2 = 4.4, so 4 pumps.
                numberOfSeawaterPumps.Parse((int)Math.Max(seawaterTotalPumpPower.ToDouble(QUnitID.Mechanical_power_Megawatts) / 5 + 2, 2), QUnitID.Dimensionless_Dimensionless);
                // Percent duty per pump with one fewer than the count carrying 100 percent: 4
                // pumps give Maths.RoundUp of 100 / 3, and Math.Max keeps the divisor at least 1.
                designDutyPerSeawaterPump.Parse(Maths.RoundUp(100.0 / Math.Max(numberOfSeawaterPumps.ToInt() - 1, 1)), QUnitID.Dimensionless_Dimensionless);

                double dOpenRackRequestedCapacity = seawaterTotalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts);
                double dSeaWaterPumps = numberOfSeawaterPumps.ToDouble(QUnitID.Dimensionless_Dimensionless);
                double dOpenRackMaxDesignDuty = designDutyPerSeawaterPump.ToDouble(QUnitID.Dimensionless_Dimensionless);
                double dOpenRackMaxRequestedCapacity = dOpenRackRequestedCapacity * dOpenRackMaxDesignDuty / 100;//i.e the worse case dependinf on level of redundancy
                // Weight and footprint tables are looked up with the power of one pump at its duty
                // share, and the per-pump results are multiplied by the pump count.
                double dSeaWaterPumpWeight = TechnicalGlobalDatabase.GetItemFromTable<TabTFPumpPowerMotor>(DataItem.PumpPowerMotorFactorEvaluated, dOpenRackMaxRequestedCapacity, TabTFPumpPowerMotor.ConvertedPumpPowerKW, QUnitID.Mechanical_power_Kilowatts, TabTFPumpPowerMotor.OTBLPumpWeightKg, QUnitID.Mass_Kilograms);//assumes pumps of equal size
                seawaterPumpWeight.Parse(dSeaWaterPumpWeight * numberOfSeawaterPumps.ToInt(), QUnitID.Mass_Kilograms);

                // Intake station filter weight is a fixed 0.22 fraction of the total seawater pump
                // weight.
                double dIntakeStationFilterWeight= seawaterPumpWeight.ToDouble(QUnitID.Mass_Kilograms) * 0.22;
                intakeStationFilterWeight.Parse(dIntakeStationFilterWeight, QUnitID.Mass_Kilograms);

                double dSeaWaterPumpFootprint = TechnicalGlobalDatabase.GetItemFromTable<TabTFPumpPowerMotor>(DataItem.PumpPowerMotorFactorEvaluated, dOpenRackMaxRequestedCapacity, TabTFPumpPowerMotor.ConvertedPumpPowerKW, QUnitID.Mechanical_power_Kilowatts, TabTFPumpPowerMotor.OTBLPumpFootPrintArea, QUnitID.Area_Square_metre);
                seawaterPumpArea.Parse(dSeaWaterPumpFootprint * dSeaWaterPumps, QUnitID.Area_Square_metre);
                #endregion
            }
            else
            {
                // Resetting every output to null keeps no sizes from an earlier enabled run.
                openRackNumberOfVapourisers.ResetToNull();
                openRackSpareVapourisers.ResetToNull();
                openRackDesignDutyPerVapouriser.ResetToNull();
                openRackWeight.ResetToNull();
                openRackArea.ResetToNull();
                seawaterFlowrate.ResetToNull();
                seawaterPumpDifferentialPressure.ResetToNull();
                seawaterTotalPumpPower.ResetToNull();
                numberOfSeawaterPumps.ResetToNull();
                designDutyPerSeawaterPump.ResetToNull();
                seawaterPumpWeight.ResetToNull();
                intakeStationFilterWeight.ResetToNull();
                seawaterPumpArea.ResetToNull(); 
            }
            return new QValueList(OpenRackEnabled, openRackNumberOfVapourisers, openRackDesignDutyPerVapouriser, openRackArea, 
                openRackWeight, seawaterFlowrate, seawaterPumpDifferentialPressure, seawaterTotalPumpPower, numberOfSeawaterPumps, 
                designDutyPerSeawaterPump, seawaterPumpWeight, intakeStationFilterWeight, seawaterPumpArea);
        }

        /// <summary>
        /// Sizes submerged combustion vapourisers, their fuel gas and combustion air, and then the
        /// air blowers through the gas compression sub-component; when disabled it drops that
        /// sub-component and resets its outputs to null. The result lists the flag and vapouriser
        /// and blower values, followed by whatever CalculateGasCompression returned, which is empty
        /// when disabled.
        /// </summary>
        private QValueList CalculateSubmergedCombustion(QValue SubmergedCombustionEnabled)
        {
            QValue submergedCombustionNumberOfVapourisers = _qPropTE.Items(PropertyName.SubmergedCombustionNumberOfVapourisers);
            QValue submergedCombustionSpareVapourisers = _qPropTE.Items(PropertyName.SubmergedCombustionSpareVapourisers);
            QValue submergedCombustionDesignDutyPerVapouriser = _qPropTE.Items(PropertyName.SubmergedCombustionDesignDutyPerVapouriser);
            QValue submergedCombustionArea = _qPropTE.Items(PropertyName.SubmergedCombustionArea);
            QValue submergedCombustionWeight = _qPropTE.Items(PropertyName.SubmergedCombustionWeight);
            QValue submergedCombustionFuelGasRequirement = _qPropTE.Items(PropertyName.SubmergedCombustionFuelGasRequirement);
            QValue airBlowersSuctionPressure = _qPropTE.Items(PropertyName.AirBlowersSuctionPressure);
            QValue airBlowersDischargePressure = _qPropTE.Items(PropertyName.AirBlowersDischargePressure);
            QValue airBlowersDesignQuantity = _qPropTE.Items(PropertyName.AirBlowersDesignQuantity);
            QValue airBlowersPower = _qPropTE.Items(PropertyName.AirBlowersPower);
            QValue airBlowersWeight = _qPropTE.Items(PropertyName.AirBlowersWeight);
            QValue airBlowersArea = _qPropTE.Items(PropertyName.AirBlowersArea);
            QValue duty = _qPropTE.Items(PropertyName.Duty);

            QValueList gasCompressionValues = new QValueList();

            if (SubmergedCombustionEnabled.ToBoolean())
            {
                #region Types, numbers and duties of vapourisers required
                bool SubmergedCombustion = _qPropTE["RegasProcess"].ToInt() == (int)LngRegasProcessType.SubmergedCombustion;
                // Same table maximum as the open rack section, used here as the per-unit capacity.
                double DBLNGVapouriserDesignDuty = ((DBReader)JetDBReader.TechnicalGlobal).GetMaxFromTable(DataItem.LNGVaporizerWeights,
                    (int)TabTFLNGVAPORIZERWEIGHTS.OTBLTRACKCAPACITYM3D, (int)TabTFLNGVAPORIZERWEIGHTS.OTBLTRACKCAPACITYM3D, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                double dRequestedCapacity = _qPropTE["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

                int iNumberOfVapourisersRequired = 0;
                double dDesignDutyPerVaporiser = 0;
                // Same count rule as open rack: one fewer than the total carries 100 percent when
                // this is the chosen process, otherwise enough units for half the capacity.
                if (SubmergedCombustion)
                {
                    iNumberOfVapourisersRequired = Maths.RoundUp(dRequestedCapacity / DBLNGVapouriserDesignDuty + 1);
                    if (iNumberOfVapourisersRequired <= 1)
                        iNumberOfVapourisersRequired = 2;
                    dDesignDutyPerVaporiser = 100.0 / (iNumberOfVapourisersRequired - 1);
                }
                else
                {
                    iNumberOfVapourisersRequired = Maths.RoundUp(dRequestedCapacity / 2 / DBLNGVapouriserDesignDuty);
                    if (iNumberOfVapourisersRequired <= 0)
                        iNumberOfVapourisersRequired = 1;
                    dDesignDutyPerVaporiser = 50.0 / iNumberOfVapourisersRequired;
                }

                submergedCombustionNumberOfVapourisers.Parse(iNumberOfVapourisersRequired, QUnitID.Dimensionless_Dimensionless);
                submergedCombustionDesignDutyPerVapouriser.Parse(dDesignDutyPerVaporiser, QUnitID.Dimensionless_Dimensionless);

                // CalculateGasCompression later copies these two stored properties into the
                // compressor count and duty, so they must be written before it runs.
                iNumberOfVapourisersRequired = submergedCombustionNumberOfVapourisers.ToInt();
                dDesignDutyPerVaporiser = submergedCombustionDesignDutyPerVapouriser.ToDouble();
                #endregion

                #region Weights and Areas
                // Capacity share of one vapouriser, used for the per-unit lookup in the submerged
                // combustion weight column.
                double dSubmergedCombustionRequestedCapacity = dDesignDutyPerVaporiser / 100 * _qPropTE["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                QValue submergedCombustionWeightCount = _qPropTE["SubmergedCombustionWeightCount"];
                double dSubmergedCombustionWeight = WeightLookupCalculations.SkidWeightCalculation<TabTFLNGVAPORIZERWEIGHTS>(TechnicalGlobalDatabase, DataItem.LNGVaporizerWeights, 
                    dSubmergedCombustionRequestedCapacity, TabTFLNGVAPORIZERWEIGHTS.OTBLTRACKCAPACITYM3D, QUnitID.Liquid_volume_flow_Cubic_metres_per_day,
                    TabTFLNGVAPORIZERWEIGHTS.SUBMERGEDCOMBUSTIONWEIGHTKG, QUnitID.Mass_Kilograms, submergedCombustionWeightCount);

                submergedCombustionWeight.Parse(dSubmergedCombustionWeight * iNumberOfVapourisersRequired, QUnitID.Mass_Kilograms);

                // Footprint uses a submerged combustion ratio from the database, separate from the
                // open rack ratio.
                double dVapouriserFootprintRatio = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGVaporizerSubmergedCombustionFootprintRatio, QUnitID.Area_per_mass_square_metre_per_tonne);
                submergedCombustionArea.Parse(submergedCombustionWeight.ToDouble(QUnitID.Mass_Kilograms) * dVapouriserFootprintRatio, QUnitID.Area_Square_metre);
                #endregion

                #region calculations for Air Blowers
                //Submerged Combustion fuel gas requirement
                double dSubmergedCombustionFuelGasRequiement = duty.ToDouble(QUnitID.Heat_duty_Kilowatts) * Math.Min(1, dDesignDutyPerVaporiser / 100 * iNumberOfVapourisersRequired) / _totalHeatOfCombustion / _totalCompositionMW * 2.20462 * 379.48 * 3600.0 * 24.0 / 1000000;
                submergedCombustionFuelGasRequirement.Parse(dSubmergedCombustionFuelGasRequiement, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                // Converts the fuel gas requirement back with the same factors; the composition
                // molecular weight is multiplied in and divided out again, so it cancels.
                double DBSubmergedCombustionRequirementDryRatio = submergedCombustionFuelGasRequirement.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) / 2.20462 / 3600.0 / 24.0 * _totalCompositionMW / 379.48 * 1000000 / _totalCompositionMW;
                // Weights 2, 4, 6, 8, 10 and 2 applied to C1 to C5 and inerts, summed and divided
                // by 100; a feed of pure C1 gives exactly 2.
                double DBOxygenToCarbonRatio = (_Adapter.C1MolePercent * 2 + _Adapter.C2MolePercent * 4 + _Adapter.C3MolePercent * 6 + _Adapter.C4MolePercent * 8 + _Adapter.C5MolePercent * 10 + _Adapter.InertsMolePercent * 2) / 100.0;
                // The ratio is scaled by 100 / 21 to give the air requirement.
                double DBAirRequirementDryRatio = DBSubmergedCombustionRequirementDryRatio * DBOxygenToCarbonRatio * 100.0 / 21.0;
                double DBExcessFactorSubmergedCombustion = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGVaporizerExcessAirFactor, QUnitID.Dimensionless_Dimensionless);
                // Dividing by the capped fraction and multiplying by the raw fraction leaves the
                // value unchanged below 1 and scales it above: at 0.5 it is divided and multiplied
                // by 0.5, while at 1.5 it is divided by 1 and multiplied by 1.5, after the excess
                // air percentage is added.
                double dFlueGasExitFraction = DBAirRequirementDryRatio * (100.0 + DBExcessFactorSubmergedCombustion) / 100.0 / Math.Min(1, dDesignDutyPerVaporiser / 100 * iNumberOfVapourisersRequired) * dDesignDutyPerVaporiser / 100 * iNumberOfVapourisersRequired;
                // The result times 28.84 is stored as the blower design quantity in kg/h.
                airBlowersDesignQuantity.Parse(dFlueGasExitFraction * 28.84, QUnitID.Mass_flow_Kilograms_per_hour);

                //set default suction and discharge pressure for Air Blower
                QUnitID unitVariable = QUnitID.Pressure_Bars_absolute;
                // Suction is one atmosphere converted to bar absolute, and discharge is set 0.5
                // bar above it.
                double dSuctionPressure = Pressure.AtmospheresToBara.Calculate(1);//atm to bara
                airBlowersSuctionPressure.Parse(dSuctionPressure, unitVariable);
                airBlowersDischargePressure.Parse(airBlowersSuctionPressure.ToDouble(unitVariable) + 0.5, unitVariable);

                // Runs after the vapouriser count and duty are stored above, since the compression
                // step copies them.
                gasCompressionValues = CalculateGasCompression();
                #endregion
            }
            else
            {
                //clear Submerge Combustion components
                _gasCompression = null;
                // The compression sub-component was set to null just above so the next enabled run
                // rebuilds it; every submerged combustion and blower output is reset to null.
                submergedCombustionNumberOfVapourisers.ResetToNull();
                submergedCombustionSpareVapourisers.ResetToNull();
                submergedCombustionDesignDutyPerVapouriser.ResetToNull();
                submergedCombustionArea.ResetToNull();
                submergedCombustionWeight.ResetToNull();
                submergedCombustionFuelGasRequirement.ResetToNull();
                airBlowersDesignQuantity.ResetToNull();
                airBlowersDischargePressure.ResetToNull();
                airBlowersSuctionPressure.ResetToNull();
                airBlowersPower.ResetToNull();
                airBlowersWeight.ResetToNull();
                airBlowersArea.ResetToNull();
            }

            // Blower power and weight reach the caller through the appended compression list;
            // blower area is written to its property but not returned.
            QValueList v = new QValueList(SubmergedCombustionEnabled, submergedCombustionNumberOfVapourisers, submergedCombustionSpareVapourisers,
                submergedCombustionDesignDutyPerVapouriser, submergedCombustionArea, submergedCombustionWeight, submergedCombustionFuelGasRequirement,
                airBlowersDesignQuantity, airBlowersDischargePressure, airBlowersSuctionPressure);
            
            v.Append(gasCompressionValues);
            return v;
        }

        /// <summary>
        /// Sizes intermediate fluid heat exchangers with the same count rule as the vapouriser
        /// sections but a fixed per-unit capacity of 16000 m3/d, then runs the heat exchanger
        /// sub-component for duties, temperatures, weight and footprint.
        /// </summary>
        private QValueList CalculateIntermediateFluid(QValue IntermediateFluidEnabled)
        {
            QValue numberOfHeatExchangers = _qPropTE.Items(PropertyName.NumberOfHeatExchangers);
            QValue spareHeatExchangers = _qPropTE.Items(PropertyName.SpareHeatExchangers);
            QValue designDutyPerHeatExchanger = _qPropTE.Items(PropertyName.DesignDutyPerHeatExchanger);
            QValue heatExchangerDuty = _qPropTE.Items(PropertyName.HeatExchangerDuty);
            QValue heatExchangerMediumInletTemperature = _qPropTE.Items(PropertyName.HeatExchangerMediumInletTemperature);
            QValue heatExchangerMediumOutletTemperature = _qPropTE.Items(PropertyName.HeatExchangerMediumOutletTemperature);
            QValue heatExchangerWeight = _qPropTE.Items(PropertyName.HeatExchangerWeight);
            QValue intermediateFluidArea = _qPropTE.Items(PropertyName.IntermediateFluidArea);
            QValue heatingMediumRequirementDuty = _qPropTE.Items(PropertyName.HeatingMediumRequirementDuty);

            QValueList values = new QValueList();

            if (IntermediateFluidEnabled.ToBoolean())
            {
                #region Types, numbers and duties of heat exchangers required
                bool IntermediateFluid = _qPropTE["RegasProcess"].ToInt() == (int)LngRegasProcessType.IntermediateFluid;
                double dRequestedCapacity = _qPropTE["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                double capacity16000 = 16000.0;

                int totalHeatExchangersRequired = 0;
                double dutyPerHeatExchanger = 0;
                double totalDesignDuty = 0;
                // Example with 32000 m3/d: as the chosen process, 32000 / 16000 + 1 = 3 exchangers
                // at 50 percent and a total design duty of 100; otherwise 32000 / 2 / 16000 = 1
                // exchanger at 50 percent and a total of 50.
                if (IntermediateFluid)
                {
                    totalHeatExchangersRequired = Maths.RoundUp(dRequestedCapacity / capacity16000 + 1);
                    if (totalHeatExchangersRequired <= 1)
                        totalHeatExchangersRequired = 2;

                    // totalDesignDuty is the percent of full duty this section must cover, passed
                    // on to the active-train count in CalculateHeatExchanger.
                    totalDesignDuty = 100;
                    dutyPerHeatExchanger = 100.0 / (totalHeatExchangersRequired - 1);
                }
                else
                {
                    totalHeatExchangersRequired = Maths.RoundUp(dRequestedCapacity / 2 / capacity16000);
                    if (totalHeatExchangersRequired <= 0)
                        totalHeatExchangersRequired = 1;

                    totalDesignDuty = 50;
                    dutyPerHeatExchanger = 50.0 / totalHeatExchangersRequired;
                }

                //update values
                numberOfHeatExchangers.Parse(totalHeatExchangersRequired);
                // Both properties must be stored before CalculateHeatExchanger, which reads
                // DesignDutyPerHeatExchanger for the flow and duty and NumberOfHeatExchangers for
                // the total weight.
                designDutyPerHeatExchanger.Parse(dutyPerHeatExchanger, QUnitID.Dimensionless_Dimensionless);
                #endregion

                #region Weight and Area
                // Area is zeroed before the sub-component runs and then replaced by its foundation
                // area for all trains.
                intermediateFluidArea.Parse(0, QUnitID.Area_Square_metre);
                values = CalculateHeatExchanger(totalDesignDuty);

                //calculate footprint
                double newArea = _heatExchanger.FoundationAream2AllTrains;
                // CalculateHeatExchanger has just set _heatExchanger, so it is not null here.
                intermediateFluidArea.Parse(newArea, QUnitID.Area_Square_metre);
                #endregion
            }
            else
            {
                //clear heat exchanger components
                _heatExchanger = null;
                numberOfHeatExchangers.ResetToNull();
                spareHeatExchangers.ResetToNull();
                designDutyPerHeatExchanger.ResetToNull();
                heatExchangerDuty.ResetToNull();
                heatExchangerMediumInletTemperature.ResetToNull();
                heatExchangerMediumOutletTemperature.ResetToNull();
                heatExchangerWeight.ResetToNull();
                // The area is set to 0 here rather than reset to null like the other outputs.
                intermediateFluidArea.Parse(0, QUnitID.Area_Square_metre);
                heatingMediumRequirementDuty.ResetToNull();
            }
            
            // Flag, count, duty, area and total weight come first, then the heat exchanger
            // results, which are empty when disabled.
            QValueList q = new QValueList(IntermediateFluidEnabled, numberOfHeatExchangers, designDutyPerHeatExchanger, intermediateFluidArea, heatExchangerWeight);
            q.Append(values);
            return q;
        }

        /// <summary>
        /// Sizes gas metering from the export flowrate that CalculateDefaults set, looking up
        /// weight and footprint in the metering weights table by capacity in million standard cubic
        /// feet per day.
        /// </summary>
        private QValueList CalculateGasMetering(QValue GasMeteringEnabled)
        {
            QValue gasMeteringCapacity = _qPropTE.Items(PropertyName.GasMeteringCapacity);
            QValue gasMeteringWeight = _qPropTE.Items(PropertyName.GasMeteringWeight);
            QValue gasMeteringArea = _qPropTE.Items(PropertyName.GasMeteringArea);
            QValue gasMeteringWeightCount = _qPropTE.Items(PropertyName.GasMeteringWeightCount);
            QValue gasMeteringAreaCount = _qPropTE.Items(PropertyName.GasMeteringAreaCount);

            // The flag is written true before it is read, so the sizing branch is the one that
            // runs.
            GasMeteringEnabled.Parse(true);
            if (GasMeteringEnabled.ToBoolean())
            {
                // The export flowrate stored in million standard cubic metres per day is read
                // below in million standard cubic feet per day for both lookups.
                gasMeteringCapacity.Assign(_qPropTE["GasExportFlowrate"]);

                double dGasMeteringWeight = WeightLookupCalculations.SkidWeightCalculation<TabTFMETERINGWEIGHTS>(TechnicalGlobalDatabase, DataItem.GasMeteringWeights, gasMeteringCapacity.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), 
                    TabTFMETERINGWEIGHTS.OTBLMETERINGTRACKCAPACITY, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, TabTFMETERINGWEIGHTS.WEIGHT, QUnitID.Mass_Kilograms, gasMeteringWeightCount);
                gasMeteringWeight.Parse(dGasMeteringWeight, QUnitID.Mass_Kilograms);

                // The same skid lookup returns the footprint when given the footprint column and
                // its own count property.
                double dGasMeteringArea = WeightLookupCalculations.SkidWeightCalculation<TabTFMETERINGWEIGHTS>(TechnicalGlobalDatabase, DataItem.GasMeteringWeights, gasMeteringCapacity.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day),
                    TabTFMETERINGWEIGHTS.OTBLMETERINGTRACKCAPACITY, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, TabTFMETERINGWEIGHTS.FOOTPRINT, QUnitID.Area_Square_metre, gasMeteringAreaCount);
                gasMeteringArea.Parse(dGasMeteringArea, QUnitID.Area_Square_metre);
            }
            else
            {
                gasMeteringCapacity.ResetToNull();
                gasMeteringWeight.ResetToNull();
                gasMeteringArea.ResetToNull();
            }

            // The metering area is written to its property but not returned in this list.
            return new QValueList(GasMeteringEnabled, gasMeteringCapacity, gasMeteringWeight);
        }
        /// <summary>
        /// Runs the gas compression sub-component as the air blower model: created on first use
        /// with export required, configured on every call, with compressor count and duty locked to
        /// the submerged combustion vapouriser values, then run alone; power, weight and area are
        /// copied back. An empty list is returned when ExportGas yields null.
        /// </summary>
        private QValueList CalculateGasCompression()
        {
            // Reservoir pressure and gas molecular weight are copied from the adapter into this
            // component's properties before the sub-component is configured and run.
            _qPropTE["ReservoirPressure"].Parse(_Adapter.ReservoirPressureBara, QUnitID.Pressure_Bars_absolute);
            _qPropTE["GasMW"].Parse(_Adapter.GasMW);

            // Built once and kept across calls; the export flag is set only at creation.
            if (_gasCompression == null)
            {
                VapourisationGasCompressionAdapter a = new VapourisationGasCompressionAdapter(this);
                _gasCompression = new GasCompression("Gas compression", a, false, true);
                ((IQTechnicalEngine)_gasCompression).Properties["ExportRequired"].Parse(true);
            }

            ((IContainerComponent)_gasCompression).CreateConfiguration();

            QValueList values = new QValueList();
            // When this is null nothing is copied back, and the blower power, weight and area
            // properties keep their earlier values.
            QFieldDevComponent expComp = _gasCompression.ExportGas();
            if (expComp != null)
            {
                QProperties compProps = ((IQTechnicalEngine)expComp).Properties;
                // Driver type is set to the integer code 1 on every call.
                compProps["DriverType"].Parse(1);
                // Each locked property is unlocked only for the assignment and locked again, so
                // the compressor count and duty follow the vapouriser count and duty.
                compProps["NumberOfCompressors"].IsLocked = false;
                compProps["NumberOfCompressors"].Assign(_qPropTE["SubmergedCombustionNumberOfVapourisers"]);
                compProps["NumberOfCompressors"].IsLocked = true;
                compProps["DutyPerCompressor"].IsLocked = false;
                compProps["DutyPerCompressor"].Assign(_qPropTE["SubmergedCombustionDesignDutyPerVapouriser"]);
                compProps["DutyPerCompressor"].IsLocked = true;

                // Calculates the sub-component alone; the results are then read from the same
                // property set.
                _gasCompression.CalculateMeOnly();
                QValue QVAirBlowersDesignQuantity = compProps["DesignQuantity"];
                QValue QVAirBlowersSuctionPressure = compProps["SuctionPressure"];
                QValue QVAirBlowersDischargePressure = compProps["DischargePressure"];
                QValue QVAirBlowersPower = compProps["Power"];
                QValue QVAirBlowersNumberOfCompressors = compProps["NumberOfCompressors"];
                QValue QVAirBlowersDesignDutyPerCompressor = compProps["DutyPerCompressor"];
                QValue QVAirBlowersWeight = compProps["CompressorWeight"];
                // Weight, area and power are copied into this component's properties, while the
                // other blower values are only returned.
                _qPropTE["AirBlowersWeight"].Assign(QVAirBlowersWeight);
                QValue QVAirBlowersArea = compProps["Area"];
                _qPropTE["AirBlowersArea"].Assign(QVAirBlowersArea);

                _qPropTE["AirBlowersPower"].Assign(QVAirBlowersPower);
                values = new QValueList(QVAirBlowersDesignQuantity, QVAirBlowersSuctionPressure, QVAirBlowersDischargePressure, QVAirBlowersPower,
                    QVAirBlowersNumberOfCompressors, QVAirBlowersDesignDutyPerCompressor, QVAirBlowersWeight);
            }
            return values;
        }

        /// <summary>
        /// Sets up and runs the heat exchanger sub-component for one intermediate fluid unit,
        /// writing and locking flow, duty, medium data and pressures from the database and this
        /// component, then copies duty, temperatures, weight and heating medium duty back.
        /// totalRequiredDutyPc is 100 or 50, the percent of full duty the active-train count must
        /// cover.
        /// </summary>
        private QValueList CalculateHeatExchanger(double totalRequiredDutyPc)
        {
            if (_heatExchanger == null)
            {
                VapourisationHeatExchangerAdapter a = new VapourisationHeatExchangerAdapter(this);
                _heatExchanger = new HeatExchanger("HeatExchanger", a);
            }

            QProperties hePropTE = ((IQTechnicalEngine)_heatExchanger).Properties;
            // Set on every call, including when an existing sub-component is reused.
            hePropTE["Kettle"].Parse(true);

            QValue QVDuty = hePropTE["Q_s"];
            QValue QVMediumInletTemp = hePropTE["SATTin_s"];
            QValue QVMediumOutletTemp = hePropTE["SATTout_s"];
            QValue QVWeight = hePropTE["Wt_d"];

            QValue QVHeatExchangerType = hePropTE["HeatExchangerSubType"];

            QValue QVMediumFlowRate = hePropTE["W_t"];
            QValue QVMediumInletPressure = hePropTE["Tin_t"];
            QValue QVMediumOutletPressure = hePropTE["Tout_t"];
            QValue QVMediumDensity = hePropTE["Rho_t"];
            QValue QVMediumViscosity = hePropTE["mu_t"];
            QValue QVMediumSpecificHeat = hePropTE["Cp_t"];
            QValue QVLNGInletPressure = hePropTE["P_t"];
            QValue QVPressureDropChange = hePropTE["PressureDropChange"];
            QValue QVInputStreamPressure = hePropTE["InputStreamPressure"];

            //single design
            QVHeatExchangerType.Parse(1);

            // Each input follows the same pattern: unlock, write, lock again.
            QVMediumFlowRate.IsLocked = false;
            double lngDensity_kgm3 = ((DBReader)JetDBReader.TechnicalGlobal).GetItem(DataItem.LNGDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            double capacity = _qPropTE["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            // Density over 1000 times m3/d, then scaled by the per-unit duty percent: 450 kg/m3,
            // 32000 m3/d and 50 percent give 0.45 × 32000 × 0.5 = 7200, stored in cubic metres per
            // hour.
            double flowRate = lngDensity_kgm3 / 1000 * capacity;
            double dutyPerUnit = _qPropTE["DesignDutyPerHeatExchanger"].ToDouble(QUnitID.Dimensionless_Dimensionless);

            QVMediumFlowRate.Parse(flowRate * dutyPerUnit / 100, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
            QVMediumFlowRate.IsLocked = true;

            // These database calls write the values straight into the given properties, which are
            // then locked.
            TechnicalGlobalDatabase.GetItem(DataItem.LNGInternalHeatExchangerWaterInletTemp, QVMediumInletPressure);
            QVMediumInletPressure.IsLocked = true;
            TechnicalGlobalDatabase.GetItem(DataItem.LNGInternalHeatExchangerWaterOutletTemp, QVMediumOutletPressure);
            QVMediumOutletPressure.IsLocked = true;
            QVDuty.IsLocked = false;

            // Per-unit duty is the per-unit percent of the full duty from CalculateDefaults: 50
            // percent of 36000 kW is 18000 kW.
            double designDuty = _qPropTE["DesignDutyPerHeatExchanger"].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100 * _qPropTE["Duty"].ToDouble(QUnitID.Heat_duty_Kilowatts); //use gas duty
            QVDuty.Parse(designDuty, QUnitID.Heat_duty_Kilowatts);
            QVDuty.IsLocked = true;

            TechnicalGlobalDatabase.GetItem(DataItem.LNGDensity, QVMediumDensity);
            QVMediumDensity.IsLocked = true;
            TechnicalGlobalDatabase.GetItem(DataItem.LNGSeaWaterViscosity, QVMediumViscosity);
            QVMediumViscosity.IsLocked = true;
            TechnicalGlobalDatabase.GetItem(DataItem.LNGSeaWaterCp, QVMediumSpecificHeat);
            QVMediumSpecificHeat.IsLocked = true;

            QVLNGInletPressure.IsLocked = false;
            // The reservoir pressure from the adapter is written with the bar gauge design
            // pressure unit.
            QVLNGInletPressure.Parse(_Adapter.ReservoirPressureBara, QUnitID.Design_pressure_Bar_gauge);
            QVLNGInletPressure.IsLocked = true;

            TechnicalGlobalDatabase.GetItem(DataItem.LNGInternalHeatExchangerPressureDropChange, QVPressureDropChange);
            QVPressureDropChange.IsLocked = true;
            QVInputStreamPressure.IsLocked = false;

            QVInputStreamPressure.Parse(_Adapter.ExportPumpOutletPressureBara, QUnitID.Pressure_Bars_absolute);
            QVInputStreamPressure.IsLocked = true;

            // After this run the results are read from the same property objects obtained above.
            _heatExchanger.CalculateMeOnly();
            _qPropTE["HeatExchangerDuty"].Assign(QVDuty);
            _qPropTE["HeatExchangerMediumInletTemperature"].Assign(QVMediumInletTemp);
            _qPropTE["HeatExchangerMediumOutletTemperature"].Assign(QVMediumOutletTemp);
            // Total weight is the per-unit weight from the sub-component times the exchanger count
            // stored by CalculateIntermediateFluid.
            _qPropTE["HeatExchangerWeight"].Parse(QVWeight.ToDouble(QUnitID.Mass_Kilograms) * _qPropTE["NumberOfHeatExchangers"].ToDouble(QUnitID.Dimensionless_Dimensionless), QUnitID.Mass_Kilograms);

            double designedDuty = QVDuty.ToDouble(QUnitID.Heat_duty_Kilowatts);
            int nNumberOfOffered = _qPropTE["NumberOfHeatExchangers"].ToInt();
            // The active-train count comes from the per-unit percent, the number offered and the
            // required total percent; the heating medium duty is the designed per-unit duty times
            // that count.
            int nNumberOfActiveTrans = NumberOfActiveTrains.Calculate(dutyPerUnit, nNumberOfOffered, totalRequiredDutyPc);

            QValue heatingMedRequiredDuty = _qPropTE["HeatingMediumRequirementDuty"];
            heatingMedRequiredDuty.Parse(designedDuty * nNumberOfActiveTrans, QUnitID.Heat_duty_Kilowatts);

            return new QValueList(QVDuty,QVMediumInletTemp, QVMediumOutletTemp, QVWeight, heatingMedRequiredDuty);
        }
        #endregion

        #region IQTechnicalEngine Members

        /// <summary>
        /// Full calculation from defaults through every section.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }
         
        /// <summary>
        /// Exposes the shared property set; the setter replaces it, and later calculations read and
        /// write the new set.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        #endregion

        #region IRecalculable Members
        /// <summary>
        /// Recomputes after one property changes. CalculateDefaults always runs first, with
        /// regasProcessChosen true only for a RegasProcess change; a RegasProcess or Capacity
        /// change then reruns all four sections, and an open rack change appends its section to the
        /// defaults list. The submerged combustion, intermediate fluid and gas metering cases
        /// replace the list with their own section's results, and any other name returns just the
        /// defaults list.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
         {
            QValueList values = null;
            values = CalculateDefaults(ValueToRecalculate.Name == PropertyName.RegasProcess);

            switch (ValueToRecalculate.Name)
            {
                case PropertyName.RegasProcess:
                case PropertyName.Capacity:
                    values.Append(CalculateOpenRack(_qPropTE[PropertyName.OpenRackRequired]));
                    values.Append(CalculateSubmergedCombustion(_qPropTE[PropertyName.SubmergedCombustionRequired]));
                    values.Append(CalculateIntermediateFluid(_qPropTE[PropertyName.IntermediateFluidRequired]));
                    values.Append(CalculateGasMetering(_qPropTE[PropertyName.GasMetering]));
                    break;

                case PropertyName.OpenRackRequired:
                case PropertyName.SeawaterFlowrate:
                case PropertyName.OpenRackDesignDutyPerVapouriser:
                case PropertyName.OpenRackNumberOfVapourisers:
                case PropertyName.OpenRackWeight:
                case PropertyName.SeawaterPumpDifferentialPressure:
                case PropertyName.SeawaterTotalPumpPower:
                case PropertyName.NumberOfSeawaterPumps:
                case PropertyName.DesignDutyPerSeawaterPump:
                case PropertyName.IntakeStationFilterWeight:
                case PropertyName.SeawaterPumpWeight:
                    values.Append(CalculateOpenRack(_qPropTE[PropertyName.OpenRackRequired]));
                    break;

                case PropertyName.SubmergedCombustionRequired:
                case PropertyName.AirBlowersDischargePressure:
                case PropertyName.SubmergedCombustionWeight:
                case PropertyName.AirBlowersSuctionPressure:
                case PropertyName.SubmergedCombustionDesignDutyPerVapouriser:
                case PropertyName.SubmergedCombustionNumberOfVapourisers:
                case PropertyName.SubmergedCombustionFuelGasRequirement:
                case PropertyName.AirBlowersDesignQuantity:
                case PropertyName.AirBlowersPower:
                case PropertyName.AirBlowersNumberOfCompressors:
                case PropertyName.AirBlowersDesignDutyPerCompressor:
                    values = CalculateSubmergedCombustion(_qPropTE.Items(PropertyName.SubmergedCombustionRequired));
                    break;

                case PropertyName.NumberOfHeatExchangers:
                case PropertyName.IntermediateFluidRequired:
                case PropertyName.DesignDutyPerHeatExchanger:
                    values = CalculateIntermediateFluid(_qPropTE.Items(PropertyName.IntermediateFluidRequired));
                    break;

                case PropertyName.GasMetering:
                case PropertyName.GasMeteringCapacity:
                case PropertyName.GasMeteringWeight:
                    values = CalculateGasMetering(_qPropTE.Items(PropertyName.GasMetering));
                    break;
            }
            return values;
        }
        #endregion

        #region IQParentCompConfigurator Members

        /// <summary>
        /// Left empty; sub-component results are read directly in CalculateGasCompression and
        /// CalculateHeatExchanger.
        /// </summary>
        public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Creates a new compression or heat exchanger sub-component with an adapter over this
        /// component for the two LngVapouriserSubComponentType codes, and returns null for any
        /// other code. The new instance goes back to the caller and is not stored in
        /// _gasCompression or _heatExchanger.
        /// </summary>
        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent fdc = null;
            switch (subComponentType)
            {
                case (int)LngVapouriserSubComponentType.LngVapouriserGasCompression:
                    VapourisationGasCompressionAdapter gcAdapter = new VapourisationGasCompressionAdapter(this);
                    fdc = new GasCompression(name, gcAdapter, false, true);
                    break;
                case (int)LngVapouriserSubComponentType.LngVapouriserHeatExchanger:
                    VapourisationHeatExchangerAdapter heAdapter = new VapourisationHeatExchangerAdapter(this);
                    fdc = new HeatExchanger(name, heAdapter);
                    break;
           }
           return fdc;
        }
        void IContainerComponent.RemoveInvalidSubComponentProxies() {}

        public void CreateConfiguration() { } //there are no proxies so no need to create configurations

        #endregion

        /// <summary>
        /// Null until submerged combustion has been calculated as enabled, and again after it is
        /// disabled.
        /// </summary>
        public GasCompression GasCompression
        {
            get { return _gasCompression; }
        }

        /// <summary>
        /// Null until the intermediate fluid section has run enabled, and again after it is
        /// disabled.
        /// </summary>
        public HeatExchanger HeatExchanger
        {
            get { return _heatExchanger; }
        }

        /// <summary>
        /// Property keys; nameof makes each constant's string equal to its own identifier, so they
        /// match the string literals such as Capacity used elsewhere in this class.
        /// </summary>
        public static class PropertyName
        {
            public const string GasExportFlowrate = nameof(GasExportFlowrate);
            public const string Capacity = nameof(Capacity);
            public const string Duty = nameof(Duty);
            public const string OpenRackRequired = nameof(OpenRackRequired);
            public const string SubmergedCombustionRequired = nameof(SubmergedCombustionRequired);
            public const string IntermediateFluidRequired = nameof(IntermediateFluidRequired);
            public const string RegasProcess = nameof(RegasProcess);
            public const string OpenRackWeight = nameof(OpenRackWeight);
            public const string OpenRackWeightCount = nameof(OpenRackWeightCount);
            public const string OpenRackNumberOfVapourisers = nameof(OpenRackNumberOfVapourisers);
            public const string OpenRackSpareVapourisers = nameof(OpenRackSpareVapourisers);
            public const string OpenRackDesignDutyPerVapouriser = nameof(OpenRackDesignDutyPerVapouriser);
            public const string OpenRackArea = nameof(OpenRackArea);
            public const string SeawaterFlowrate = nameof(SeawaterFlowrate);
            public const string SeawaterPumpDifferentialPressure = nameof(SeawaterPumpDifferentialPressure);
            public const string SeawaterTotalPumpPower = nameof(SeawaterTotalPumpPower);
            public const string NumberOfSeawaterPumps = nameof(NumberOfSeawaterPumps);
            public const string DesignDutyPerSeawaterPump = nameof(DesignDutyPerSeawaterPump);
            public const string SeawaterPumpWeight = nameof(SeawaterPumpWeight);
            public const string SeawaterPumpArea = nameof(SeawaterPumpArea);
            public const string IntakeStationFilterWeight = nameof(IntakeStationFilterWeight);
            public const string SubmergedCombustionNumberOfVapourisers = nameof(SubmergedCombustionNumberOfVapourisers);
            public const string SubmergedCombustionSpareVapourisers = nameof(SubmergedCombustionSpareVapourisers);
            public const string SubmergedCombustionDesignDutyPerVapouriser = nameof(SubmergedCombustionDesignDutyPerVapouriser);
            public const string SubmergedCombustionWeight = nameof(SubmergedCombustionWeight);
            public const string SubmergedCombustionWeightCount = nameof(SubmergedCombustionWeightCount);
            public const string SubmergedCombustionFuelGasRequirement = nameof(SubmergedCombustionFuelGasRequirement);
            public const string AirBlowersDesignQuantity = nameof(AirBlowersDesignQuantity);
            public const string AirBlowersSuctionPressure = nameof(AirBlowersSuctionPressure);
            public const string AirBlowersDischargePressure = nameof(AirBlowersDischargePressure);
            public const string AirBlowersPower = nameof(AirBlowersPower);
            public const string AirBlowersNumberOfCompressors = nameof(AirBlowersNumberOfCompressors);
            public const string AirBlowersDesignDutyPerCompressor = nameof(AirBlowersDesignDutyPerCompressor);
            public const string AirBlowersWeight = nameof(AirBlowersWeight);
            public const string AirBlowersArea = nameof(AirBlowersArea);
            public const string SubmergedCombustionArea = nameof(SubmergedCombustionArea);
            public const string NumberOfHeatExchangers = nameof(NumberOfHeatExchangers);
            public const string SpareHeatExchangers = nameof(SpareHeatExchangers);
            public const string DesignDutyPerHeatExchanger = nameof(DesignDutyPerHeatExchanger);
            public const string IntermediateFluidArea = nameof(IntermediateFluidArea);
            public const string GasMetering = nameof(GasMetering);
            public const string GasMeteringCapacity = nameof(GasMeteringCapacity);
            public const string GasMeteringWeight = nameof(GasMeteringWeight);
            public const string GasMeteringArea = nameof(GasMeteringArea);
            public const string GasMeteringWeightCount = nameof(GasMeteringWeightCount);
            public const string GasMeteringAreaCount = nameof(GasMeteringAreaCount);
            public const string DeratingAmbientTemperature = nameof(DeratingAmbientTemperature);
            public const string Elevation = nameof(Elevation);
            public const string ReservoirPressure = nameof(ReservoirPressure);
            public const string GasMW = nameof(GasMW);
            public const string HeatExchangerDuty = nameof(HeatExchangerDuty);
            public const string HeatExchangerMediumInletTemperature = nameof(HeatExchangerMediumInletTemperature);
            public const string HeatExchangerMediumOutletTemperature = nameof(HeatExchangerMediumOutletTemperature);
            public const string HeatExchangerWeight = nameof(HeatExchangerWeight);
            public const string HeatingMediumRequirementDuty = nameof(HeatingMediumRequirementDuty);
            public const string Terrain = nameof(Terrain);
        }

        /// <summary>
        /// Type codes accepted by CreateSubComponent.
        /// </summary>
        public enum LngVapouriserSubComponentType : int
        {
            LngVapouriserGasCompression = 10001,
            LngVapouriserHeatExchanger = 10002,
        }

        /// <summary>Heat duty of one kilowatt in international kilocalories per hour.</summary>
        private const double KcalPerHourPerKilowatt = 859.845;

        /// <summary>
        /// The regas process codes of the onshore technical database, in the order of
        /// LngRegasProcessType.
        /// </summary>
        private enum RegasProcessType
        {
            OpenRack = 1,
            SubmergedCombustion = 2,
            IntermediateFluid = 3
        }

        /// <summary>
        /// Codes stored in the RegasProcess property; CalculateDefaults treats any other stored
        /// integer as no valid process.
        /// </summary>
        public enum LngRegasProcessType : int
        {
            OpenRack = 290,
            SubmergedCombustion = 390,
            IntermediateFluid = 490
        }

        /// <summary>
        /// Key of the water label in UIRegasHeatingMediumTypeEN.
        /// </summary>
        public enum LngRegasHeatingMediumType : int
        {
            Water = 500
        }
    }
}
