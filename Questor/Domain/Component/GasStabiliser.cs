/*
 * Calculate drives the unit. With an adapter attached, it first runs Flash to cache the liquid,
 * LPG, gasoline and fuel gas streams, and copies the input stream's conditions into the property
 * set. RetrieveQValues then reads flow, temperature, pressure, trains and process into fields, and
 * CalculateWeights writes weight, power and plot areas back. The property set behind _qPropTE is
 * the state shared between these steps and the caller. GetOutputStream hands out the cached
 * streams but chooses them by _process, which only RetrieveQValues sets, so it follows the process
 * read at the last Calculate.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    using System;

    /// <summary>
    /// Sizes a stabiliser or deethaniser train: flashes the input stream into liquid and fuel gas,
    /// splits the liquid into LPG and gasoline, and computes weight, power and plot area for the
    /// chosen process.
    /// </summary>
    public class GasStabiliser : QFieldDevSubComponent, IQTechnicalEngine
    {
        /// <summary>
        /// Liquid phase of the inlet flash. GetOutputStream falls back to it, and ZeroThisComponent
        /// replaces it with a copy of the input stream.
        /// </summary>
        private QStream _outputStream;
        /// <summary>
        /// Clones of the liquid whose liquid mass flow is reset by ModifyLpgGasolineStreams;
        /// GetOutputStream returns them as Stream8 and Stream9.
        /// </summary>
        private QStream _outputTwoLiquidStreamsLpg;
        private QStream _outputTwoLiquidStreamsGasoline;
        /// <summary>
        /// Gas phase of the same flash, handed out as Stream11. It stays null until Flash runs with
        /// an adapter, which is why GetOutputStream checks it.
        /// </summary>
        private QStream _fuelGasStream;

        /// <summary>
        /// Null means there is no live input: Flash does nothing and Calculate works only from the
        /// property values.
        /// </summary>
        private IGasStabiliserAdapter _adapter;

        /// <summary>
        /// Working copies filled by RetrieveQValues. _flow is in m³/d and becomes per train once
        /// trains is positive.
        /// </summary>
        private double _flow;
        private double _temperature;
        private double _pressure;
        private double _trains;

        /// <summary>
        /// Set only in RetrieveQValues, so GetOutputStream and CalculateWeights both use the
        /// process read at the last Calculate.
        /// </summary>
        private StabiliserProcess _process;

        /// <summary>
        /// Values are the stream numbers of the process scheme. Which of them GetOutputStream
        /// recognises depends on the process, and unrecognised ones yield the liquid output.
        /// </summary>
        public enum OutputProcessStream
        {
            Stream7 = 7,
            Stream8 = 8,
            Stream9 = 9,
            Stream11 = 11
        }

        /// <summary>
        /// Defaults to the Stabiliser process.
        /// </summary>
        public GasStabiliser(string Name, IGasStabiliserAdapter adap)
            : this(Name, adap, StabiliserProcess.Stabiliser)
        {
        }

        public GasStabiliser(string Name, IGasStabiliserAdapter adap, StabiliserProcess stabiliserProcess)
            : base(Name, adap)
        {
            // ResetProperties runs before _adapter is assigned, so its Flash call is skipped here
            // and only the default property values are set.
            ResetProperties(stabiliserProcess);

            // A null adapter is accepted; the component then never flashes, and Calculate sizes
            // from the entered property values alone.
            if (adap != null)
            {
                _adapter = adap;
                // Registers this instance with the adapter so the adapter can reach its child.
                adap.ChildComponent = this;
            }
        }

        /// <summary>
        /// Recomputes all four cached streams from the adapter's current input. Without an adapter
        /// it returns at once and leaves the cached streams as they were.
        /// </summary>
        public void Flash()
        {
            if (_adapter == null)
                return;

            QStream streamIn = _adapter.InputStream;
            // Both liquid and gas come from the same flash 0.5 bar below the inlet pressure; for
            // an 8 bara inlet the flash is at 7.5 bara.
            _outputStream = streamIn.Flash(streamIn.Pressure - 0.5).Liquid();
            // The LPG and gasoline streams start as clones of the liquid and only have their
            // liquid mass flow overwritten afterwards.
            _outputTwoLiquidStreamsLpg = _outputStream.Clone();
            // Separate clones are needed because LPG and gasoline receive different mass flows and
            // are later stamped with different conditions by GetOutputStream.
            _outputTwoLiquidStreamsGasoline = _outputStream.Clone();
            // _outputStream must already be set here, since it is the base liquid whose components
            // are split.
            ModifyLpgGasolineStreams(_outputStream, _outputTwoLiquidStreamsLpg, _outputTwoLiquidStreamsGasoline);
            // The flash is repeated at the same pressure, and its gas phase becomes the fuel gas.
            _fuelGasStream = streamIn.Flash(streamIn.Pressure - 0.5).Gas();
        }

        /// <summary>
        /// Null until Flash has run with an adapter or ZeroThisComponent has replaced it.
        /// </summary>
        public QStream OutputStream
        {
            get { return _outputStream; }
        }

        /// <summary>
        /// Returns the cached gas object itself; if GetOutputStream was called for Stream11, it
        /// already carries the temperature and pressure stamped there.
        /// </summary>
        public QStream FuelGasStream
        {
            get
            {
                return _fuelGasStream;
            }
        }

        /// <summary>
        /// Each process only exposes certain stream numbers and stamps fixed temperature and
        /// pressure onto the returned stream object, which changes the cached stream itself. Any
        /// request the process does not handle falls back to the liquid output stream.
        /// </summary>
        public QStream GetOutputStream(OutputProcessStream requestedStream)
        {
            // Stays null when the process has no branch for the request, which sends the call to
            // the fallback at the end.
            QStream outputStream = null;

            switch (_process)
            {
                case StabiliserProcess.Stabiliser:

                    // The split LPG and gasoline streams are only offered when both products are
                    // exported; otherwise Stream9 is the whole stabilised liquid.
                    if (Adapter.LPGExported && Adapter.GasolineExported)
                    {
                        // Stream9 gets the gasoline split at 100 °C and 5 bara; Stream8 below gets
                        // the LPG split at 45 °C and 4.5 bara.
                        if (requestedStream == OutputProcessStream.Stream9)
                        {
                            outputStream = _outputTwoLiquidStreamsGasoline;
                            outputStream.Temperature = 100.0;
                            outputStream.Pressure = 5.0;
                        }

                        if (requestedStream == OutputProcessStream.Stream8)
                        {
                            outputStream = _outputTwoLiquidStreamsLpg;
                            outputStream.Temperature = 45.0;
                            outputStream.Pressure = 4.5;
                        }
                    }
                    else
                    {
                        // Without both exports there is no Stream8 branch, so a Stream8 request
                        // falls back to the liquid output, with no conditions stamped by this
                        // call.
                        if (requestedStream == OutputProcessStream.Stream9)
                        {
                            outputStream = _outputStream;
                            outputStream.Temperature = 125.0;
                            outputStream.Pressure = 8.0;
                        }
                    }

                    // Fuel gas sits 0.5 bar below this process's liquid pressure (8 − 0.5 = 7.5),
                    // the same offset Flash uses. When Flash has not run, the null check sends the
                    // request to the fallback.
                    if (requestedStream == OutputProcessStream.Stream11 && _fuelGasStream != null)
                    {
                        outputStream = _fuelGasStream;
                        outputStream.Temperature = 35.0;
                        outputStream.Pressure = 7.5;
                    }
                    break;
                // This process uses the split streams whatever the export flags are, and it has no
                // Stream11 branch, so a fuel gas request returns the liquid output.
                case StabiliserProcess.StabiliserPostDeethaniser:

                    if (requestedStream == OutputProcessStream.Stream9)
                    {
                        outputStream = _outputTwoLiquidStreamsGasoline;
                        outputStream.Temperature = 100.0;
                        outputStream.Pressure = 5.0;
                    }

                    if (requestedStream == OutputProcessStream.Stream8)
                    {
                        outputStream = _outputTwoLiquidStreamsLpg;
                        outputStream.Temperature = 45.0;
                        outputStream.Pressure = 4.5;
                    }
                    break;
                // Deethaniser processes expose the liquid as Stream7 rather than Stream9. Here
                // fuel gas at 13.5 bara again sits 0.5 bar below the 14 bara liquid.
                case StabiliserProcess.DeethaniserWithStabiliser:

                    if (requestedStream == OutputProcessStream.Stream7)
                    {
                        outputStream = _outputStream;
                        outputStream.Temperature = 60;
                        outputStream.Pressure = 14;
                    }

                    if (requestedStream == OutputProcessStream.Stream11 && _fuelGasStream != null)
                    {
                        outputStream = _fuelGasStream;
                        outputStream.Temperature = 35.0;
                        outputStream.Pressure = 13.5;
                    }
                    break;
                // Same pattern at higher pressure: liquid at 80 °C and 27 bara, fuel gas at 26.5
                // bara.
                case StabiliserProcess.Deethaniser:

                    if (requestedStream == OutputProcessStream.Stream7)
                    {
                        outputStream = _outputStream;
                        outputStream.Temperature = 80;
                        outputStream.Pressure = 27;
                    }

                    if (requestedStream == OutputProcessStream.Stream11 && _fuelGasStream != null)
                    {
                        outputStream = _fuelGasStream;
                        outputStream.Temperature = 35.0;
                        outputStream.Pressure = 26.5;
                    }
                    break;
            }

            // The fallback is null as well if Flash has never produced a liquid stream.
            return outputStream ?? _outputStream;
        }

        // For the steam cracker the product slate needs to account for light gases so the LPG will be increased and the gasoline decreased
        private void ModifyLpgGasolineStreams(QStream Base, QStream Lpg, QStream Gasoline)
        {
            // Running mass totals for the two products, summed over all component indices below.
            double baseTotLpg = 0;
            double baseTotGasoline = 0;

            // A liquid copy of the base supplies the compositions, flows and molar weights.
            QStream bCopy = Base.Liquid();

            // Indices 0 to 10 are cast to ChemicalComponents. Any index not matched in the switch
            // keeps f = 0 and goes wholly to gasoline.
            for (int i = 0; i <= 10; i++)
            {
                // f is the share of a component's molar flow assigned to LPG; the rest, 1 − f,
                // goes to gasoline.
                double f = 0;
                switch (i)
                {
                    case (int)ChemicalComponents.methane:
                        f = 1;
                        break;
                    case (int)ChemicalComponents.ethane:
                        f = 1;
                        break;
                    case (int)ChemicalComponents.propane:
                        f = 0.95;
                        break;
                    case (int)ChemicalComponents.isobutane:
                        f = 0.9;
                        break;
                    case (int)ChemicalComponents.isopentane:
                        f = 0.02; // % of molar flow
                        break;
                    case (int)ChemicalComponents.nbutane:
                        f = 1;
                        break;
                    case (int)ChemicalComponents.npentane:
                        f = 0.02;
                        break;
                }

                // Component molar flow is its liquid mole fraction times total molar flow times
                // the liquid fraction of the stream.
                double baseTot = bCopy.ChemicalLiquidMolFraction((ChemicalComponents)i)
                    * bCopy.TotalMolarFlow
                    * bCopy.LiquidMoleFraction;

                // The two shares always add up to baseTot, so each component's flow is conserved.
                // With baseTot 100 and f 0.95, LPG gets 95 and gasoline gets 5.
                double LpgMolFlowFraction = baseTot * f;
                double GasolineMolFlowFraction = baseTot * (1 - f);

                double MW = bCopy.ChemicalMolWeight((ChemicalComponents)i);

                // Mass is molar flow times molar weight; with a molar weight of 44, the 95 and 5
                // above become 4180 and 220.
                double LpgKgPerDay = LpgMolFlowFraction * (MW);

                double GasolineKgPerDay = GasolineMolFlowFraction * (MW);

                // Because each component's shares go into both totals, the LPG and gasoline masses
                // together equal the liquid mass summed over these indices.
                baseTotLpg += LpgKgPerDay;
                baseTotGasoline += GasolineKgPerDay;
            }

            // Only the liquid mass flow is changed; composition and the other properties stay as
            // cloned from the base liquid.
            Lpg.LiquidMassFlow = baseTotLpg;
            // Gasoline receives the complement, so neither stream keeps the full base liquid flow
            // it was cloned with.
            Gasoline.LiquidMassFlow = baseTotGasoline;
        }

        /// <summary>
        /// Property keys; several calls below use the string literals directly, so a rename here
        /// must also be applied to those literals.
        /// </summary>
        public static class PropertyName
        {
            public const string NumberOfTrains = "NumberOfTrains";
            public const string Process = "StabilisationProcess";
            public const string FlowStream = "FlowStream";
            public const string TemperatureStream = "TemperatureStream";
            public const string PressureStream = "PressureStream";
            public const string Weight = "Weight";
            public const string DeEthaniserColumnArea = "DeEthaniserColumnArea";
            public const string DeEthaniserRefluxReboilerArea = "DeEthaniserRefluxReboilerArea";
            public const string StabiliserColumnArea = "StabiliserColumnArea";
            public const string StabiliserRefulxReboilerArea = "StabiliserRefulxReboilerArea";
            public const string TotalArea = "TotalArea";
            public const string Power = "Power";
        }

        // stabiliser:-- 
        private static class Stabiliser
        {
            /// <summary>
            /// Coefficients read by CalculateWeights. W1, W2 and Exp give exchanger weight as W1 +
            /// W2·flow^Exp. V1 and V2 give air cooler weight as V1 + V2·flow, before the
            /// temperature and 1.25 factors. Vint, L1 and L2 give utility weight as Vint +
            /// L1·molKgHr^L2, and Lint with PipingFactor gives pipework weight. MLRatio scales the
            /// molar load, TabHeight enters column length, and MaxSpacing and LMSpacing are only
            /// compared by Math.Max.
            /// </summary>
            public const double W1 = 0.4728;
            public const double W2 = 1.308E-05;
            public const double Exp = 1;

            public const double V1 = 0.5491;
            public const double V2 = 0.0002780;
            public const double Vint = 0.15529;


            public const double L1 = 0.0039599;
            public const double L2 = 0.5;
            public const double Lint = 0.7447;


            public const double PipingFactor = 2.193E-04;

            public const double MLRatio = 1.8;
            public const double TabHeight = 30;

            public const double MaxSpacing = 5.4;
            public const double LMSpacing = 4.9;
        }

        // deethanizer with stabilizer:--
        private static class DeethanizerWithStabilizer
        {
            /// <summary>
            /// Same roles as the Stabiliser set; Exp 0.5 makes exchanger weight grow with the
            /// square root of flow.
            /// </summary>
            public const double W1 = 0.10456;
            public const double W2 = 0.0039595;
            public const double Exp = 0.5;

            public const double V1 = 0.5077;
            public const double V2 = 0.0002161;
            public const double Vint = 0.19529;


            public const double L1 = 0.004895;
            public const double L2 = 0.5;
            public const double Lint = 0.9572;


            public const double PipingFactor = 4.1178E-04;

            public const double MLRatio = 2.5;
            public const double TabHeight = 20;

            public const double MaxSpacing = 5.4;
            public const double LMSpacing = 6.1;
        }

        // stabilizer post deethanizer:--
        private static class StabilizerPostDeethanizer
        {
            /// <summary>
            /// Same roles; Exp 1 makes exchanger weight linear in flow, and this piping factor is
            /// the largest of the four sets.
            /// </summary>
            public const double W1 = 0.1775;
            public const double W2 = 7.335E-05;
            public const double Exp = 1;

            public const double V1 = 0.1875;
            public const double V2 = 0.0003261;
            public const double Vint = 0.15529;


            public const double L1 = 0.010224;
            public const double L2 = 0.5;
            public const double Lint = 0.8831;


            public const double PipingFactor = 0.0017285;

            public const double MLRatio = 2.9;
            public const double TabHeight = 20;

            public const double MaxSpacing = 5.4;
            public const double LMSpacing = 6.1;
        }

        // deethanizer:--
        private static class Deethanizer
        {
            /// <summary>
            /// Same roles; this is the only set where L2 is not 0.5, so utility weight does not
            /// follow a square-root law here.
            /// </summary>
            public const double W1 = 0.1321;
            public const double W2 = 0.004613;
            public const double Exp = 0.5;

            public const double V1 = 0.5358;
            public const double V2 = 0.0003152;
            public const double Vint = 0.30859;


            public const double L1 = 0.00021925;
            public const double L2 = 0.74185;
            public const double Lint = 0.4609;


            public const double PipingFactor = 2.1745E-04;

            public const double MLRatio = 1.6;
            public const double TabHeight = 30;

            public const double MaxSpacing = 5.4;
            public const double LMSpacing = 4.9;
        }

        /// <summary>
        /// Backed by _qPropTE, the same set that RetrieveQValues, CopyStreamToQValues and
        /// CalculateWeights access directly, so replacing it here changes what they all read and
        /// write.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #region Calculate

        /// <summary>
        /// Any failure zeroes trains, weight and power and reports the message instead of throwing
        /// to the caller.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            try
            {
                // With an adapter the properties are refreshed from the live input stream before
                // they are read; without one the user-entered values are used as they stand.
                if (_adapter != null)
                {
                    Flash();
                    CopyStreamToQValues();
                }
                // RetrieveQValues must run before CalculateWeights, because it sets _flow,
                // _temperature, _pressure and _process, which the weight formulas read.
                RetrieveQValues();
                CalculateWeights();
            }
            catch (Exception e)
            {
                // Zeroing comes before the message, so the stored results are already reset when
                // the failure is reported.
                ZeroThisComponent();
                RaiseCalculationFailureMessage(e.Message);
            }
        }

        /// <summary>
        /// Creates each property the component reads or writes and gives it its default; the result
        /// properties stay at zero until the first Calculate.
        /// </summary>
        private void ResetProperties(StabiliserProcess stabiliserProcess)
        {
            if (_adapter != null)
            {
                // Pressure Reduction Function:--
                Flash();
            }

            QProperties p = ((IQTechnicalEngine)this).Properties;

            p.CreateProperty("NumberOfTrains", QValueType.Integer, QUnitCategoryID.Dimensionless);
            QValueEnumOption[] opOption = new QValueEnumOption[]
            {
                new QValueEnumOption(1, "Stabiliser"),
                new QValueEnumOption(2, "Deethaniser with stabiliser"),
                new QValueEnumOption(3, "Stabiliser post deethaniser"),
                new QValueEnumOption(4, "Deethaniser")
            };
            p.CreateProperty("StabilisationProcess", opOption);
            p.CreateProperty("Flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
            p.CreateProperty("Temperature", QValueType.Real, QUnitCategoryID.Temperature);
            p.CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            p.CreateProperty("CO2", QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            p.CreateProperty("H2S", QValueType.Real, QUnitCategoryID.GasConcentrationH2S);
            p.CreateProperty("MolWeight", QValueType.Real, QUnitCategoryID.Dimensionless);
            p.CreateProperty("SG", QValueType.Real, QUnitCategoryID.DensityLiquid);
            p.CreateProperty("Weight", QValueType.Real, QUnitCategoryID.MassLarge);
            p.CreateProperty("Power", QValueType.Real, QUnitCategoryID.PowerLarge);
            p.CreateProperty(PropertyName.DeEthaniserColumnArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            p.CreateProperty(PropertyName.DeEthaniserRefluxReboilerArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            p.CreateProperty(PropertyName.StabiliserColumnArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            p.CreateProperty(PropertyName.StabiliserRefulxReboilerArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            p.CreateProperty(PropertyName.TotalArea, QValueType.Real, QUnitCategoryID.AreaMedium);

            // Defaults are one train, 21000 m³/d, 20 °C, 8 bara and SG 0.61, the values used when
            // no adapter overwrites them.
            p[PropertyName.NumberOfTrains].Parse(1, QUnitID.Dimensionless_Dimensionless);
            // The option values 1 to 4 are cast back to StabiliserProcess, so enum values must
            // match these options.
            p[PropertyName.Process].Parse((int)stabiliserProcess, QUnitID.Dimensionless_Dimensionless);
            p["Flow"].Parse(21000, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            p["Temperature"].Parse(20, QUnitID.Temperature_Degrees_Centigrade);
            p["Pressure"].Parse(8, QUnitID.Pressure_Bars_absolute);
            p["CO2"].Parse(0, QUnitID.Gas_concentration_Percentage);
            p["H2S"].Parse(0, QUnitID.Gas_concentration_Parts_per_million);
            p["SG"].Parse(0.61, QUnitID.Liquid_density_Specific_gravity_w_r_t__water);
            p["MolWeight"].Parse(0, QUnitID.Dimensionless_Dimensionless);
            p[PropertyName.Weight].Parse(0, QUnitID.Mass_Tonnes);
            p[PropertyName.Power].Parse(0, QUnitID.Mechanical_power_Kilowatts);
            p[PropertyName.DeEthaniserColumnArea].Parse(0, QUnitID.Area_Square_metre);
            p[PropertyName.DeEthaniserRefluxReboilerArea].Parse(0, QUnitID.Area_Square_metre);
            p[PropertyName.StabiliserColumnArea].Parse(0, QUnitID.Area_Square_metre);
            p[PropertyName.StabiliserRefulxReboilerArea].Parse(0, QUnitID.Area_Square_metre);
            p[PropertyName.TotalArea].Parse(0, QUnitID.Area_Square_metre);
        }

        private void RetrieveQValues()
        {
            QProperties p = _qPropTE;

            _flow = p["Flow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            _temperature = p["Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            _pressure = p["Pressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
            _trains = p["NumberOfTrains"].ToDouble(QUnitID.Dimensionless_Dimensionless);
            // The stored option value is cast straight to StabiliserProcess; a value outside the
            // known ones is caught later by the default branch of CalculateWeights.
            _process = (StabiliserProcess)p["StabilisationProcess"].ToInt();

            // Flow is taken per train; zero or negative trains leave the total flow unsplit rather
            // than dividing by zero.
            if (_trains > 0)
            {
                _flow = _flow / _trains;
            }
        }

        private void CopyStreamToQValues()
        {
            QProperties p = _qPropTE;

            // Stream flow is stored in m³/s and read back in m³/d by RetrieveQValues, so the unit
            // system does the conversion.
            p["Flow"].Parse(_adapter.InputStream.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second);
            // Pressure and temperature are parsed as bara and °C, so the stream's own values must
            // already be in those units.
            p["Pressure"].Parse(_adapter.InputStream.Pressure, QUnitID.Pressure_Bars_absolute);
            p["Temperature"].Parse(_adapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            p["MolWeight"].Parse(_adapter.InputStream.TotalMW, QUnitID.Dimensionless_Dimensionless);
            p["H2S"].Parse(_adapter.InputStream.H2Sppm, QUnitID.Gas_concentration_Parts_per_million);
            p["CO2"].Parse(_adapter.InputStream.CO2Percentage, QUnitID.Gas_concentration_Percentage);
            // The stream's density in kg/m³ is stored into the SG property, and the unit system
            // converts it, so 610 kg/m³ reads back as about 0.61.
            p["SG"].Parse(_adapter.InputStream.LiquidDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
        }

        private void CalculateWeights()
        {
            // Every coefficient starts at zero and is overwritten by the switch. The default
            // branch throws, so no formula runs with these zeros.
            double w1 = 0.0, w2 = 0.0, exp = 0.0, v1 = 0.0, v2 = 0.0, vInt = 0.0, l1 = 0.0, l2 = 0.0, lInt = 0.0, pipingFactor = 0.0, mLRatio = 0.0, deltat = 0.0, tabHeight = 0.0, maxSpacing = 0.0, lMSpacing = 0.0;

            switch (_process)
            {
                case StabiliserProcess.Stabiliser:
                    w1 = Stabiliser.W1;
                    w2 = Stabiliser.W2;
                    exp = Stabiliser.Exp;
                    v1 = Stabiliser.V1;
                    v2 = Stabiliser.V2;
                    vInt = Stabiliser.Vint;
                    l1 = Stabiliser.L1;
                    l2 = Stabiliser.L2;
                    lInt = Stabiliser.Lint;
                    pipingFactor = Stabiliser.PipingFactor;
                    mLRatio = Stabiliser.MLRatio;
                    // deltat is a fixed reference temperature for each process minus the inlet
                    // temperature, so an inlet above it makes the temperature factors below 1.
                    deltat = (70 - _temperature);
                    tabHeight = Stabiliser.TabHeight;
                    maxSpacing = Stabiliser.MaxSpacing;
                    lMSpacing = Stabiliser.LMSpacing;
                    break;
                case StabiliserProcess.DeethaniserWithStabiliser:
                    w1 = DeethanizerWithStabilizer.W1;
                    w2 = DeethanizerWithStabilizer.W2;
                    exp = DeethanizerWithStabilizer.Exp;
                    v1 = DeethanizerWithStabilizer.V1;
                    v2 = DeethanizerWithStabilizer.V2;
                    vInt = DeethanizerWithStabilizer.Vint;
                    l1 = DeethanizerWithStabilizer.L1;
                    l2 = DeethanizerWithStabilizer.L2;
                    lInt = DeethanizerWithStabilizer.Lint;
                    pipingFactor = DeethanizerWithStabilizer.PipingFactor;
                    mLRatio = DeethanizerWithStabilizer.MLRatio;
                    // With the default 20 °C inlet, deltat is 36 here. That scales exchanger
                    // weight by 1 + 0.1·36/100 = 1.036 and air cooler weight by 1 + 0.2·36/100 =
                    // 1.072, before their 1.25 factor.
                    deltat = (56 - _temperature);
                    tabHeight = DeethanizerWithStabilizer.TabHeight;
                    maxSpacing = DeethanizerWithStabilizer.MaxSpacing;
                    lMSpacing = DeethanizerWithStabilizer.LMSpacing;
                    break;
                case StabiliserProcess.StabiliserPostDeethaniser:
                    w1 = StabilizerPostDeethanizer.W1;
                    w2 = StabilizerPostDeethanizer.W2;
                    exp = StabilizerPostDeethanizer.Exp;
                    v1 = StabilizerPostDeethanizer.V1;
                    v2 = StabilizerPostDeethanizer.V2;
                    vInt = StabilizerPostDeethanizer.Vint;
                    l1 = StabilizerPostDeethanizer.L1;
                    l2 = StabilizerPostDeethanizer.L2;
                    lInt = StabilizerPostDeethanizer.Lint;
                    pipingFactor = StabilizerPostDeethanizer.PipingFactor;
                    mLRatio = StabilizerPostDeethanizer.MLRatio;
                    deltat = (63 - _temperature);
                    tabHeight = StabilizerPostDeethanizer.TabHeight;
                    maxSpacing = StabilizerPostDeethanizer.MaxSpacing;
                    lMSpacing = StabilizerPostDeethanizer.LMSpacing;
                    break;
                case StabiliserProcess.Deethaniser:
                    w1 = Deethanizer.W1;
                    w2 = Deethanizer.W2;
                    exp = Deethanizer.Exp;
                    v1 = Deethanizer.V1;
                    v2 = Deethanizer.V2;
                    vInt = Deethanizer.Vint;
                    l1 = Deethanizer.L1;
                    l2 = Deethanizer.L2;
                    lInt = Deethanizer.Lint;
                    pipingFactor = Deethanizer.PipingFactor;
                    mLRatio = Deethanizer.MLRatio;
                    deltat = (69 - _temperature);
                    tabHeight = Deethanizer.TabHeight;
                    maxSpacing = Deethanizer.MaxSpacing;
                    lMSpacing = Deethanizer.LMSpacing;
                    break;
                default:
                    // Any process value outside the four known options aborts the calculation, and
                    // Calculate then zeroes the results.
                    throw new ApplicationException("Stabiliser component only handles stabiliser process.");
            }

            // weight calcs:--
            double dayloadnm3 = _flow / 543456.0;
            // Load chain for the default one-train case: 21000 m³/d gives dayloadnm3 ≈ 0.0386 and
            // voldem3 ≈ 0.515. That makes diam ≈ 2.44, and with the Stabiliser tray height len =
            // 18 + 7.33 ≈ 25.3.
            double voldem3 = dayloadnm3 / 0.075;
            // Column diameter from the vapour load; len adds 0.6 × tray height to three diameters,
            // so with TabHeight 30 and diam 2 len = 24.
            double diam = Math.Pow(4 * voldem3 * 100 / (11 * Math.PI), 0.5);
            double len = tabHeight * 0.6 + 3 * diam;

            // Column and reboiler share this design pressure, derived from the operating pressure
            // read from the properties.
            double desp = GasProcessing.DesignPressure(_pressure);
            double columnWeight = GasProcessing.VesselWeightTe(desp, diam, len, 40);

            // mol flow
            double molKgHr = dayloadnm3 + (dayloadnm3 * mLRatio);
            // This value drives both the pump weight and, converted from W to kW, the reported
            // power.
            double vol1kpascal = (5591.700000000001 * len + 200) * molKgHr / 650;

            //power function for pump
            double powTe = GasProcessing.PumpWt.GetWeight_te(vol1kpascal);

            //reboiler weight
            double dia = Math.Pow(molKgHr * 192 / Math.PI, 1 / 3.0);
            // molKgHr is dayloadnm3·(1 + MLRatio), about 0.0386·2.8 ≈ 0.108 for the default
            // stabiliser case. That gives a reboiler dia ≈ 1.88 and lg ≈ 5.63.
            double lg = 3 * dia;
            double boilerweight = GasProcessing.VesselWeightTe(desp, dia, lg, 40);

            //exchanger weight
            double exchweight = ((w1 + w2 * Math.Pow(_flow, exp)) * (0.1 * deltat / 100 + 1) * 1.25);

            //reflux exchanger weight
            double aircoolweight = ((v1 + v2 * _flow) * (0.2 * deltat / 100 + 1) * 1.25);

            //pipework weight/utility
            double utilitytweight = vInt + l1 * Math.Pow(molKgHr, l2);
            // Utility weight and exchanger weight only feed the air cooler footprint below;
            // neither is added into totWt, while plumWeight is.
            double plumWeight = lInt + molKgHr * pipingFactor;

            //exchanger dimensions
            double extk = Math.Max(maxSpacing, lMSpacing);

            //air cooler dimensions
            double aitk = dia + exchweight + utilitytweight;
            // The footprint length is twice its width, so refArea later equals 2.4 times aitk
            // squared.
            double ailg = (dia + exchweight + utilitytweight) * 2;

            //weight:--
            double totWt = columnWeight + plumWeight + aircoolweight + boilerweight + powTe;

            // Results go into the shared property set. A throw anywhere earlier leaves the
            // previous areas in place, while ZeroThisComponent clears weight and power.
            QProperties p = _qPropTE;
            p[PropertyName.Weight].Parse(totWt, QUnitID.Mass_Tonnes);

            // power:--
            double powerKw = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Watts, QUnitID.Mechanical_power_Kilowatts, vol1kpascal);
            // vol1kpascal is taken as watts, so the default stabiliser case of about 23.6 W is
            // stored as about 0.0236 kW.
            p[PropertyName.Power].Parse(powerKw, QUnitID.Mechanical_power_Kilowatts);

            // Newtwork parameters - required for Exchanger Network
            double colArea = Math.Pow(diam + 3, 2.0);
            // Column plot area is the square of the diameter plus 3; with diam ≈ 2.44 that is
            // about 29.6 m².
            double refArea = (ailg * aitk * 1.2);

            // totArea sums only the pair written for the current process, so it never includes
            // areas left over from another process.
            double totArea = 0;
            // The stabiliser processes write the stabiliser area properties and the deethaniser
            // processes write the deethaniser ones, so the other pair keeps its earlier value.
            switch (_process)
            {
                case StabiliserProcess.Stabiliser:
                case StabiliserProcess.StabiliserPostDeethaniser:
                    p[PropertyName.StabiliserColumnArea].Parse(colArea, QUnitID.Area_Square_metre);
                    p[PropertyName.StabiliserRefulxReboilerArea].Parse(refArea, QUnitID.Area_Square_metre);
                    totArea += colArea;
                    totArea += refArea;
                    break;
                case StabiliserProcess.DeethaniserWithStabiliser:
                case StabiliserProcess.Deethaniser:
                    p[PropertyName.DeEthaniserColumnArea].Parse(colArea, QUnitID.Area_Square_metre);
                    p[PropertyName.DeEthaniserRefluxReboilerArea].Parse(refArea, QUnitID.Area_Square_metre);
                    totArea += colArea;
                    totArea += refArea;
                    break;
            }
            // Every process that reaches here matched one of the cases above, since the earlier
            // switch throws for any other value.
            p[PropertyName.TotalArea].Parse(totArea, QUnitID.Area_Square_metre);
            
        }

        #endregion

        /// <summary>
        /// Resets trains, weight and power, and replaces the output with a fresh copy of the input
        /// data when one is available, so downstream units still receive a stream.
        /// </summary>
        private void ZeroThisComponent()
        {
            _qPropTE["NumberOfTrains"].Parse(0, QUnitID.Dimensionless_Dimensionless);
            _qPropTE["Weight"].Parse(0, QUnitID.Mass_Tonnes);
            _qPropTE["Power"].Parse(0, QUnitID.Mechanical_power_Kilowatts);
            // Only trains, weight, power and the liquid output are reset; the area properties and
            // the LPG, gasoline and fuel gas caches keep their previous values.
            _outputStream = new QStream();
            // With no adapter or no input stream, the output stays a new empty stream rather than
            // null.
            if (Adapter != null && Adapter.InputStream != null)
                _outputStream.CopyStreamData(Adapter.InputStream);
        }

        /// <summary>
        /// Assigning through this setter neither sets the adapter's ChildComponent nor flashes; the
        /// next Calculate does the flash.
        /// </summary>
        public IGasStabiliserAdapter Adapter
        {
            get { return _adapter; }
            set { _adapter = value; }
        }

        /// <summary>
        /// Returns the inlet temperature from the last RetrieveQValues, not the fixed temperatures
        /// GetOutputStream stamps on the streams.
        /// </summary>
        public double OutputStreamTemperature()
        {
            return _temperature;
        }

        /// <summary>
        /// Likewise returns the inlet pressure in bara, as read at the last Calculate.
        /// </summary>
        public double OutputStreamPressure()
        {
            return _pressure;
        }
    }
}
