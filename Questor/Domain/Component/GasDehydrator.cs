/*
 * Sizes a gas dehydration unit for a field development model. Calculate copies the inlet stream
 * and the spec values from the adapter into the property set, then RecalcSpec turns a dewpoint
 * spec into a water content or a water spec into a dewpoint. The dewpoint then picks the process,
 * and Flash builds the dried output stream. After that the unit is sized as either a molecular
 * sieve or a glycol (TEG) package, writing train count, weights, plot areas and power back as
 * properties. Any exception zeroes the results and passes the inlet stream through unchanged as
 * the output.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Acts both as a sub-component attached to an adapter and as a technical engine whose inputs
    /// and results all live in the _qPropTE property set, so each method talks to the others
    /// through named properties rather than fields.
    /// </summary>
    public class GasDehydrator : QFieldDevSubComponent, IQTechnicalEngine
    {
        /// <summary>
        /// Chooses the contactor geometry in CalculateContactorWeight and doubles the minimum
        /// glycol rate for packed columns; SizeTEG picks Packed offshore and Tray onshore.
        /// </summary>
        private enum Column
        {
            Packed,
            Tray
        }
        /// <summary>
        /// Only Air is passed by the sizing methods; Air adds one hundredth of the cooler duty to
        /// power and raises regeneration weight by 10%.
        /// </summary>
        private enum CoolerType
        {
            Air,
            Once,
            Circulating
        }
        /// <summary>
        /// Electric adds the heater or reboiler duty to the power figure, while Direct multiplies
        /// the molecular sieve regeneration weight by 1.6.
        /// </summary>
        private enum HeaterType
        {
            Electric,
            Direct,
            HotOil,
            Steam
        }
        private enum Material
        {
            CarbonSteel,
            StainlessSteel
        }

        /// <summary>
        /// Keys into the property set. Calculate also looks up "DehydrationProcess" and
        /// "SelectedMainConcept" by literal string, so changing the Process or SelectedConcept
        /// values would break those lookups. The separate "Pressure" and "Temperature" properties
        /// hold inlet conditions and are distinct from the dewpoint Pressure and Temperature keys
        /// here.
        /// </summary>
        public static class PropertyName
        {
            public const string Temperature = "DehydrationTemperature";
            public const string WaterRate = "WaterRate";
            public const string PressureSpec = "PressureSpec";
            public const string Process = "DehydrationProcess";
            public const string NumberOfTrains = "DehydrationTrains";
            public const string DesignCapPerTrain = "DehydrationDesignCapPerTrain";
            public const string TrainsXCapPerTrain = "DehydrationTrainsXCapPerTrain";
            public const string Offshore = "Offshore";
            public const string ScrubberWeight = "ScrubberWeight";
            public const string ScrubberArea = "ScrubberArea";
            public const string SystemWeight = "SystemWeight";
            public const string ContactorArea = "ContactorArea";
            public const string RegenerationWeight = "RegenerationWeight";
            public const string RegenerationArea = "RegenerationArea";
            public const string AdsorberArea = "AdsorberArea";
            public const string MolSieveBedWeight = "MolSieveBedWeight";
            public const string MolSieveVesselWeight = "MolSieveVesselWeight";
            public const string MolSieveRegenerationArea = "MolSieveRegenerationArea";
            public const string GlycolWeight = "GlycolWeight";
            public const string SelectedConcept = "SelectedMainConcept";
            public const string Pressure = "DewpointPressure";
            public const string Spec = "GasDehydrationSpec";
            public const string Power = "Power";
        }

        /// <summary>
        /// Dried stream produced by Flash, or a copy of the inlet made by ZeroThisComponent after a
        /// failure; it stays null until one of them runs.
        /// </summary>
        private QStream _outputStream;
        /// <summary>
        /// May be null, in which case Flash and ReadInAdapterValues return at once and Calculate
        /// works only from the values already stored in the property set.
        /// </summary>
        private IGasDeydratorAdapter _adapter;

        /// <summary>
        /// Hands the adapter to the base class, stores it, and gives the adapter a back-reference
        /// to this component before ResetProperties builds the full property set with defaults, so
        /// every key used later exists from construction.
        /// </summary>
        public GasDehydrator(string Name, IGasDeydratorAdapter adap)
            : base(Name, adap)
        {
            _adapter = adap;
            if (adap != null)
            {
                adap.ChildComponent = this;
            }

            ResetProperties();
        }

        /// <summary>
        /// Treats the inlet as water-saturated gas, strips all water from the gas phase and lowers
        /// the pressure by a fixed drop that depends on the process already written into
        /// DehydrationProcess, so Calculate must set the process before calling this.
        /// </summary>
        public void Flash()
        {
            if (_adapter == null)
                return;
            // assumptions are that the input is saturated with water
            //  but without free water present.

            if (_adapter.InputStream.GasMassFlow == 0)
            {
                // Calculate catches this, zeroes the results and shows the message, so a unit with
                // no gas still yields an output stream copied from the inlet.
                throw new Exception("There is no gas flow into the Gas Dehydrator unit. This component's weights will be set to zero.");
            }
            // The stream returned here is the one that becomes OutputStream; the inlet stream
            // itself is not reassigned.
            QStream gasOut = _adapter.InputStream.ExtractAllWaterFromGasPhase();

            double dpFree = 0;
            // A molecular sieve takes a 3 bar drop and every other process 1 bar.
            if (_qPropTE["DehydrationProcess"].ToInt() == (int)GasDehydrationProcess.MolecularSieve)
            {
                dpFree = 3;
            }
            else
            {
                dpFree = 1;
            }
            // The result is floored at 0.99 bar; for example a 2 bara inlet on molecular sieve
            // gives 2 − 3 = −1, so the outlet is set to 0.99 bara.
            gasOut.Pressure = Math.Max(_adapter.InputStream.Pressure - dpFree, 0.99);
            _outputStream = gasOut;
        }

        /// <summary>
        /// Read after Calculate; null if neither Flash nor ZeroThisComponent has run yet.
        /// </summary>
        public QStream OutputStream
        {
            get
            {
                return _outputStream;
            }
        }

        /// <summary>
        /// Recalculate the set spec field when the solution is confirmed by the user
        /// </summary>
        public void RecalcSpec()
        {
            // calc spec water rate as well as Dehydration dew point
            double Pbara = _qPropTE[PropertyName.PressureSpec].ToDouble(QUnitID.Pressure_Bars_absolute);
            // A dewpoint spec (1) derives the water rate from the dewpoint temperature and the spec
            // pressure; a water spec derives the dewpoint from the water rate.
            switch (_qPropTE[PropertyName.Spec].ToInt())
            {
                // Example: at 70 bara and 0 °C the factor is 0.2756 + 49.55/70 = 0.9835, the power
                // term is (149.41/132.71)^9.6 ≈ 3.12, giving 3.07 which times 2.205 is about 6.77
                // lb/MMscf.
                case 1:
                    double Tdew = _qPropTE[PropertyName.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    double WaterContent = CalculateWaterContent(Pbara, Tdew); // kg H2O/kg gas
                    // The water content has already been multiplied by 2.205 inside
                    // CalculateWaterContent, which gives lb per MMscf.
                    _qPropTE[PropertyName.WaterRate].Parse(WaterContent, QUnitID.Water_content_of_gas_Pound_per_million_standard_cubic_foot);
                    break;
                // Any spec value other than 1 is treated as a water spec. Example: 6.77 lb/MMscf
                // at 70 bara is divided by 2.205 and by 0.9835 to give 3.12, whose 0.1047 power
                // times 132.71 less 149.41 is about 0.09 °C.
                default:
                    double h2oContent = _qPropTE[PropertyName.WaterRate].ToDouble(QUnitID.Water_content_of_gas_Pound_per_million_standard_cubic_foot);
                    double WaterDewTemp = CalculateWaterDewTemp(Pbara, h2oContent);
                    _qPropTE[PropertyName.Temperature].Parse(WaterDewTemp, QUnitID.Temperature_Degrees_Centigrade);
                    break;
            }
        }

        /// <summary>
        /// Creates every property the engine reads or writes and gives each a default: one train at
        /// 100% capacity, process 1, a 0 °C dewpoint spec at 70 bara, a water rate of 1, the first
        /// concept, offshore, and zero for all weights, areas and power. The constructor calls it
        /// once; Calculate never recreates the properties.
        /// </summary>
        private void ResetProperties()
        {
            QProperties qp = ((IQTechnicalEngine)this).Properties;
            qp.CreateProperty(PropertyName.NumberOfTrains, QValueType.Integer, (QUnitCategoryID.Dimensionless));
            qp.CreateProperty(PropertyName.DesignCapPerTrain, QValueType.Real, QUnitCategoryID.Dimensionless);
            qp.CreateProperty(PropertyName.Process, new QValueEnumOption[] {
                new QValueEnumOption(1, "Molecular sieve"),
                new QValueEnumOption(2, "Conventional"),
                new QValueEnumOption(3, "Stripping gas"),
                new QValueEnumOption(4, "Cold finger"),
                new QValueEnumOption(5, "Drizo"),
            });
            qp.CreateProperty(PropertyName.PressureSpec, QValueType.Real, QUnitCategoryID.Pressure);
            qp.CreateProperty(PropertyName.Spec, new QValueEnumOption[] {
                new QValueEnumOption(1, "Dewpoint"),
                new QValueEnumOption(2, "Water")
            });
            qp.CreateProperty(PropertyName.Temperature, QValueType.Real, QUnitCategoryID.Temperature);
            qp.CreateProperty(PropertyName.WaterRate, QValueType.Real, QUnitCategoryID.WaterContentOfGas);
            qp.CreateProperty(PropertyName.SelectedConcept, new QValueEnumOption[] {
                new QValueEnumOption(1, "Pipeline"),
                new QValueEnumOption(2, "Gas grid"),
                new QValueEnumOption(3, "Gas reinjection"),
                new QValueEnumOption(4, "Combined gas and condensate"),
                new QValueEnumOption(5, "Flare fuel"),
                new QValueEnumOption(6, "LNG"),
                new QValueEnumOption(7, "Industrial"),
            });
            qp.CreateProperty(PropertyName.Offshore, QValueType.Boolean, QUnitCategoryID.Dimensionless);
            qp.CreateProperty(PropertyName.SystemWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qp.CreateProperty(PropertyName.RegenerationWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qp.CreateProperty(PropertyName.RegenerationArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qp.CreateProperty(PropertyName.ContactorArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qp.CreateProperty(PropertyName.AdsorberArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qp.CreateProperty(PropertyName.ScrubberWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qp.CreateProperty(PropertyName.ScrubberArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qp.CreateProperty(PropertyName.MolSieveBedWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qp.CreateProperty(PropertyName.MolSieveVesselWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qp.CreateProperty(PropertyName.MolSieveRegenerationArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qp.CreateProperty(PropertyName.GlycolWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qp.CreateProperty(PropertyName.Power, QValueType.Real, QUnitCategoryID.PowerLarge);
            qp.CreateProperty("Density", QValueType.Real, QUnitCategoryID.DensityLiquid);
            qp.CreateProperty("GasDensity", QValueType.Real, QUnitCategoryID.DensityGas);
            qp.CreateProperty("MolWeight", QValueType.Real, QUnitCategoryID.Dimensionless);
            qp.CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            qp.CreateProperty("Temperature", QValueType.Real, QUnitCategoryID.Temperature);
            qp.CreateProperty("Flow", QValueType.Real, QUnitCategoryID.GasStandardFlow);

            // The values must be parsed after all CreateProperty calls, since indexing a key that
            // has not been created would find nothing to set.
            qp[PropertyName.NumberOfTrains].Parse(1, QUnitID.Dimensionless_Dimensionless);
            qp[PropertyName.DesignCapPerTrain].Parse(100d, QUnitID.Dimensionless_Dimensionless);
            qp[PropertyName.Process].Parse(1, QUnitID.Dimensionless_Dimensionless);
            qp[PropertyName.Temperature].Parse(0, QUnitID.Temperature_Degrees_Centigrade);
            qp[PropertyName.WaterRate].Parse(1, QUnitID.Water_content_of_gas_Pound_per_million_standard_cubic_foot);
            qp[PropertyName.SelectedConcept].Parse(1, QUnitID.Dimensionless_Dimensionless);
            qp[PropertyName.Offshore].Parse(true);
            qp[PropertyName.SystemWeight].Parse(0, QUnitID.Mass_Kilograms);
            qp[PropertyName.RegenerationWeight].Parse(0, QUnitID.Mass_Kilograms);
            qp[PropertyName.RegenerationArea].Parse(0, QUnitID.Area_Square_metre);
            qp[PropertyName.AdsorberArea].Parse(0, QUnitID.Area_Square_metre);
            qp[PropertyName.ContactorArea].Parse(0, QUnitID.Area_Square_metre);
            qp[PropertyName.ScrubberWeight].Parse(0, QUnitID.Mass_Kilograms);
            qp[PropertyName.ScrubberArea].Parse(0, QUnitID.Area_Square_metre);
            qp[PropertyName.MolSieveVesselWeight].Parse(0, QUnitID.Mass_Kilograms);
            qp[PropertyName.MolSieveBedWeight].Parse(0, QUnitID.Mass_Kilograms);
            qp[PropertyName.MolSieveRegenerationArea].Parse(0, QUnitID.Area_Square_metre);
            qp[PropertyName.GlycolWeight].Parse(0, QUnitID.Mass_Kilograms);
            qp[PropertyName.Spec].Parse(1);
            qp[PropertyName.PressureSpec].Parse(70, QUnitID.Pressure_Bars_absolute);
            qp[PropertyName.Power].Parse(0, QUnitID.Mechanical_power_Kilowatts);
            qp["Density"].Parse(2, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            qp["GasDensity"].Parse(2, QUnitID.Gas_density_Kilograms_per_cubic_metre);
            qp["Pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
            qp["Temperature"].Parse(0, QUnitID.Temperature_Degrees_Centigrade);
            qp["Flow"].Parse(0, QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);
            qp["MolWeight"].Parse(0, QUnitID.Dimensionless_Dimensionless);
        }

        #region The Maths Methods


        /// <summary>
        /// Sizes one contactor or scrubber column from the actual gas flow. A flooding flow divided
        /// by a maximum superficial velocity gives the diameter, height comes from the transfer
        /// units plus disengagement space, and GasProcessing.VesselWeightTe turns pressure,
        /// diameter and height into a shell weight. The diameter is also returned so the caller can
        /// size the glycol rate from it.
        /// </summary>
        private double CalculateContactorWeight(
            double actualFlow,
            double designPressure,
            double gasDensity, double liquidDensity,
            double NTU,
            Column ColType, bool Scrubber, out double Diameter)
        {
            double result = 0;
            // Example: 1 m3/s with gas density 50 and liquid density 1125 gives 1.3 × 1 ×
            // √(50/1075) ≈ 0.280.
            double flood = 1.3 * actualFlow * Math.Pow(gasDensity / (liquidDensity - gasDensity), 0.5);
            double maxSpeed = 0;
            if (ColType == Column.Tray)
            {
                maxSpeed = 0.055;
                // Trays are set 0.6 apart and rounded down after adding one; NTU 2 gives floor(1 +
                // 3.33) × 0.6 = 2.4 m. With the flood value above, the tray diameter is √(4 ×
                // 0.280/(π × 0.055)) ≈ 2.55 m.
                double Height = Math.Floor(1 + NTU / 0.6) * 0.6;
                int Material = 40;
                double Diam = Math.Pow(4 * flood / (Math.PI * maxSpeed), 0.5);
                if (!Scrubber)
                {
                    // A contactor gets 2.4 diameters plus 1 m on top of the trays, while a
                    // scrubber gets only 1.2 diameters; with 2.4 m of trays and a 2.55 m diameter
                    // that is about 9.5 m in total.
                    Height = Height + 2.4 * Diam + 1;
                }
                else
                {
                    Height = Height + 1.2 * Diam;
                }
                result = GasProcessing.VesselWeightTe(designPressure, Diam, Height, Material);
                Diameter = Diam;
            }
            else
            {
                maxSpeed = 0.1;
                // calc height of packing needed
                double packHeightperNTU = (120 + 20 * Math.Log(gasDensity)) / 250.0;
                double Height = NTU * packHeightperNTU + 0.2;
                int Material = 20;
                double Diam = Math.Pow(4 * flood / (Math.PI * maxSpeed), 0.5);
                // Computed from the packing height before the extra vessel height is added, so the
                // 0.3 per unit added to the weight below covers the packed section only.
                double csa = Height * Math.PI * Math.Pow(Diam, 2) / 4.0;
                if (!Scrubber)
                {
                    Height = Height + 2.4 * Diam + 1;
                }
                else
                {
                    Height = Height + 1.2 * Diam;
                }
                result = GasProcessing.VesselWeightTe(designPressure, Diam, Height, Material);
                result = result + csa * 0.3; // state weight per meter
                Diameter = Diam;
            }

            return result;
        }

        /// <summary>
        /// Sizes the glycol regeneration package from the water picked up in the contactor. The
        /// glycol rate, held at a minimum that depends on the column cross-section, sets the
        /// reboiler and cooler duties, and from these come power, weight and plot area. Results are
        /// for one train; the caller multiplies by the train count.
        /// </summary>
        private void CalculateRegenerationWeight(double GasFlowMMScfDay, double WaterAbsorbed, double DesignPressure,
            HeaterType HeatType, CoolerType CoolType, GasDehydrationProcess TEGType, Column ColType,
            double ColumnDiameterM, int NumberOfTrains,
            out double RegenerationWeight, out double RegenerationPower, out double RegenerationArea)
        {
            double glycolRate = WaterAbsorbed * 9.6;
            // Scales with column cross-section so the packing or trays stay wetted; for a 1 m
            // packed column it is 264.2 × 0.785 × 0.75 × 2 ≈ 311, which wins over a water load of
            // 10 × 9.6 = 96.
            double minimumGlycolRate = 264.2 * (Math.Pow(ColumnDiameterM, 2) * Math.PI / 4.0) * 0.75;
            if (ColType == Column.Packed)
            {
                minimumGlycolRate *= 2;
            }
            if (minimumGlycolRate > glycolRate)
            {
                glycolRate = minimumGlycolRate;
            }
            // Sensible plus vaporisation heat with a 10% margin; with the 311 rate and 10 of
            // water, 55.3 + 7.8 gives a reboiler duty of about 69.5.
            double sensibleHeat = glycolRate * 4.17 * 2.74 * 56 / 3600.0;
            double vaporisationHeat = WaterAbsorbed * 2256 * 1.25 / 3600.0;
            double reboilerDuty = 1.1 * (sensibleHeat + vaporisationHeat);
            // Base pump power rises with glycol rate and design pressure; the reboiler duty is
            // added only for an electric heater, with its 10% margin divided back out.
            double power = 0.00379 * glycolRate * DesignPressure / 21.599999999999998;
            if (HeatType == HeaterType.Electric)
            {
                power += reboilerDuty / 1.1;
            }
            double coolerDuty = 101.25 * glycolRate * 0.003785 * 1041 / 3600.0;
            if (CoolType == CoolerType.Air)
            {
                power += coolerDuty / 100;
            }
            // Conventional 0.95, cold finger 1, Drizo 1.8 and any other process, such as stripping
            // gas, 1.2; an air cooler then adds 10%.
            double weightFactor = 0;
            switch (TEGType)
            {
                case GasDehydrationProcess.TEGConventional:
                    weightFactor = 0.95;
                    break;
                case GasDehydrationProcess.TEGColdFinger:
                    weightFactor = 1;
                    break;
                case GasDehydrationProcess.TEGDrizo:
                    weightFactor = 1.8;
                    break;
                default:
                    weightFactor = 1.2;
                    break;
            }
            if (CoolType == CoolerType.Air)
            {
                weightFactor *= 1.1;
            }
            // Example: a 69.5 reboiler duty with conventional TEG and air cooling gives (10 +
            // 2.43) × 1.045 ≈ 13.0 weight and 20 + 0.033 × 69.5 ≈ 22.3 area.
            RegenerationWeight = (10 + reboilerDuty * 0.035) * weightFactor;
            RegenerationPower = power;
            RegenerationArea = 20 + 0.033 * reboilerDuty;
        }

        /// <summary>
        /// Sizes the glycol route: it derives inlet and outlet water, the glycol purity needed for
        /// the dewpoint approach and from that the transfer units. CalculateContactorWeight and
        /// CalculateRegenerationWeight then run for one train, and the results are written to the
        /// properties, scaled by the train count where shown.
        /// </summary>
        private void SizeTEG(GasProcessingConcepts SelectedConcept, int NumberOfTrains, double percentPerTrain,
            double InputPressureBar, double InputTemperatureC, double GasMWKGperKGMol,
            double TotalVolumeFlowM3perS, double TotalDensityKGperM3, double LiquidDensityKGperM3,
            GasDehydrationProcess SelectedTEGType, out double powerKW)
        {
            double scrubberWeight = 0;
            double contactorWeight = 0;
            double designPressure = GasProcessing.DesignPressure(InputPressureBar);
            // Guards the train multiplier only; the per-train flow comes from percentPerTrain, not
            // from this count.
            if (NumberOfTrains <= 0)
            {
                NumberOfTrains = 1;
            }
            // Dividing by 100/percent scales the total flow to one train; 2 m3/s at 50% per train
            // gives 1 m3/s.
            double trainFlow = TotalVolumeFlowM3perS / (100.0 / percentPerTrain);
            Column columnType;
            HeaterType heaterType;
            // The offshore flag fixes both choices: packed column with an electric reboiler
            // offshore, tray column with a direct-fired reboiler onshore.
            if (_qPropTE[PropertyName.Offshore].ToBoolean())
            {
                columnType = Column.Packed;
                heaterType = HeaterType.Electric;
            }
            else
            {
                columnType = Column.Tray;
                heaterType = HeaterType.Direct;
            }
            // The same saturated water correlation as GetWaterContent, using the inlet pressure
            // and temperature, so the inlet is taken as saturated.
            double waterFactor = 0.2756 + 49.55 / InputPressureBar;
            double inletWater = waterFactor * Math.Pow((InputTemperatureC + 149.41) / 132.71, 9.599692809830085);
            double outletWater = _qPropTE[PropertyName.WaterRate].ToDouble(QUnitID.Water_content_of_gas_Pound_per_million_standard_cubic_foot);
            // Inverts the correlation for the outlet water rate read from WaterRate, which
            // RecalcSpec has already made consistent with the dewpoint spec.
            double outletDewpoint = -149.41 + 132.71 * Math.Pow(outletWater / 2.205 / waterFactor, 0.10417);
            // Removal is measured against 115% of the inlet water, so it stays below 1 even when
            // the outlet water is near zero.
            double removalFraction = (1.15 * inletWater - outletWater) / (1.15 * inletWater);
            double approach = InputTemperatureC - outletDewpoint;
            // An empirical fit of the required glycol purity in percent against the approach of
            // inlet temperature to outlet dewpoint; the approach must be positive for the root and
            // the log to be defined.
            double glycolPurity = 72.495 + 0.036126 * approach + 534.654 / Math.Pow(approach, 0.5)
                - 643.3778 * Math.Log(approach) / approach - 4.70387e+11 * Math.Exp(-approach);
            double ntuSlope = glycolPurity / 100.0 * 18.2252 - 15.0544;
            double ntuFactor = glycolPurity / 100.0 * -7.47424 + 4.4681244;
            // The result is never less than 2 transfer units, whatever the purity and removal
            // give.
            double ntu = Math.Max(Math.Floor(1 + 1 / (ntuSlope + ntuFactor * removalFraction)), 2);
            double columnDiameter;
            contactorWeight = CalculateContactorWeight(trainFlow, designPressure, TotalDensityKGperM3, LiquidDensityKGperM3, ntu, columnType, false, out columnDiameter);
            // Converts the per-train actual flow to a standard flow with the AGA8 compressibility
            // method, then scales it by 0.0864, and divides the water difference by 24 to give an
            // hourly water pickup for the regeneration sizing.
            double gasFlow = GasVolumetricFlow.ConvertActualToStandard(trainFlow * Math.Pow(3.280839895013123, 3), InputTemperatureC, InputPressureBar, GasMWKGperKGMol, CompressibilityCalculationType.AGA8);
            gasFlow *= 0.0864;
            double waterAbsorbed = (inletWater - outletWater) * gasFlow / 24.0;
            double regenerationWeight, regenerationPower, regenerationArea;
            CalculateRegenerationWeight(gasFlow, waterAbsorbed, InputPressureBar, heaterType, CoolerType.Air, SelectedTEGType, columnType, columnDiameter, NumberOfTrains,
                out regenerationWeight, out regenerationPower, out regenerationArea);
            powerKW = regenerationPower;
            // Weights are written in tonnes and areas in square metres, each multiplied by the
            // train count.
            _qPropTE[PropertyName.SystemWeight].Parse(contactorWeight * NumberOfTrains, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.ScrubberWeight].Parse(scrubberWeight * NumberOfTrains, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.RegenerationWeight].Parse(regenerationWeight * NumberOfTrains, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.GlycolWeight].Parse(regenerationWeight + contactorWeight + scrubberWeight, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.ContactorArea].Parse(columnDiameter * NumberOfTrains, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.RegenerationArea].Parse(regenerationArea * NumberOfTrains, QUnitID.Area_Square_metre);
        }

        /// <summary>
        /// Sizes the molecular sieve route for one train: an inlet scrubber from a gas velocity
        /// limit, then ADDehy for the beds, vessels and regeneration package. The results are
        /// written to the properties, most of them multiplied by the train count.
        /// </summary>
        private void SizeMolSieve(GasProcessingConcepts SelectedConcept, int NumberOfTrains, double percentPerTrain,
            double InputPressureBar, double InputTemperatureC, double TotalDensityKGperM3,
            double StandardVolFlowM3perS, double TotalVolumeFlowM3perS, out double powerKW)
        {
            double scrubberWeight = 0;
            double designPressure = GasProcessing.DesignPressure(InputPressureBar);
            // Fixed cycle of 8 hours adsorbing and 4 hours regenerating, with a direct-fired
            // heater and an air cooler; ADDehy takes these as given.
            double adsorptionTime = 8;
            double regenerationTime = 4;
            HeaterType heaterType = HeaterType.Direct;
            CoolerType coolerType = CoolerType.Air;
            GasProcessing.DesignTemperatureC(InputTemperatureC);
            double trainFlow = TotalVolumeFlowM3perS / (100.0 / percentPerTrain);
            // Allowable scrubber velocity from the density difference against 850; at gas density
            // 50 it is 0.107 × √16 ≈ 0.43, so 1 m3/s needs about 2.34 m2, a diameter near 1.73 m
            // and a height of 4.1 m.
            double maxVelocity = 0.107 * Math.Pow((850 - TotalDensityKGperM3) / TotalDensityKGperM3, 0.5);
            double scrubberCsa = trainFlow / maxVelocity;
            double scrubberDiameter = Math.Pow(4 * scrubberCsa / Math.PI, 0.5);
            // Small flows still get a scrubber at least 0.5 m across.
            if (scrubberDiameter < 0.5)
            {
                scrubberDiameter = 0.5;
            }
            double scrubberHeight = scrubberDiameter * 2.4;
            scrubberWeight = GasProcessing.VesselWeightTe(designPressure, scrubberDiameter, scrubberHeight, 15.0);
            double systemWeight, bedWeight, regenerationWeight, power, absorberArea, regenerationArea;
            // Standard flow in m3/s converted to MMscfd and cut to one train's share in the same
            // way as the actual flow.
            double trainFlowMMscfd = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, StandardVolFlowM3perS) / (100.0 / percentPerTrain);
            ADDehy(trainFlowMMscfd, trainFlow, adsorptionTime, regenerationTime, InputPressureBar, InputTemperatureC, coolerType, heaterType,
                out systemWeight, out bedWeight, out regenerationWeight, out power, out absorberArea, out regenerationArea);
            powerKW = power;
            _qPropTE[PropertyName.RegenerationWeight].Parse(regenerationWeight * NumberOfTrains, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.SystemWeight].Parse(systemWeight * NumberOfTrains, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.ScrubberWeight].Parse(scrubberWeight * NumberOfTrains, QUnitID.Mass_Tonnes);
            // Plot area is a square whose side is the scrubber diameter plus 3 m; a 1.73 m
            // scrubber gives about 22.4 m2 per train.
            _qPropTE[PropertyName.ScrubberArea].Parse(Math.Pow(scrubberDiameter + 3, 2) * NumberOfTrains, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.MolSieveRegenerationArea].Parse(regenerationArea * NumberOfTrains, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.AdsorberArea].Parse(absorberArea * NumberOfTrains, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.MolSieveBedWeight].Parse(bedWeight, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.MolSieveVesselWeight].Parse(regenerationWeight + systemWeight + scrubberWeight, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Sizes the adsorber beds, the three vessels and the regeneration package for one train.
        /// Inlet water from a correlation sets the sieve mass, the mass sets the bed volume and
        /// height, and the bed and vessel masses set the regeneration heat, power and weight. The
        /// outlet water is taken as zero.
        /// </summary>
        private void ADDehy(double TotalFlowMMSCFperDay, double FlowrateM3perS, double AD_Time, double RegenTime,
            double OperatingPressureBar, double OperatingTemperatureC, CoolerType CoolType, HeaterType HeatType,
            out double ADSystemWeight, out double MolSieveBedsWeight, out double RegenWeight, out double PowerKW,
            out double SieveAbsorberArea, out double RegenArea)
        {
            // A shorter regeneration time needs more regeneration gas; 4 hours gives 0.45 + 0.53 ≈
            // 0.98.
            double regenerationGasFactor = 0.45 + 2.1143 / RegenTime;
            // The correlation works in °F and psi, converted from the inputs here, and the result
            // is then divided by 2.20462.
            double inletWater = Math.Exp(4.3793 + 0.58142 * Math.Pow(OperatingTemperatureC * 9.0 / 5.0 + 32, 0.5)
                - 0.88599 * Math.Log(OperatingPressureBar * 14.504));
            inletWater /= 2.20462;
            double outletWater = 0;
            // Adds a tenth of the regeneration gas factor to the flow; with 0.98 the design flow
            // is about 9.8% above the inlet flow.
            double designFlow = (1 + regenerationGasFactor * 10 / 100.0) * FlowrateM3perS;
            double maxVelocity = 1 / (3.2 + 0.04418 * OperatingPressureBar);
            // The adsorb-to-regenerate time ratio (8/4 = 2 from SizeMolSieve) shrinks the required
            // bed area.
            double bedDiameter = Math.Pow(designFlow * 4 / (maxVelocity * Math.PI * (AD_Time / RegenTime)), 0.5);
            double cycleFlow = TotalFlowMMSCFperDay * RegenTime / 24.0;
            // The cap comes after the bed diameter has been set, so it limits only the sieve
            // loading below.
            if (AD_Time > 12)
            {
                AD_Time = 12;
            }
            // Loading falls as adsorption time grows; 8 hours gives 14 − 4 = 10.
            double sieveLoading = 14 - 0.5 * AD_Time;
            MolSieveBedsWeight = cycleFlow * (inletWater - outletWater) * sieveLoading;
            double bedVolume = MolSieveBedsWeight * 1.2 / 672.0;
            // Bed height is the packed volume over the bed area plus 0.8 diameters of free space.
            double bedHeight = 4 * bedVolume / (Math.PI * Math.Pow(bedDiameter, 2)) + bedDiameter * 0.8;
            // Beds taller than three diameters are widened by roughly the cube root of the excess
            // and reset to exactly three diameters; H 12, D 2 gives a ratio 6, so D becomes about
            // 2.52 and H about 7.56.
            if (bedHeight / bedDiameter > 3)
            {
                bedDiameter = Math.Pow(bedHeight / bedDiameter / 3, 0.333) * bedDiameter;
                bedHeight = bedDiameter * 3;
            }
            // Three beds, each given 10% more than its cross-section; the vessel weight below is
            // likewise tripled for the system weight.
            SieveAbsorberArea = Math.Pow(bedDiameter, 2) * Math.PI / 4.0 * 1.1 * 3;
            double vesselHeight = bedHeight + 1;
            double vesselWeight = GasProcessing.VesselWeightTe(GasProcessing.DesignPressure(OperatingPressureBar), bedDiameter, vesselHeight, 10.0);
            ADSystemWeight = vesselWeight * 3;
            // Floored at 15 before the cooler and heater factors; direct firing and an air cooler
            // together raise it by 1.1 × 1.6 = 1.76.
            RegenWeight = Math.Max(0.01764 * TotalFlowMMSCFperDay * (inletWater - outletWater) * 0.233 * regenerationGasFactor, 15);
            if (CoolType == CoolerType.Air)
            {
                RegenWeight = RegenWeight * 1.1;
            }
            if (HeatType == HeaterType.Direct)
            {
                RegenWeight = RegenWeight * 1.6;
            }
            // Heats water, sieve and vessel steel from operating temperature to 250; the heater
            // duty doubles the sum, adds 10% and spreads it over half the regeneration time in
            // seconds.
            double waterHeat = (4187 + 4.19 * (250 - OperatingTemperatureC)) * cycleFlow * (inletWater - outletWater);
            double sieveHeat = 0.96 * MolSieveBedsWeight * (250 - OperatingTemperatureC);
            double vesselHeat = 0.5 * vesselWeight * 1000 * (250 - OperatingTemperatureC);
            double heaterDuty = 2 * (waterHeat + sieveHeat + vesselHeat) * 1.1 / (RegenTime / 2.0 * 3600);
            // Base power is 0.25 per MMscfd, so 100 MMscfd gives 25; the heater duty is added only
            // when the heater is electric, which SizeMolSieve never passes.
            double power = TotalFlowMMSCFperDay * 0.1 * 2.5;
            if (HeatType == HeaterType.Electric)
            {
                power += heaterDuty;
            }
            double coolerDuty = heaterDuty * 0.7;
            if (CoolType == CoolerType.Air)
            {
                power += coolerDuty / 100;
            }
            PowerKW = power;
            // Regeneration skid dimensions scale with flow; at 70 MMscfd the diameter is 6, the
            // length 3 and the area (3 + 3)² = 36.
            double regenerationDiameter = Math.Pow(36 * TotalFlowMMSCFperDay / 70.0, 0.5);
            double regenerationLength = 18 * TotalFlowMMSCFperDay / 70.0 / regenerationDiameter;
            RegenArea = Math.Pow(regenerationLength + 3, 2);
            // The bed weight, in kg above, is divided by 1000 into tonnes only at this point. The
            // volume and heat terms above use the figure before conversion.
            MolSieveBedsWeight = CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Grammes, QUnitID.Mass_Kilograms, MolSieveBedsWeight);
        }

        /// <summary>
        /// Copies the inlet stream conditions and the adapter's spec values into the property set
        /// before anything is calculated, so RecalcSpec and the sizing work from the adapter's
        /// current data. The train and capacity text is built from the adapter's values at this
        /// point, before Calculate recomputes them.
        /// </summary>
        private void ReadInAdapterValues()
        {
            if (_adapter == null)
                return;
            // Inlet conditions go into the plain "Pressure", "Temperature" and "Flow" keys that
            // Calculate reads back for sizing.
            _qPropTE[PropertyName.SelectedConcept].Parse((int)_adapter.SelectedConcept, QUnitID.Dimensionless_Dimensionless);
            _qPropTE["Pressure"].Parse(_adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
            _qPropTE["Temperature"].Parse(_adapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE["Flow"].Parse(_adapter.InputStream.GasEquivalentFlowMMScfperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE["Density"].Parse(_adapter.InputStream.WaterDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _qPropTE["GasDensity"].Parse(_adapter.InputStream.GasDensity, QUnitID.Gas_density_Kilograms_per_cubic_metre);
            _qPropTE["MolWeight"].Parse(_adapter.InputStream.TotalMW, QUnitID.Dimensionless_Dimensionless);
            // Registers the adapter's own value objects with the property set, so the spec,
            // trains, process and capacity entries are read through them.
            _qPropTE.AddQValueByRef(_adapter.Spec);
            _qPropTE.AddQValueByRef(_adapter.SpecPressure);
            _qPropTE.AddQValueByRef(_adapter.NumberOfTrains);
            _qPropTE.AddQValueByRef(_adapter.Process);
            _qPropTE.AddQValueByRef(_adapter.DewpointTemperature);
            _qPropTE.AddQValueByRef(_adapter.Water);
            _qPropTE.AddQValueByRef(_adapter.DesignCapPerTrain);
            // Formats the train and capacity pair as text; 2 trains at 50% gives "2 x 50%".
            _adapter.TrainsXCapPerTrain.Parse(_adapter.NumberOfTrains.ToInt().ToString() + " x " + _adapter.DesignCapPerTrain.ToInt().ToString() + "%");
            // Copies the offshore flag that SizeTEG uses to choose column and heater types.
            _qPropTE.Items(PropertyName.Offshore).Parse(_adapter.Offshore);
        }

        /// <summary>
        /// Saturated water content from pressure and dewpoint, with the extra 2.205 factor that
        /// GetWaterContent does not apply.
        /// </summary>
        private double CalculateWaterContent(double operatingPressureBar, double waterDewTempC)
        {
            return (0.2756 + 49.55 / operatingPressureBar) * Math.Pow((
                waterDewTempC + 149.41) / 132.71, 9.599692809830085) * 2.205;
        }

        /// <summary>
        /// Inverts the water correlation for the dewpoint, undoing the 2.205 factor first; it uses
        /// the exponent 0.1047 against 0.10417 in SizeTEG.
        /// </summary>
        private double CalculateWaterDewTemp(double operatingPressureBar, double inputWaterOut)
        {
            inputWaterOut = inputWaterOut / 2.205;
            double commonResult = 0.2756 + 49.55 / operatingPressureBar;
            return -149.41 + 132.71 * Math.Pow((inputWaterOut / commonResult), 0.1047);
        }

        /// <summary>
        /// Picks a train count from a maximum flow per train that depends on process and pressure.
        /// Adding 0.99 before flooring rounds any ratio above 0.01 up, the count is capped at 5 and
        /// never drops below 1.
        /// </summary>
        public static int GetGasDehydrationNumberOfTrains(GasDehydrationProcess SelectedProcess, double GasFlowMMScfDay, double GasPressureBar)
        {
            double maxTrainFlow;
            int trains;
            if (SelectedProcess == GasDehydrationProcess.MolecularSieve)
            {
                // For molecular sieve at 100 bar the limit is 0.95 × (280806/1000 − 15.55) ≈ 252,
                // so 600 MMscfd gives floor(0.99 + 2.38) = 3 trains.
                if (GasPressureBar >= 65)
                {
                    maxTrainFlow = 0.95 * (280806.15 / Math.Pow(GasPressureBar, 1.5) - 15.550887);
                }
                else
                {
                    maxTrainFlow = Math.Exp(6.2866706 - 88.31992 / Math.Pow(GasPressureBar, 1.5));
                }
                // Zero flow gives floor(0.99) = 0, which the check below lifts to 1; a very large
                // flow is held at 5.
                trains = (int)Math.Min(Math.Floor(0.99 + GasFlowMMScfDay / maxTrainFlow), 5d);
                if (trains < 1)
                {
                    trains = 1;
                }
            }
            else
            {
                // For glycol at 60 bar the limit is ((60 − 7.33)/1.276e-05)^0.4 ≈ 443, so 500
                // MMscfd gives floor(0.99 + 1.13) = 2 trains.
                if (GasPressureBar <= 60)
                {
                    maxTrainFlow = Math.Pow((GasPressureBar - 7.33) / 1.276e-05, 0.4);
                }
                else
                {
                    maxTrainFlow = Math.Pow(2059.4174 / (GasPressureBar + 33.56769), 2);
                }
                // Same rounding, cap and floor as the molecular sieve branch.
                trains = (int)Math.Min(Math.Floor(0.99 + GasFlowMMScfDay / maxTrainFlow), 5d);
                if (trains < 1)
                {
                    trains = 1;
                }
            }
            return trains;
        }

        /// <summary>
        /// Shares the correlation used by SizeTEG for the inlet water and by CalculateWaterContent,
        /// but without the 2.205 factor.
        /// </summary>
        public static double GetWaterContent(double PressureBar, double TemperatureC)
        {
            return (0.2756 + 49.55 / PressureBar) * Math.Pow((TemperatureC + 149.41) / 132.71, 9.599692809830085);
        }

        public double WaterLeftInStreamPercentByVolumeGas()
        {
            return 0;
        }

        #endregion Maths

        #region Definition

        #region Properties

        /// <summary>
        /// TEngine wrapper properties
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {

            get
            {
                return _qPropTE;
            }
            set
            {
                _qPropTE = value; // should not happen - protected
            }
        }

        /// <summary>
        /// Runs the full calculation in a fixed order: read the adapter, settle the spec, clamp the
        /// dewpoint, pick the process from it, flash, choose trains and capacity, clear old
        /// results, size, then replace NaN results with zero. Flash must follow the process choice
        /// because its pressure drop depends on it.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            try
            {
                ReadInAdapterValues();
                RecalcSpec();
                // Read after RecalcSpec, so with a water spec this is the dewpoint just derived
                // from the water rate.
                double H2OTemperatureC = _qPropTE[PropertyName.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                // special logic according to product spec analysis
                if (H2OTemperatureC < -100)
                {
                    // The clamp also drives the process choice: −120 °C becomes −100 °C, which
                    // selects molecular sieve.
                    _qPropTE[PropertyName.Temperature].Parse(-100, QUnitID.Temperature_Degrees_Centigrade);
                    H2OTemperatureC = -100;
                }
                // Any process value the adapter supplied is overwritten here by the one implied by
                // the dewpoint.
                _qPropTE[PropertyName.Process].Parse((int)GetDehyProcess(H2OTemperatureC));


                // this is used by FieldDevelopment (one big property)
                if (_adapter != null)
                {
                    // do the flash stream computing of the any corresponding properties
                    this.Flash();
                }
                // These are the inlet conditions written by ReadInAdapterValues, or the stored
                // values when there is no adapter.
                double PBara = _qPropTE["Pressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                double Temp = _qPropTE["Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                double FlowStd = _qPropTE["Flow"].ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);
                double Density = _qPropTE["Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                double GasDensity = _qPropTE["GasDensity"].ToDouble(QUnitID.Gas_density_Kilograms_per_cubic_metre);
                double MolWeight = _qPropTE["MolWeight"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                // The glycol liquid density is fixed at 1125 for the contactor sizing, not read
                // from the properties.
                double LiquidDensity = 1125;
                double powerKW = 0;
                GasDehydrationProcess SelectedProcess = (GasDehydrationProcess)_qPropTE["DehydrationProcess"].ToInt();
                GasProcessingConcepts SelectedConcept = (GasProcessingConcepts)_qPropTE["SelectedMainConcept"].ToInt();
                // Standard cubic feet per second times 86400 seconds divided by a million gives
                // MMscfd for the train count correlation.
                double FlowMMSCFperDay = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second, QUnitID.Gas_standard_flow_Standard_cubic_feet_per_second, FlowStd) * 86400.0 / 1e6;

                // Actual flow at inlet conditions drives every vessel size; the standard flow is
                // kept only for the molecular sieve regeneration sizing.
                double FlowrateM3perS = GasVolumetricFlow.ConvertStandardToActual(FlowStd, Temp, PBara, MolWeight, CompressibilityCalculationType.AGA8);


                // The count written here is then read back, so the stored value is what sizing and
                // design capacity use.
                _qPropTE[PropertyName.NumberOfTrains].Parse(
                    GetGasDehydrationNumberOfTrains(SelectedProcess,
                    FlowMMSCFperDay,
                    PBara), QUnitID.Dimensionless_Dimensionless);
                // Capacity per train is derived from the train count and read back as an integer
                // percent, which SizeMolSieve and SizeTEG turn into a flow fraction.
                int designCapPerTrain = GasProcessing.DesignCapacityPerTraining(_qPropTE[PropertyName.NumberOfTrains].ToInt());
                _qPropTE[PropertyName.DesignCapPerTrain].Parse(designCapPerTrain);
                designCapPerTrain = _qPropTE[PropertyName.DesignCapPerTrain].ToInt();
                int numberOfTrains = _qPropTE[PropertyName.NumberOfTrains].ToInt();

                // reset
                _qPropTE[PropertyName.SystemWeight].Parse(0d, QUnitID.Mass_Kilograms);
                _qPropTE[PropertyName.ScrubberWeight].Parse(0d, QUnitID.Mass_Kilograms);
                _qPropTE[PropertyName.RegenerationWeight].Parse(0d, QUnitID.Mass_Kilograms);
                _qPropTE[PropertyName.GlycolWeight].Parse(0d, QUnitID.Mass_Kilograms);
                _qPropTE[PropertyName.ContactorArea].Parse(0d, QUnitID.Area_Square_metre);
                _qPropTE[PropertyName.RegenerationArea].Parse(0d, QUnitID.Area_Square_metre);
                _qPropTE[PropertyName.ScrubberArea].Parse(0d, QUnitID.Area_Square_metre);
                _qPropTE[PropertyName.MolSieveRegenerationArea].Parse(0d, QUnitID.Area_Square_metre);
                _qPropTE[PropertyName.AdsorberArea].Parse(0d, QUnitID.Area_Square_metre);
                _qPropTE[PropertyName.MolSieveBedWeight].Parse(0d, QUnitID.Mass_Kilograms);
                _qPropTE[PropertyName.MolSieveVesselWeight].Parse(0d, QUnitID.Mass_Kilograms);
                // The two branches write different subsets of the result properties, so the reset
                // above keeps values from a previous run with the other process from surviving.
                if (SelectedProcess == GasDehydrationProcess.MolecularSieve)
                {
                    // expected pressure is bar a
                    SizeMolSieve(
                        SelectedConcept,
                        numberOfTrains,
                        designCapPerTrain,
                        PBara,
                        Temp,
                        GasDensity,
                        FlowStd,
                        FlowrateM3perS,
                        out powerKW);
                }
                else
                {
                    // The gas density is passed as the total density and the fixed 1125 as the
                    // liquid density.
                    SizeTEG(SelectedConcept, numberOfTrains, designCapPerTrain, PBara, Temp, MolWeight, FlowrateM3perS, GasDensity, LiquidDensity, SelectedProcess, out powerKW);
                }
                // SI is consistenet with metric set up  kw
                double kw = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Kilowatts, QUnitID.Mechanical_power_Kilowatts, powerKW);
                // The conversion above goes from kilowatts to kilowatts, so the power is stored as
                // returned by the sizing method.
                _qPropTE[PropertyName.Power].Parse(kw, QUnitID.Mechanical_power_Kilowatts);
                // a couple of checks here
                if (Double.IsNaN(_qPropTE[PropertyName.Power].ToDouble(QUnitID.Mechanical_power_Kilowatts)))
                {
                    // The NaN checks cover power and the weights, which an invalid correlation
                    // input such as a zero or negative approach could otherwise leave as NaN.
                    _qPropTE[PropertyName.Power].Parse(0, QUnitID.Mechanical_power_Kilowatts);
                }
                if (Double.IsNaN(_qPropTE[PropertyName.GlycolWeight].ToDouble(QUnitID.Mass_Kilograms)))
                {
                    _qPropTE[PropertyName.GlycolWeight].Parse(0, QUnitID.Mass_Kilograms);
                }
                if (Double.IsNaN(_qPropTE[PropertyName.MolSieveBedWeight].ToDouble(QUnitID.Mass_Kilograms)))
                {
                    _qPropTE[PropertyName.MolSieveBedWeight].Parse(0, QUnitID.Mass_Kilograms);
                }
                if (Double.IsNaN(_qPropTE[PropertyName.MolSieveVesselWeight].ToDouble(QUnitID.Mass_Kilograms)))
                {
                    _qPropTE[PropertyName.MolSieveVesselWeight].Parse(0, QUnitID.Mass_Kilograms);
                }
                if (Double.IsNaN(_qPropTE[PropertyName.RegenerationWeight].ToDouble(QUnitID.Mass_Kilograms)))
                {
                    _qPropTE[PropertyName.RegenerationWeight].Parse(0, QUnitID.Mass_Kilograms);
                }
                if (Double.IsNaN(_qPropTE[PropertyName.ScrubberWeight].ToDouble(QUnitID.Mass_Kilograms)))
                {
                    _qPropTE[PropertyName.ScrubberWeight].Parse(0, QUnitID.Mass_Kilograms);
                }
                if (Double.IsNaN(_qPropTE[PropertyName.SystemWeight].ToDouble(QUnitID.Mass_Kilograms)))
                {
                    _qPropTE[PropertyName.SystemWeight].Parse(0, QUnitID.Mass_Kilograms);
                }
            }
            catch (Exception ex)
            {
                // Called for any exception in the steps above, including the zero gas flow thrown
                // by Flash, before the message is raised.
                ZeroThisComponent();
                RaiseCalculationFailureMessage(ex.Message);
            }
        }
        /// <summary>
        /// Sets the train count, power, the weights and the scrubber area to zero and makes the
        /// output stream a copy of the inlet, so downstream units still get a stream after a failed
        /// calculation.
        /// </summary>
        private void ZeroThisComponent()
        {
            _qPropTE[PropertyName.NumberOfTrains].Parse(0, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[PropertyName.Power].Parse(0, QUnitID.Mechanical_power_Kilowatts);
            _qPropTE[PropertyName.SystemWeight].Parse(0, QUnitID.Mass_Kilograms);
            _qPropTE[PropertyName.ScrubberWeight].Parse(0, QUnitID.Mass_Kilograms);
            _qPropTE[PropertyName.ScrubberArea].Parse(0, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.RegenerationWeight].Parse(0, QUnitID.Mass_Kilograms);
            _qPropTE[PropertyName.GlycolWeight].Parse(0, QUnitID.Mass_Kilograms);
            _qPropTE[PropertyName.MolSieveBedWeight].Parse(0, QUnitID.Mass_Kilograms);
            _qPropTE[PropertyName.MolSieveVesselWeight].Parse(0, QUnitID.Mass_Kilograms);
            // A fresh stream is made even without an adapter, so OutputStream is not null after a
            // failure.
            _outputStream = new QStream();
            if (Adapter != null)
            {
                _outputStream.CopyStreamData(Adapter.InputStream);
            }
        }
        /// <summary>
        /// The setter replaces the adapter only; unlike the constructor it does not set the
        /// adapter's ChildComponent.
        /// </summary>
        public IGasDeydratorAdapter Adapter
        {
            get
            {
                return _adapter;
            }
            set
            {
                _adapter = value;
            }

        }

        /// <summary>
        /// One train's share of the total flow; 100 MMscfd at 50% per train gives 50.
        /// </summary>
        internal double FlareRate_MMscfd
        {
            get
            {
                double TotalGasFlow = _qPropTE["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double designCapPerTrain = _qPropTE[PropertyName.DesignCapPerTrain].ToDouble(QUnitID.Dimensionless_Dimensionless); // NB: this is integer already
                return TotalGasFlow * designCapPerTrain / 100;
            }
        }

        /// <summary>
        /// Finds and returns the Gas Dehydration Process Type from the given temperature.
        /// E.g. GasDehydrationProcess.TEGDrizo
        /// </summary>
        /// H2OTemperatureC : "dry gas temperature in deg C"
        /// <returns></returns>
        public static GasDehydrationProcess GetDehyProcess(double H2OTemperatureC)
        {
            // Thresholds run from warm to cold: 0 °C or above gives conventional TEG, down to −20
            // stripping gas, down to −40 cold finger, down to −70 Drizo, and anything colder
            // molecular sieve; −30 °C, for example, gives cold finger.
            if (H2OTemperatureC >= 0)
                return GasDehydrationProcess.TEGConventional;
            else if (H2OTemperatureC >= -20)
                return GasDehydrationProcess.TEGStrippingGas;
            else if (H2OTemperatureC >= -40)
                return GasDehydrationProcess.TEGColdFinger;
            else if (H2OTemperatureC >= -70)
                return GasDehydrationProcess.TEGDrizo;
            else
                return GasDehydrationProcess.MolecularSieve;
        }

        #endregion

        #endregion Definition
    }
}
