/*
 * Models an oil processing train as equipment sub-components held in a sub-project and linked into
 * a chain, plus an optional test separator and side streamlets that join the main chain at mixers.
 * Adapter values are copied into the property bag and turned into inlet and test separator
 * streams. Calculate then picks a concept from adapter flags, regenerates the layout through the
 * concept selector unless it is locked, calculates each item in stream order, and rolls weights,
 * areas, duties and power into the property bag. Navigation mostly walks links: the main stream
 * follows each item's first outbound link from FirstComponent, and a streamlet ends at the item
 * its mixer names as streamlet input. Insert, move, remove and toggle methods relink equipment,
 * and most of them set ComponentLocked so later calculations keep the edited layout; a nested
 * helper turns the equipment into an equipment list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Collections;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Core.Technical.Calculations;


namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Acts as both the technical engine and the container for the oil processing sub-project.
    /// Sub-components are built through the IContainerComponent members and linked in the
    /// sub-project, and their calculated properties are rolled up into this component's property
    /// bag (_qPropTE). Equipment order is defined only by links: the main stream is the chain
    /// reached by following each item's first outbound link from FirstComponent.
    /// </summary>
    public class OilProcessing : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IEquipmentSystem, IRecalculable
    {
        /// <summary>
        /// GetSubComponent compares this against the upper-cased type text, and
        /// FirstProductionSeparator and its siblings pass it in, so it must stay upper case.
        /// </summary>
        private const string _SEPARATOR_TYPE_TEXT = "SEPARATOR";
        /// <summary>
        /// Values are cast to and from int. CreateSubComponent receives them as ints and stores
        /// them in SubComponentSubType, and RemoveInvalidSubComponentProxies is given this enum
        /// type. None has no case in CreateSubComponent, so asking for it yields null.
        /// </summary>
        public enum OilProcessingSubComponentTypes
        {
            Separator = 1,
            HeatExchanger = 2,
            ReboiledStabiliser = 3,
            Dehydrator = 4,
            DesaltingDehydrator = 5,
            Cooler = 6,
            TestSeparator = 7,
            None = 8,
            Mixer = 9
        }

        internal QStream _DesaltWaterInStream;
        /// <summary>
        /// Created once in CreateInputStream and afterwards refreshed in place with CopyStreamData,
        /// so InputStream keeps returning the same object. CanInsertEquipment compares insertion
        /// streams against that object.
        /// </summary>
        internal QStream _InputStream;
        IOilProcessingAdaptor subAdapter;
        /// <summary>
        /// Kept apart from the main stream. FirstComponent skips it, SubProjectCalculateAll
        /// calculates it last, and CreateSubComponent sets it as a side effect when a TestSeparator
        /// is requested.
        /// </summary>
        Separator _testSeparator;
        /// <summary>
        /// Built alongside the inlet stream from the test separator flow, temperature and pressure
        /// properties. It is exposed as TestSeparatorInputStream, which CanInsertEquipment uses to
        /// refuse insertions directly upstream of the test separator.
        /// </summary>
        QStream _testSeparatorStream;
        /// <summary>
        /// Created at the end of each constructor. Calculate and CreateConfiguration ask it to
        /// generate the equipment layout for a concept.
        /// </summary>
        internal OilProcessingConceptSelector _OilProcessingConceptSelector = null;

        /// <summary>
        /// The steps run in a fixed order. SetUpProperties creates every property the later steps
        /// read and write. subAdapter is set before ReadInAdapterValues because that method reads
        /// the well count from it. CreateInputStream then turns the parsed property values into the
        /// inlet and test separator streams.
        /// </summary>
        public OilProcessing(string name, IOilProcessingAdaptor Adap, bool isOffshore, bool isLNGPlant)
            : base(name, new OilProcessingSubProject("Oil Processing SubProject"), Adap)
        {
            // The handler hooked here has an empty body, so sub-project recalculations cause no
            // work in this class.
            this.subProject.SubProjectCalculated += new SubProjectCalculatedEvent(((IContainerComponent)this).SubProjectCalculatedHandler);
            this.SetUpProperties(isOffshore, isLNGPlant);
            this.subAdapter = Adap;
            ReadInAdapterValues();
            CreateInputStream();
            _OilProcessingConceptSelector = new OilProcessingConceptSelector(this.TechnicalGlobalDatabase, this.Adapter.OilField.ToBoolean(), isOffshore);
        }

        //a loading constructor
        public OilProcessing(string name, IOilProcessingAdaptor Adap, bool isOffshore, bool isLNGPlant,bool loading)
            : base(name, new OilProcessingSubProject("Oil Processing SubProject"), Adap)
        {
            // Repeats the first constructor's setup in the same order. The oil-field flag for the
            // concept selector is read through subAdapter, which is assigned just before.
            this.subProject.SubProjectCalculated += new SubProjectCalculatedEvent(((IContainerComponent)this).SubProjectCalculatedHandler);
            this.SetUpProperties(isOffshore, isLNGPlant);
            this.subAdapter = Adap;
            ReadInAdapterValues();
            CreateInputStream();
            _OilProcessingConceptSelector = new OilProcessingConceptSelector(this.TechnicalGlobalDatabase, this.subAdapter.OilField.ToBoolean(), isOffshore);
        }

		/// <summary>
		/// Calculates every item of the main stream in order, following first outbound links via
		/// GetMainProcessingEquipment. The heater feeding the desalting dehydrator is calculated
		/// just before the desalter. Each mixer is calculated once on the main pass and again after
		/// its streamlet equipment, so its second result uses freshly calculated streamlet output.
		/// The test separator is calculated last because it is not on the main chain.
		/// </summary>
		private void SubProjectCalculateAll()
        {
            foreach (QFieldDevSubComponent sub in this.GetMainProcessingEquipment())
            {
                // True only for the desalter of a complete desalting group found by DesaltPresent.
                // DesaltingWaterHeater returns null otherwise, hence the null-conditional call.
                if (this.IsDesaltingDehydrator(sub) == true)
                {
                    this.DesaltingWaterHeater()?.CalculateMeOnly();
                }
                sub.CalculateMeOnly();

                if (sub is OilProcessingMixer mixer)
                {
                    // Streamlet equipment hangs off the mixer and is never reached by the main
                    // walk. It is therefore calculated here, upstream item first, before the mixer
                    // is calculated again.
                    foreach(QFieldDevSubComponent streamletEQ in GetStreamletEquipment(mixer))
                    {
                        streamletEQ.CalculateMeOnly();
                    }
                    mixer.CalculateMeOnly();
                }
            }
            _testSeparator?.CalculateMeOnly();
        }


        /// <summary>
        /// Copies adapter values into the property bag. Inlet pressure, temperature and water rate,
        /// plus the three gas rates, come straight from the adapter. The test separator flows are
        /// the adapter's test rates scaled by 2 divided by the number of production wells. The test
        /// separator temperature and pressure are reset to the inlet values on every call.
        /// </summary>
        private void ReadInAdapterValues()
        {
            // Without an adapter, every property keeps its current value.
            if (this.Adapter == null) { return; }

            this._qPropTE["InletPressure"].Parse(Adapter.ArrivalPressureBar, QUnitID.Pressure_Bars_absolute);
            this._qPropTE["InletTemperature"].Parse(Adapter.ArrivalTemperatureC, QUnitID.Temperature_Degrees_Centigrade);
            this._qPropTE["InletWaterFlow"].Assign(Adapter.WaterRate);
            this._qPropTE["GasInjectionRate"].Assign(Adapter.GasInjectionRate);
            this._qPropTE["GasLiftRate"].Assign(Adapter.GasLiftRate);
            this._qPropTE["GasExportRate"].Assign(Adapter.GasExportRate);

            double productionProportion;
            // The test rates are scaled to two wells' share. For 8 wells and a test oil rate of 40
            // Mbbl/d: 2/8 = 0.25, so Flow becomes 10 Mbbl/d. A zero or negative well count gives
            // 0, so all three test flows become zero instead of dividing by zero.
            var numberOfWells = subAdapter.NumberOfProductionWellsInField;
            if (numberOfWells <= 0)
            {
                productionProportion = 0.0;
            }
            else
            {
                productionProportion = 2.0 / (double) numberOfWells;
            }
     
            this._qPropTE["Flow"].Parse(Adapter.TestSeparatorOilRate_Mbblpd * productionProportion, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            this._qPropTE["TestSepH20Flow"].Parse(Adapter.TestSeparatorWaterRate_Mbblpd * productionProportion, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            this._qPropTE["TestSepGasFlow"].Parse(Adapter.TestSeparatorGasRate_MMscfpd * productionProportion, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            // Any test separator temperature and pressure entered by the user are replaced here
            // each time adapter values are read.
            this._qPropTE["Temperature"].Assign(this._qPropTE["InletTemperature"]);
            this._qPropTE["Pressure"].Assign(this._qPropTE["InletPressure"]);
        }

        /// <summary>
		/// A method that sets the properties of the Oil Processing to default value.
		/// </summary>
		private void SetUpProperties(bool isOffshore, bool isLNGPlant)
        {
            // Offshore takes precedence: when both flags are true, IsLNGPlant is stored as false.
            // The single & is a non-short-circuit AND on bool and gives the same result as &&.
            if (isOffshore & isLNGPlant)
            {
                isLNGPlant = false;
            }

            this._qPropTE.CreateProperty("ConfigurationGenerated", QValueType.Boolean).Parse(false);
            this._qPropTE.CreateProperty("IsOffshore", QValueType.Boolean);
            this._qPropTE.CreateProperty("IsLNGPlant", QValueType.Boolean);

            // Inlet pressure gets a critical-level validator with an inclusive minimum of 1,
            // expressed in atmosphere units.
            QValue inletP = this._qPropTE.CreateProperty("InletPressure", QValueType.Real, QUnitCategoryID.Pressure);
            inletP.DisplayName = "Inlet pressure";
            StaticRangeQValueValidator statRange = new StaticRangeQValueValidator(QUnitID.Pressure_Atmospheres);
            statRange.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Critical, StaticRangeQValueValidator.ComparisonType.Inclusive, 1, "Must be atmospheric pressure (#limit#) or greater");
            inletP.Validator = statRange;

            this._qPropTE.CreateProperty("InletTemperature", QValueType.Real, QUnitCategoryID.Temperature).DisplayName = "Inlet temperature";
            this._qPropTE.CreateProperty("InletOilFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).DisplayName = "Inlet oil flow";
            this._qPropTE.CreateProperty("InletWaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).DisplayName = "Inlet water flow";
            this._qPropTE.CreateProperty("InletGasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow).DisplayName = "Inlet gas flow";
            this._qPropTE.CreateProperty("InletOilDensity", QValueType.Real, QUnitCategoryID.DensityLiquid).DisplayName = "Inlet oil density";
            this._qPropTE.CreateProperty("InletGasMW", QValueType.Real).DisplayName = "Inlet gas MW";
            this._qPropTE.CreateProperty("FFCoolerWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("SATCoolerWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("PHECoolerWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("SATHeaterWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("PHEHeaterWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("SeparationWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("DehydrationWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("SeparationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            this._qPropTE.CreateProperty("HeatingArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            this._qPropTE.CreateProperty("CoolingArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            this._qPropTE.CreateProperty("DehydrationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            this._qPropTE.CreateProperty("DehyTankageArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            this._qPropTE.CreateProperty("DehyTankageVolume", QValueType.Real, QUnitCategoryID.VolumeTank);
            this._qPropTE.CreateProperty("DesalterArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            this._qPropTE.CreateProperty("CoolerDuty", QValueType.Real, QUnitCategoryID.PowerLarge);
            this._qPropTE.CreateProperty("HeaterDuty", QValueType.Real, QUnitCategoryID.PowerLarge);
            this._qPropTE.CreateProperty("ElectricalDuty", QValueType.Real, QUnitCategoryID.PowerSmall);
            this._qPropTE.CreateProperty("StabiliserDuty", QValueType.Real, QUnitCategoryID.PowerLarge);

            QValue prsV = this._qPropTE.CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            prsV.DisplayName = "Test separator pressure";
            // This is the same validator instance as for InletPressure, so both pressures share
            // one minimum of 1 atmosphere.
            prsV.Validator = statRange;

            this._qPropTE.CreateProperty("Temperature", QValueType.Real, QUnitCategoryID.Temperature).DisplayName = "Test separator temperature";
            // Flow, Temperature and Pressure hold the test separator values despite their generic
            // keys. PropertyName maps TestSepFlow, TestSepTemperature and TestSepPressure onto
            // these same keys.
            this._qPropTE.CreateProperty("Flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).DisplayName = "Test separator oil flow";
            this._qPropTE.CreateProperty("TestSepH20Flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).DisplayName = "Test separator water flow";
            this._qPropTE.CreateProperty("TestSepGasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow).DisplayName = "Test separator gas flow";
            this._qPropTE.CreateProperty("TestSepOilDensity", QValueType.Real, QUnitCategoryID.DensityLiquid).DisplayName = "Test separator oil density";
            this._qPropTE.CreateProperty("TestSepGasMW", QValueType.Real).DisplayName = "Test separator gas MW";
            // Counters behind the automatic names Sep n, Heat Ex n and Mixer n that
            // CreateSubComponent hands out.
            this._qPropTE.CreateProperty("SepCount", QValueType.Integer);
            this._qPropTE.CreateProperty("HExCount", QValueType.Integer);
            this._qPropTE.CreateProperty("MixerCount", QValueType.Integer);

            //Concept selection
            QValueEnumOption[] options = new[] { new QValueEnumOption(0, "None"),
                                               new QValueEnumOption(1, "Live export"),
                                               new QValueEnumOption(2, "Partially stabilised"),
                                               new QValueEnumOption(3, "Fully stabilised"),
                                               new QValueEnumOption(4, "Combined gas and condensate"),
                                               new QValueEnumOption(5, "Refinery fully stabilised")
                                              };
            // LastConcept offers 0 for None as well as 1 to 5. Calculate reads its integer back
            // into the concept selector's CurrentConcept.
            this._qPropTE.CreateProperty("LastConcept", options);
            this._qPropTE.CreateProperty("GasExportRate", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            this._qPropTE.CreateProperty("GasLiftRate", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            this._qPropTE.CreateProperty("GasInjectionRate", QValueType.Real, QUnitCategoryID.GasStandardFlow);

            //inlet and outlet info for the Desalter inside the Oil Processing
            this._qPropTE.CreateProperty("DesalterNumberOfTrains", QValueType.Integer);
            // Calculate fills these only while a complete desalting group exists and resets them
            // to null otherwise.
            this._qPropTE.CreateProperty("DesalterCapacityPerTrain", QValueType.Real);
            this._qPropTE.CreateProperty("DesalterDuty", QValueType.Real, QUnitCategoryID.PowerSmall);
            this._qPropTE.CreateProperty("DesalterWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            this._qPropTE.CreateProperty("DesalterPressure", QValueType.Real, QUnitCategoryID.Pressure);
            this._qPropTE.CreateProperty("DesalterTemperatureOut", QValueType.Real, QUnitCategoryID.Temperature);
            this._qPropTE.CreateProperty("WashWaterTemperature", QValueType.Real, QUnitCategoryID.Temperature);

            this._qPropTE["IsOffshore"].Parse(isOffshore);
            this._qPropTE["IsLNGPlant"].Parse(isLNGPlant);
            // The separator and heat exchanger counters start at 0, so the first generated names
            // are Sep 1 and Heat Ex 1.
            this._qPropTE["SepCount"].Parse(0);
            this._qPropTE["HExCount"].Parse(0);
            this._qPropTE.CreateProperty("TotalPower", QValueType.Real, QUnitCategoryID.PowerSmall).Parse(0, QUnitID.Mechanical_power_Megawatts);

            // Insert, move and remove methods, and the removal paths of the toggle methods, set
            // this to true. ConfigurationLocked reads it, so Calculate stops regenerating the
            // layout from the concept unless the enabled state disagrees with whether any
            // equipment exists.
            this._qPropTE.CreateProperty("ComponentLocked", QValueType.Boolean);
            this._qPropTE["ComponentLocked"].Parse(false);

            // SelectedConfiguration offers only 1 to 5. Calculate writes the integer value of the
            // chosen concept into it.
            options = new[] { new QValueEnumOption(1, "Live export"),
                            new QValueEnumOption(2, "Pipeline / partially stabilised"),
                            new QValueEnumOption(3, "Tanker / fully stabilised"),
                            new QValueEnumOption(4, "Combined gas and condensate"),
                            new QValueEnumOption(5, "Refinery / fully stabilised")
                          };

            this._qPropTE.CreateProperty("SelectedConfiguration", options).DisplayName = "Selected configuration";
            this._qPropTE.CreateProperty("UISelectedConfiguration", options).DisplayName = "Product specification";
        }

        #region Input Stream methods

        /// <summary>
        /// Builds the inlet stream from the adapter oil rate and the sum of export, injection and
        /// lift gas rates. Water, temperature and pressure come from the caller.
        /// </summary>
        private QStream GenerateInputStream(double waterFlow_m3s,
                                            double temperature_degC,
                                            double pressure_bara)
        {
            return GenerateInputStream(InputOilFlow_m3s, InputGasFlow_MMScfDay, waterFlow_m3s, temperature_degC, pressure_bara);
        }

        /// <summary>
        /// Converts the rates into the inputs QStream needs. Zero oil gives an empty stream. Oil
        /// below 100 bbl/d is raised to 100, and for an oil field the gas is scaled by the same
        /// factor so the gas-to-oil ratio is kept. A gas field with no gas gets 0.1 MMscf/d. The
        /// ratio passed on is scf of gas per barrel for an oil field, with a floor of 250, and
        /// barrels per million scf for a gas field, with a cap of 4000.
        /// </summary>
        public QStream GenerateInputStream(double oilFlow_m3s,
                                           double gasFlow_MMScfd,
                                           double waterFlow_m3s,
                                           double temperature_degC,
                                           double pressure_bara)
        {
            bool isOilField = this.subAdapter.OilField.ToBoolean();
            double oilGravity = this.subAdapter.OilGravity.ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            double H2SContent = this.subAdapter.H2SContent.ToDouble(QUnitID.Gas_concentration_Parts_per_million);
            double CO2Content = this.subAdapter.CO2Content.ToDouble(QUnitID.Gas_concentration_Percentage);

            double oilFlow_blpd = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Barrels_per_day, oilFlow_m3s);

            // The test uses the original m3/s value. Only an exact zero returns the empty stream;
            // any positive rate, however small, goes through the 100 bbl/d floor.
            if (oilFlow_m3s == 0.0)
            {
                return new QStream();
            }

            // Example for an oil field: 50 bbl/d with 1 MMscf/d becomes 100 bbl/d with 2 MMscf/d
            // (1 × 100/50). The m3/s value is then recomputed from the 100 bbl/d.
            if (oilFlow_blpd < 100.0)
            {
                if (isOilField)
                {
                    gasFlow_MMScfd *= 100.0 / oilFlow_blpd;
                }

                oilFlow_blpd = 100.0;
                oilFlow_m3s = CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Barrels_per_day, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, oilFlow_blpd);
            }

            // For a gas field the gas rate is the divisor below, so a zero or negative rate is
            // replaced by 0.1 MMscf/d. With 100 bbl/d of oil that gives 100/0.1 = 1000, which is
            // under the 4000 cap.
            if (!isOilField && gasFlow_MMScfd <= 0.0)
            {
                gasFlow_MMScfd = 0.1;
            }

            double GOR;
            if (isOilField)
            {
                // Example: 10,000 bbl/d of oil with 1 MMscf/d gives 1e6/10,000 = 100 scf/bbl,
                // which is raised to the floor of 250.
                GOR = gasFlow_MMScfd * 1e6 / oilFlow_blpd;
                GOR = Math.Max(250.0, GOR);
            }
            else
            {
                // Example: 2,000 bbl/d of oil with 0.25 MMscf/d gives 8,000, which is cut to the
                // cap of 4000.
                GOR = oilFlow_blpd / gasFlow_MMScfd;
                GOR = Math.Min(4000.0, GOR);
            }

            // GetGasMolWeight blends the gas molecular weight from the property bag's gas rates.
            // The value 200 is passed to the QStream constructor unchanged.
            return new QStream(temperature_degC,
                pressure_bara,
                oilGravity,
                GetGasMolWeight(),
                H2SContent,
                CO2Content,
                waterFlow_m3s,
                GOR,
                oilFlow_m3s,
                200,
                isOilField);
        }

        /// <summary>
        /// Rebuilds the inlet and test separator streams from the property bag and writes the
        /// streams' own values back. The properties then show what the streams actually carry after
        /// the floors and caps in GenerateInputStream. Inlet oil and gas come from the adapter and
        /// the gas rate properties, not from InletOilFlow and InletGasFlow, which are outputs here.
        /// </summary>
        private void CreateInputStream()
        {
            // The stream object is created once and then overwritten in place, so anyone holding
            // InputStream keeps a live reference.
            if (_InputStream == null)
            {
                _InputStream = new QStream();
            }

            QStream tmpStream = GenerateInputStream(
                this._qPropTE["InletWaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second),
                this._qPropTE["InletTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade),
                this._qPropTE["InletPressure"].ToDouble(QUnitID.Pressure_Bars_absolute));

            this._InputStream.CopyStreamData(tmpStream);
            // Example: an adapter oil rate of 50 bbl/d is stored in InletOilFlow as the 100 bbl/d
            // the stream carries.
            this._qPropTE["InletWaterFlow"].Parse(this._InputStream.WaterVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            this._qPropTE["InletOilFlow"].Parse(this._InputStream.HCVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            this._qPropTE["InletGasFlow"].Parse(this._InputStream.GasStandardVolumeFlowMMSCFperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            this._qPropTE["InletTemperature"].Parse(this._InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            this._qPropTE["InletPressure"].Parse(this._InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
            this._qPropTE["InletOilDensity"].Parse(this._InputStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            this._qPropTE["InletGasMW"].Parse(this._InputStream.GasMW);

            if (this._testSeparatorStream == null)
            {
                this._testSeparatorStream = new QStream();
            }

            // The test separator stream uses the explicit-rate overload. A zero Flow therefore
            // gives an empty stream, and the test properties below are written from that empty
            // stream.
            double OIl = this._qPropTE["Flow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            double Water = this._qPropTE["TestSepH20Flow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            double Gas = this._qPropTE["TestSepGasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double temp = this._qPropTE["Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            double pres = this._qPropTE["Pressure"].ToDouble(QUnitID.Pressure_Bars_absolute);

            tmpStream = GenerateInputStream(
                OIl,
                Gas,
                Water,
                temp,
                pres);

            this._testSeparatorStream.CopyStreamData(tmpStream);

            this._qPropTE["Flow"].Parse(this._testSeparatorStream.HCVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            this._qPropTE["TestSepH20Flow"].Parse(this._testSeparatorStream.WaterVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            this._qPropTE["TestSepGasFlow"].Parse(this._testSeparatorStream.GasStandardVolumeFlowMMSCFperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            this._qPropTE["TestSepOilDensity"].Parse(this._testSeparatorStream.HCDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            this._qPropTE["TestSepGasMW"].Parse(this._testSeparatorStream.GasMW);

            // Wash water temperature is copied from the adapter on every rebuild. It is the only
            // value Recalculate refreshes for a WashWaterTemperature change.
            this._qPropTE["WashWaterTemperature"].Parse(this.Adapter.WaterTemperatureC, QUnitID.Temperature_Degrees_Centigrade);
        }

        /// <summary>
        /// Blends the production gas molecular weight with 18.0, weighted by gas lift's share of
        /// total gas. Example: lift 2, export 6 and injection 2 MMscf/d give a share of 2/10 = 0.2;
        /// with a production weight of 20 the result is 18 × 0.2 + 20 × 0.8 = 19.6. When the three
        /// rates sum to zero or less, the share stays 0 and the production weight is returned.
        /// </summary>
        private double GetGasMolWeight()
        {
            double prodGasMolWeight = this.subAdapter.GasMolWeight.ToDouble();
            double gasExportRate = this._qPropTE["GasExportRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double gasInjectionRate = this._qPropTE["GasInjectionRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double gasLiftRate = this._qPropTE["GasLiftRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double weightedGasLiftProportion = 0;

            double totalGasRate = gasLiftRate + gasExportRate + gasInjectionRate;
            if (totalGasRate > 0)
            {
                weightedGasLiftProportion = gasLiftRate / totalGasRate;
            }

            double GasMolWeight = 18.0 * weightedGasLiftProportion + prodGasMolWeight * (1.0 - weightedGasLiftProportion);

            return GasMolWeight;
        }
        #endregion

        #region Power
        /// <summary>
        /// Sums power over every sub-component in the sub-project, streamlet equipment included,
        /// into TotalPower and ElectricalDuty in MW. Heat exchangers add their all-train electrical
        /// power to both totals. Reboiled stabilisers add duty times trains to the total only.
        /// Electrostatic coalescer dehydrators add trains × transformers × duty to both, and heater
        /// treater dehydrators add duty times trains to both. Other equipment adds nothing.
        /// </summary>
        private void RetrievePower()
        {
            double totalPower = 0;
            double electricalPower = 0;

            foreach (QFieldDevSubComponent component in base.subProject.SubComponents)
            {
                // Every sub-component is cast to IQTechnicalEngine; its properties are read only
                // inside the type branches below.
                QProperties compProp = ((IQTechnicalEngine)component).Properties;
                if (component is HeatExchanger)
                {
                    double hxPower = (component as HeatExchanger).ElectricalPowerMWAllTrains;
                    electricalPower += hxPower;
                    totalPower += hxPower;
                }
                if (component is ReboiledStabiliser)
                {
                    totalPower += compProp["Duty"].ToDouble(QUnitID.Heat_duty_Megawatts) * compProp["NumberOfTrains"].ToInt();
                }
                if (component is Dehydrator)
                {
                    //Only electrostatic coalescers consume electrical power
                    if ((component as Dehydrator).DehydratorType == DehydratorTypes.ElectrostaticCoalescers)
                    {
                        // Example: 2 trains, 3 transformers and a duty of 150 kW give 0.15 MW × 6
                        // = 0.9 MW, added to both totals.
                        int numberOfTrains = compProp["NumberOfTrains"].ToInt();
                        int numberOfTransformers = compProp["NumberOfTransformers"].ToInt();
                        double dehyPower = compProp["Duty"].ToDouble(QUnitID.Heat_duty_Kilowatts);
                        double dehyPowerMW = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Kilowatts, QUnitID.Mechanical_power_Megawatts, dehyPower);
                        totalPower += numberOfTrains * numberOfTransformers * dehyPowerMW;
                        electricalPower += numberOfTrains * numberOfTransformers * dehyPowerMW;
                    }
                    //Heater treaters consume fuel gas power
                    else if ((component as Dehydrator).DehydratorType == DehydratorTypes.HeaterTreaters)
                    {
                        int numberOfTrains = compProp["NumberOfTrains"].ToInt();
                        // Here the duty is read in MW and already multiplied by the train count.
                        double dehyPower = compProp["Duty"].ToDouble(QUnitID.Heat_duty_Megawatts) * numberOfTrains;
                        totalPower += dehyPower;
                        electricalPower += dehyPower;
                    }
                }
            }

            _qPropTE["TotalPower"].Parse(totalPower, QUnitID.Mechanical_power_Megawatts);
            _qPropTE["ElectricalDuty"].Parse(electricalPower, QUnitID.Mechanical_power_Megawatts);
        }
        #endregion

        #region Component Count
        /// <summary>
        /// Each counter is stored in the property bag, incremented and returned, so the first call
        /// gives 1. Removing equipment in this class does not decrement it, so generated names are
        /// not handed out twice.
        /// </summary>
        private int GetNextSeparatorValue()
        {
            int oldValue = this._qPropTE["SepCount"].ToInt();
            oldValue++;
            this._qPropTE["SepCount"].Parse(oldValue);
            return oldValue;
        }

        private int GetNextHeatExValue()
        {
            int oldValue =  this._qPropTE["HExCount"].ToInt();
            oldValue++;
            this._qPropTE["HExCount"].Parse(oldValue);
            return oldValue;
        }

        private int GetNextMixerValue()
        {
            int oldValue = _qPropTE["MixerCount"].ToInt();
            oldValue++;
            _qPropTE["MixerCount"].Parse(oldValue);
            return oldValue;
        }
        #endregion
        /// <summary>
        /// Adds the gas outputs of every stage of separation on the main stream, then those of each
        /// streamlet, mixer by mixer. The first stage's stream is cloned so the running total is
        /// never the stage's own GasOut instance. Later stages are combined with the QStream +
        /// operator. With no stages, an empty stream is returned instead of null.
        /// </summary>
        public QStream GetTotalGasOutput()
        {
            QStream totalOutput = null;
            foreach (IOilProcessingStageOfSeparation oilStage in this.GetMainProcessingEquipment().OfType<IOilProcessingStageOfSeparation>())
            {
                if (totalOutput == null)
                {
                    totalOutput = oilStage.GasOut.Clone();
                }
                else
                {
                    totalOutput = totalOutput + oilStage.GasOut;
                }
            }
            foreach (OilProcessingMixer mixer in this.GetOrderedMixerList())
            {
                foreach (IOilProcessingStageOfSeparation eq in this.GetStreamletEquipment(mixer).OfType<IOilProcessingStageOfSeparation>())
                {
                    if (totalOutput == null)
                    {
                        totalOutput = eq.GasOut.Clone();
                    }
                    else
                    {
                        totalOutput = totalOutput + eq.GasOut;
                    }
                }
            }
            if (totalOutput == null)
            {
                totalOutput = new QStream();
            }
            return totalOutput;
        }
        #region Public Properties

        public QStream InputStream
        {
            get { return _InputStream; }
        }

        public QStream TestSeparatorInputStream
        {
            get { return _testSeparatorStream; }
        }

        public QStream WaterInputStream
        {
            get { return this._DesaltWaterInStream; }
        }

        public bool IsOffshore
        {
            get { return this._qPropTE["IsOffshore"].ToBoolean(); }
        }

        /// <summary>
        /// True when the SelectedConfiguration value itself is locked, when this component's
        /// ComponentLocked flag or IsLocked is set, or when any component of the sub-project
        /// reports locked the same way. The sub-project scan runs only when neither of the first
        /// two holds.
        /// </summary>
        bool ConfigurationLocked
        {
            get
            {
                bool isLocked = _qPropTE["SelectedConfiguration"].IsLocked;
                if (!isLocked)
                {
                    isLocked = IsComponentLocked(this);

                    if (!isLocked)
                    {
                        foreach (QFieldDevComponent qdfc in this.subProject.Components)
                        {
                            if(IsComponentLocked(qdfc))
                            {
                                return true;
                            }
                        }
                    }
                }
                return isLocked;
            }
        }

        /// <summary>
        /// A null ComponentLocked value counts as unlocked, and the component's own IsLocked then
        /// decides. Components that are not technical engines are reported unlocked without
        /// consulting IsLocked.
        /// </summary>
        private bool IsComponentLocked(QFieldDevComponent qfdc)
        {
            bool isLocked = false;
            IQTechnicalEngine iTech = qfdc as IQTechnicalEngine;
            if (iTech != null)
            {
                QValue qv = iTech.Properties["ComponentLocked"];
                if (qv != null)
                {
                    isLocked = qv.ToBoolean();
                }

                if (!isLocked)
                {
                    isLocked = qfdc.IsLocked();
                }
            }
            return isLocked;
        }

        public OilProcessingConceptSelector ConceptSelector
        {
            get { return _OilProcessingConceptSelector; }
        }

        /// <summary>
        /// Replacing the adapter does not rebuild the streams. They change at the next
        /// ReadInAdapterValues and CreateInputStream, which Calculate and Recalculate both run.
        /// </summary>
        public IOilProcessingAdaptor Adapter
        {
            get { return subAdapter; }
            set { subAdapter = value; }
        }

        /// <summary>
        /// Determines if the oil processing is occuring on this platform
        /// </summary>
        public bool IsOilProcessingOccurring
        {
            get { return Adapter.OilProcessingEnabled; }
        }

        /// <summary>
		/// Retrieve the Flare Flowrate on the flare by going through
		/// the Streamlets and retrieving the maximum gas flowrate.
		/// </summary>
		public double FlareFlowrate_MMscfd
        {
            get
            {
                // Walks the main stream by first outbound links from FirstComponent and keeps the
                // largest Gas_StandardFlow among separators. Example: separators at 10, 4 and 1
                // MMscf/d give 10. Streamlet separators are not visited, and with no equipment the
                // result is 0.
                double FlareFlowrate = 0.0;
                QFieldDevSubComponent fdcomp = FirstComponent;

                // Iterate throug the Different Components in Oil Processing
                while (fdcomp != null)
                {
                    if (fdcomp is Separator)
                    {
                        double GasFlow = (fdcomp as IQTechnicalEngine).Properties["Gas_StandardFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                        FlareFlowrate = Math.Max(FlareFlowrate, GasFlow);
                    }

                    // If Outbound links = 0 than last component
                    // Else retrieve next component.
                    if (fdcomp.OutboundLinks.Count == 0)
                    {
                        fdcomp = null;
                        break;
                    }
                    else
                    {
                        fdcomp = fdcomp.OutboundLinks[0] as QFieldDevSubComponent;
                    }
                }

                return FlareFlowrate;
            }
        }

        public double InputOilFlow_m3s
        {
            get
            {
                return Adapter.OilRate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            }
        }

        public double InputGasFlow_MMScfDay
        {
            get
            {
                // These are the same three rates GetGasMolWeight weights by. Their sum is the
                // inlet gas rate before any scaling in GenerateInputStream.
                double gasExportRate = this._qPropTE["GasExportRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double gasInjectionRate = this._qPropTE["GasInjectionRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double gasLiftRate = this._qPropTE["GasLiftRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                return gasLiftRate + gasInjectionRate + gasExportRate;
            }
        }
        #endregion Public Properties

        #region IQTechnicalEngine Members
        QProperties IQTechnicalEngine.Properties
        {
            get { return this._qPropTE; }
            set { this._qPropTE = value; }
        }

        void IQTechnicalEngine.Calculate()
        {
            // Read in Adapter data
            ReadInAdapterValues();
            CreateInputStream();

            //Determine default oil processing configuration
            bool containsOilProcessing = FirstComponent != null;
            // True when processing is enabled but the stream is empty, or disabled while equipment
            // exists. Example: enabled with no equipment gives true ^ false = true, so the layout
            // is regenerated even when locked, and the configuration locks are cleared afterwards.
            bool propertyUpdateRequired = IsOilProcessingOccurring ^ containsOilProcessing;

            if (ConfigurationLocked == false || propertyUpdateRequired == true)
            {
                // The value-level lock on SelectedConfiguration is saved before generation and
                // restored afterwards, unless the enabled state disagreed with the equipment.
                bool lockConfigurationProperty = _qPropTE["SelectedConfiguration"].IsLocked;

                // Adapter flags are checked in a fixed precedence: combined gas and condensate,
                // then fully stabilised, refinery fully stabilised and partially stabilised. Live
                // export is used when none is set.
                OilProcessingConceptSelector.Concepts concept;
                if (Adapter.CombinedGasAndCondensate)
                {
                    concept = OilProcessingConceptSelector.Concepts.CombinedGasAndCondensate;
                }
                else if (Adapter.FullyStabilised)
                {
                    concept = OilProcessingConceptSelector.Concepts.FullyStabilised;
                }
                else if (Adapter.RefineryFullyStabilised)
                {
                    concept = OilProcessingConceptSelector.Concepts.RefineryFullyStabilised;
                }
                else if (Adapter.PartiallyStabilised)
                {
                    concept = OilProcessingConceptSelector.Concepts.PartiallyStabilised;
                }
                else
                {
                    concept = OilProcessingConceptSelector.Concepts.LiveExport;
                }

                //If the plan has changed, store the new plan
                if (((int)concept) != _qPropTE["SelectedConfiguration"].ToInt())
                {
                    _qPropTE["SelectedConfiguration"].Parse((int)concept);
                    // The stored integer is read back into the concept after parsing, so the
                    // concept passed on is the value the property holds.
                    concept = (OilProcessingConceptSelector.Concepts)_qPropTE["SelectedConfiguration"].ToInt();
                }
                
                this._OilProcessingConceptSelector.GenerateConfiguration(this, concept);

                if (propertyUpdateRequired)
                {
                    _qPropTE["SelectedConfiguration"].IsLocked = false;
                    _qPropTE["UISelectedConfiguration"].IsLocked = false;
                }
                else
                {
                    _qPropTE["SelectedConfiguration"].IsLocked = lockConfigurationProperty;
                }
            }
            if (this._OilProcessingConceptSelector == null)
            {
                this._OilProcessingConceptSelector = new OilProcessingConceptSelector(this.TechnicalGlobalDatabase, subAdapter.OilField.ToBoolean(), this.IsOffshore);
            }

            // LastConcept in the property bag overrides the selector's CurrentConcept whenever
            // they differ, so after this the selector follows the property.
            if ((int)this._OilProcessingConceptSelector.CurrentConcept != _qPropTE["LastConcept"].ToInt())
            {
                this._OilProcessingConceptSelector.CurrentConcept = (OilProcessingConceptSelector.Concepts)_qPropTE["LastConcept"].ToInt();
            }

            // NumberOfSeparationStages counts main-stream separators, plus one if any reboiled
            // stabiliser exists. With none, the warning is raised but calculation continues.
            if (NumberOfSeparationStages == 0 && IsOilProcessingOccurring)
            {
                var msg = new QMessageEventArgs(QMessageType.Warning, "There are no stages of separation in Oil Processing. Oil and Gas Processing will give no weights.");
                base.RaiseMessage(msg);
            }

            //Calculate Oil processing svstem
            SubProjectCalculateAll();

            // Accumulators for the roll-up. All weights are summed in kg, areas in m2 and duties
            // in MW before being published. TrainSep and numOfTrains are scratch values reused by
            // each branch.
            double weightCoolHE, weightHeatHE, weightDehyCoolHE, weightDehyHeatHE, weightDesaltHeatHE, weightPHE, weightSep, weightDehy, surface, surfaceInHE, surfaceDehy, dehyTankArea, dehyTankVolume, surfaceHeat, HODuty, HIDuty, stabiliserDuty, numOfTrains, TrainSep, surfaceDesalt;

            weightCoolHE = weightHeatHE = weightDehyCoolHE = weightDehyHeatHE = weightDesaltHeatHE = weightPHE = weightSep = weightDehy = surface = surfaceInHE = surfaceDehy = dehyTankArea = dehyTankVolume = surfaceHeat = HODuty = HIDuty = stabiliserDuty = surfaceDesalt = 0.0;
            numOfTrains = TrainSep = 0;

            // Every sub-component in the sub-project is summed, so streamlet equipment counts, and
            // a test separator added by InsertTestSeparator counts under separation. The type
            // tests are ordered: DesaltingDehydrator is tested before Dehydrator because a
            // desalter is also a Dehydrator and would otherwise fall into the dehydrator branch.
            foreach (QFieldDevSubComponent subCom in base.subProject.SubComponents)
            {
                QProperties prop = (subCom as IQTechnicalEngine).Properties;
                if (subCom is Separator)
                {

                    TrainSep = prop["Col_Weight"].ToDouble(QUnitID.Mass_Kilograms);
                    numOfTrains = prop["NumberOfTrains"].ToInt();
                    // Example: a separator with a column weight of 20,000 kg and 2 trains adds
                    // 40,000 kg to SeparationWeight.
                    weightSep += (numOfTrains * TrainSep);
                    surface += numOfTrains * prop["FoundationArea"].ToDouble(QUnitID.Area_Square_metre);
                }
                else if (subCom is DesaltingDehydrator)
                {
                    // A desalter adds only its foundation area times trains here. Its weight and
                    // duty are taken later, in the DesaltPresent block.
                    double tmpSurfaceDesalt = prop["FoundationArea"].ToDouble(QUnitID.Area_Square_metre);
                    int desaltingDehyTrainCount = prop["NumberOfTrains"].ToInt();
                    double SumTmpSurfaceDesalt = tmpSurfaceDesalt * desaltingDehyTrainCount;
                    surfaceDesalt += SumTmpSurfaceDesalt;

                }
                else if (subCom is Dehydrator)
                {
                    // All dehydrator types add weight times trains to DehydrationWeight. The
                    // switch below then routes area: vessel types add foundation area to
                    // DehydrationArea, tankage types add area and tank volume to the tankage
                    // totals, and any other type adds no area.
                    TrainSep = prop["Weight"].ToDouble(QUnitID.Mass_Kilograms);
                    DehydratorTypes dehyType = (DehydratorTypes)prop["Type"].ToInt();
                    switch (dehyType)
                    {
                        case DehydratorTypes.ElectrostaticCoalescers:
                            TrainSep = prop["Weight"].ToDouble(QUnitID.Mass_Kilograms);
                            numOfTrains = prop["NumberOfTrains"].ToInt();
                            break;
                        case DehydratorTypes.HeaterTreaters:
                            TrainSep = prop["Weight"].ToDouble(QUnitID.Mass_Kilograms);
                            numOfTrains = prop["NumberOfTrains"].ToInt();
                            break;
                        default:
                            TrainSep = prop["Weight"].ToDouble(QUnitID.Mass_Kilograms);
                            numOfTrains = prop["NumberOfTrains"].ToInt();
                            break;
                    }
                    weightDehy += (numOfTrains * TrainSep);

                    switch (dehyType)
                    {
                        case DehydratorTypes.ElectrostaticCoalescers:
                        case DehydratorTypes.MolecularSieves:
                        case DehydratorTypes.HeaterTreaters:
                        case DehydratorTypes.DesaltElectrostaticCoalescers:
                            surfaceDehy += numOfTrains * prop["FoundationArea"].ToDouble(QUnitID.Area_Square_metre);
                            break;

                        case DehydratorTypes.MolecularSieveTankage:
                        case DehydratorTypes.DesaltElectrostaticCoalescerTankage:
                        case DehydratorTypes.HeaterTreaterTankage:
                            {
                                int trainCount = prop["NumberOfTrains"].ToInt();
                                double tmpDehyTankArea = prop["FoundationArea"].ToDouble(QUnitID.Area_Square_metre);
                                dehyTankArea += tmpDehyTankArea * trainCount;

                                double tmpDehyTankVolume = prop["Volume"].ToDouble(QUnitID.Volume_Cubic_metre);
                                dehyTankVolume += tmpDehyTankVolume * trainCount;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (subCom is HeatExchanger)
                {
                    // IsCooler means the exchanger's inlet temperature property is above its
                    // outlet. Cooler weights go by exchanger type: shell-and-tube into
                    // FFCoolerWeight with no duty, fin-fan into SATCoolerWeight with duty, and
                    // plate-and-frame into PHECoolerWeight with duty. All cooler foundation areas
                    // go to CoolingArea.
                    if (IsCooler(subCom as HeatExchanger))
                    {
                        HeatExchanger heatEx;
                        double cooling;
                        heatEx = subCom as HeatExchanger;
                        cooling = prop["Q_s"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        TrainSep = heatEx.DryWeightTeAllTrains * 1000.0; // tonnes, summed in kg

                        switch (heatEx.HxType)
                        {
                            case HeatExchanger.HeatExchangerType.ShellAndTube:
                                weightCoolHE += TrainSep;
                                HIDuty += 0;
                                break;
                            case HeatExchanger.HeatExchangerType.FinFan:
                                weightHeatHE += TrainSep;
                                HIDuty += cooling;
                                break;
                            case HeatExchanger.HeatExchangerType.PlateAndFrame:
                                weightPHE += TrainSep;
                                HIDuty += cooling;
                                break;
                            default:
                                // An exchanger type outside the three cases throws this exception
                                // out of Calculate, so no totals are published.
                                throw new System.ArgumentOutOfRangeException("HxType", (subCom as HeatExchanger).HxType, "Unknown cooler type.");
                        }

                        surfaceHeat += heatEx.FoundationAream2AllTrains;
                    }
                    else
                    {
                        HeatExchanger heatEx;
                        double heating;
                        heatEx = subCom as HeatExchanger;
                        TrainSep = heatEx.DryWeightTeAllTrains * 1000.0; // tonnes, summed in kg

                        // The goto cases make fin-fan and plate-and-frame heaters add their weight
                        // to SATHeaterWeight or PHEHeaterWeight and then run the shell-and-tube
                        // branch. Every heater therefore adds duty to HeaterDuty and area to
                        // HeatingArea, while shell-and-tube heaters add no weight.
                        switch (heatEx.HxType)
                        {
                            case HeatExchanger.HeatExchangerType.FinFan:
                                weightDehyHeatHE += TrainSep;
                                goto case HeatExchanger.HeatExchangerType.ShellAndTube;
                            case HeatExchanger.HeatExchangerType.PlateAndFrame:
                                weightDehyCoolHE += TrainSep;
                                goto case HeatExchanger.HeatExchangerType.ShellAndTube;
                            case HeatExchanger.HeatExchangerType.ShellAndTube:
                                heating = prop["Q_s"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                                HODuty += heating;
                                surfaceInHE += heatEx.FoundationAream2AllTrains;
                                break;
                            default:
                                throw new System.ArgumentOutOfRangeException("HxType", heatEx.HxType, "Unknown heater type");
                        }
                    }
                }
                else if (subCom is ReboiledStabiliser)
                {
                    // A stabiliser is split across totals. Column weight and foundation area go to
                    // the separation totals, reboiler weight to SATHeaterWeight, and duty times
                    // trains to StabiliserDuty.
                    int numberOfTrains = prop["NumberOfTrains"].ToInt();
                    weightSep += numberOfTrains * prop["ColumnWeight"].ToDouble(QUnitID.Mass_Kilograms);
                    weightDehyHeatHE += numberOfTrains * prop["ReboilerWeight"].ToDouble(QUnitID.Mass_Kilograms);
                    stabiliserDuty += numberOfTrains * prop["Duty"].ToDouble(QUnitID.Heat_duty_Megawatts);
                    surface += numberOfTrains * prop["FoundationArea"].ToDouble(QUnitID.Area_Square_metre);

                }
            }

            QProperties propIn = ((IQTechnicalEngine)this).Properties;
            Dehydrator dehydrator = null; 
            DesaltingDehydrator desaltingDehydrator = null;
            HeatExchanger DesaltingWaterHeater = null;

            // Desalter figures are taken only from a complete group found by DesaltPresent: the
            // dehydrator, the desalting dehydrator and the heat exchanger feeding it.
            if (DesaltPresent(out dehydrator, out desaltingDehydrator, out DesaltingWaterHeater))
            {
                double tmpDesaltPressure = desaltingDehydrator.OilStream.Pressure;
                double tmpDesaltTempOut = desaltingDehydrator.OilStream.Temperature;

                QProperties dp = ((IQTechnicalEngine)desaltingDehydrator).Properties;

                TrainSep = dp["Weight"].ToDouble(QUnitID.Mass_Kilograms);
                double tmpDesaltingDehyDuty = dp["Duty"].ToDouble(QUnitID.Heat_duty_Kilowatts);
                int desaltingDehyTrainCount = dp["NumberOfTrains"].ToInt();
                weightDesaltHeatHE = TrainSep * desaltingDehyTrainCount;
                propIn["DesalterNumberOfTrains"].Parse(desaltingDehyTrainCount);
                // Capacity per train is the percentage each train carries: 2 trains give 100/2 =
                // 50.
                propIn["DesalterCapacityPerTrain"].Parse(100.0 / desaltingDehyTrainCount);
                propIn["DesalterDuty"].Parse(tmpDesaltingDehyDuty, QUnitID.Mechanical_power_Kilowatts);
                propIn["DesalterPressure"].Parse(tmpDesaltPressure, QUnitID.Pressure_Bars_absolute);
                propIn["DesalterTemperatureOut"].Parse(tmpDesaltTempOut, QUnitID.Temperature_Degrees_Centigrade);
                propIn["DesalterWeight"].Parse(weightDesaltHeatHE, QUnitID.Mass_Kilograms);
            }
            else
            {
                // Cleared rather than zeroed, so a removed desalting group leaves no stale
                // figures.
                propIn["DesalterNumberOfTrains"].ResetToNull();
                propIn["DesalterCapacityPerTrain"].ResetToNull();
                propIn["DesalterDuty"].ResetToNull();
                propIn["DesalterPressure"].ResetToNull();
                propIn["DesalterTemperatureOut"].ResetToNull();
                propIn["DesalterWeight"].ResetToNull();
            }

            propIn["FFCoolerWeight"].Parse(weightCoolHE, QUnitID.Mass_Kilograms);
            propIn["SATCoolerWeight"].Parse(weightHeatHE, QUnitID.Mass_Kilograms);
            propIn["PHECoolerWeight"].Parse(weightPHE, QUnitID.Mass_Kilograms);
            propIn["SATHeaterWeight"].Parse(weightDehyHeatHE, QUnitID.Mass_Kilograms);
            propIn["PHEHeaterWeight"].Parse(weightDehyCoolHE, QUnitID.Mass_Kilograms);
            propIn["DehydrationWeight"].Parse(weightDehy, QUnitID.Mass_Kilograms);
            propIn["SeparationWeight"].Parse(weightSep, QUnitID.Mass_Kilograms);
            propIn["CoolerDuty"].Parse(HIDuty, QUnitID.Mechanical_power_Megawatts);
            propIn["HeaterDuty"].Parse(HODuty, QUnitID.Mechanical_power_Megawatts);
            propIn["StabiliserDuty"].Parse(stabiliserDuty, QUnitID.Mechanical_power_Megawatts);
            propIn["SeparationArea"].Parse(surface, QUnitID.Area_Square_metre);
            propIn["HeatingArea"].Parse(surfaceInHE, QUnitID.Area_Square_metre);
            propIn["CoolingArea"].Parse(surfaceHeat, QUnitID.Area_Square_metre);
            propIn["DehydrationArea"].Parse(surfaceDehy, QUnitID.Area_Square_metre);
            propIn["DehyTankageArea"].Parse(dehyTankArea, QUnitID.Area_Square_metre);
            propIn["DehyTankageVolume"].Parse(dehyTankVolume, QUnitID.Volume_Cubic_metre);
            propIn["DesalterArea"].Parse(surfaceDesalt, QUnitID.Area_Square_metre);

            // Power is gathered last, after every sub-component has been calculated above.
            this.RetrievePower();
        }


        #endregion


        #region IContainerComponent Members

        void IContainerComponent.CreateConfiguration()
        {
            // Regenerates the layout for the selector's current concept without consulting the
            // adapter or the locks, unlike Calculate.
            this._OilProcessingConceptSelector.GenerateConfiguration(this, this._OilProcessingConceptSelector.CurrentConcept);
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // Only constructs and configures the sub-component; callers add it to the sub-project
            // and link it afterwards. An empty name selects a default: separators, heat exchangers
            // and mixers take the next counter value, others a fixed name. Cooler and
            // HeatExchanger both create a HeatExchanger and share the heat exchanger counter,
            // differing only in SubComponentSubType.
            QFieldDevSubComponent subComponent;
            OilProcessingSubComponentTypes oilProcessSubComponent = (OilProcessingSubComponentTypes)subComponentType;
            switch (oilProcessSubComponent)
            {
                case OilProcessingSubComponentTypes.Cooler:
                    string HeatExName;
                    if (name == "")
                    {
                        HeatExName = "Heat Ex " + Convert.ToString(GetNextHeatExValue());
                    }
                    else
                    {
                        HeatExName = name;
                    }

                    OilProcessingHeatExchangerAdapter ohexAdapter = new OilProcessingHeatExchangerAdapter(this);
                    subComponent = new HeatExchanger(HeatExName, ohexAdapter);
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.Cooler;
                    break;
                case OilProcessingSubComponentTypes.Dehydrator:
                    string dehyName;
                    if (name == "")
                    {
                        dehyName = "Dehy";
                    }
                    else
                    {
                        dehyName = name;
                    }
                    // New dehydrators start as electrostatic coalescers; ToggleDehy overrides the
                    // type from the water cut.
                    subComponent = new Dehydrator(dehyName, DehydratorTypes.ElectrostaticCoalescers, new OilProcessingDehydratorAdapter(this));
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.Dehydrator;
                    break;
                case OilProcessingSubComponentTypes.HeatExchanger:
                    string heatExName;
                    if (name == "")
                    {
                        heatExName = "Heat Ex " + Convert.ToString(GetNextHeatExValue());
                    }
                    else
                    {
                        heatExName = name;
                    }

                    OilProcessingHeatExchangerAdapter ohexAdapter1 = new OilProcessingHeatExchangerAdapter(this);
                    subComponent = new HeatExchanger(heatExName, ohexAdapter1);
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.HeatExchanger;
                    break;
                case OilProcessingSubComponentTypes.ReboiledStabiliser:
                    string revName;
                    if (name == "")
                    {
                        revName = "Reboiler";
                    }
                    else
                    {
                        revName = name;
                    }
                    var reboilerColumnAdapter = new OilProcessingReboiledStabiliserAdapter(this);
                    subComponent = new ReboiledStabiliser(revName, reboilerColumnAdapter);
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.ReboiledStabiliser;
                    break;
                case OilProcessingSubComponentTypes.DesaltingDehydrator:
                    string desaltDehyName;
                    if (name == "")
                    {
                        desaltDehyName = "Desalt Dehy";
                    }
                    else
                    {
                        desaltDehyName = name;
                    }
                    subComponent = new DesaltingDehydrator(desaltDehyName, new OilProcessingDehydratorAdapter(this));
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.DesaltingDehydrator;
                    break;
                case OilProcessingSubComponentTypes.Separator:
                    string sepName;
                    if (name == "")
                    {
                        sepName = "Sep " + GetNextSeparatorValue().ToString();
                    }
                    else
                    {
                        sepName = name;
                    }
                    // The adapter is told which separator it serves before the separator's water
                    // limit is calculated.
                    OilProcessingSeparatorAdapter osepAdapter = new OilProcessingSeparatorAdapter(this);
                    subComponent = new Separator(sepName, osepAdapter);
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.Separator;
                    ((ISeparatorAdapter)osepAdapter).SetChildComponent(subComponent as Separator);
                    (subComponent as IQTechnicalEngine).Properties["SeparatorType"].Parse(4); //3 stage.
                    (subComponent as Separator).CalculateMaxWaterPercentOfHCLeftAfterSeparation();
                    break;
                case OilProcessingSubComponentTypes.TestSeparator:
                    string tsepName;
                    if (name == "")
                    {
                        tsepName = "Sep " + GetNextSeparatorValue().ToString();
                    }
                    else
                    {
                        tsepName = name;
                    }
                    OilProcessingSeparatorAdapter osepAdapter2 = new OilProcessingSeparatorAdapter(this);
                    subComponent = new Separator(tsepName, osepAdapter2);
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.TestSeparator;
                    ((ISeparatorAdapter)osepAdapter2).SetChildComponent(subComponent as Separator);
                    // Storing the new separator here is the side effect InsertTestSeparator relies
                    // on: it ignores this method's return value and reads _testSeparator instead.
                    _testSeparator = subComponent as Separator;
                    subComponent.SubComponentSubType = (int)OilProcessingSubComponentTypes.TestSeparator;
                    (subComponent as IQTechnicalEngine).Properties["SeparatorType"].Parse(4); //3 stage.
                    (subComponent as Separator).CalculateMaxWaterPercentOfHCLeftAfterSeparation();
                    break;
                case OilProcessingSubComponentTypes.Mixer:
                    string mixerName;
                    if (name == "")
                    {
                        mixerName = "Mixer " + Convert.ToString(GetNextMixerValue());
                    }
                    else
                    {
                        mixerName = name;
                    }
                    var oMixerAdapter = new OilProcessingMixerAdapter(this);
                    var mixComp = new OilProcessingMixer(mixerName, oMixerAdapter);
                    // The mixer adapter needs a reference back to its mixer, which exists only
                    // after construction.
                    oMixerAdapter.Mixer = mixComp;
                    mixComp.SubComponentSubType = (int)OilProcessingSubComponentTypes.Mixer;
                    subComponent = mixComp;
                    break;
                // None and any unknown value produce null.
                default:
                    subComponent = null;
                    break;
            }
            return subComponent;
        }

        public void AddSubComponent(QFieldDevSubComponent subComponent)
        {
            //we do not want to take any actions
        }

        public void RemoveSubComponent(QFieldDevSubComponent subComponent)
        {
            //we do not want to take any actions
        }

        public void LinkSubComponents(QFieldDevSubComponent subComponent1, QFieldDevSubComponent subComponent)
        {
            //Add the link
            this.subProject.CreateLink(subComponent1, subComponent);
        }

        public QFieldDevSubComponent GetSubComponent(string scType, int scPosition)
        {
            // Returns the scPosition-th item (1-based) of the requested type, comparing the type
            // text case-insensitively. Separators are searched along single outbound links only,
            // so the search stops at the first item with two outbound links, such as the
            // dehydrator of a desalting group. Heat exchanger and dehydrator searches continue
            // through a two-way branch by following the desalting dehydrator. Reboiled stabiliser
            // and water heater answer only position 1; the test separator ignores the position.
            int Nr = 0;
            QFieldDevSubComponent result = null;
            switch (scType.ToUpper(CultureInfo.InvariantCulture))
            {
                case _SEPARATOR_TYPE_TEXT:
                    QFieldDevSubComponent com = FirstComponent;
                    while (com != null)
                    {

                        if (com is Separator)
                        {
                            result = com;
                            Nr++;
                            // Example: FirstProductionSeparator and SecondProductionSeparator pass
                            // 1 and 2 and get the first and second separators met.
                            if (Nr == scPosition)
                            {
                                return result;
                            }
                        }
                        if (com.OutboundLinks.Count == 1)
                        {
                            com = com.OutboundLinks[0] as QFieldDevSubComponent;
                        }
                        else
                        {
                            com = null;
                        }
                    }
                    break;
                case "HEATEXCHANGER":
                    QFieldDevSubComponent com1 = FirstComponent;
                    while (com1 != null)
                    {

                        if (com1 is HeatExchanger)
                        {
                            result = com1;
                            Nr++;
                            if (Nr == scPosition)
                            {
                                return result;
                            }
                        }

                        if (com1.OutboundLinks.Count == 1)
                        {
                            com1 = com1.OutboundLinks[0] as QFieldDevSubComponent;
                        }
                        else if (com1.OutboundLinks.Count == 2)
                        {
                            if (com1.OutboundLinks[0] is DesaltingDehydrator)
                            {
                                com1 = com1.OutboundLinks[0] as QFieldDevSubComponent;
                            }
                            else if (com1.OutboundLinks[1] is DesaltingDehydrator)
                            {
                                com1 = com1.OutboundLinks[1] as QFieldDevSubComponent;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {
                            com1 = null;
                        }
                    }
                    break;


                case "REBOILEDSTABILISER":
                    if (scPosition == 1)
                    {
                        return FirstReboiler();
                    }
                    break;
                case "DEHYDRATOR":
                    QFieldDevSubComponent com2 = FirstComponent;
                    while (com2 != null)
                    {

                        if (com2 is Dehydrator)
                        {
                            result = com2;
                            Nr++;
                            if (Nr == scPosition)
                            {
                                return result;
                            }
                        }
                        if (com2.OutboundLinks.Count == 1)
                        {
                            com2 = com2.OutboundLinks[0] as QFieldDevSubComponent;
                        }
                        else if (com2.OutboundLinks.Count == 2)
                        {
                            if (com2.OutboundLinks[0] is DesaltingDehydrator)
                            {
                                com2 = com2.OutboundLinks[0] as QFieldDevSubComponent;
                            }
                            else if (com2.OutboundLinks[1] is DesaltingDehydrator)
                            {
                                com2 = com2.OutboundLinks[1] as QFieldDevSubComponent;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {
                            com2 = null;
                        }
                    }
                    break;
                case "WATERHEATER": // If Water Heater is linked after 2nd dehy.
                    if (scPosition != 1)
                    {
                        return null;
                    }

                    Dehydrator tmpDehy;
                    DesaltingDehydrator tmpDesalt;
                    HeatExchanger tmpWHeater;
                    if (DesaltPresent(out tmpDehy, out tmpDesalt, out tmpWHeater) == true)
                    {
                        return tmpWHeater;
                    }
                    else
                    {
                        return null;
                    }
                case "TESTSEPARATOR":
                    return this.TestSeparator;
                default:
                    return null;
            }
            // Reached when a walk ends before the requested position, or for a reboiler position
            // other than 1.
            return null;
        }

        /// <summary>
        /// Since the subproject is recalculated when:
        /// 1) the adapter is accessed for a platform recalculation,
        /// 2) the subproject is updated with a GUI change,
        /// The event handler is redundent - every time it's triggered, the Oilprocessing has recalculated
        /// </summary>
        /// <param name="subComponents"></param>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            base.RemoveInvalidSubComponentProxies(typeof(OilProcessingSubComponentTypes));
        }
        #endregion

        #region Methods used by draw oil processing on QFieldCanvas

        /// <summary>
        /// Setting this does not add the separator to the sub-project; InsertTestSeparator does
        /// that.
        /// </summary>
        public Separator TestSeparator
        {
            get { return _testSeparator; }
            set { _testSeparator = value; }
        }

        /// <summary>
        /// First component in the stream.
        /// This is the first of any stages of separation.
        /// </summary>
        public QFieldDevSubComponent FirstComponent
        {
            get
            {
                // Starts from the first sub-component that is neither the test separator nor
                // streamlet equipment, then walks upstream until an item has no inbound link. At a
                // desalting dehydrator it steps to the first inbound item that is not a heat
                // exchanger, which skips the water heater. At a mixer it follows the main input,
                // and a mixer without one is returned as the start. Elsewhere it follows the first
                // inbound link.
                QFieldDevSubComponent firstSubComponent = null;
                foreach (QFieldDevSubComponent subComponent in this.SubProject.SubComponents)
                {
                    // Streamlet items are skipped because walking upstream from them would end at
                    // the streamlet's source, not at the start of the main stream.
                    if (subComponent != _testSeparator && !IsPartOfStreamlet(subComponent))
                    {
                        firstSubComponent = subComponent;
                        break;
                    }
                }

                if (firstSubComponent == null)
                {
                    return null;
                }
                
                QFieldDevSubComponent processingEquipment = firstSubComponent;
                while (processingEquipment.InboundLinks.Count > 0)
                {
                    if (processingEquipment is DesaltingDehydrator)
                    {
                        // Of the desalter's inbound items, the one that is not a heat exchanger is
                        // the group's first dehydrator.
                        QFieldDevSubComponent inputStreamEquipment = null;
                        foreach (QFieldDevSubComponent equipment in processingEquipment.InboundLinks.OfType<QFieldDevSubComponent>())
                        {
                            if (!(equipment is HeatExchanger))
                            {
                                inputStreamEquipment = equipment;
                                break;
                            }
                        }

                        if (inputStreamEquipment == null)
                        {
                            return null; //this should never happen
                        }

                        processingEquipment = inputStreamEquipment;
                    }
                    else if (processingEquipment is OilProcessingMixer mixer)
                    {
                        QFieldDevSubComponent mainInputEquipment = mixer.MainInputComponent;
                        if (mainInputEquipment == null)
                        {
                            // No mixer main input inserted, so the mixer is the first component
                            return mixer;
                        }
                        processingEquipment = mainInputEquipment;
                    }
                    else
                    {
                        processingEquipment = (QFieldDevSubComponent)processingEquipment.InboundLinks[0];
                    }
                }
                

                return processingEquipment;
            }
        }

        /// <summary>
        /// Count the production stages of separation (all simple separators), 
        /// which may include separators post dehydration, but not the reboiled stabiliser.
        /// </summary>
        public int NumberOfProductionSeparatorStages
        {
            get
            {
                // Counts Separator instances on the main chain only; streamlet separators are not
                // included.
                return this.GetMainProcessingEquipment().OfType<Separator>().Count();
            }
        }

        public int NumberOfSeparationStages
        {
            get
            {
                // A reboiled stabiliser anywhere in the sub-project adds exactly one stage,
                // however many there are.
                int stages = NumberOfProductionSeparatorStages;
                if (ReboilerPresent())
                {
                    stages++;
                }
                return stages;
            }
        }

        public int SeparatorsCount
        {
            get
            {
                // CountOnlineMachines turns each main-stream separator's capacity per train into a
                // machine count, and the counts are summed.
                int numOfMachines = 0;
                foreach (Separator separator in this.GetMainProcessingEquipment().OfType<Separator>())
                {
                    int machinesPerStage = CountOnlineMachines.Calculate(((IOilProcessingStageOfSeparation)separator).CapacityPerTrain);
                    numOfMachines += machinesPerStage;
                }
                return numOfMachines;
            }
        }


        public int DehydratorsCount
        {
            get
            {
                // Adds the machine counts of the first dehydrator on the main chain and of the
                // desalter of a complete desalting group. Either one missing counts as 0.
                int numOfMachines = 0;
                int desaltmachines = 0;
                Dehydrator comp = this.FirstDehy();
                DesaltingDehydrator desalt = this.DesaltingDehy();
                if (comp != null)
                {
                    numOfMachines = DehydratorStageCount(comp);
                }
                if (desalt != null)
                {
                    desaltmachines = DehydratorStageCount(desalt);
                }
                return numOfMachines + desaltmachines;
            }
        }

        private int DehydratorStageCount(Dehydrator dehydrator)
        {
            double capacityPerTrain = ((IQTechnicalEngine)dehydrator).Properties["CapacityPerTrain"].ToDouble();
            return CountOnlineMachines.Calculate(capacityPerTrain);
        }
        #endregion

        #region Oil Processing Equipment Manipulation
        public bool CanInsertEquipment(OilProcessingSubComponentTypes equipmentTypeToInsert, QStream insertionStream, QFieldDevSubComponent equipmentBefore, QFieldDevSubComponent equipmentAfter)
        {
            // Dehydrators, desalters, reboiled stabilisers and test separators fall to the default
            // case and are refused here.
            switch (equipmentTypeToInsert)
            {
                case OilProcessingSubComponentTypes.Separator:
                    return CanInsertSeparator(insertionStream, equipmentBefore, equipmentAfter);
                case OilProcessingSubComponentTypes.HeatExchanger:
                case OilProcessingSubComponentTypes.Cooler:
                    return CanInsertHeatExchanger(insertionStream, equipmentBefore, equipmentAfter);
                case OilProcessingSubComponentTypes.Mixer:
                    return CanInsertMixer(insertionStream, equipmentBefore, equipmentAfter);
                //Dehydrators and the Reboiled stabiliser are not allowed to be inserted by the user
                default:
                    return false;
            }
        }

        private bool CanInsertSeparator(QStream insertionStream, QFieldDevSubComponent equipmentBefore, QFieldDevSubComponent equipmentAfter)
        {
            // Besides the general position rules, a separator cannot follow a dehydrator or
            // reboiled stabiliser. The main stream holds at most 3 separators, and so does each
            // streamlet.
            if (!CanInsertEquipment(insertionStream, equipmentBefore, equipmentAfter))
            {
                return false;
            }

            if ((equipmentBefore is Dehydrator) || (equipmentBefore is ReboiledStabiliser))
            {
                return false;
            }

            //Can only insert a stage before the main processing stream if there are no more than 3 stages on main process
            if (!IsInsertionAtStreamletInletToMixer(insertionStream, equipmentAfter)
                && !IsPartOfStreamlet(equipmentAfter)
                && NumberOfProductionSeparatorStages >= 3)
            {
                // Example: with 3 separators already on the main stream, inserting before a
                // main-stream item is refused. Inserting at a mixer's streamlet inlet is still
                // allowed while that streamlet has fewer than 3 separators. A null equipmentAfter
                // counts as the main stream.
                return false;
            }

            //Can only insert a stage before a streamlet if there are less than 3 stages in that streamlet
            OilProcessingMixer streamletMixer = GetTargetStreamletMixer(insertionStream, equipmentAfter);
            // A null mixer means the insertion joins the main stream, which the check above
            // already covered.
            return streamletMixer == null
                || GetStreamletEquipment(streamletMixer).OfType<Separator>().Count() < 3;
        }

        private bool CanInsertHeatExchanger(QStream insertionStream, QFieldDevSubComponent equipmentBefore, QFieldDevSubComponent equipmentAfter)
        {
            return CanInsertEquipment(insertionStream, equipmentBefore, equipmentAfter);
        }

        private bool CanInsertMixer(QStream insertionStream, QFieldDevSubComponent equipmentBefore, QFieldDevSubComponent equipmentAfter)
        {
            // Mixers go only on the main stream. Inserting one inside a streamlet or at a mixer's
            // streamlet inlet is refused, so streamlets never nest.
            if (!CanInsertEquipment(insertionStream, equipmentBefore, equipmentAfter))
            {
                return false;
            }

            // Can't put a mixer before or after a mixer's inlet point
            if (IsInsertionAtStreamletInletToMixer(insertionStream, equipmentAfter)
                || IsPartOfStreamlet(equipmentAfter))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determine if the equipment can be added in the given position
        /// Assert that the insertionStream is not null
        /// </summary>
        /// <param name="insertionStream"></param>
        /// <param name="equipmentBefore"></param>
        /// <param name="equipmentAfter"></param>
        /// <returns></returns>
        private bool CanInsertEquipment(QStream insertionStream, QFieldDevSubComponent equipmentBefore, QFieldDevSubComponent equipmentAfter)
        {
            // Can always insert at input stream
            if (InputStream == insertionStream)
            {
                return true;
            }

            // Otherwise the stream must be the oil stream of the equipment before, so the
            // insertion point is always that equipment's oil outlet.
            if (equipmentBefore != null
                && OilProcessingEquipmentAdapter.GetOilStream(equipmentBefore) != insertionStream
                )
            {
                return false;
            }

            // Can't insert immediatley upstream of test separator
            if (TestSeparatorInputStream == insertionStream)
            {
                return false;
            }

            // Can't insert equipment between any of the components of the desalting dehydration
            Dehydrator dehy;
            HeatExchanger heatex;
            DesaltingDehydrator desDeh;
            if (DesaltPresent(out dehy, out desDeh, out heatex))
            {
                // Blocks the three positions inside the group: right after the dehydrator, right
                // after the water heater, and right before the water heater.
                if (equipmentBefore == dehy || equipmentBefore == heatex || equipmentAfter == heatex)
                {
                    return false;
                }
            }

            // Can't insert equipment between the test separator and it's input
            if (_testSeparator != null
                && equipmentBefore == _testSeparator)
            {
                return false;
            }

            return true;
        }


        private static bool IsInsertionAtStreamletInletToMixer(QStream insertionStream, QFieldDevSubComponent equipmentAfter)
        {
            // True when the insertion stream is exactly the streamlet input of the mixer that
            // follows.
            OilProcessingMixer mixerAfter = equipmentAfter as OilProcessingMixer;
            return mixerAfter != null && mixerAfter.StreamletInput == insertionStream;
        }

        /// <summary>
        /// The mixer of the streamlet that equipment inserted before equipmentAfter joins: that mixer
        /// itself when the insertion is at its streamlet inlet, else the streamlet equipmentAfter is
        /// part of, or null on the main stream.
        /// </summary>
        private OilProcessingMixer GetTargetStreamletMixer(QStream insertionStream, QFieldDevSubComponent equipmentAfter)
        {
            return IsInsertionAtStreamletInletToMixer(insertionStream, equipmentAfter)
                ? (OilProcessingMixer)equipmentAfter
                : GetStreamletMixer(equipmentAfter);
        }

        ///<summary>
        /// Inserts a new piec of equipment of a specified type in the Oil Processing stream after the specified piece of 'previous' equipment.
        /// 
        /// Calls InsertComponent() with default paramters
        /// </summary>
        public QFieldDevSubComponent InsertComponentAfter(OilProcessingSubComponentTypes componentType, QFieldDevSubComponent previousComponent)
        {
            return InsertComponent(componentType, previousComponent, null, null, "");
        }

        ///<summary>
        /// Inserts a new piec of equipment of a specified type in the Oil Processing stream after the specified piece of 'previous' equipment
        /// 
        /// Calls InsertComponent() with default paramters
        /// </summary>
        public QFieldDevSubComponent InsertComponentAfter(OilProcessingSubComponentTypes componentType, QFieldDevSubComponent previousComponent, string name)
        {
            return InsertComponent(componentType, previousComponent, null, null, name);
        }

        public QFieldDevSubComponent InsertComponent(OilProcessingSubComponentTypes componentType, QFieldDevSubComponent previousComponent, QFieldDevSubComponent nextComponent, QStream insertionStream)
        {
            // An empty name makes CreateSubComponent generate one.
            return InsertComponent(componentType, previousComponent, nextComponent, insertionStream, "");
        }

        /// <summary>
        /// Inserts a new piec of equipment of a specified type in the Oil Processing stream after the specified piece of 'previous' equipment.
        /// Manages flowrates and final connections.
        /// </summary>
        /// <returns></returns>
        public QFieldDevSubComponent InsertComponent(OilProcessingSubComponentTypes componentType, QFieldDevSubComponent previousComponent, QFieldDevSubComponent nextComponent, QStream insertionStream, string name)
        {
            // Creates and adds the sub-component, sets starting values, links it between
            // previousComponent and nextComponent on insertionStream, and marks the layout as
            // user-edited. Starting values are set before linking. A separator's pressure is
            // estimated from the separators of the stream it joins, and a heat exchanger's target
            // outlet is 20 °C above its adapter's inlet temperature at that moment. Types other
            // than separator, heat exchanger and mixer return null without adding anything.
            QFieldDevSubComponent component;
            switch (componentType)
            {
                case OilProcessingSubComponentTypes.Separator:
                    component = ((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.Separator, name);
                    // The streamlet mixer decides which sequence feeds the pressure estimate: that
                    // streamlet's equipment, or the main stream when it is null.
                    var streamletMixer = GetTargetStreamletMixer(insertionStream, nextComponent);

                    if (streamletMixer != null)
                    {
                        SetSeparatorOperatingPressure(component as Separator, previousComponent, GetStreamletEquipment(streamletMixer));
                    }
                    else
                    {
                        SetSeparatorOperatingPressure(component as Separator, previousComponent, GetMainProcessingEquipment());
                    }
                    this.SubProject.AddComponent(component);
                    (component as IQTechnicalEngine).Properties["SeparatorType"].Parse(4); //3 stage.
                    (component as Separator).CalculateMaxWaterPercentOfHCLeftAfterSeparation();
                    break;

                case OilProcessingSubComponentTypes.HeatExchanger:
                    component = ((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.HeatExchanger, name);
                    this.SubProject.AddComponent(component);
                    (component as IQTechnicalEngine).Properties["Tout_t"].Parse((component as HeatExchanger).Adapter.streamIn.Temperature + 20, QUnitID.Temperature_Degrees_Centigrade);
                    break;

                case OilProcessingSubComponentTypes.Mixer:
                    component = ((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.Mixer, name);
                    this.SubProject.AddComponent(component);
                    break;

                default:
                    return null;
            }

            InsertEquipmentIntoProcessingStream(component, previousComponent, nextComponent, insertionStream);

            _qPropTE["ComponentLocked"].Parse(true);

            return component;
        }

        /// <summary>
        /// When inserting at a mixer's streamlet inlet, the new item becomes the mixer's streamlet
        /// input, so GetStreamletMixer and GetStreamletFirstEquipment include it. The old direct
        /// link is removed before the two new links are made. Flash errors are swallowed, so the
        /// new links remain even if the first flash fails.
        /// </summary>
        private void InsertEquipmentIntoProcessingStream(QFieldDevSubComponent equipmentToInsert, QFieldDevSubComponent previousComponent, QFieldDevSubComponent nextComponent, QStream insertionStream)
        {
            // Set mixer input
            OilProcessingMixer nextMixer = nextComponent as OilProcessingMixer;
            if (nextMixer != null && insertionStream == nextMixer.StreamletInput)
            {
                nextMixer.StreamletInputComponent = equipmentToInsert;
            }

            // Remove any previous link - will be the case if N components already existed
            if (previousComponent != null && nextComponent != null)
            {
                // Without this removal, previousComponent would stay linked straight to
                // nextComponent as well as through the new item.
                SubProject.RemoveLink(previousComponent, nextComponent);
            }

            if (previousComponent != null)
            {
                SubProject.CreateLink(previousComponent, equipmentToInsert);
            }
            if (nextComponent != null)
            {
                SubProject.CreateLink(equipmentToInsert, nextComponent);
            }

            try
            {
                if (equipmentToInsert is Separator)
                {
                    (equipmentToInsert as Separator).Flash();
                }
                else if (equipmentToInsert is HeatExchanger)
                {
                    (equipmentToInsert as HeatExchanger).Flash();
                }
            }
            catch
            {
                //Do nothing
            }
        }

        private void SetSeparatorOperatingPressure(Separator separator, QFieldDevSubComponent previousComponent, IEnumerable<QFieldDevComponent> processingStream)
        {
            // Estimates a separator pressure from the separators ahead of the first dehydrator or
            // reboiled stabiliser in the given stream. tmpPrs is the first separator's pressure
            // and tmpPrs2 the last later one's. numberOfPrsVariations is 1 plus the number of
            // separators up to and including previousComponent.
            double prsToSet = 0.0;
            int numberOfPrsVariations = 1;
            int numbOfSep = 0;
            double tmpPrs = 0.0;
            double tmpPrs2 = 0.0;
            bool pastPrev = false;

            foreach (QFieldDevComponent component in processingStream)
            {
                //Stop once a dehy or reboiled stabiliser is added
                if (component is Dehydrator)
                {
                    break;
                }
                else if (component is ReboiledStabiliser)
                {
                    break;
                }
                else if (component is Separator)
                {
                    numbOfSep++;
                    //Get the relevant pressure, but don't count it as a variation
                    if (numbOfSep == 1)
                    {
                        tmpPrs = (component as IQTechnicalEngine).Properties["Design_OpPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                    }
                    else
                    {
                        tmpPrs2 = (component as IQTechnicalEngine).Properties["Design_OpPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                    }

                    if (!pastPrev)
                        numberOfPrsVariations++;
                }


                if (component == previousComponent)
                {
                    pastPrev = true;
                }
            }

            // No separator lies before the insertion point, so the new one goes upstream. Example:
            // one existing separator at 20 bara gives 20/0.4 = 50 bara; two at 40 and 10 bara give
            // 40²/10 = 160 bara.
            if (numberOfPrsVariations == 1)
            {
                if (numbOfSep == 1)
                {
                    prsToSet = tmpPrs / 0.4;
                }
                else if (numbOfSep == 2)
                {
                    prsToSet = Math.Pow(tmpPrs, 2.0) / tmpPrs2;
                }
            }
            else if (numberOfPrsVariations == 2)
            {
                if (numbOfSep == 1)
                {
                    prsToSet = tmpPrs * 0.4;
                }
                else if (numbOfSep == 2)
                {
                    prsToSet = Math.Pow(tmpPrs * tmpPrs2, 0.5);
                }
            }
            else
            {
                // Two or more separators lie up to the insertion point, so the value extrapolates
                // from the last one seen. Example: 40 and 10 bara, with the new stage after the
                // second, give 10²/40 = 2.5 bara.
                prsToSet = Math.Pow(tmpPrs2, 2.0) / tmpPrs;
            }

            (separator as IQTechnicalEngine).Properties["Design_OpPressure"].Parse(prsToSet, QUnitID.Pressure_Bars_absolute);
        }

        public void MoveEquipment(QFieldDevSubComponent equipmentToMove, QFieldDevSubComponent newUpstreamEquipment, QFieldDevSubComponent newDownstreamEquipment, QStream insertionStream)
        {
            // Relinks an existing item at a new position. Its properties, including separator
            // pressure, are kept as they are.
            RemoveEquipmentFromProcessingStream(equipmentToMove);
            InsertEquipmentIntoProcessingStream(equipmentToMove, newUpstreamEquipment, newDownstreamEquipment, insertionStream);

            _qPropTE["ComponentLocked"].Parse(true);
        }


        public bool CanRemoveComponent(QFieldDevSubComponent ComponentToRemove)
        {
            // The test separator can always be removed; any other item with neither inbound nor
            // outbound links is refused. Example: the only item of a one-item stream has no links
            // and cannot be removed.
            if (ComponentToRemove == this._testSeparator)
            {
                return true;
            }

            if (ComponentToRemove.InboundLinks.Count == 0 && ComponentToRemove.OutboundLinks.Count == 0)
            {
                return false;
            }

            return true;
        }

        public bool RemoveComponent(QFieldDevSubComponent ComponentToRemove)
        {
            // Grouped equipment is removed through its toggle: a standalone first dehydrator via
            // ToggleDehy, any part of a desalting group via ToggleDesalt, and the reboiled
            // stabiliser via ToggleReboiler. A mixer first has its streamlet equipment removed one
            // by one. Other items are unlinked, bridged and dropped from the sub-project, and
            // every path returns true.
            if (_testSeparator != null && ComponentToRemove == _testSeparator)
            {
                return RemoveTestSeparator();
            }
            else if (CanRemoveComponent(ComponentToRemove))
            {
                Dehydrator tempDehy = null;
                Dehydrator firstDehydrator;
                DesaltingDehydrator desaltingDehydrator;
                HeatExchanger desaltingWaterHeater;
                // tempDehy stays null while a desalting group exists, so its dehydrator is handled
                // by the group branch below. When no group exists, DesaltPresent returns null outs
                // and the group branch cannot match.
                if (!DesaltPresent(out firstDehydrator, out desaltingDehydrator, out desaltingWaterHeater))
                {
                    tempDehy = FirstDehy();
                }
                if (ComponentToRemove == tempDehy)
                {
                    ToggleDehy();
                    return true;
                }
                else if (ComponentToRemove == firstDehydrator ||
                    ComponentToRemove == desaltingDehydrator ||
                    ComponentToRemove == desaltingWaterHeater)
                {
                    ToggleDesalt();
                    return true;
                }
                else if (ComponentToRemove == Reboiler())
                {
                    ToggleReboiler();
                    return true;
                }

                var mixer = ComponentToRemove as OilProcessingMixer;
                if (mixer != null)
                {
                    // The streamlet is copied to a list first because each removal relinks the
                    // equipment the lazy iterator is walking.
                    var streamletEquipment = GetStreamletEquipment(mixer).ToList();
                    foreach (QFieldDevSubComponent equipment in streamletEquipment)
                    {
                        RemoveComponent(equipment);
                    }
                }

                RemoveEquipmentFromProcessingStream(ComponentToRemove);
                this.SubProject.RemoveComponent(ComponentToRemove);
            }

            _qPropTE["ComponentLocked"].Parse(true);

            return true;
        }

        private void RemoveEquipmentFromProcessingStream(QFieldDevSubComponent equipmentToRemove)
        {
            // Detaches an item and bridges its neighbours. For a mixer, upstream means its main
            // input, not its streamlet input. If the item is the streamlet input of the downstream
            // mixer, the item upstream of it takes that role, or null when there is none. Only the
            // first inbound and first outbound links are considered.
            QFieldDevSubComponent upstreamEquipment = null; //inbound
            QFieldDevSubComponent downstreamEquipment = null; //output

            if (equipmentToRemove.InboundLinks.Count > 0)
            {
                OilProcessingMixer mixer = equipmentToRemove as OilProcessingMixer;
                if (mixer != null)
                {
                    upstreamEquipment = mixer.MainInputComponent;
                }
                else
                {
                    upstreamEquipment = equipmentToRemove.InboundLinks[0] as QFieldDevSubComponent;
                }
            }

            if (equipmentToRemove.OutboundLinks.Count > 0)
            {
                downstreamEquipment = equipmentToRemove.OutboundLinks[0] as QFieldDevSubComponent;
                var mixer = downstreamEquipment as OilProcessingMixer;
                if (mixer != null)
                {
                    if (mixer.StreamletInputComponent == equipmentToRemove)
                    {
                        // The input to the streamlet is being removed, so set the upstream equipment
                        // as the new streamlet input
                        mixer.StreamletInputComponent = upstreamEquipment;
                    }
                }
            }

            // Remove equipment links
            if (upstreamEquipment != null)
            {
                SubProject.RemoveLink(upstreamEquipment, equipmentToRemove);
            }
            if (downstreamEquipment != null)
            {
                SubProject.RemoveLink(equipmentToRemove, downstreamEquipment);
            }

            // Add link from up to down stream equipment if both existed
            if (upstreamEquipment != null && downstreamEquipment != null)
            {
                SubProject.CreateLink(upstreamEquipment, downstreamEquipment);
            }
        }

        #endregion

        #region Test Separator Control

        public Separator InsertTestSeparator()
        {
            // Creates the test separator once; later calls only recalculate it. Its operating
            // pressure starts at the first production separator's pressure, or 35 bara when there
            // are no separators.
            if (_testSeparator == null)
            {
                ((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.TestSeparator, "Test Sep");
                this.subProject.AddComponent(_testSeparator);
                (_testSeparator as IQTechnicalEngine).Properties["SeparatorType"].Parse(4); //3 stage.
                _testSeparator.CalculateMaxWaterPercentOfHCLeftAfterSeparation();

                // Set pressure to first stage pressure if any separators are present
                if (FirstProductionSeparator() != null)
                {
                    (_testSeparator as IQTechnicalEngine).Properties["Design_OpPressure"].Assign((FirstProductionSeparator() as IQTechnicalEngine).Properties["Design_OpPressure"]);
                }
                else
                {
                    (_testSeparator as IQTechnicalEngine).Properties["Design_OpPressure"].Parse(35, QUnitID.Pressure_Bars_absolute);
                }
            }

            _qPropTE["ComponentLocked"].Parse(true);

            // Runs on every call, including when the test separator already existed.
            _testSeparator.Calculate();
            
            return _testSeparator;
        }

        public bool RemoveTestSeparator()
        {
            // With no test separator present, only the lock is set.
            if (_testSeparator != null)
            {
                this.subProject.RemoveComponent(_testSeparator);
                _testSeparator = null;
            }

            _qPropTE["ComponentLocked"].Parse(true);
           
            return true;
        }

        #endregion

        #region Methods that return Specific Equipment

        public void ClearAllSubComponents()
        {
            // The name counters are not reset, so generated names keep counting after a clear.
            this.subProject.Clear();
            _testSeparator = null; //not in subproject so Clear doesn't affect
        }

        /// <summary>
        /// Find the first stage of separation after inlet
        /// </summary>
        /// <returns></returns>
        public Separator FirstProductionSeparator()
        {
            // Uses GetSubComponent's separator walk, which stops at the first item with more than
            // one outbound link.
            return GetSubComponent(_SEPARATOR_TYPE_TEXT, 1) as Separator;
        }

        /// <summary>
        /// Find the first stage of separation after inlet
        /// </summary>
        /// <returns></returns>
        public IOilProcessingStageOfSeparation FirstSeparationStage()
        {
            // Unlike FirstProductionSeparator, this counts any IOilProcessingStageOfSeparation on
            // the main stream.
            return GetNthStageOfSeparation(1);
        }

        /// <summary>
        /// Find the second stage of separation - if exists
        /// </summary>
        /// <returns></returns>
        public Separator SecondProductionSeparator()
        {
            return GetSubComponent(_SEPARATOR_TYPE_TEXT, 2) as Separator;
        }

        /// <summary>
        /// Find the second stage of separation - if exists
        /// </summary>
        /// <returns></returns>
        public IOilProcessingStageOfSeparation SecondSeparationStage()
        {
            return GetNthStageOfSeparation(2);
        }

        /// <summary>
        /// Find the third stage of separation - if exists
        /// </summary>
        /// <returns></returns>
        public Separator ThirdProductionSeparator()
        {
            return GetSubComponent(_SEPARATOR_TYPE_TEXT, 3) as Separator;
        }

        /// <summary>
        /// Find the third stage of separation - if exists
        /// </summary>
        /// <returns></returns>
        public IOilProcessingStageOfSeparation ThirdSeparationStage()
        {
            return GetNthStageOfSeparation(3);
        }

        public IOilProcessingStageOfSeparation FourthSeparationStage()
        {
            return GetNthStageOfSeparation(4);
        }

        public double FirstSeparationStageCapacityPerTrain()
        {
            var separator = GetNthStageOfSeparation(1);
            // Zero capacity, and below zero trains, are returned when no first stage exists.
            return separator == null ? 0.0 : separator.CapacityPerTrain;
        }

        public int FirstSeparationStageNumberOfTrains()
        {
            var separator = GetNthStageOfSeparation(1);
            return separator == null ? 0 : separator.NumberOfTrains;
        }

        private IOilProcessingStageOfSeparation GetNthStageOfSeparation(int nthStage)
        {
            // nth stage of separation, where 1=first stage, 2=second stage, etc.
            if (nthStage < 1 || nthStage > 4)
            {
                throw new ArgumentOutOfRangeException("nthStage", nthStage, "Only 1-4 stages of separation supported");
            }
            return GetMainProcessingEquipment().OfType<IOilProcessingStageOfSeparation>().ElementAtOrDefault(nthStage - 1);
        }

        public HeatExchanger[] GetHeatExchangers()
        {
            // Collects heat exchangers along first outbound links from FirstComponent; streamlet
            // exchangers are not included.
            List<HeatExchanger> heatExchangers = new List<HeatExchanger>();

            QFieldDevSubComponent processingEquipment = FirstComponent;

            while (processingEquipment != null)
            {
                HeatExchanger heatex = processingEquipment as HeatExchanger;
                if (heatex != null)
                {
                    heatExchangers.Add(heatex);
                }

                if (processingEquipment.OutboundLinks.Count > 0)
                {
                    processingEquipment = (QFieldDevSubComponent)processingEquipment.OutboundLinks[0];
                }
                else
                {
                    processingEquipment = null;
                }
            }

            return heatExchangers.ToArray();
        }

        public bool IsProducingWater
        {
            get
            {
                // True when the first dehydrator reports producing water, or when the first
                // production separator or any Separator after it on the first-link chain is
                // three-phase. With no first production separator, only the dehydrator result
                // counts.
                bool producingWater = IsDehydrationProducingWater;
                if (!producingWater)
                {
                    Separator firstStageSeparator = FirstProductionSeparator();
                    if (firstStageSeparator != null)
                    {
                        producingWater = firstStageSeparator.IsThreePhase;
                    }

                    QFieldDevComponent processingEquipment = firstStageSeparator;
                    while (!producingWater && processingEquipment != null)
                    {
                        if (processingEquipment.OutboundLinks.Count > 0)
                        {
                            processingEquipment = processingEquipment.OutboundLinks[0] as QFieldDevSubComponent;
                        }
                        else
                        {
                            processingEquipment = null;
                        }

                        if (processingEquipment is Separator)
                        {
                            producingWater = (processingEquipment as Separator).IsThreePhase;
                        }
                    }
                }
                return producingWater;
            }
        }

        private bool IsDehydrationProducingWater
        {
            get
            {
                Dehydrator dehydrator = FirstDehy();
                bool producingWater = false;
                if (dehydrator != null)
                {
                    producingWater = dehydrator.IsProducingWater;
                }
                return producingWater;
            }
        }

        public QFieldDevSubComponent LastComponent()
        {
            // Returns the item with no outbound link at the end of the first-link chain, or null
            // when there is no equipment.
            QFieldDevSubComponent currentEq = this.FirstComponent;
            while (currentEq != null)
            {
                if (currentEq.OutboundLinks.Count > 0)
                {
                    currentEq = currentEq.OutboundLinks[0] as QFieldDevSubComponent;
                }
                else
                {
                    break;
                }
            }
            return currentEq;
        }

        /// <summary>
		/// Retrieves the Oil of the last piece of Equipment in Oil Processing
		/// </summary>
		public QStream OutputOilStream
        {
            // The last item's oil stream is cloned, so callers can change the result without
            // affecting equipment; an empty QStream is passed as GetOilStream's second argument.
            get { return OilProcessingEquipmentAdapter.GetOilStream(LastComponent(), new QStream()).Clone(); }
        }

        #endregion

        #region Dehyds
        //Used for checking if a Dehy is present on the platform
        public bool DehyPresent()
        {
            return (FirstDehy() != null);
        }


        public Dehydrator FirstDehy()
        {
            // Follows first outbound links from FirstComponent and returns the first Dehydrator
            // met, or null when none is on the chain. That may be a desalting dehydrator, since a
            // desalter is also a Dehydrator.
            QFieldDevSubComponent com = this.FirstComponent;
            while (com != null && com.OutboundLinks.Count > 0 && !(com is Dehydrator))
            {
                com = com.OutboundLinks[0] as QFieldDevSubComponent;
            }
            if (com is Dehydrator)
            {
                return com as Dehydrator;
            }
            else
            {
                return null;
            }
        }

        public DesaltingDehydrator DesaltingDehy()
        {
            Dehydrator fDehy;
            DesaltingDehydrator sDehy;
            HeatExchanger waterCooler;
            if (DesaltPresent(out fDehy, out sDehy, out waterCooler))
            {
                return sDehy;
            }
            return null;
        }

        public HeatExchanger DesaltingWaterHeater()
        {
            Dehydrator fDehy;
            DesaltingDehydrator sDehy;
            HeatExchanger waterCooler;
            if (DesaltPresent(out fDehy, out sDehy, out waterCooler))
            {
                return waterCooler;
            }
            return null;
        }

        public bool CanToggleDehy()
        {
            // Toggling a lone dehydrator is refused while a desalting group is present;
            // ToggleDesalt handles that group.
            return (!DesaltPresent());
        }

        public bool ToggleDehy()
        {
            return ToggleDehy(true);
        }

        public bool ToggleDehy(bool Recalc)
        {
            // Removes the first dehydrator and bridges its neighbours if one exists; otherwise
            // adds one at the end of the stream, ahead of a trailing cooler. With Recalc false,
            // calculation is switched off during the change. The removal path restores it without
            // calculating, while the add path always turns calculation back on and recalculates
            // everything.
            if (!CanToggleDehy())
            {
                return false;
            }
            QFieldDevSubComponent inputComponent = null;
            QFieldDevSubComponent outputComponent = null;
            QFieldDevSubComponent currentComponent = null;
            if (!Recalc)
            {
                this.subProject.CalculationDefault = false;
                this.subProject.CalculationOff();
            }
            //Remove Dehydrator
            currentComponent = this.FirstDehy();
            if (currentComponent != null)
            {
                // Despite the names, outputComponent holds the upstream neighbour and
                // inputComponent the downstream one, both here and in the add path below.
                if (currentComponent.InboundLinks.Count > 0)
                {
                    outputComponent = currentComponent.InboundLinks[0] as QFieldDevSubComponent;
                    this.SubProject.RemoveLink(outputComponent, currentComponent);
                }

                if (currentComponent.OutboundLinks.Count > 0)
                {
                    inputComponent = currentComponent.OutboundLinks[0] as QFieldDevSubComponent;
                    this.SubProject.RemoveLink(currentComponent, inputComponent);
                }

                if (outputComponent != null && inputComponent != null)
                {
                    this.SubProject.CreateLink(outputComponent, inputComponent);
                }

                //Delete Dehydrator
                this.SubProject.RemoveComponent(currentComponent);

                _qPropTE["ComponentLocked"].Parse(true);

                if (!Recalc)
                {
                    this.subProject.CalculationDefault = true;
                    this.subProject.CalculationOn();
                }
                else
                {
                    this.subProject.CalculateAll();
                }

                return true;
            }



            //Add Dehydrator
            outputComponent = this.LastComponent();
            inputComponent = null;
            QStream outStream;
            if (outputComponent != null)
            {
                //Remove down stream Heat Exchanger
                if (outputComponent is HeatExchanger &&
                    ((outputComponent as IQTechnicalEngine).Properties["Tin_t"].ToDouble(QUnitID.Temperature_Degrees_Centigrade)) >
                    ((outputComponent as IQTechnicalEngine).Properties["Tout_t"].ToDouble(QUnitID.Temperature_Degrees_Centigrade)))
                {
                    // When the stream ends in a cooler, the new dehydrator goes before it:
                    // inputComponent keeps the cooler and outputComponent moves to the cooler's
                    // upstream item, or to null when the cooler is first.
                    inputComponent = outputComponent;
                    if (outputComponent.InboundLinks.Count > 0)
                    {
                        outputComponent = outputComponent.InboundLinks[0] as QFieldDevSubComponent;
                        this.SubProject.RemoveLink(outputComponent, inputComponent);
                    }
                    else
                    {
                        outputComponent = null;
                    }
                }

                // The water cut is read from GetOilStream of the item the dehydrator will follow,
                // with the inlet stream as second argument. When the stream is empty, the inlet
                // stream is used directly.
                outStream = OilProcessingEquipmentAdapter.GetOilStream(outputComponent, this._InputStream);
            }
            else
            {
                outStream = this._InputStream;
            }

            // Economic water value for systems with minimum 1ppm water-in-oil specification at BLANPC = 1 wt%
            double wcFrac = (outStream.WaterVolumeFlow / outStream.LiquidVolumeFlow);

            DehydratorTypes type;
            // Example: 2 m3/s of water in 100 m3/s of liquid gives 0.02, above 0.01, so heater
            // treaters are chosen; 0.5% gives electrostatic coalescers. Zero water in zero liquid
            // gives NaN, the comparison fails, and electrostatic coalescers are chosen.
            if (wcFrac > 0.01)
            {
                type = DehydratorTypes.HeaterTreaters;
            }
            else
            {
                type = DehydratorTypes.ElectrostaticCoalescers;
            }

            currentComponent = ((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.Dehydrator, "Dehy");
            (currentComponent as Dehydrator).DehydratorType = type;
            this.subProject.AddComponent(currentComponent);
            if (outputComponent != null)
            {
                this.subProject.CreateLink(outputComponent, currentComponent);
            }

            if (inputComponent != null)
            {
                this.SubProject.CreateLink(currentComponent, inputComponent);
            }

            // A failed flash is ignored; CalculateAll below recalculates the whole sub-project
            // anyway.
            try
            {
                (currentComponent as Dehydrator).Flash();
            }
            catch
            {
            }

            this.subProject.CalculationDefault = true;
            this.subProject.CalculationOn();
            this.subProject.CalculateAll();

            return true;
        }

        public bool DesaltPresent()
        {
            // The strict check used by CanToggleDehy. The first dehydrator must have exactly two
            // outbound links, one to a desalting dehydrator and one to a heat exchanger. The
            // desalter must be of the electrostatic coalescer type and have at least two inbound
            // links, one of them a heat exchanger.
            QFieldDevSubComponent fdp = FirstDehy();
            if (fdp != null)
            {
                if (fdp.OutboundLinks.Count == 2 &&
                    (((fdp.OutboundLinks[0] is DesaltingDehydrator) && (fdp.OutboundLinks[1] is HeatExchanger)) ||
                    ((fdp.OutboundLinks[1] is DesaltingDehydrator) && (fdp.OutboundLinks[0] is HeatExchanger))))
                {
                    DesaltingDehydrator dh = null;
                    if (fdp.OutboundLinks[0] is DesaltingDehydrator)
                    {
                        dh = fdp.OutboundLinks[0] as DesaltingDehydrator;
                    }
                    else
                    {
                        dh = fdp.OutboundLinks[1] as DesaltingDehydrator;
                    }
                    if (dh.DehydratorType == DehydratorTypes.ElectrostaticCoalescers)
                    {
                        if (dh.InboundLinks.Count >= 2)
                        {
                            for (int i = 0; i < dh.InboundLinks.Count; i++)
                            {
                                if (dh.InboundLinks[i] is HeatExchanger)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        internal bool DesaltPresent(out Dehydrator FirstDehydrator, out DesaltingDehydrator SecondDehy, out HeatExchanger WaterCooler)
        {
            // A looser check that also returns the three parts. The first dehydrator needs any
            // outbound desalting dehydrator, and the last one found wins. That desalter must have
            // exactly two inbound links, one of them a heat exchanger. All out values are null
            // when the check fails.
            QFieldDevSubComponent fdp = FirstDehy();
            FirstDehydrator = fdp as Dehydrator;
            if (fdp != null)
            {
                if (fdp.OutboundLinks.Count > 0)
                {
                    QFieldDevComponent dh = null;
                    for (int i = 0; i < fdp.OutboundLinks.Count; i++)
                    {
                        if (fdp.OutboundLinks[i] is DesaltingDehydrator)
                        {
                            dh = fdp.OutboundLinks[i];
                        }
                    }

                    if (dh != null)
                    {
                        if (dh.InboundLinks.Count == 2)
                        {
                            SecondDehy = dh as DesaltingDehydrator;
                            for (int i = 0; i < SecondDehy.InboundLinks.Count; i++)
                            {
                                if (SecondDehy.InboundLinks[i] is HeatExchanger)
                                {
                                    WaterCooler = (SecondDehy.InboundLinks[i] as HeatExchanger);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // FirstDehydrator was set before the checks, so it is cleared here; all three out
            // values are null on failure.
            FirstDehydrator = null; SecondDehy = null; WaterCooler = null;
            return false;
        }

        public bool CanToggleDesalt()
        {
            return true;
        }

        public bool ToggleDesalt(bool Recalc)
        {
            // Removes a complete desalting group and bridges the item before it to the item after
            // it. Otherwise it replaces any lone first dehydrator with a new group at the end of
            // the stream, ahead of a trailing cooler. The group is 1st Dehy followed by 2nd Dehy
            // (desalting), with the H2O Heater fed from 1st Dehy and feeding 2nd Dehy.
            if (!Recalc)
            {
                this.subProject.CalculationDefault = false;
                this.subProject.CalculationOff();
            }
            QFieldDevSubComponent outputComponent = null;
            QFieldDevSubComponent inputComponent = null;
            //remove a desal dehy
            Dehydrator firstDehydrator;
            DesaltingDehydrator secondDehydrator;
            HeatExchanger waterCooler;
            if (DesaltPresent(out firstDehydrator, out secondDehydrator, out waterCooler))
            {
                // Neighbours are read before the three parts are removed from the sub-project.
                if (firstDehydrator.InboundLinks.Count > 0)
                {
                    inputComponent = firstDehydrator.InboundLinks[0] as QFieldDevSubComponent;
                }

                if (secondDehydrator.OutboundLinks.Count > 0)
                {
                    outputComponent = secondDehydrator.OutboundLinks[0] as QFieldDevSubComponent;
                }

                this.subProject.RemoveComponent(firstDehydrator);
                this.subProject.RemoveComponent(secondDehydrator);
                this.subProject.RemoveComponent(waterCooler);

                if (inputComponent != null && outputComponent != null)
                {
                    this.SubProject.CreateLink(inputComponent, outputComponent);
                }

                _qPropTE["ComponentLocked"].Parse(true);

                if (!Recalc)
                {
                    this.subProject.CalculationDefault = true;
                    this.subProject.CalculationOn();
                }
                else
                {
                    this.subProject.CalculateAll();
                }
                return true;
            }

            //remove the first Dehydrator in the process
            firstDehydrator = null;
            secondDehydrator = null;
            waterCooler = null;

            firstDehydrator = FirstDehy();
            if (firstDehydrator != null)
            {
                // ToggleDehy() here always recalculates the whole sub-project, whatever Recalc is.
                ToggleDehy();
            }

            //add a desalting dehy
            outputComponent = this.LastComponent();
            inputComponent = null;
            // Here inputComponent is the upstream item and outputComponent the downstream one. A
            // trailing cooler stays last with the group placed before it; otherwise the group is
            // appended after the last item.
            if (outputComponent != null)
            {
                //Remove down stream Heat Exchanger
                if (outputComponent is HeatExchanger &&
                    ((outputComponent as IQTechnicalEngine).Properties["Tin_t"].ToDouble(QUnitID.Temperature_Degrees_Centigrade)) >
                    ((outputComponent as IQTechnicalEngine).Properties["Tout_t"].ToDouble(QUnitID.Temperature_Degrees_Centigrade)))
                {
                    if (outputComponent.InboundLinks.Count > 0)
                    {
                        inputComponent = outputComponent.InboundLinks[0] as QFieldDevSubComponent;
                    }
                    else
                    {
                        inputComponent = null;
                    }
                }
                else
                {
                    inputComponent = outputComponent;
                    outputComponent = null;
                }

            }

            firstDehydrator = (((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.Dehydrator, "1st Dehy") as Dehydrator);
            this.SubProject.AddComponent(firstDehydrator);
            if (inputComponent != null && outputComponent != null)
            {
                this.SubProject.RemoveLink(inputComponent, outputComponent);
            }
            if (inputComponent != null)
            {
                this.subProject.CreateLink(inputComponent, firstDehydrator);
            }
            // The sub-project is calculated before flashing so the first dehydrator has an oil
            // stream, whose temperature the water heater's outlet target copies below.
            this.subProject.CalculateAll();
            try
            {
                firstDehydrator.Flash();
            }
            catch
            {
            }
            secondDehydrator = (((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.DesaltingDehydrator, "2nd Dehy") as DesaltingDehydrator);
            this.SubProject.AddComponent(secondDehydrator);
            // The dehydrator-to-desalter link is made before the dehydrator-to-heater link.
            this.subProject.CreateLink(firstDehydrator, secondDehydrator);

            waterCooler = (((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.HeatExchanger, "H2O Heater") as HeatExchanger);
            (waterCooler as IQTechnicalEngine).Properties["Tout_t"].Parse(firstDehydrator.OilStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            this.SubProject.AddComponent(waterCooler);
            this.subProject.CreateLink(waterCooler, secondDehydrator);
            if (outputComponent != null)
            {
                this.subProject.CreateLink(secondDehydrator, outputComponent);
            }

            this.SubProject.CreateLink(firstDehydrator, waterCooler);
            try
            {
                firstDehydrator.Flash();
            }
            catch { }
            try
            {
                waterCooler.Flash();
            }
            catch
            {
            }

            waterCooler.CalculateMeOnly(); //Calculate one more time after making the second backward link to the dehydrator.
            if (!Recalc)
            {
                this.subProject.CalculationDefault = true;
                this.subProject.CalculationOn();
            }
            else
            {
                this.SubProject.CalculateAll();
            }

            return true;
        }

        public bool ToggleDesalt()
        {
            return ToggleDesalt(true);
        }
        #endregion

        #region Reboiled Stabiliser

        public bool ReboilerPresent()
        {
            // Searches the whole sub-project, streamlets included, not only the main chain.
            foreach (QFieldDevSubComponent com in this.subProject.SubComponents)
            {
                if (com is ReboiledStabiliser)
                {
                    return true;
                }
            }
            return false;
        }

        public ReboiledStabiliser Reboiler()
        {
            foreach (QFieldDevSubComponent com in this.subProject.SubComponents)
            {
                if (com is ReboiledStabiliser)
                {
                    return com as ReboiledStabiliser;
                }
            }
            return null;
        }

        public bool CanToggleReboiler()
        {
            return true;
        }

        //only for loading
        public ReboiledStabiliser FirstReboiler()
        {
            // Unlike Reboiler, this searches only the first-link chain from FirstComponent.
            QFieldDevSubComponent com = this.FirstComponent;
            while (com != null && com.OutboundLinks.Count != 0 && !(com is ReboiledStabiliser))
            {
                com = com.OutboundLinks[0] as QFieldDevSubComponent;
            }
            if (com is ReboiledStabiliser)
            {
                return com as ReboiledStabiliser;
            }
            else
            {
                return null;
            }
        }

        public bool ToggleReboiler()
        {
            return ToggleReboiler(true);
        }

        public bool ToggleReboiler(bool Recalc)
        {
            // Removes the first reboiled stabiliser on the main chain and bridges its neighbours,
            // or else adds one. Adding keeps the first production separator and replaces
            // everything after it, up to the first dehydrator or trailing cooler, with the
            // stabiliser. With no separators, that replacement starts at the first item. Example:
            // Sep 1, Sep 2, a heater and a dehydrator become Sep 1, Reboiler, dehydrator.
            ReboiledStabiliser reb = null;
            QFieldDevSubComponent upstream = null;
            QFieldDevSubComponent downstream = null;


            if (!Recalc)
            {
                this.subProject.CalculationDefault = false;
                this.subProject.CalculationOff();
            }
            if (this.CanToggleReboiler() == false)
            {
                return false;
            }



            // ReboilerPresent searches the whole sub-project while FirstReboiler searches only the
            // main chain; false is returned when FirstReboiler finds nothing.
            if (ReboilerPresent())
            {
                reb = FirstReboiler();
                if (reb != null)
                {
                    if (reb.InboundLinks.Count != 0)
                    {
                        upstream = reb.InboundLinks[0] as QFieldDevSubComponent;
                        this.SubProject.RemoveLink(upstream, reb);
                    }
                    if (reb.OutboundLinks.Count != 0)
                    {
                        downstream = reb.OutboundLinks[0] as QFieldDevSubComponent;
                        this.SubProject.RemoveLink(reb, downstream);
                    }
                    this.SubProject.RemoveComponent(reb);

                    if (upstream != null && downstream != null)
                    {
                        this.SubProject.CreateLink(upstream, downstream);
                    }
                    _qPropTE["ComponentLocked"].Parse(true);

                    if (!Recalc)
                    {
                        this.subProject.CalculationDefault = true;
                        this.subProject.CalculationOn();
                    }
                    else
                    {
                        this.subProject.CalculateAll();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }



            reb = null;
            QFieldDevSubComponent first;
            // With no separators, the stabiliser replaces the equipment before the dehydrator or
            // trailing cooler and becomes the first item of the stream.
            if (this.NumberOfProductionSeparatorStages == 0)
            {
                upstream = null;
                first = this.FirstComponent;
                downstream = null;
            }
            else
            {
                upstream = this.FirstProductionSeparator();
                if (upstream.OutboundLinks.Count > 0)
                {
                    first = upstream.OutboundLinks[0] as QFieldDevSubComponent;
                }
                else
                {
                    first = null;
                }
                if (first != null)
                {
                    if (first.OutboundLinks.Count > 0)
                    {
                        downstream = first;
                    }
                    else
                    {
                        downstream = null;
                    }
                }

            }

            if (first != null)
            {
                // Each item removed through RemoveComponent is bridged out, so the chain stays
                // connected as it shrinks, and mixers take their streamlets with them. When the
                // chain ends without a dehydrator or cooler, the last item is removed and the
                // stabiliser goes at the end.
                while ((!(first is Dehydrator)) && (!IsRunDownCooler(first)))
                {
                    if (first.OutboundLinks.Count == 0)
                    {
                        downstream = null;
                        this.RemoveComponent(first);
                        first = null;
                        break;
                    }
                    else
                    {
                        downstream = first.OutboundLinks[0] as QFieldDevSubComponent;
                        this.RemoveComponent(first);
                        first = downstream;
                    }
                }
            }


            if (first != null)
            {
                downstream = first;
            }

            // The bridge left by the removals, from the separator straight to the dehydrator or
            // cooler, is replaced by links through the new stabiliser.
            if (upstream != null && downstream != null)
            {
                this.subProject.RemoveLink(upstream, downstream);
            }

            reb = ((IContainerComponent)this).CreateSubComponent((int)OilProcessingSubComponentTypes.ReboiledStabiliser, "Reboiler") as ReboiledStabiliser;
            this.SubProject.AddComponent(reb);

            if (upstream != null)
            {
                this.subProject.CreateLink(upstream, reb);
            }

            if (downstream != null)
            {
                this.subProject.CreateLink(reb, downstream);
            }

            if (!Recalc)
            {
                this.subProject.CalculationDefault = true;
                this.subProject.CalculationOn();
            }
            else
            {
                this.subProject.CalculateAll();
            }

            return true;
        }

        /// <summary>
        /// Checks if the given Heat Exchanger is a Desalter Component
        /// </summary>
        public bool IsDesalterComponent(QFieldDevSubComponent CheckComponent)
        {
            // Retrieve the Dehydrator, Desalter, and Heat Exchanger
            // If none are found or Desalt the given Check returns false
            // Do the same for the other two.
            Dehydrator dh = null;
            DesaltingDehydrator ldh = null;
            HeatExchanger wh = null;
            if (DesaltPresent(out dh, out ldh, out wh))
            {
                if (CheckComponent == dh || CheckComponent == ldh || CheckComponent == wh)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
		/// Checks if the given equipment is a DesaltingDehydrator
		/// </summary>
		public bool IsDesaltingDehydrator(QFieldDevSubComponent component)
        {
            bool isDesaltingDehydrator = false;
            DesaltingDehydrator desaltingDehydrator = null;
            if (DesaltPresent(out _, out desaltingDehydrator, out _))
            {
                if (component == desaltingDehydrator)
                {
                    isDesaltingDehydrator = true;
                }
            }
            return isDesaltingDehydrator;
        }

        /// <summary>
		/// Checks if the given piece of Equipment is a run down cooler
		/// </summary>
		private bool IsRunDownCooler(QFieldDevSubComponent HE)
        {
            // Only a cooler with no outbound link, the end of its chain, counts as run-down.
            if (IsCooler(HE))
            {
                if (HE.OutboundLinks.Count == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
		/// Checks if the given piece of Equipment is a cooler
		/// </summary>
		private bool IsCooler(QFieldDevSubComponent HE)
        {
            // Decided by the Tin_t and Tout_t properties, not by the exchanger type. Equal
            // temperatures do not count as a cooler, and anything that is not a HeatExchanger is
            // never a cooler.
            double Tin, Tout;
            if (HE is HeatExchanger)
            {
                Tin = (HE as IQTechnicalEngine).Properties["Tin_t"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                Tout = (HE as IQTechnicalEngine).Properties["Tout_t"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                if (Tin > Tout)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Streamlets and Hydrocarbon Stream Equiment retrieval
        /// <summary>
        /// Iterable object that will return the equipment in the main processing stream,
        /// excluding any liquids stabilised via streamlets
        /// </summary>
        /// <returns></returns>
        public IEnumerable<QFieldDevSubComponent> GetMainProcessingEquipment()
        {
            // Lazy: FirstComponent is evaluated when enumeration starts, and links are followed as
            // items are requested. Streamlet items are not reached because the walk enters each
            // mixer from its main side and continues along the mixer's outbound link.
            QFieldDevSubComponent current = this.FirstComponent;
            while (current != null)
            {
                yield return current;
                if (current.OutboundLinks.Count > 0)
                {
                    current = current.OutboundLinks[0] as QFieldDevSubComponent;
                }
                else
                {
                    yield break;
                }
            }
        }

        /// <summary>
        /// Enumerator for the list of the mixers in order of their sequence on the main processing stream
        /// </summary>
        /// <returns></returns>
        public IEnumerable<OilProcessingMixer> GetOrderedMixerList()
        {
            // Same walk as GetMainProcessingEquipment but yielding only mixers, so they come in
            // downstream order.
            QFieldDevComponent current = FirstComponent;

            while (current != null)
            {
                OilProcessingMixer mixer = current as OilProcessingMixer;
                if (mixer != null)
                {
                    yield return mixer;
                }

                if (current.OutboundLinks.Count > 0)
                {
                    current = current.OutboundLinks[0];
                }
                else
                {
                    current = null;
                }
            }
        }

        /// <summary>
        /// Test if any piece of equipment is part of a streamlet
        /// </summary>
        /// <param name="equipment">Piece of equipment to test</param>
        /// <returns>If this piece of equipment is part of a streamlet</returns>
        public bool IsPartOfStreamlet(QFieldDevSubComponent equipment)
        {
            if (equipment == null)
            {
                return false;
            }
            return GetStreamletMixer(equipment) != null;
        }

        /// <summary>
        /// Gets the mixer associated with the streamlet of which the piece of equipment is a part
        /// </summary>
        /// <param name="equipment">Piece of equipment to test</param>
        /// <returns>The mixer associated with the streamlet</returns>
        public OilProcessingMixer GetStreamletMixer(QFieldDevSubComponent equipment)
        {
            // Follows first outbound links until the next item is a mixer whose streamlet input is
            // the current item. Example: for A → B → M with M.StreamletInputComponent == B, both A
            // and B give M. A main-stream item reaches a mixer through its main input, so the walk
            // carries on past it and returns null at the end of the chain.
            OilProcessingMixer FindStreamletMixer(QFieldDevComponent currentEquipment)
            {
                if (currentEquipment == null)
                {
                    return null;
                }

                if (currentEquipment.OutboundLinks.Count > 0)
                {
                    OilProcessingMixer mixer = currentEquipment.OutboundLinks[0] as OilProcessingMixer;
                    if (mixer != null)
                    {
                        if (mixer.StreamletInputComponent == currentEquipment)
                        {
                            return mixer;
                        }
                        else
                        {
                            return FindStreamletMixer(currentEquipment.OutboundLinks[0]);
                        }
                    }
                    else
                    {
                        return FindStreamletMixer(currentEquipment.OutboundLinks[0]);
                    }
                }
                else
                {
                    return null;
                }
            }

            return FindStreamletMixer(equipment);
        }

        /// <summary>
        /// Find the first piece of Streamlet equipment after a given mixer
        /// </summary>
        /// <param name="mixer"></param>
        /// <returns></returns>
        public QFieldDevSubComponent GetStreamletFirstEquipment(OilProcessingMixer mixer)
        {
            // Walks upstream from the mixer's streamlet input by first inbound links until an item
            // has none. A mixer met on the way is passed through via its main input, or returned
            // when it has none. A null mixer or streamlet input gives null.
            QFieldDevComponent FindStreamletSourceEquipment(QFieldDevComponent equipment)
            {
                if (equipment == null)
                {
                    return null;
                }

                if (equipment.InboundLinks.Count < 1)
                {
                    return equipment;
                }

                OilProcessingMixer equipmentMixer = equipment as OilProcessingMixer;
                if (equipmentMixer != null)
                {
                    if (equipmentMixer.MainInputComponent == null)
                    {
                        // The given mixer is not in a streamlet configuration.
                        return equipmentMixer;
                    }
                    return FindStreamletSourceEquipment(equipmentMixer.MainInputComponent);
                }
                return FindStreamletSourceEquipment(equipment.InboundLinks[0]);
            }

            return FindStreamletSourceEquipment(mixer?.StreamletInputComponent) as QFieldDevSubComponent;
        }

        /// <summary>
        /// Iterable which returns the pieces of equipment in a stream, given the mixer
        /// </summary>
        /// <param name="mixer"></param>
        /// <returns></returns>
        public IEnumerable<QFieldDevSubComponent> GetStreamletEquipment(OilProcessingMixer mixer)
        {
            // Yields from the streamlet's first item downstream until the mixer is reached; the
            // mixer itself is not yielded.
            QFieldDevSubComponent current = GetStreamletFirstEquipment(mixer);
            while (current != null)
            {
                yield return current;
                if (current.OutboundLinks.Count > 0)
                {
                    current = (QFieldDevSubComponent)current.OutboundLinks[0];
                    if (current == mixer)
                    {
                        yield break;
                    }
                }
                else
                {
                    yield break;
                }
            }
        }

        #endregion

        #region Implementation of IEquipmentSystem
        public EquipmentSystem GetEquipment()
        {
            return EquipmentList.GenerateSystem(this);
        }
        /// <summary>
        /// Builds the equipment list. Separation is always listed; dehydration, tankage, heating,
        /// cooling and desalting are added only when oil processing is enabled. Null is returned
        /// when the system ends up with no subsystems.
        /// </summary>
        private static class EquipmentList //Equipment List for the Oil processing
        {
            public static EquipmentSystem GenerateSystem(OilProcessing oilpro)
            {
                EquipmentSystem system = null; //equipment system OilProcessing

                system = new EquipmentSystem("Oil processing"); //Oil processing equipment system

                AddSeparation(oilpro, system);

                if (oilpro.IsOilProcessingOccurring)
                {
                    AddDehydration(oilpro, system);
                    AddDehydrationTankage(oilpro, system);
                    AddHeating(oilpro, system);
                    AddCooling(oilpro, system);
                    AddDesalting(oilpro, system);
                }

                if (system.SubSystems.Length > 0)
                {
                    return system;
                }
                else
                {
                    return null;
                }
            }


            private static void AddSeparation(OilProcessing oilpro, EquipmentSystem system)
            {
                // Main-stream separators come from GetSubComponent, so at most three are listed
                // and the walk stops at a two-way branch. Streamlet separators are numbered from 1
                // per mixer under the mixer's alias. The Add helpers skip null items.
                EquipmentSubSystem subsystem = new EquipmentSubSystem("Separation");
                //Find all the separators in order from 1st to 2nd to 3rd stage of separation
                AddSeparatorToSubsystem(subsystem, "1st stage separator", oilpro.FirstProductionSeparator());
                AddSeparatorToSubsystem(subsystem, "2nd stage separator", oilpro.SecondProductionSeparator());
                AddSeparatorToSubsystem(subsystem, "3rd stage separator", oilpro.ThirdProductionSeparator());
                AddReboilerColumnToSubsystem(subsystem, "Reboiled stabiliser", oilpro.Reboiler());
                foreach (var mixer in oilpro.GetOrderedMixerList())
                {
                    int mixs = 1;
                    foreach (Separator sep in oilpro.GetStreamletEquipment(mixer).OfType<Separator>())
                    {
                        AddSeparatorToSubsystem(subsystem, string.Format("{0}: Stage {1} separator", mixer.Alias, mixs++), sep);
                    }
                }

                AddSeparatorToSubsystem(subsystem, "Test separator", oilpro.TestSeparator);

                system.AddEquipmentSubSystem(subsystem);
            }

            private static void AddDehydration(OilProcessing oilpro, EquipmentSystem system)
            {
                // Lists the first dehydrator only when it is one of the vessel types; tankage
                // types are listed by AddDehydrationTankage.
                Dehydrator dehydrator = oilpro.FirstDehy();
                if (dehydrator != null)
                {
                    switch (dehydrator.DehydratorType)
                    {
                        case DehydratorTypes.ElectrostaticCoalescers:
                        case DehydratorTypes.MolecularSieves:
                        case DehydratorTypes.HeaterTreaters:
                            EquipmentSubSystem subsystem = new EquipmentSubSystem("Dehydration");
                            AddDehydratorToSubsystem(subsystem, "Dehydrator", oilpro.FirstDehy());
                            system.AddEquipmentSubSystem(subsystem);
                            break;
                    }
                }
            }

            private static void AddDehydrationTankage(OilProcessing oilpro, EquipmentSystem system)
            {
                Dehydrator dehydrator = oilpro.FirstDehy();
                if (dehydrator != null)
                {
                    switch (dehydrator.DehydratorType)
                    {
                        case DehydratorTypes.DesaltElectrostaticCoalescerTankage:
                        case DehydratorTypes.HeaterTreaterTankage:
                        case DehydratorTypes.MolecularSieveTankage:
                            EquipmentSubSystem subsystem = new EquipmentSubSystem("Dehydration (tankage)");
                            AddDehydrationTankToSubsystem(subsystem, "Dehydrator tank", oilpro.FirstDehy());
                            system.AddEquipmentSubSystem(subsystem);
                            break;
                    }
                }
            }

            private static void AddDesalting(OilProcessing oilpro, EquipmentSystem system)
            {
                // Keyed on the first dehydrator's type. The desalter item comes from DesaltingDehy
                // and is skipped when no complete group exists, though the Desalting subsystem is
                // still added.
                Dehydrator dehydrator = oilpro.FirstDehy();
                if (dehydrator != null)
                {
                    switch (dehydrator.DehydratorType)
                    {
                        case DehydratorTypes.ElectrostaticCoalescers:
                        case DehydratorTypes.DesaltElectrostaticCoalescers:
                            EquipmentSubSystem subsystem = new EquipmentSubSystem("Desalting");
                            AddDehydratorToSubsystem(subsystem, "Desalter", oilpro.DesaltingDehy());
                            system.AddEquipmentSubSystem(subsystem);
                            break;
                    }
                }
            }

            private static void AddHeating(OilProcessing oilpro, EquipmentSystem system)
            {
                // The water heater and the stabiliser reboiler come first. Then come main-stream
                // heaters numbered Heater 1, 2 and so on, then each streamlet's heaters numbered
                // per mixer.
                EquipmentSubSystem subsystem = new EquipmentSubSystem("Heating");
                AddHeatExchangerToSubsystem(subsystem, "Water heater", oilpro.DesaltingWaterHeater());
                AddReboilerHeaterToSubsystem(subsystem, "Reboiled stabiliser", oilpro.Reboiler());

                int heaterCount = 0; //this is the count of the heaters
                foreach (HeatExchanger oHeat in oilpro.GetHeatExchangers())
                {
                    if (!oilpro.IsCooler(oHeat))
                    {
                        AddHeatExchangerToSubsystem(subsystem, string.Format("Heater {0}", ++heaterCount), oHeat);
                    }
                }

                foreach (var mixer in oilpro.GetOrderedMixerList())
                {
                    int mixerHeaterCount = 1;
                    foreach (HeatExchanger oHeat in oilpro.GetStreamletEquipment(mixer).OfType<HeatExchanger>().Where(hx => !oilpro.IsCooler(hx)))
                    {
                        AddHeatExchangerToSubsystem(subsystem, string.Format("{0}: Heater {1}", mixer.Alias, mixerHeaterCount++), oHeat);
                    }
                }
                system.AddEquipmentSubSystem(subsystem);
            }

            private static void AddCooling(OilProcessing oilpro, EquipmentSystem system)
            {
                EquipmentSubSystem subsystem = new EquipmentSubSystem("Cooling");

                // A run-down cooler is labelled as such and takes no number; other coolers are
                // numbered in chain order.
                int coolerCount = 0;
                foreach (HeatExchanger oHEx in oilpro.GetHeatExchangers())
                {
                    if (oilpro.IsRunDownCooler(oHEx))
                    {
                        AddHeatExchangerToSubsystem(subsystem, "Run down cooler", oHEx);
                    }
                    else if (oilpro.IsCooler(oHEx))
                    {
                        AddHeatExchangerToSubsystem(subsystem, string.Format("Cooler {0}", ++coolerCount), oHEx);
                    }

                }

                foreach (var mixer in oilpro.GetOrderedMixerList())
                {
                    int mixerCoolerCount = 1;
                    foreach (HeatExchanger oHExch in oilpro.GetStreamletEquipment(mixer).OfType<HeatExchanger>().Where(hx => oilpro.IsCooler(hx)))
                    {
                        AddHeatExchangerToSubsystem(subsystem, string.Format("{0}: Cooler {1}", mixer.Alias, mixerCoolerCount++), oHExch);
                    }
                }
                system.AddEquipmentSubSystem(subsystem);
            }

            private static void AddSeparatorToSubsystem(EquipmentSubSystem subSystem, string description, Separator sep)
            {
                if (sep != null)
                {
                    QProperties props = ((IQTechnicalEngine)sep).Properties;
                    int numberOfTrains = props["NumberOfTrains"].ToInt();
                    double capacityPerTrain = props["CapacityPerTrain"].ToDouble();

                    EquipmentItem item = subSystem.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, description);
                    item.AddData(EquipmentListColumn.ItemCount, numberOfTrains);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerTrain);
                    // The capacity column passes HC_VolumeFlow together with round(100 / capacity
                    // per train). Example: 50% per train gives 2.
                    item.AddData(EquipmentListColumn.Capacity, props["HC_VolumeFlow"], (Maths.Round(100.0 / capacityPerTrain)));
                    item.AddData(EquipmentListColumn.CapacityUnit, props["HC_VolumeFlow"].QUnit.Abbr);
                    item.AddData(EquipmentListColumn.PressureDesign, props["Design_OpPressure"]);
                    item.AddData(EquipmentListColumn.PressureOperating, props["Design_Pressure"]);
                    item.AddData(EquipmentListColumn.TemperatureOperating, props["Design_OpTemperature"]);
                    item.AddData(EquipmentListColumn.Height, props["Col_Height"]);
                    item.AddData(EquipmentListColumn.Width, props["Col_Diameter"]);
                    item.AddData(EquipmentListColumn.DryWeight, props["Col_Weight"], numberOfTrains);
                    string SeparatorType = props["SeparatorType"].ToString();

                    item.AddData(EquipmentListColumn.Remarks, SeparatorType);
                }
            }

            private static void AddHeatExchangerToSubsystem(EquipmentSubSystem subSystem, string description, HeatExchanger heatex)
            {
                if (heatex != null)
                {
                    EquipmentItem item = heatex.GetEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, description);
                    subSystem.AddEquipmentItem(item);
                }
            }

            private static void AddDehydratorToSubsystem(EquipmentSubSystem subSystem, string description, Dehydrator dehydrator)
            {
                if (dehydrator != null)
                {
                    QProperties props = ((IQTechnicalEngine)dehydrator).Properties;
                    QValue temp;
                    EquipmentItem item = subSystem.CreateEquipmentItem();
                    DehydratorTypes dehyType = (DehydratorTypes)props["Type"].ToInt();

                    // The switch uses the dehydrator's DehydratorType, while the error text and
                    // the Remarks column use its Type property. Tankage types and any other type
                    // outside the listed cases throw.
                    switch (dehydrator.DehydratorType)
                    {
                        case DehydratorTypes.ElectrostaticCoalescers:  //these are listed so that feautures can be removed/added later.
                        case DehydratorTypes.DesaltElectrostaticCoalescers:
                            {
                                temp = props["Weight"];
                                item.AddData(EquipmentListColumn.PressureDesign, props["StreamPressure"]);
                                item.AddData(EquipmentListColumn.TemperatureOperating, props["TemperatureIn"]);
                                item.AddData(EquipmentListColumn.Height, props["Height"]);
                                item.AddData(EquipmentListColumn.Width, props["Diameter"]);
                                break;
                            }
                        case DehydratorTypes.HeaterTreaters:
                            {
                                temp = props["Weight"];
                                item.AddData(EquipmentListColumn.PressureDesign, props["StreamPressure"]);
                                item.AddData(EquipmentListColumn.TemperatureOperating, props["OperatingTemperature"]);
                                item.AddData(EquipmentListColumn.Height, props["Height"]);
                                item.AddData(EquipmentListColumn.Width, props["Diameter"]);
                                break;
                            }
                        case DehydratorTypes.MolecularSieves:
                            {
                                temp = props["Weight"];
                                item.AddData(EquipmentListColumn.PressureDesign, props["StreamPressure"]);
                                item.AddData(EquipmentListColumn.TemperatureOperating, props["StreamTemperature"]);
                                item.AddData(EquipmentListColumn.Length, props["Height"]);
                                item.AddData(EquipmentListColumn.Width, props["Diameter"]);
                                break;
                            }
                        default:
                            throw new ArgumentException(string.Format("Unsupported dehydrator type ({0})", dehyType.ToString()), "dehydrator");
                    }
                    item.AddData(EquipmentListColumn.Description, description);
                    int numOfTrains = props["NumberOfTrains"].ToInt();
                    item.AddData(EquipmentListColumn.ItemCount, numOfTrains);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, props["CapacityPerTrain"]);
                    item.AddData(EquipmentListColumn.DryWeight, temp, numOfTrains);
                    string type = props["Type"].ToString();
                    item.AddData(EquipmentListColumn.Remarks, type);
                }
            }

            private static void AddDehydrationTankToSubsystem(EquipmentSubSystem subSystem, string description, Dehydrator dehydrator)
            {
                if (dehydrator != null)
                {
                    QProperties props = ((IQTechnicalEngine)dehydrator).Properties;
                    DehydratorTypes dehyType = (DehydratorTypes)props["Type"].ToInt();

                    // Only tankage types are accepted; any other type throws.
                    switch (dehyType)
                    {
                        case DehydratorTypes.DesaltElectrostaticCoalescerTankage:
                        case DehydratorTypes.HeaterTreaterTankage:
                        case DehydratorTypes.MolecularSieveTankage:
                            {
                                EquipmentItem item = subSystem.CreateEquipmentItem();
                                item.AddData(EquipmentListColumn.Description, description);
                                item.AddData(EquipmentListColumn.ItemCount, props["NumberOfTrains"]);
                                item.AddData(EquipmentListColumn.CapacityPerItem_pct, props["CapacityPerTrain"]);
                                item.AddData(EquipmentListColumn.PressureDesign, props["StreamPressure"]);
                                item.AddData(EquipmentListColumn.TemperatureOperating, props["StreamTemperature"]);
                                item.AddData(EquipmentListColumn.Length, props["Height"]);
                                item.AddData(EquipmentListColumn.Width, props["Diameter"]);
                                string type = props["Type"].ToString();
                                item.AddData(EquipmentListColumn.Remarks, type);
                                break;
                            }
                        default:
                            throw new ArgumentException(string.Format("Unsupported dehydrator type ({0})", dehyType.ToString()), "dehydrator");
                    }
                }
            }

            private static void AddReboilerColumnToSubsystem(EquipmentSubSystem subSystem, string description, ReboiledStabiliser reboiler)
            {
                if (reboiler != null)
                {
                    QProperties props = ((IQTechnicalEngine)reboiler).Properties;
                    int numberOfTrains = props["NumberOfTrains"].ToInt();
                    EquipmentItem item = subSystem.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, description);
                    item.AddData(EquipmentListColumn.ItemCount, numberOfTrains);
                    // Example: 2 trains list 100/2 = 50% per item.
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0 / numberOfTrains);
                    item.AddData(EquipmentListColumn.PressureDesign, props["Pressure"]);
                    item.AddData(EquipmentListColumn.TemperatureOperating, props["InptTemperature"]);
                    item.AddData(EquipmentListColumn.Length, props["Height"]);
                    item.AddData(EquipmentListColumn.Width, props["Diameter"]);
                    item.AddData(EquipmentListColumn.DryWeight, props["ColumnWeight"], numberOfTrains);
                }
            }

            private static void AddReboilerHeaterToSubsystem(EquipmentSubSystem subSystem, string description, ReboiledStabiliser reboiler)
            {
                if (reboiler != null)
                {
                    QProperties props = ((IQTechnicalEngine)reboiler).Properties;
                    int numberOfTrains = props["NumberOfTrains"].ToInt();
                    EquipmentItem item = subSystem.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, description);
                    item.AddData(EquipmentListColumn.ItemCount, numberOfTrains);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0 / numberOfTrains);
                    item.AddData(EquipmentListColumn.Duty, props["Duty"], numberOfTrains);
                    item.AddData(EquipmentListColumn.DryWeight, props["ReboilerWeight"], numberOfTrains);
                }
            }
        }
        #endregion //IEquipmentSystem


        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Handles edits of inlet, test separator or wash water values by re-reading the
            // adapter and rebuilding the streams, then returns the affected group of properties
            // for the caller to refresh. ReadInAdapterValues reassigns inlet pressure,
            // temperature, water flow and the test separator values from the adapter, so the
            // returned values are the adapter-derived ones. Unknown names return null.
            QValueList qvalList = null;
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.InletOilFlow:
                case PropertyName.InletGasFlow:
                case PropertyName.InletWaterFlow:
                case PropertyName.InletTemperature:
                case PropertyName.InletPressure:
                case PropertyName.InletOilDensity:
                case PropertyName.InletGasMW:
                    this.ReadInAdapterValues();
                    this.CreateInputStream();
                    qvalList = new QValueList();
                    qvalList.Append(this._qPropTE["InletOilFlow"]);
                    qvalList.Append(this._qPropTE["InletGasFlow"]);
                    qvalList.Append(this._qPropTE["InletWaterFlow"]);
                    qvalList.Append(this._qPropTE["InletTemperature"]);
                    qvalList.Append(this._qPropTE["InletPressure"]);
                    qvalList.Append(this._qPropTE["InletOilDensity"]);
                    qvalList.Append(this._qPropTE["InletGasMW"]);
                    break;
                case PropertyName.TestSepGasMW:
                case PropertyName.TestSepGasFlow:
                case PropertyName.TestSepH20Flow:
                case PropertyName.TestSepFlow:
                case PropertyName.TestSepTemperature:
                case PropertyName.TestSepPressure:
                case PropertyName.TestSepOilDensity:
                    this.ReadInAdapterValues();
                    this.CreateInputStream();
                    qvalList = new QValueList();
                    qvalList.Append(this._qPropTE["Flow"]);
                    qvalList.Append(this._qPropTE["TestSepGasFlow"]);
                    qvalList.Append(this._qPropTE["TestSepH20Flow"]);
                    qvalList.Append(this._qPropTE["Temperature"]);
                    qvalList.Append(this._qPropTE["Pressure"]);
                    qvalList.Append(this._qPropTE["TestSepOilDensity"]);
                    qvalList.Append(this._qPropTE["TestSepGasMW"]);
                    break;
                case PropertyName.WashWaterTemperature:
                    // Only the stream rebuild runs, which copies WaterTemperatureC from the
                    // adapter.
                    this.CreateInputStream();
                    qvalList = new QValueList(this._qPropTE["WashWaterTemperature"]);
                    break;
                default:
                    // Do Nothing
                    break;
            }
            return qvalList;
        }

        #endregion

        /// <summary>
        /// Keys of the property bag. TestSepFlow, TestSepTemperature and TestSepPressure hold the
        /// generic keys Flow, Temperature and Pressure. Recalculate uses these constants as switch
        /// labels, which the compiler requires to be distinct.
        /// </summary>
        public static class PropertyName
        {
            public const string IsOffshore = "IsOffshore";
            public const string IsLNGPlant = "IsLNGPlant";
            public const string InletOilFlow = "InletOilFlow";
            public const string InletGasFlow = "InletGasFlow";
            public const string InletWaterFlow = "InletWaterFlow";
            public const string InletTemperature = "InletTemperature";
            public const string InletPressure = "InletPressure";
            public const string InletOilDensity = "InletOilDensity";
            public const string InletGasMW = "InletGasMW";
            public const string HeaterDuty = "HeaterDuty";
            public const string CoolerDuty = "CoolerDuty";
            public const string ElectricalDuty = "ElectricalDuty";
            public const string StabiliserDuty = "StabiliserDuty";
            public const string SeparationWeight = "SeparationWeight";
            public const string SeparationArea = "SeparationArea";
            public const string DehydrationWeight = "DehydrationWeight";
            public const string DehydrationArea = "DehydrationArea";
            public const string DehyTankageArea = "DehyTankageArea";
            public const string DehyTankageVolume = "DehyTankageVolume";
            public const string SATHeaterWeight = "SATHeaterWeight";
            public const string PHEHeaterWeight = "PHEHeaterWeight";
            public const string HeatingArea = "HeatingArea";
            public const string FFCoolerWeight = "FFCoolerWeight";
            public const string SATCoolerWeight = "SATCoolerWeight";
            public const string PHECoolerWeight = "PHECoolerWeight";
            public const string CoolingArea = "CoolingArea";
            public const string TestSepFlow = "Flow";
            public const string TestSepH20Flow = "TestSepH20Flow";
            public const string TestSepGasFlow = "TestSepGasFlow";
            public const string TestSepTemperature = "Temperature";
            public const string TestSepPressure = "Pressure";
            public const string TestSepOilDensity = "TestSepOilDensity";
            public const string TestSepGasMW = "TestSepGasMW";
            public const string TotalPower = "TotalPower";
            public const string SepCount = "SepCount";
            public const string HExCount = "HExCount";
            public const string MixerCount = "MixerCount";
            public const string LastConcept = "LastConcept";
            public const string GasExportRate = "GasExportRate";
            public const string GasInjectionRate = "GasInjectionRate";
            public const string GasLiftRate = "GasLiftRate";
            public const string DesalterTemperatureOut = "DesalterTemperatureOut";
            public const string DesalterNumberOfTrains = "DesalterNumberOfTrains";
            public const string DesalterCapacityPerTrain = "DesalterCapacityPerTrain";
            public const string DesalterDuty = "DesalterDuty";
            public const string DesalterPressure = "DesalterPressure";
            public const string DesalterWeight = "DesalterWeight";
            public const string DesalterArea = "DesalterArea";
            public const string ConfigurationGenerated = "ConfigurationGenerated";
            public const string ComponentLocked = "ComponentLocked";
            public const string SelectedConfiguration = "SelectedConfiguration";
            public const string WashWaterTemperature = "WashWaterTemperature";
            public const string UISelectedConfiguration = "UISelectedConfiguration";
        }
    }
}
