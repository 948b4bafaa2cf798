/*
 * Sizes a gas dewpoint control unit and splits its inlet gas into a liquid stream and a gas
 * stream. The constructor fills a named property bag with defaults. Calculate first calls Flash,
 * which reads the adapter's inlet stream into that bag and flashes the gas. It then runs the
 * empirical correlations: train count, NGL recovery via GetStreamData and GetNGL, exchanger,
 * vessel, turboexpander and refrigeration sizing. It writes weights, areas and power back to the
 * bag and calls Flash again, so the gas outlet picks up the pressure and temperature just found.
 * Any exception inside Calculate zeroes those outputs and reports the message through the base
 * class.
 */
using System;
using System.Diagnostics;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class models a dewpoint control unit to be installed in a gas plant
    /// </summary>
    public class DewpointControl : QFieldDevSubComponent, IQTechnicalEngine
    {        
        /// <summary>
        /// Liquid phase produced by the latest Flash. It stays null until Flash or
        /// ZeroThisComponent first runs, and ZeroThisComponent replaces it with an empty stream.
        /// </summary>
        private QStream _outputLiquid;
        /// <summary>
        /// Gas phase produced by the latest Flash. After a failed calculation it becomes a copy of
        /// the adapter's inlet stream.
        /// </summary>
        private QStream _outputGas;

        /// <summary>
        /// Source of the inlet stream, plant flags, ambient data and several shared property
        /// values. While it is null, Flash and ReadAdapterProperties return without doing anything.
        /// </summary>
        private IDewpointAdapter _adapter;

        /// <summary>
        /// Outlet gas pressure found by the last successful GetStreamData call inside Calculate.
        /// Flash applies it only when it is positive, so before the first calculation the gas keeps
        /// its flash pressure.
        /// </summary>
        private double _pressureFromDewpoint;
        /// <summary>
        /// Outlet gas temperature from the same GetStreamData call. Flash applies it together with
        /// the pressure above and under the same positive-pressure test.
        /// </summary>
        private double _temperatureFromDewpoint;

        /// <summary>
        /// Key strings for the property bag. The trailing comments give the value type and unit
        /// category. Several inlet keys ("Pressure", "Temperature", "MolWeight", "Flow", "H2S",
        /// "CO2", "SG") are used as literals elsewhere in this class rather than through these
        /// constants.
        /// </summary>
        public static class PropertyName
        {
            public const string DewpointTemperature = "DewpointTemperature"; // double, U_TEMPERATURE
            /// <summary>
            /// Holds a DewpointProcess value stored as an int. Calculate casts it back to choose
            /// the Refrigeration, JT valve or Expander correlations.
            /// </summary>
            public const string Process = "DewpointProcess"; // int
            /// <summary>
            /// Set to one by ResetProperties, then overwritten on every Calculate with the result
            /// of GetNumberOfTrains.
            /// </summary>
            public const string NumberOfTrains = "DewpointControlTrains"; // int
            public const string DesignCapPerTrain = "DewpointDesignCapPerTrain"; // int
            /// <summary>
            /// Text built by ReadAdapterProperties on the adapter's own value, for example 2 trains
            /// at 50 give "2 x 50%".
            /// </summary>
            public const string TrainsXCapPerTrain = "DewpointTrainsXCapPerTrain"; // string
            public const string RefrigeratorWeight = "RefrigeratorWeight"; // double, U_MASS
            public const string RefrigeratorArea = "RefrigeratorArea"; // double, U_AREA
            public const string TurboExpanderWeight = "TurboExpanderWeight"; // double, U_MASS
            public const string TurboExpanderArea = "TurboExpanderArea"; // double, U_AREA

            public const string LTS_ExchangersWeight = "LTS_ExchangersWeight"; // double, U_MASS
            public const string LTS1_Area = "LTS1_Area"; //double, U_AREA
            public const string LTS2_Area = "LTS2_Area"; //double, U_AREA
            public const string InputTemperature = "InputTemperature"; // double, U_TEMPERATURE
            public const string InputPressure = "InputPressure"; // double, U_PRESSURE
            public const string InputVolumeFlow = "InputVolumeFlow"; // double, U_FLOW
            public const string InputMassFlow = "InputMassFlow"; // double, U_MASSFLOW
            public const string InputGasMW = "InputGasMW"; // double, U_NONE
            public const string InputGasCompressability = "InputGasCompressability"; // double, U_NONE
            public const string InputGasMassFlow = "InputGasMassFlow"; // double, U_MASSFLOW

            /// <summary>
            /// Takes an option value from 1 to 7 (see ResetProperties). ReadAdapterProperties
            /// overwrites it with the adapter's ParentProcess.
            /// </summary>
            public const string GasProcessingConcept = "GasProcessingConcept"; // int
            public const string OilCase = "OilCase"; // bool
            
            public const string OutputGasFlow = "OutputGasFlow"; // double, U_FLOW
            public const string Power = "Power"; // double, U_POWER
            public const string LiquidOutTemperature = "LiquidOutTemperature"; // double, U_TEMPERATURE
            public const string LiquidOutPressure = "LiquidOutPressure"; // double, U_PRESSURE
        }

        /// <summary>
        /// Dewpoint control constructor
        /// </summary>
        public DewpointControl(string Name, IDewpointAdapter adap) : base(Name, adap) 
        {
            // The field is assigned before the adapter gets its back-link. ResetProperties then
            // runs last, once the base constructor has set up the bag that it fills.
            _adapter = adap;
            // A null adapter is accepted. The component is then built with defaults, and Flash and
            // ReadAdapterProperties do nothing until Adapter is set.
            if (adap != null)
                adap.ChildComponent = this;
            // Every property that Flash, Calculate, FlareRate_MMscfd and ZeroThisComponent look up
            // by name is created here, so this call must come before any of them.
            ResetProperties();
        }

        /// <summary>
        /// This method performs the activities related to 
        /// flashing this component
        /// </summary>
        public void Flash()
        {
            // Check if no adapter is assigned
            if (_adapter == null) return;

            // Check if no gas flow goes into the dewpoint control.
            if (_adapter.InputStream.GasMassFlow == 0.0)
            {
                // Calculate catches this, zeroes the weights, areas and power, and reports the
                // text. A caller that invokes Flash directly receives the exception.
                throw (new Exception("There is no gas flow into the Dewpoint unit. This component's weights will be set to zero."));
            }

            // Refreshes LiquidOutTemperature and LiquidOutPressure from the adapter before they
            // are used just below. Those values are the inlet temperature minus 10 °C and a fixed
            // LTS pressure chosen from the stabiliser and deethaniser flags.
            ReadAdapterProperties();          

            // Calculate the liquid stream
            QStream tmp = _adapter.InputStream.Gas().Flash(_qPropTE[PropertyName.DewpointTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade),
                _qPropTE[PropertyName.LiquidOutPressure].ToDouble(QUnitID.Pressure_Bars_absolute));

            // Liquid Stream
            _outputLiquid = tmp.Liquid();

            // Gas Stream
            _outputGas = tmp.Gas();

            // The liquid outlet temperature is replaced by LiquidOutTemperature rather than kept
            // at the flash temperature. For example, a 41 °C inlet gives 31 °C liquid.
            double pTemp = _qPropTE[PropertyName.LiquidOutTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            _outputLiquid.Temperature = pTemp;
            // A flash that yields no liquid is treated as a failure; inside Calculate this leads
            // to ZeroThisComponent.
            if (_outputLiquid.TotalMassFlow == 0.0)
                throw (new Exception("There is no liquid flow from the Dewpoint control."));            

            // Set properties in the gas stream            
            double pDP = 0.0;

            // For now, assume no pressure drop.
            if (this._pressureFromDewpoint > 0.0)
            {
                // pDP is zero, so the gas leaves at exactly the pressure from GetStreamData.
                // Before the first Calculate this block is skipped because the stored pressure is
                // still zero.
                _outputGas.Pressure = this._pressureFromDewpoint - pDP;
                _outputGas.Temperature = this._temperatureFromDewpoint;
            }
        }

        /// <summary>
        /// Returns the field as it stands. It is null if neither Flash nor ZeroThisComponent has
        /// run yet.
        /// </summary>
        public QStream OutputLiquidStream
        {
            get
            {
                return _outputLiquid;
            }
        }

        /// <summary>
        /// Returns the gas field as it stands. After a failure this is the copy of the inlet stream
        /// made by ZeroThisComponent.
        /// </summary>
        public QStream OutputGasStream
        {
            get
            {
                return _outputGas;
            }
        }

        #region Private Interface + Methods

        /// <summary>
        /// Initialize properties and set default values
        /// </summary>
        private void ResetProperties()
        {
            // The interface getter returns _qPropTE, so q and _qPropTE are the same bag; the last
            // two defaults below are written through _qPropTE directly.
            QProperties q = ((IQTechnicalEngine)this).Properties;

            // All properties are created before any default is parsed, because each Parse call
            // indexes an entry by name.
            q.CreateProperty(PropertyName.NumberOfTrains, QValueType.Integer, QUnitCategoryID.Dimensionless);
            q.CreateProperty(PropertyName.DesignCapPerTrain, QValueType.Real, QUnitCategoryID.Dimensionless);
            q.CreateProperty(PropertyName.DewpointTemperature, QValueType.Real, QUnitCategoryID.Temperature);
            // The option values are the DewpointProcess members cast to int, which is how
            // Calculate turns the stored int back into the enum.
            QValueEnumOption[] qOptions = new QValueEnumOption[]
            {
                new QValueEnumOption((int)DewpointProcess.Refrigeration, "Refrigeration"),
                new QValueEnumOption((int)DewpointProcess.JTValue, "JT valve"),
                new QValueEnumOption((int)DewpointProcess.Expander, "Expander"),
            };
            q.CreateProperty(PropertyName.Process, qOptions);

            q.CreateProperty(PropertyName.TurboExpanderWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            q.CreateProperty(PropertyName.TurboExpanderArea, QValueType.Real, QUnitCategoryID.AreaMedium);

            q.CreateProperty(PropertyName.RefrigeratorWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            q.CreateProperty(PropertyName.RefrigeratorArea, QValueType.Real, QUnitCategoryID.AreaMedium);

            q.CreateProperty(PropertyName.LTS_ExchangersWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            q.CreateProperty(PropertyName.LTS1_Area, QValueType.Real, QUnitCategoryID.AreaMedium);
            q.CreateProperty(PropertyName.LTS2_Area, QValueType.Real, QUnitCategoryID.AreaMedium);
            // These inlet-state entries are overwritten from the adapter's stream on every
            // ReadAdapterProperties. Until then they hold the defaults parsed below.
            q.CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            q.CreateProperty("Temperature", QValueType.Real, QUnitCategoryID.Temperature);

            q.CreateProperty("MolWeight", QValueType.Real, QUnitCategoryID.Dimensionless);
            q.CreateProperty("Flow", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            q.CreateProperty("H2S", QValueType.Real, QUnitCategoryID.GasConcentrationH2S);
            q.CreateProperty("CO2", QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            q.CreateProperty("SG", QValueType.Real, QUnitCategoryID.DensityLiquid);
            // Created with the constant, but ReadAdapterProperties writes to it through the equal
            // literal "InputGasCompressability".
            q.CreateProperty(PropertyName.InputGasCompressability, QValueType.Real, QUnitCategoryID.Dimensionless);

            // Gas Processing Concept
            QValueEnumOption[] pOptions = new QValueEnumOption[]
            {
                new QValueEnumOption(1, "Pipeline"),
                new QValueEnumOption(2, "Gas grid"),
                new QValueEnumOption(3, "Gas reinjection"),
                new QValueEnumOption(4, "Combined gas and condensate"),
                new QValueEnumOption(5, "Flare fuel"),
                new QValueEnumOption(6, "LNG"),
                new QValueEnumOption(7, "Industrial")
            };

            // The option values 1 to 7 are what Calculate casts to GasProcessingConcepts.
            q.CreateProperty(PropertyName.GasProcessingConcept, pOptions);
            q.CreateProperty(PropertyName.OilCase, QValueType.Boolean);
            q.CreateProperty(PropertyName.Power, QValueType.Real, QUnitCategoryID.PowerSmall);
            q.CreateProperty(PropertyName.LiquidOutTemperature, QValueType.Real, QUnitCategoryID.Temperature);
            q.CreateProperty(PropertyName.LiquidOutPressure, QValueType.Real, QUnitCategoryID.Pressure);            
            
            // Defaults are one train at 100% capacity, the expander process and a −5 °C dewpoint.
            // Calculate replaces the train count and capacity with computed values.
            q[PropertyName.NumberOfTrains].Parse(1);
            q[PropertyName.DesignCapPerTrain].Parse(100.0);
            q[PropertyName.Process].Parse((int)DewpointProcess.Expander);
            q[PropertyName.DewpointTemperature].Parse(-5, QUnitID.Temperature_Degrees_Centigrade);

            q[PropertyName.TurboExpanderWeight].Parse(0, QUnitID.Mass_Tonnes);
            q[PropertyName.TurboExpanderArea].Parse(0, QUnitID.Area_Square_metre);

            q[PropertyName.RefrigeratorWeight].Parse(0, QUnitID.Mass_Tonnes);
            q[PropertyName.RefrigeratorArea].Parse(0, QUnitID.Area_Square_metre);

            q[PropertyName.LTS_ExchangersWeight].Parse(0, QUnitID.Mass_Tonnes);
            q[PropertyName.LTS1_Area].Parse(0, QUnitID.Area_Square_metre);
            q[PropertyName.LTS2_Area].Parse(0, QUnitID.Area_Square_metre);
            // Inlet defaults of 33.5 bara, 41 °C, molecular weight about 21.24 and 0.5117 MMscfd.
            // They stay in use only while no adapter has been read.
            q["Pressure"].Parse(33.5, QUnitID.Pressure_Bars_absolute);
            q["Temperature"].Parse(41, QUnitID.Temperature_Degrees_Centigrade);

            q["MolWeight"].Parse(21.243074);
            q["Flow"].Parse(0.5117, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            q[PropertyName.InputGasCompressability].Parse(0.0);

            q["H2S"].Parse(0.0, QUnitID.Gas_concentration_Parts_per_million);
            q["CO2"].Parse(0.0, QUnitID.Gas_concentration_Percentage);
            q["SG"].Parse(0.59, QUnitID.Liquid_density_Specific_gravity_w_r_t__water);

            // Defaults are concept 1 ("Pipeline") and the oil case. Both are overwritten from the
            // adapter on every read.
            q[PropertyName.GasProcessingConcept].Parse(1);
            q[PropertyName.OilCase].Parse(true);

            q[PropertyName.Power].Parse(0.0, QUnitID.Mechanical_power_Kilowatts);
            // Defaults of 30 °C and 30 bara. ReadAdapterProperties replaces both before each
            // flash.
            _qPropTE[PropertyName.LiquidOutTemperature].Parse(30.0, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.LiquidOutPressure].Parse(30.0, QUnitID.Pressure_Bars_absolute);
        }

        /// <summary>
        /// Read in property values from adapter
        /// </summary>
        private void ReadAdapterProperties()
        {
            // If no adapter is assigned just return
            if (_adapter == null) return;

            // Read in the adapter properties
            _qPropTE["Temperature"].Parse(_adapter.InputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);

            // The correlations are not valid for pressure under 4 bara, so limit to that pressure
            _qPropTE["Pressure"].Parse(Math.Max(_adapter.InputStream.Pressure, 4), QUnitID.Pressure_Bars_absolute);

            // Molecular weight is copied unconverted as a dimensionless value.
            _qPropTE["MolWeight"].Parse(_adapter.InputStream.GasMW, QUnitID.Dimensionless_Dimensionless);
            // Inlet flow is stored as a gas-equivalent standard flow. Calculate later turns it
            // back into actual flow for train sizing.
            _qPropTE["Flow"].Parse(_adapter.InputStream.GasEquivalentFlowMMScfperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            // The mole fraction is stored as a percentage, for example 0.02 becomes 2 %. Calculate
            // divides by 100 to get the fraction back.
            _qPropTE["CO2"].Parse(100.0 * _adapter.InputStream.ChemicalGasMolFraction(ChemicalComponents.CO2), QUnitID.Gas_concentration_Percentage); // Leave as a percentage
            // The mole fraction is stored in ppm, for example 0.0001 becomes 100 ppm. Calculate
            // divides by 1,000,000 to get the fraction back.
            _qPropTE["H2S"].Parse(_adapter.InputStream.ChemicalGasMolFraction(ChemicalComponents.H2S) * 1000000, QUnitID.Gas_concentration_Parts_per_million);

            // The inlet liquid density is parsed in kg/m³ into the SG entry. Calculate takes its
            // liquid SG from GetNGL instead of from this entry.
            _qPropTE["SG"].Parse(_adapter.InputStream.LiquidDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            // The string matches PropertyName.InputGasCompressability, so this fills the property
            // created in ResetProperties.
            _qPropTE["InputGasCompressability"].Parse(_adapter.InputStream.GasCompressibility, QUnitID.Dimensionless_Dimensionless);

            // Gas Concepts
            _qPropTE["GasProcessingConcept"].Parse((int)_adapter.ParentProcess, QUnitID.Dimensionless_Dimensionless);
            // The oil-case flag later chooses which composition table GetNGL uses.
            _qPropTE["OilCase"].Parse(_adapter.OilCase);

            // Calculate the LTS and Expansion Pressures
            double pStinTemp = _adapter.InputStream.Temperature - 10.0;
            // LTS pressure by flags: stabiliser and deethaniser give 14 bara, stabiliser only 8,
            // deethaniser only 27, and neither 8.
            double pLTSPressure = 0.0;
            if (_adapter.GasStabiliserSet == true)
            {
                if (_adapter.DeethaniserSet == true)
                {
                    pLTSPressure = 14.0;
                }
                else
                {
                    pLTSPressure = 8.0;
                }
            }
            else
            {
                if (_adapter.DeethaniserSet == true)
                {
                    pLTSPressure = 27.0;
                }
                else
                {
                    pLTSPressure = 8.0;
                }

            }

             // The liquid leaves 10 °C below the inlet temperature, for example 41 °C in gives 31
             // °C out. This is what Flash assigns to the liquid stream.
             _qPropTE["LiquidOutTemperature"].Parse(pStinTemp, QUnitID.Temperature_Degrees_Centigrade);
            // The flag-based LTS pressure chosen above becomes the pressure at which Flash
            // separates the liquid.
            _qPropTE["LiquidOutPressure"].Parse(pLTSPressure, QUnitID.Pressure_Bars_absolute);
            // The adapter's value objects for dewpoint temperature, process, train count and
            // design capacity are added to the bag by reference. This happens again on every read,
            // including the two reads made in each Calculate.
            _qPropTE.AddQValueByRef(_adapter.DewpointTemperature);
            _qPropTE.AddQValueByRef(_adapter.Process);
            _qPropTE.AddQValueByRef(_adapter.Trains);
            _qPropTE.AddQValueByRef(_adapter.DesignCapPerTrain);
            // Built from the integer forms of the adapter's train count and capacity, for example
            // 3 and 34 give "3 x 34%".
            _adapter.TrainsXCapPerTrain.Parse(_adapter.Trains.ToInt().ToString() + " x " + _adapter.DesignCapPerTrain.ToInt().ToString() + "%");
        
        }

        /// <summary>
        /// Establishes the dewpoint stream data.
        /// </summary>
        /// <param name="FlowrateM3perS"></param>
        /// <param name="designPercentPerTrain"></param>
        /// <param name="InputPressureBar"></param>
        /// <param name="InputTemperatureC"></param>
        /// <param name="InputGasMWKGperKGMol"></param>
        /// <param name="SelectedConcept"></param>
        /// <param name="SelectedProcess"></param>
        /// <param name="DewpointTemperatureC"></param>
        /// <param name="CO2"></param>
        /// <param name="H2S"></param>
        /// <param name="OilCase"></param>
        /// <param name="TempFromDewpointC"></param>
        /// <param name="PFromDewpoint"></param>
        /// <param name="MinTempInC"></param>
        /// <param name="DewPatLTSep"></param>
        /// <param name="PressFromDP"></param>
        /// <param name="MWFromDP"></param>
        /// <param name="SGDeethaniser"></param>
        /// <param name="TempDeethaniser"></param>
        /// <param name="LiquidRecoveredPerTrain_m3PerS"></param>
        /// <param name="GasOutPerTrain_MMScfd"></param>
        private void GetStreamData(double FlowrateM3perS, double designPercentPerTrain, double InputPressureBar, double InputTemperatureC, double InputGasMWKGperKGMol,
                GasProcessingConcepts SelectedConcept, DewpointProcess SelectedProcess,
                double DewpointTemperatureC, double CO2, double H2S, bool OilCase,
            out double TempFromDewpointC, out double PFromDewpoint, out double MinTempInC,
                out double DewPatLTSep, out double PressFromDP, out double MWFromDP,
                out double SGDeethaniser, out double TempDeethaniser,
                out double LiquidRecoveredPerTrain_m3PerS,
                out double GasOutPerTrain_MMScfd)
        {
            // Calculate actual flow rate and convert to standard flow.
            double ActualFlowRate = FlowrateM3perS / (100.0 / designPercentPerTrain) * Math.Pow(3.280839895013123, 3.0);

            // HCMW, from the overall molecular weight with the H2S and CO2 fractions passed in, is
            // the molecular weight used by every correlation that follows.
            double HCMW = QStream.GetHCMoleWeight(InputGasMWKGperKGMol, H2S, CO2);
            // Actual flow in cubic feet per second is converted to standard flow with forced-gas
            // compressibility at the inlet pressure and temperature.
            double GasflowInMMscfd = GasVolumetricFlow.ConvertActualToStandard(ActualFlowRate, InputTemperatureC,
                                InputPressureBar, HCMW, CompressibilityCalculationType.FORCEDGAS);

            // Multiplying by 86400/1e6 turns a per-second figure into millions per day, for
            // example 20 becomes 1.728.
            GasflowInMMscfd *= 24.0 * 3600.0 / 1.0E6;

            // Calculate from P and T
            double X = 6.29 * HCMW + 90.0 - 273.15;
            // X depends on HCMW only, and Y falls with it. pDevProp scales Y by a slope that
            // differs for negative and non-negative X. Example with HCMW 20: X = −57.35 and Y =
            // 46.14, so pDevProp = 46.14 × (1 + 0.9176) ≈ 88.5, and the pDevProp/1.4 threshold
            // used below is about 63.2.
            double Y = 48.94 - 0.14 * HCMW;
            double pDevProp;
            if (X < 0.0)
                pDevProp = Y * (X * -0.016 + 1.0);
            else
                pDevProp = Y * (X * 0.0005 + 1.0);

            // Both temperatures start at the requested dewpoint. If SelectedProcess matches no
            // case, they stay there and the LTS pressure stays 0.
            double MinDewpointTemperatureC = DewpointTemperatureC;
            double DewpointTemperatureEstimated = MinDewpointTemperatureC;
            double PressureReductionLTSBar = 0.0;

            switch (SelectedProcess)
            {
                // Refrigeration takes a fixed 2.5 bar drop to the LTS. Only pressure above the
                // threshold lowers the minimum temperature, by half the excess. Example: 70 bar in
                // with threshold 63.2 gives an LTS of 67.5 and a minimum of −5 − 2.15 = −7.15 °C.
                case DewpointProcess.Refrigeration:
                    PressureReductionLTSBar = InputPressureBar - 2.5;

                    if (PressureReductionLTSBar > pDevProp / 1.4)
                        MinDewpointTemperatureC -= 0.5 * (PressureReductionLTSBar - pDevProp / 1.4);

                    DewpointTemperatureEstimated = MinDewpointTemperatureC;
                    break;

                // JT valve case: the pressure drop is the temperature drop divided by 1.2, and the
                // LTS pressure is floored at 20 bar. Example: 70 bar, 41 °C in and −5 °C dewpoint
                // give a drop of 38.33 and an LTS of 31.67, below the threshold. The minimum is
                // then 1.1 × 38.33 − 5 ≈ 37.2 °C.
                case DewpointProcess.JTValue:
                    PressureReductionLTSBar = InputPressureBar - (InputTemperatureC - DewpointTemperatureEstimated) / 1.2;

                    if (PressureReductionLTSBar < 20.0)
                        PressureReductionLTSBar = 20.0;

                    if (PressureReductionLTSBar > pDevProp / 1.4)
                        DewpointTemperatureEstimated -= 0.5 * (PressureReductionLTSBar - pDevProp / 1.4);

                    MinDewpointTemperatureC = 1.1 * (InputPressureBar - PressureReductionLTSBar) + DewpointTemperatureEstimated;
                    break;

                // The expander case uses divisor 1.45 and factor 1.25. With the same inputs the
                // drop is 31.72 and the LTS 38.28 bar, so the minimum is 1.25 × 31.72 − 5 ≈ 34.7
                // °C.
                case DewpointProcess.Expander:
                    PressureReductionLTSBar = InputPressureBar - (InputTemperatureC - DewpointTemperatureEstimated) / 1.45;

                    if (PressureReductionLTSBar < 20.0)
                        PressureReductionLTSBar = 20.0;

                    if (PressureReductionLTSBar > pDevProp / 1.4)
                        DewpointTemperatureEstimated -= 0.5 * (PressureReductionLTSBar - pDevProp / 1.4);

                    MinDewpointTemperatureC = 1.25 * (InputPressureBar - PressureReductionLTSBar) +
                        DewpointTemperatureEstimated;
                    break;
            }

            // Uses the expander pressure expression with the requested dewpoint whatever process
            // was chosen, floored at 20. It feeds only the recovery fractions below.
            double IdealExpanderOutletT = InputPressureBar - (InputTemperatureC - DewpointTemperatureC) / 1.45;

            if (IdealExpanderOutletT < 20)
                IdealExpanderOutletT = 20;

            DewpointFluidProperties pDewpointDataA = new DewpointFluidProperties();

            // Recovery fractions for the five component groups, each linear in the dewpoint and
            // the value above and clamped to 0–1. Example: dewpoint −5 with 38.28 gives about
            // 0.0027, 0.033, 0.604, 0.704 and 0.816.
            double qC1 = Math.Min(Math.Max(((-0.00625 * DewpointTemperatureC + 0.00625 * IdealExpanderOutletT) / 100.0), 0.0), 1.0);
            double qC2 = Math.Min(Math.Max(((-0.75 * DewpointTemperatureC + 0.25 * IdealExpanderOutletT - 10) / 100.0), 0.0), 1.0);
            double qC3 = Math.Min(Math.Max(((-0.25 * DewpointTemperatureC + 0.5 * IdealExpanderOutletT + 40) / 100.0), 0.0), 1.0);
            double qC4 = Math.Min(Math.Max(((-0.25 * DewpointTemperatureC + 0.5 * IdealExpanderOutletT + 50) / 100.0), 0.0), 1.0);
            double qC5 = Math.Min(Math.Max(((-0.5 * DewpointTemperatureC + 0.5 * IdealExpanderOutletT + 60) / 100.0), 0.0), 1.0);

            // GetNGL fills the struct through ref, and the gas and liquid totals below are read
            // from it.
            GetNGL(qC1, qC2, qC3, qC4, qC5, HCMW, GasflowInMMscfd, CO2, H2S, OilCase,
                ref pDewpointDataA);

            // The recovered-liquid SG and the outlet gas molecular weight drive the heat-capacity
            // and density correlations that follow.
            double pSGDeethaniser = pDewpointDataA.LiquidSG;
            double pGasOutMW = pDewpointDataA.GasOutMW;

            double pDPLTin = pDewpointDataA.TotalGas;
            double LiqFromGas = pDewpointDataA.TotalLiquid;

            // This 10 is used as a temperature offset in WeightChange and again in
            // TempDeethaniser.
            double PressureReductionBarG = 10.0;
            double TempDifferenceBetweenMPSTAndLTS = 15.0;
            // Gas heat capacity falls with liquid SG and is taken at the mean of the inlet and
            // estimated dewpoint temperatures.
            double CpGas = 2.96 - 1.34 * pSGDeethaniser + (InputTemperatureC + DewpointTemperatureEstimated) / 2 *
                (0.0062 - .00234 * pSGDeethaniser);

            // A steep logistic in outlet molecular weight around 19.933. Far below it the bracket
            // is about 3.331, far above it about 1.945, and this value is 1.2 times that bracket.
            double DensityGas = 1.2 * (1.945 + 1.386 / (1 + Math.Pow(pGasOutMW / 19.933, 37.081)));
            // The same bracket as DensityGas without the 1.2 factor.
            double Cpliq = 1.945 + 1.386 / (1 + Math.Pow(pGasOutMW / 19.933, 37.081));

            // The liquid total from GetNGL is divided by 3600 before use.
            double pLiqFromGasM3PerS = LiqFromGas / 3600.0;

            // The duty grows with liquid amount, SG and heat capacity, and with the gap between
            // the inlet temperature less 10 and the estimated dewpoint.
            double WeightChange = 0.8 * (pLiqFromGasM3PerS / 150.96) * pSGDeethaniser * 1000.0 * CpGas *
                (InputTemperatureC - PressureReductionBarG - DewpointTemperatureEstimated);

            // The duty is divided by a density-weighted molar gas flow built from the standard
            // flow and HCMW. The same 7.22612016E7 divisor appears in every such flow term in this
            // class.
            double TchangeDeethan = 0.8 * WeightChange / (DensityGas * (
                GasflowInMMscfd * 1000000.0 * HCMW / 7.22612016E7));

            // An intermediate value only; it is overwritten at the end of this method once the 15
            // °C LTS approach has been taken off.
            TempFromDewpointC = InputTemperatureC - TchangeDeethan;

            double pHCMoleflow = pDPLTin * 1.0E6 * pGasOutMW / 7.22612016E7;

            double WeightChangeOver2 = pHCMoleflow * Cpliq * (TempFromDewpointC - TempDifferenceBetweenMPSTAndLTS - DewpointTemperatureEstimated);
            WeightChangeOver2 *= 0.6;

            double Tchg = WeightChangeOver2 / (DensityGas * (
                GasflowInMMscfd * 1000000.0 * HCMW / 7.22612016E7));

            // The flash temperature sits a fixed 15 °C below the temperature just computed.
            double TempFromFlashC = TempFromDewpointC - TempDifferenceBetweenMPSTAndLTS;
            // Flash pressure is the inlet pressure less 1.5 bar.
            double PressFromFlash = InputPressureBar - 1.5;

            // The non-expander outlet pressure is one bar below the LTS pressure.
            double PressIn = PressureReductionLTSBar - 1;
            // The expander outlet pressure scales (LTS − 1) by the flash-to-LTS pressure ratio to
            // the power 0.4. Example: LTS 38.28 and flash 68.5 give a factor of 1.262 and about
            // 47.0 bar.
            double PressIso = (PressureReductionLTSBar - 1) * Math.Pow(PressFromFlash / PressureReductionLTSBar, 0.4);

            // Both branches set the same temperature; only the pressure depends on whether the
            // expander is selected.
            if (SelectedProcess == DewpointProcess.Expander)
            {
                TempFromDewpointC = TempFromFlashC;
                PFromDewpoint = PressIso;
            }
            else
            {
                TempFromDewpointC = TempFromFlashC;
                PFromDewpoint = PressIn;
            }

            // Minimum temperature and LTS pressure are returned for the chiller and vessel sizing
            // in Calculate.
            MinTempInC = MinDewpointTemperatureC;
            DewPatLTSep = PressureReductionLTSBar;
            // Pressure after the dewpoint unit is the LTS pressure less 1.5 bar.
            PressFromDP = PressureReductionLTSBar - 1.5;
            MWFromDP = pGasOutMW;
            SGDeethaniser = pSGDeethaniser;

            // Uses the 10 offset defined above as a temperature drop from the inlet.
            TempDeethaniser = InputTemperatureC - PressureReductionBarG;

            // The total liquid flow is converted from per-second to per-hour molar units;
            // Calculate converts it back before use.
            LiquidRecoveredPerTrain_m3PerS = CoreUnitDatabase.Convert(QUnitCategoryID.MolarFlow,
                QUnitID.Molar_flow_Kilogram_moles_per_second, QUnitID.Molar_flow_Kilogram_moles_per_hour, pDewpointDataA.TotalLiquidFlow);

            // Returns the gas total from GetNGL, which is also the flow basis of the chiller duty
            // in Calculate.
            GasOutPerTrain_MMScfd = pDewpointDataA.TotalGas;
        }

        #endregion

        #region IQTechnicalEngine Interface

        /// <summary>
        /// Exposes the shared bag. Assigning a new bag replaces it wholesale, so later lookups by
        /// name depend on the new bag holding the same entries.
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

        /// <summary>
        /// All work runs inside one try block. Any exception from Flash, the adapter, the
        /// correlations or the bag ends in ZeroThisComponent and a failure message instead of a
        /// partly updated result.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            try
            {
                // Calculate stream outlet with "Flash" function
                Flash();

                // Read properties from the adapter.
                ReadAdapterProperties();

                // Inlet values are read back from the bag in fixed units right after
                // ReadAdapterProperties refreshed them, so the unit each was parsed in does not
                // matter here.
                double pInletT_deg_C = _qPropTE["Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                double pInletP_barg = _qPropTE["Pressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                double pInletMW = _qPropTE["MolWeight"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                double pInletCO2Perc = _qPropTE["CO2"].ToDouble(QUnitID.Gas_concentration_Percentage);
                // Turns the stored percentage back into a mole fraction for GetStreamData.
                pInletCO2Perc /= 100.0;
                double pInletH2sPPM = _qPropTE["H2S"].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
                // Turns the stored ppm back into a mole fraction.
                pInletH2sPPM /= 1000000.0;
                double pGasflowMMscfd = _qPropTE["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                // After this the variable holds the actual flow returned by
                // ConvertStandardToActual. That value is what GetNumberOfTrains and GetStreamData
                // receive.
                pGasflowMMscfd = GasVolumetricFlow.ConvertStandardToActual(pGasflowMMscfd, pInletT_deg_C,
                                    pInletP_barg, pInletMW, CompressibilityCalculationType.FORCEDGAS);

                // Requested dewpoint temperature in °C, used both for GetStreamData and as the
                // cold-side temperature in exchanger sizing.
                double refrigTempC = _qPropTE["DewpointTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                bool OilCase = _qPropTE["OilCase"].ToBoolean();
                GasProcessingConcepts SelectedConcept = (GasProcessingConcepts)_qPropTE["GasProcessingConcept"].ToInt();   // Identifies the site selected.
                DewpointProcess SelectedProcess = (DewpointProcess)_qPropTE["DewpointProcess"].ToInt();

                // The computed count is written to the bag, so it replaces the default and any
                // earlier value.
                int pOutNumberOfTrains = GetNumberOfTrains(pGasflowMMscfd);
                _qPropTE["DewpointControlTrains"].Parse(pOutNumberOfTrains);

                // Trains Selection
                int pOutDesignCapPerTrain = GasProcessing.DesignCapacityPerTraining(_qPropTE["DewpointControlTrains"].ToInt());
                // Capacity per train depends on the train count just stored. It is stored and then
                // read back as an int before use.
                _qPropTE["DewpointDesignCapPerTrain"].Parse(pOutDesignCapPerTrain);

                pOutDesignCapPerTrain = _qPropTE["DewpointDesignCapPerTrain"].ToInt();

                double pTempFromDewpointC;
                double pPfromDewpoint;
                double pMinTempInC;
                double pDewPatLTSep;
                double pPressFromDP;
                double pMWFromDP;
                double pSGDeethaniser;
                double pTempDeethaniser;
       
                double pLiquidRecoveredPerTrain_m3PerS;
                double pGasOutPerTrain_MMScfd;
                
                GetStreamData(pGasflowMMscfd, pOutDesignCapPerTrain, pInletP_barg, pInletT_deg_C, pInletMW, SelectedConcept, SelectedProcess, refrigTempC, pInletCO2Perc,
                    pInletH2sPPM, OilCase, out pTempFromDewpointC, out pPfromDewpoint, out pMinTempInC, out pDewPatLTSep, out pPressFromDP, out
                    pMWFromDP, out pSGDeethaniser, out pTempDeethaniser, out pLiquidRecoveredPerTrain_m3PerS, out pGasOutPerTrain_MMScfd);

                // Stored for Flash: the final Flash call at the end of this block applies them to
                // the gas outlet.
                _pressureFromDewpoint = pPfromDewpoint;
                _temperatureFromDewpoint = pTempFromDewpointC;

                double pFLTLoaC;

                // Fixed temperature offsets of 15 °C and 10 °C used in the chiller and heavy
                // exchanger steps.
                double pHTSep = 15.0;
                double pChillerT = 10.0;

                // Heavy exchanger calculation
                // Design rate per train 
                pGasflowMMscfd = pGasflowMMscfd / (100.0 / pOutDesignCapPerTrain);
                // Convert to standard flow
                double pGasStdFlow = GasVolumetricFlow.ConvertActualToStandard(pGasflowMMscfd * Math.Pow(3.280839895013123, 3),
                                                                    pInletT_deg_C, pInletP_barg, pInletMW, CompressibilityCalculationType.FORCEDGAS);
                // Convert to MMSCFD
                pGasStdFlow *= 24.0 * 3600.0 / 1E6;

                // Before this line the flow was reduced to one train's share and converted to
                // standard MMscfd. The LTS pressure from GetStreamData becomes the cold-side
                // pressure for both exchangers and the pressure for LTS density.
                pFLTLoaC = pDewPatLTSep;

                double DPLTout = pFLTLoaC;
                double pDewpointTemp = refrigTempC;
                // Unlike GetStreamData, this heat capacity uses the requested dewpoint rather than
                // the estimated one.
                double CpGas = 2.96 - 1.34 * pSGDeethaniser + (pInletT_deg_C + pDewpointTemp) / 2 * (0.0062 - .00234 * pSGDeethaniser);
                double DensityGas = 1.2 * (1.945 + 1.386 / (1 + Math.Pow(pMWFromDP / 19.933, 37.081)));
                // Strips the 1.2 factor, leaving the bare logistic bracket used as a heat-capacity
                // term in the chiller duty.
                double Tsite12_2 = DensityGas / 1.2;
                // Undoes the per-hour conversion made at the end of GetStreamData.
                double pLiqFromGasM3PerS = CoreUnitDatabase.Convert(QUnitCategoryID.MolarFlow, QUnitID.Molar_flow_Kilogram_moles_per_hour,
                    QUnitID.Molar_flow_Kilogram_moles_per_second, pLiquidRecoveredPerTrain_m3PerS);
                // Duty for the first exchanger. The temperature span is inlet minus 10 minus the
                // dewpoint, for example 41 − 10 + 5 = 36.
                double pHeavyExchWeight = 0.8 * (pLiqFromGasM3PerS / 543456.0) * pSGDeethaniser * 1000.0 * CpGas * (pInletT_deg_C - pChillerT - pDewpointTemp);
                // This value is treated as a temperature change: it is subtracted from the inlet
                // temperature to give the gas temperature leaving the first exchanger.
                double pHeavyExchArea = 0.8 * pHeavyExchWeight / (DensityGas * pGasStdFlow * 1.0E6 * pInletMW / 7.22612016E7);
                double TempToDewpoint_C = pInletT_deg_C - pHeavyExchArea;
                // Hot-side inlet pressure is the inlet pressure less 0.5 bar.
                double DPLTin2 = pInletP_barg - 0.5;

                double thWidth;
                double thHeight;
                double thLength;
                double AirSc1PWt;

                // Dewpoint Exchanger
                if (pInletP_barg < 100.0)
                {
                    // Below 100 bar a plate exchanger is sized with factor 1.1, otherwise shell
                    // and tube with factor 1. ShellAndTubeWeights orders temperatures as A in, B
                    // in, A out, B out, so the arguments are reordered to keep the same sides.
                    // Only the weight is kept; the dimensions are overwritten by later calls.
                    PlateExchangerWeight(pHeavyExchWeight, 1.1, GasProcessing.Material.CarbonSteel, GasProcessing.Material.CarbonSteel,
                        DPLTin2, DPLTout, pInletT_deg_C, TempToDewpoint_C, pDewpointTemp, pInletT_deg_C - pChillerT,
                        out AirSc1PWt, out thWidth, out thHeight, out thLength);
                }
                else
                {
                    ShellAndTubeWeights(pHeavyExchWeight, 1, GasProcessing.Material.CarbonSteel, GasProcessing.Material.CarbonSteel,
                        DPLTin2, DPLTout, pInletT_deg_C, pDewpointTemp, TempToDewpoint_C, pInletT_deg_C - pChillerT,
                        out AirSc1PWt, out thWidth, out thHeight, out thLength);
                }

                // Chiller duty is based on the per-train gas out, the outlet molecular weight and
                // the span from the first exchanger's outlet, less 15, down to the dewpoint.
                double pChillerDuty = pGasOutPerTrain_MMScfd * 1000000.0 * pMWFromDP / (7.22612016E7) * Tsite12_2 * (TempToDewpoint_C - pHTSep - pDewpointTemp);
                // Again treated as a temperature drop, giving the chiller outlet temperature on
                // the next line.
                double pChillerArea = 0.6 * pChillerDuty / (DensityGas * pGasStdFlow * 1.0E6 * pInletMW / 7.22612016E7);
                double pChillerOutT = TempToDewpoint_C - pChillerArea;

                // The cold-side outlet of the second exchanger is 15 °C below its hot inlet, and
                // its hot-side pressure is the inlet pressure less 1.5 bar.
                double pDPLTout = TempToDewpoint_C - 15.0;
                double DPLTin3 = pInletP_barg - 1.5;
                double AirSc1PWt2;

                if (pInletP_barg < 100.0)
                {
                    // The second exchanger uses the same size rule as the first, with factors 1.2
                    // (plate) and 1.4 (shell and tube).
                    PlateExchangerWeight(pChillerDuty, 1.2, GasProcessing.Material.CarbonSteel, GasProcessing.Material.CarbonSteel,
                    DPLTin3, DPLTout, TempToDewpoint_C, pChillerOutT, pDewpointTemp, pDPLTout,
                    out AirSc1PWt2, out thWidth, out thHeight, out thLength);
                }
                else
                {
                    ShellAndTubeWeights(pChillerDuty, 1.4, GasProcessing.Material.CarbonSteel, GasProcessing.Material.CarbonSteel,
                    DPLTin3, DPLTout, TempToDewpoint_C, pDewpointTemp, pChillerOutT, pDPLTout,
                    out AirSc1PWt2, out thWidth, out thHeight, out thLength);
                }

                // A third, propane-cooled exchanger and the refrigeration package are sized only
                // when the minimum temperature is below the chiller outlet. Otherwise both stay
                // zero.
                double ChillerDuty2 = 0.0;
                double pWaterCoolingWeight = 0.0;
                if (pMinTempInC < pChillerOutT)
                {
                    // Duty is proportional to the remaining temperature gap and the
                    // density-weighted molar flow.
                    ChillerDuty2 = (pChillerOutT - pMinTempInC) * DensityGas * pGasStdFlow * 1000.0 * pInletMW / 7.22612016E7;
                    // The LTS inlet estimate is 5 °C below the minimum temperature.
                    double pLTSTInEst = pMinTempInC - 5.0;
                    // Propane pressure correlation, exponential in temperature divided by 44.7 and
                    // floored at 1. For example 30 °C gives about 10.7 and −50 °C hits the floor
                    // of 1.
                    double pPropanePressure = Math.Max(-1.5247 + 6.251725 * Math.Exp(-pLTSTInEst / -44.705968), 1.0);

                    // The duty is multiplied by 1000 before sizing, and the resulting weight is
                    // raised by 30% below.
                    ShellAndTubeWeights(ChillerDuty2 * 1000.0, 2.4, GasProcessing.Material.CarbonSteel, GasProcessing.Material.CarbonSteel,
                        DPLTin3, pPropanePressure, pChillerOutT, pLTSTInEst, pMinTempInC, pLTSTInEst,
                        out pWaterCoolingWeight, out thWidth, out thHeight, out thLength);
                    pWaterCoolingWeight *= 1.3;
                }

                // Exchanger weight is the sum of the two or three exchangers sized above.
                double pDewpointWeight = pWaterCoolingWeight + AirSc1PWt + AirSc1PWt2;

                // Inlet-condition density, used as the starting point for scaling the per-train
                // flow to downstream conditions.
                double Zout = GasCompressibilityFactor(pInletMW, pInletT_deg_C, pInletP_barg);
                double RhoOut = GasDensity.Calculate(pInletMW, pInletT_deg_C, pInletP_barg, Zout);

                // Starts from the per-train actual flow. pAct and the first LTS area stay zero
                // unless the expander is selected.
                double pInputProcessGasFlow = pGasflowMMscfd;
                double pAct = 0.0;
                double pLTS1Area = 0.0;
                double pLTS2Area;
                double TotalWeight;
                double turboExpWt = 0.0;
                double turboExpWtLength = 0.0;
                double turboExpWtWidth = 0.0;
                double turboExpWtHeight = 0.0;
                double EstimatedManualPower;
                double TotalPlantArea;
                double TotalHeatLoad;
                double RefrigeratorWeight;
                double RefrigeratorArea;
                double PowerFromRefrigerator;
                double GasvolFlow = 0.0;

                if (SelectedProcess == DewpointProcess.Expander)
                {
                    // Compressibility and density at the chiller outlet temperature and DPLTin3
                    // pressure. The flow is scaled by the density ratio, then RhoOut is replaced
                    // so the next scaling starts from these conditions.
                    double ActualFlowExp = GasCompressibilityFactor(pInletMW, pChillerOutT, DPLTin3);
                    double DensityExp = GasDensity.Calculate(pInletMW, pChillerOutT, DPLTin3, ActualFlowExp);
                    pInputProcessGasFlow = pGasflowMMscfd * (RhoOut / DensityExp);
                    // Sizes the first vessel from the scaled flow, the liquid density from the NGL
                    // SG and the local gas density; its area goes to LTS1_Area.
                    pAct = GasProcessing.VesselWeight(pInputProcessGasFlow, pSGDeethaniser * 1000.0, DensityExp, DPLTin3, out thWidth, out thLength, out pLTS1Area);
                    RhoOut = DensityExp;
                }

                // Density at the requested dewpoint and the LTS pressure. The flow is scaled once
                // more from the previous conditions to these.
                double Zin = GasCompressibilityFactor(pInletMW, pDewpointTemp, pFLTLoaC);
                double RhoIn = GasDensity.Calculate(pInletMW, pDewpointTemp, pFLTLoaC, Zin);
                pInputProcessGasFlow *= RhoOut / RhoIn;

                // The second vessel is always sized, with the design pressure derived from the
                // inlet pressure; its area goes to LTS2_Area.
                double pAct2 = GasProcessing.VesselWeight(pInputProcessGasFlow, pSGDeethaniser * 1000.0, RhoIn, GasProcessing.DesignPressure(pInletP_barg),
                                        out thWidth, out thLength, out pLTS2Area);

                // The turboexpander weight comes from a three-band table on the scaled flow. Its
                // footprint, width times length, is reported as TurboExpanderArea.
                if (SelectedProcess == DewpointProcess.Expander)
                {
                    GetTurboExpanderWeight(pInputProcessGasFlow, out turboExpWt, out turboExpWtWidth, out turboExpWtLength,
                        out turboExpWtHeight);

                    GasvolFlow = turboExpWtWidth * turboExpWtLength;
                }

                // Refrigeration outputs default to zero and are replaced only when the third
                // exchanger had a positive duty.
                RefrigeratorWeight = 0.0;
                RefrigeratorArea = 0.0;
                PowerFromRefrigerator = 0.0;

                if (ChillerDuty2 > 0.0)
                {
                    // Always passes the air cooler type. Outputs map by position: the first goes
                    // to refrigerator weight, the second to area and the third to power. The
                    // water-cooling exchanger weight is passed in as the chiller weight.
                    GetRefrigeratorWeight(CoolerType.Air, pMinTempInC, ChillerDuty2, pWaterCoolingWeight,
                        _adapter.MaxAmbientAirTemperatureC, _adapter.Elevation_m, out EstimatedManualPower, out TotalPlantArea, out TotalHeatLoad);

                    RefrigeratorWeight = EstimatedManualPower;
                    RefrigeratorArea =TotalPlantArea;
                    PowerFromRefrigerator = TotalHeatLoad;
                }

                // Now total item weights.
                TotalWeight = pDewpointWeight + pAct + pAct2;
                // LTS weight is all exchanger weight plus both vessel weights.
                _qPropTE["LTS_ExchangersWeight"].Parse(TotalWeight, QUnitID.Mass_Tonnes);
                _qPropTE["LTS1_Area"].Parse(pLTS1Area, QUnitID.Area_Square_metre);
                _qPropTE["LTS2_Area"].Parse(pLTS2Area, QUnitID.Area_Square_metre);

                _qPropTE["RefrigeratorWeight"].Parse(RefrigeratorWeight, QUnitID.Mass_Tonnes);
                _qPropTE["RefrigeratorArea"].Parse(RefrigeratorArea, QUnitID.Area_Square_metre);

                _qPropTE["TurboExpanderWeight"].Parse(turboExpWt, QUnitID.Mass_Tonnes);
                // The turboexpander footprint, or zero when the expander is not selected.
                _qPropTE["TurboExpanderArea"].Parse(GasvolFlow, QUnitID.Area_Square_metre);

                // power
                _qPropTE["Power"].Parse(PowerFromRefrigerator, QUnitID.Mechanical_power_Kilowatts);

                // Second flash: this time the stored pressure and temperature are set, so the gas
                // outlet takes them. A failure here still ends in the catch below.
                Flash();
            }
            catch (Exception e)
            {
                // Outputs are zeroed before the failure is raised, so anything reacting to the
                // message sees the zeroed values.
                ZeroThisComponent();
                base.RaiseCalculationFailureMessage(e.Message);
            }
        }

        private void ZeroThisComponent()
        {
            _qPropTE["TurboExpanderWeight"].Parse(0, QUnitID.Mass_Tonnes);
            _qPropTE["TurboExpanderArea"].Parse(0, QUnitID.Area_Square_metre);

            _qPropTE["RefrigeratorWeight"].Parse(0, QUnitID.Mass_Tonnes);
            _qPropTE["RefrigeratorArea"].Parse(0, QUnitID.Area_Square_metre);

            _qPropTE["LTS_ExchangersWeight"].Parse(0, QUnitID.Mass_Tonnes);
            _qPropTE["LTS1_Area"].Parse(0, QUnitID.Area_Square_metre);
            _qPropTE["LTS2_Area"].Parse(0, QUnitID.Area_Square_metre);

            _qPropTE["Power"].Parse(0, QUnitID.Mechanical_power_Kilowatts);

            // Both streams are replaced with new objects. The gas outlet then copies the inlet
            // stream when an adapter exists, so gas passes through unchanged and the liquid outlet
            // stays empty.
            _outputLiquid = new QStream();
            _outputGas = new QStream();

            if (Adapter != null)
            {
                _outputGas.CopyStreamData(Adapter.InputStream);
            }
        }

        #endregion

        #region Proprties
        /// <summary>
        /// Replacing the adapter here does not set its ChildComponent back-link; only the
        /// constructor does that.
        /// </summary>
        public IDewpointAdapter Adapter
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
        /// Scales the stored inlet flow by the capacity-per-train percentage, for example 50 MMscfd
        /// at 50 gives 25.
        /// </summary>
        internal double FlareRate_MMscfd
        {
            get
            {
                double thFlow = _qPropTE["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double iTrains = _qPropTE["DewpointDesignCapPerTrain"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                return thFlow * iTrains / 100.0;

            }
        }
        #endregion

        #region Static functions

        /// <summary>
        /// This function identifies the rank of trains as required.
        /// </summary>
        /// <param name="ActualGasFlow_m3PerSec"></param>
        /// <returns></returns>
        private static int GetNumberOfTrains(double ActualGasFlow_m3PerSec)
        {
            // Converts flow to an hourly figure in blocks of 10,000; adding 0.99 before the floor
            // rounds up any fraction above 0.01. Example: 10 gives 3.6 + 0.99, so 4 trains;
            // exactly 3.0 stays 3. Zero or negative flow still gives 1 train.
            int rank = (int)Math.Max(1.0, Math.Floor(0.99 + 3600.0 * ActualGasFlow_m3PerSec / 10000.0));

            // Dewpoints should not get any higher than 100 trains.
            rank = Math.Min(100, rank);

            return rank;

        }

        /// <summary>
        /// This returns the Critical Pressure for Natural Gas.
        /// </summary>
        /// <param name="MolWeightKGperKGMol"></param>
        /// <param name="GasFactorN2"></param>
        /// <param name="GasFactorCO2"></param>
        /// <param name="GasFactorH2S"></param>
        /// <returns></returns>
        private static double CriticalPressure(double MolWeightKGperKGMol, double GasFactorN2,
            double GasFactorCO2, double GasFactorH2S)

        {
            // Scales molecular weight by 28.964, removes the N2, CO2 and H2S contributions and
            // divides by the remaining hydrocarbon fraction. If the three fractions sum to one,
            // the divisor is zero.
            double pcexp = (MolWeightKGperKGMol / 28.964 - 0.9672 * GasFactorN2 - 1.5195 * GasFactorCO2 - 1.1765 * GasFactorH2S) / (1.0 - GasFactorN2 - GasFactorCO2 - GasFactorH2S);

            // Quadratic in pcexp. For pure hydrocarbon of molecular weight 20, pcexp is 0.6905 and
            // pc1 is about 386.45.
            double pc1 = 168.0 + 325.0 * pcexp - 12.5 * Math.Pow(pcexp, 2.0);

            // Mixes the hydrocarbon value with fixed terms for N2, CO2 and H2S by their fractions.
            double pc2 = (1.0 - GasFactorN2 - GasFactorCO2 - GasFactorH2S) * pc1 + 227.16 * GasFactorN2 + 547.58 * GasFactorCO2 + 672.12 * GasFactorH2S;

            // Correction from the acid-gas fractions; it is zero when both CO2 and H2S are zero.
            double adj = 120.0 * (Math.Pow(GasFactorCO2 + GasFactorH2S, 0.9) - (GasFactorCO2 + Math.Pow(GasFactorH2S, 1.6)));
            adj += 15.0 * (Math.Pow(GasFactorH2S, 0.5) - Math.Pow(GasFactorH2S, 4.0));

            // A second quadratic in pcexp, about 669.5 for the molecular-weight-20 example.
            double pc3 = 677.0 + 15.0 * pcexp - 37.5 * Math.Pow(pcexp, 2.0);

            // Weights the mixture value by (pc2 − adj)/pc2 and adds a further H2S term. With no
            // N2, CO2 or H2S it equals pc3, so the example returns about 669.5/14.5 ≈ 46.2.
            double pcrit = ((1.0 - GasFactorN2 - GasFactorCO2 - GasFactorH2S) * pc3 + 493.1 * GasFactorN2 + 1071.0 * GasFactorCO2 + 1300.0 * GasFactorH2S) *
                (pc2 - adj) / pc2 + GasFactorH2S * (1.0 - GasFactorH2S) * adj;

            // Convert this pressure to barg
            return pcrit / 14.5;
        }

        /// <summary>
        /// This returns the Critical Temperature for Natural Gas
        /// </summary>
        /// <param name="MolWeightKGperKGMol"></param>
        /// <param name="GasFactorN2"></param>
        /// <param name="GasFactorCO2"></param>
        /// <param name="GasFactorH2S"></param>
        /// <returns></returns>
        private static double CriticalTemperature(double MolWeightKGperKGMol, double GasFactorN2,
            double GasFactorCO2, double GasFactorH2S)

        {
            // Repeats the opening steps of CriticalPressure. Here pc2 minus the correction,
            // divided by 1.8, is the result: about 386.45/1.8 ≈ 214.7 for the molecular-weight-20
            // example.
            double pcexp = (MolWeightKGperKGMol / 28.964 - 0.9672 * GasFactorN2 - 1.5195 * GasFactorCO2 - 1.1765 * GasFactorH2S) / (1.0 - GasFactorN2 - GasFactorCO2 - GasFactorH2S);

            double pc1 = 168.0 + 325.0 * pcexp - 12.5 * Math.Pow(pcexp, 2.0);

            double pc2 = (1.0 - GasFactorN2 - GasFactorCO2 - GasFactorH2S) * pc1 + 227.16 * GasFactorN2 + 547.58 * GasFactorCO2 + 672.12 * GasFactorH2S;

            double adj = 120.0 * (Math.Pow(GasFactorCO2 + GasFactorH2S, 0.9) - (GasFactorCO2 + Math.Pow(GasFactorH2S, 1.6)));
            adj += 15.0 * (Math.Pow(GasFactorH2S, 0.5) - Math.Pow(GasFactorH2S, 4.0));

            // Convert this temperature
            return (pc2 - adj) / 1.8;
        }

        /// <summary>
        /// Returns plate exchanger weight
        /// </summary>
        /// <param name="Duty"></param>
        /// <param name="HTC_Factor"></param>
        /// <param name="SideAMaterial"></param>
        /// <param name="SideBMaterial"></param>
        /// <param name="SideAPIn"></param>
        /// <param name="SideBPIn"></param>
        /// <param name="SideATIn"></param>
        /// <param name="SideATOut"></param>
        /// <param name="SideBTIn"></param>
        /// <param name="SideBTOut"></param>
        /// <param name="MassTonnes"></param>
        /// <param name="WidthM"></param>
        /// <param name="HeightM"></param>
        /// <param name="Length"></param>
        private static void PlateExchangerWeight(double Duty, double HTC_Factor,
            GasProcessing.Material SideAMaterial, GasProcessing.Material SideBMaterial,
            double SideAPIn, double SideBPIn, double SideATIn, double SideATOut, double SideBTIn, double SideBTOut,
            out double MassTonnes, out double WidthM, out double HeightM, out double Length)
        {
            // The coefficient rises with side-A pressure and depends on the pressure difference to
            // the power 1.5. If side B is at a higher pressure than side A, Math.Pow of the
            // negative difference returns NaN, which carries through to every output.
            double HTC = HTC_Factor * (0.34 + 0.01536 * SideAPIn - (Math.Pow(SideAPIn - SideBPIn, 1.5) *
                0.001248 - 0.02725));

            // Log-mean temperature difference of the two end approaches. For example, 41→20
            // against −5→31 gives approaches of 10 and 25 and about 16.4. Equal approaches give
            // 0/0.
            double MLMD = ((SideATIn - SideBTOut) - (SideATOut - SideBTIn)) / Math.Log((SideATIn - SideBTOut) / (SideATOut - SideBTIn));

            // Required area is duty over mean temperature difference times coefficient. It then
            // selects one of three plate frame sizes: below 258, below 428, or larger.
            double Area = Duty / (MLMD * HTC);

            int pNoOfPlates;
            if (Area < 258.0)
            {
                // Plate count is the floored area plus an offset. For area 100 that gives 102
                // plates, and the length before rounding is 0.53 + 0.93 ≈ 1.46 m.
                pNoOfPlates = (int)Math.Floor(Area + 2.302325581395349);
                WidthM = 0.6;
                HeightM = 1.5;

                Length = Maths.Round(0.53 + 0.0091 * pNoOfPlates, 1);
                MassTonnes = 0.485 + 0.7 * Length + 0.0072 * pNoOfPlates;
            }
            else if (Area < 428.0)
            {
                // The medium frame is 1.0 m by 2.4 m, with length and mass growing with plate
                // count.
                pNoOfPlates = (int)Math.Floor(Maths.Round(Area + 0.4672897196261682, 1));
                WidthM = 1.0;
                HeightM = 2.4;

                Length = Maths.Round(0.5 + 0.012 * pNoOfPlates, 1);
                MassTonnes = 1.65 + 1.1 * Length + 0.012 * pNoOfPlates;
            }
            else
            {
                // The large frame is 1.4 m by 3.2 m.
                pNoOfPlates = (int)Math.Floor(Maths.Round(Area + 0.25, 1));
                WidthM = 1.4;
                HeightM = 3.2;

                Length = Maths.Round(1.2 + 0.0083 * pNoOfPlates, 1);
                MassTonnes = 4.85 + 2.0 * Length + 0.025 * pNoOfPlates;
            }

            // A 40% allowance is added to every mass, and units with fewer than 200 plates get an
            // extra 0.3 m of length.
            MassTonnes *= 1.4;
            if (pNoOfPlates < 200)
                Length += 0.3;
        }

        /// <summary>
        /// Establishes shell-and-tube weight and dimensions
        /// </summary>
        /// <param name="Duty"></param>
        /// <param name="HTCFactor"></param>
        /// <param name="ShellMaterial"></param>
        /// <param name="TubeMaterial"></param>
        /// <param name="SidaAPin"></param>
        /// <param name="SideBPin"></param>
        /// <param name="SideATIn"></param>
        /// <param name="SideBTIn"></param>
        /// <param name="SideATOut"></param>
        /// <param name="SideBTOut"></param>
        /// <param name="Weight"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="Length"></param>
        private static void ShellAndTubeWeights(double Duty, double HTCFactor, GasProcessing.Material ShellMaterial, GasProcessing.Material TubeMaterial,
            double SidaAPin, double SideBPin, double SideATIn, double SideBTIn, double SideATOut, double SideBTOut,
            out double Weight, out double Width, out double Height, out double Length)
        {
            // Fixed 19 mm tubes, 9 m long. All weight terms are volume times the same 7.81
            // density.
            double TubeOD = 19.0;
            double TubeWall = 2.1;           // mm
            double TubeLength = 9.0;                // m
            double TubeDensity = 7.81;           // kg/L
            // The coefficient rises with the mean of the two inlet pressures. For example, 70 and
            // 40 bar give (578 + 87.3)/1000 ≈ 0.665 times the factor.
            double U0 = HTCFactor * (578.0 + (SidaAPin + SideBPin) / 2.0 * 1.5873) / 1000.0;

            // Log-mean temperature difference derated by 0.9. The same equal-approach and sign
            // limits as in the plate exchanger apply.
            double dTM = 0.9 * ((SideATIn - SideBTOut) - (SideATOut - SideBTIn)) / Math.Log((SideATIn - SideBTOut) / (SideATOut - SideBTIn));
            double Aht = Duty / (dTM * U0);

            // calculate the allowable stresses
            double TubeAlwStress = GasProcessing.GetMaterialStress(TubeMaterial);
            // Stresses and corrosion allowances come from GasProcessing per material, and feed
            // wall, nozzle and tube-sheet thickness below.
            double ShellAlwStress = GasProcessing.GetMaterialStress(ShellMaterial);

            // Calculate corrosion allowances
            double TubeCallow = GasProcessing.GetCorrosionAllowance(TubeMaterial);
            double ShellCallow = GasProcessing.GetCorrosionAllowance(ShellMaterial);

            // Calculate Design Pressure
            double DPShell = GasProcessing.DesignPressure(SidaAPin);
            // The tube side is designed for at least two-thirds of the shell design pressure.
            double DPTube = Math.Max(0.667 * DPShell, GasProcessing.DesignPressure(SideBPin));

            // Tube Quantity

            int ntubes = (int)Math.Floor(Aht * 1000.0 / (TubeLength * TubeOD * Math.PI));

            // Shell Diameter
            double ShellDia = 0.019 * Math.Pow(ntubes / 0.25, 0.45310376076121434) * 1.01 + 0.02;

            // Shell Wall thickness
            double ShellThickness = GasProcessing.WallThickness_m(DPShell, ShellDia, ShellCallow, ShellAlwStress);

            // Weight of tubes
            double Wtubes = (double)ntubes * (Math.PI / 4.0) * (Math.Pow((TubeOD + TubeWall) / 1000.0, 2.0) - Math.Pow(TubeOD / 1000.0, 2.0)) *
                TubeLength * TubeDensity;

            // Weight of nozzles
            double ShellSttubes = 0.00014732 * ShellDia * Math.Max(DPShell, DPTube) / TubeAlwStress + 2.0 * TubeCallow / 1000.0;
            // Tube-side plate thickness from shell diameter, the higher design pressure and the
            // tube stress, plus twice the corrosion allowance.
            double TubeSttubes = 0.02540 * (ShellDia / 3.0) * Math.Max(DPShell, DPTube) / 14.5 / Math.Pow(TubeAlwStress / 145.0 * 0.4190, 0.5) + 2.0 * TubeCallow / 1000.0;

            // The thicker of the two estimates is used for the nozzle, baffle and tube-sheet
            // terms.
            double nozzlethickness = Math.Max(ShellSttubes, TubeSttubes);
            // The shell cross-section minus the tube holes, times thickness and density. This
            // value is not summed into Weight; it is the basis of Wbaffles.
            double Wnozzles = (Math.PI / 4.0) * (Math.Pow(ShellDia, 2) - ntubes * Math.Pow(TubeOD / 1000.0, 2)) * nozzlethickness * TubeDensity;

            // Weight of baffles
            double WBaffles = Math.PI * (Math.Pow(ShellDia + 0.2, 2) - Math.Pow(ShellDia, 2)) * nozzlethickness * 1.2 * TubeDensity;

            // Seventy percent of the nozzle weight per baffle, times the count of 9 m over two
            // shell diameters, halved. Convert.ToInt64 rounds that count to the nearest integer,
            // with halves going to the even value.
            double Wbaffles = Wnozzles * 0.7 * Convert.ToInt64(TubeLength / (ShellDia * 2.0)) / 2.0;

            // Tube sheet
            double TubeSheetThickness = Math.Max(ShellThickness, GasProcessing.WallThickness_m(DPTube, ShellDia, TubeCallow, TubeAlwStress));

            // Outer diameter including the tube-sheet thickness on both sides.
            double DO = ShellDia + 2.0 * TubeSheetThickness;
            // Two tube sheets: a plate term plus an annulus term, times density.
            double Wtubesheet = 2.0 * (ShellDia * ShellDia * Math.PI * 0.61 * TubeSheetThickness + (Math.PI / 4.0) * (Math.Pow(ShellDia + 0.2, 2) * nozzlethickness - Math.Pow(DO, 2F) * TubeSheetThickness)) * TubeDensity;

            // Weight of shell

            double Wshell = Math.PI * ShellDia * ShellThickness * TubeLength * TubeDensity;
            // Adds ten percent of the shell weight.
            double Webafles = Wshell * 0.1;

            // Wnozzles is not in this sum; it enters only through Wbaffles.
            Weight = Wtubes + WBaffles + Wbaffles + Wtubesheet + Wshell + Webafles;

            // Envelope is the shell diameter plus 0.2 m wide, 1.5 times that high, and the tube
            // length plus 1.5 shell diameters long.
            Width = ShellDia + 0.2;
            Height = (ShellDia + 0.2) * 1.5;
            Length = TubeLength + 1.5 * ShellDia;
        }

        /// <summary>
        /// This function identifies the turboexander weight and dimensions.
        /// </summary>
        /// <param name="EffectiveFlowM3perS"></param>
        /// <param name="WeightTonnes"></param>
        /// <param name="WidthM"></param>
        /// <param name="LengthM"></param>
        /// <param name="HeightM"></param>
        private static void GetTurboExpanderWeight(double EffectiveFlowM3perS,
            out double WeightTonnes, out double WidthM, out double LengthM, out double HeightM)
        {
            // Attempt to use a calculation with turboexpanders
            if (EffectiveFlowM3perS > 12750)
            {
                // Above 12,750 the largest 40 t unit is chosen, above 6500 a 30 t unit, otherwise
                // 20 t. Even zero flow returns 20 t. For example 8000 gives 30 t and a 6.5 × 3.6
                // footprint.
                WeightTonnes = 40;
                WidthM = 7.2;
                LengthM = 4.0;
                HeightM = 3.6;
            }
            else
                if (EffectiveFlowM3perS > 6500.0)
                {
                    WeightTonnes = 30;
                    WidthM = 6.5;
                    LengthM = 3.6;
                    HeightM = 3.4;
                }
                else
                {
                    WeightTonnes = 20;
                    WidthM = 6;
                    LengthM = 3.2;
                    HeightM = 3.2;
                }
        }

        /// <summary>
        /// This function identifies the weight of the refrigeration equipment.
        /// </summary>
        /// <param name="SelectedMethod"></param>
        /// <param name="MinimumTemperatureC"></param>
        /// <param name="ChillerDutyMW"></param>
        /// <param name="ChillerWt"></param>
        /// <param name="MaxAirTemperatureC"></param>
        /// <param name="Elevation_m"></param>
        /// <param name="TotalWeightTonnes"></param>
        /// <param name="TotalAreaM2"></param>
        /// <param name="TotalPowerMW"></param>
        private static void GetRefrigeratorWeight(CoolerType SelectedMethod, double MinimumTemperatureC, double ChillerDutyMW,
            double ChillerWt,
            double MaxAirTemperatureC,
            double Elevation_m,
            out double TotalWeightTonnes, out double TotalAreaM2, out double TotalPowerMW)
        {
            // Condenser temperature by cooler type: 40 °C for air, 30 °C for circulating and 25 °C
            // for once-through. Calculate always passes Air.
            double pSelectedMethodTEmp = 0.0;

            switch (SelectedMethod)
            {
                case CoolerType.Air: // Air
                    pSelectedMethodTEmp = 40.0;
                    break;

                case CoolerType.Circulating:
                    pSelectedMethodTEmp = 30.0;
                    break;

                case CoolerType.Once:
                    pSelectedMethodTEmp = 25.0;
                    break;
            }

            // The evaporator runs 5 °C below the minimum process temperature.
            double DewTolerance = 5.0;
            double Tdewpoint = MinimumTemperatureC - DewTolerance;

            // Same propane pressure correlation as in Calculate. At 40 °C the condenser pressure
            // is about 13.8.
            double PCond = Math.Max(-1.5247 + 6.251725 * Math.Exp(-pSelectedMethodTEmp / -44.705968), 1.0);
            double pPropaneMinTemp = Math.Max(-1.5247 + 6.251725 * Math.Exp(-Tdewpoint / -44.705968), 1.0);

            // Liquid enthalpy at the condenser, and gas enthalpy at both the condenser and
            // evaporator pressures, from the square-root correlations below.
            double HPropaneLiquid = PropaneLiquidEnthalpy(PCond);
            double HPropaneGas = PropaneGasEnthalpy(PCond);
            double HPropaneMinGas = PropaneGasEnthalpy(pPropaneMinTemp);
            double pRefrigFluidFlow;
            // Guards the division when the two enthalpies coincide. Otherwise the liquid value is
            // the lower one, so the negated ratio is positive. Example: condenser 13.77 and
            // evaporator about 2.47 give 478.3 against 712.5, so a duty of 1 gives a flow of about
            // 4.27.
            if (HPropaneLiquid == HPropaneMinGas)
                pRefrigFluidFlow = 0.0;
            else
                pRefrigFluidFlow = -ChillerDutyMW * 1000.0 / (HPropaneLiquid - HPropaneMinGas);

            // Flash-drum diameter from a cube root of the refrigerant flow; its height is five
            // diameters.
            double pFlashdrum_dia = Math.Pow(pRefrigFluidFlow * 60.0 * 7.0 / 507.0 * 0.2 *
                (4.0 / Math.PI), 0.333);

            double pFlashdrum_h = pFlashdrum_dia * 5.0;

            // Drum weight comes from GasProcessing at the condenser design pressure with these
            // dimensions.
            double pPressDrum_W = GasProcessing.VesselWeightTe(GasProcessing.DesignPressure(PCond),
                pFlashdrum_dia, pFlashdrum_h, 15.0);

            // Raises the condenser gas enthalpy by the pressure lift over 200.
            double HPropaneGasMinusHd = HPropaneGas * (1.0 + (PCond - pPropaneMinTemp) / 200.0);

            // Evaporator duty is divided by 0.7. The condenser-side term just after it feeds the
            // extra power counted only for air cooling.
            double EvaporatorDuty = pRefrigFluidFlow * (
                HPropaneGasMinusHd - HPropaneMinGas) / 0.7;

            double tpAhe = pRefrigFluidFlow * (
                    HPropaneGasMinusHd - HPropaneLiquid);

            // Only the air cooler adds this share of condenser heat, divided by 100,000, to the
            // reported power.
            double HTransCoefAfPow = tpAhe;
            double pPARefWt = ChillerWt;

            double pPowerRedFromOn = 0.0;
            if (SelectedMethod == CoolerType.Air)
                pPowerRedFromOn = HTransCoefAfPow / 100000.0;

            double pRefrigeratorPowerRatedMKW = 0.0;

            double DischargePressDeg;
            // Check compression power to adjust for minimum temperatures
            if (EvaporatorDuty <= 3000.0)
            {
                // A pressure ratio above 3.5 cuts the small-package duty by 20% before the 300
                // floor is applied.
                if ((PCond / pPropaneMinTemp) > 3.5)
                {
                    EvaporatorDuty *= 0.8;
                }
                // Rated value is linear in duty, for example the 300 floor gives 16.84, and its
                // area is 58·e^(0.0714·0.3) ≈ 59.3.
                EvaporatorDuty = Math.Max(300.0, EvaporatorDuty);                            // Limit to 300kW for base package.
                // Get the refrigerator weight
                pRefrigeratorPowerRatedMKW = 0.00880 * EvaporatorDuty + 14.2;

                // Calculate approach area m2
                DischargePressDeg = CalculateRefrigerationPackageArea_m2(EvaporatorDuty);
            }
            else
            {
                // Air cooling operation derating factor.
                double DPowK = TurbineDerating.Calculate(MaxAirTemperatureC, Elevation_m);

                // Large duties are divided by a derating from ambient air temperature and
                // elevation, and a cubic in the result gives the rated value.
                double pNoOfChillers = EvaporatorDuty / DPowK;

                if ((PCond / pPropaneMinTemp) > 3.5)
                {
                    pRefrigeratorPowerRatedMKW = -19.50 + 0.01722 * pNoOfChillers - 5.2488E-7 * Math.Pow(pNoOfChillers, 2) + 5.76792E-12 * Math.Pow(pNoOfChillers, 3);
                }
                else
                {
                    // At pressure ratios up to 3.5 the derated figure is cut by 20%, a different
                    // cubic is used and the drum weight rises by 50%.
                    pNoOfChillers *= 0.8;
                    pRefrigeratorPowerRatedMKW = -16.75 + 0.01853 * pNoOfChillers - 5.8763E-7 * Math.Pow(pNoOfChillers, 2) + 6.873E-12 * Math.Pow(pNoOfChillers, 3);
                    pPressDrum_W *= 1.5;
                }

                DischargePressDeg = CalculateRefrigerationPackageArea_m2(pNoOfChillers);
                // Evaporator duty is cleared in this branch, so the reported power is only the
                // air-cooler share.
                EvaporatorDuty = 0.0;
            }

            // Set Wieghts and area data
            TotalWeightTonnes = pPressDrum_W + pRefrigeratorPowerRatedMKW + pPARefWt;
            // Total weight is the drum, the rated package value and the chiller weight passed in;
            // the area is the package area from the branch taken.
            TotalAreaM2 = DischargePressDeg;
            // Small packages report evaporator duty/1000 plus the air share; large ones report the
            // air share only.
            TotalPowerMW = EvaporatorDuty / 1000.0 + pPowerRedFromOn;
        }

        /// <summary>
        /// This method returns the area requirement
        /// </summary>
        /// <param name="Power_kW"></param>
        /// <returns></returns>
        private static double CalculateRefrigerationPackageArea_m2(double Power_kW)
        {
            // Convert to MW
            double pMW = Power_kW / 1000.0;

            // Exponential in megawatts, so a zero duty still gives 58.
            return 58.0 * Math.Exp(0.0714 * pMW);
        }

        private static double PropaneLiquidEnthalpy(double PressureBar)
        {
            // Square-root correlation in pressure, for example about 478.3 at 13.77.
            return (183.74264 + 79.372404 * Math.Pow(PressureBar, 0.5));
        }

        private static double PropaneGasEnthalpy(double PressureBar)
        {
            // Quadratic and square-root correlation in pressure, for example about 712.5 at 2.47.
            return (645.2989 - 0.085666 * Math.Pow(PressureBar, 2) + 43.07377 * Math.Pow(PressureBar, 0.5));
        }

        private static double GasCompressibilityFactor(double molWeight, double temperatureDegreesC, double pressureBara )
        {
            // All compressibility in this class uses the forced-gas option.
            return GasHCCompressibility.Calculate(molWeight, temperatureDegreesC, pressureBara,
                CompressibilityCalculationType.FORCEDGAS);
        }

        /// <summary>
        /// Establishes NGL stream data.
        /// </summary>
        private static void GetNGL(double C1, double C2, double C3, double C4, double C5, double GasMW,
            double GasFlowInPerTrain_MMScfd, double CO2In, double H2SIn, bool OilCase, ref DewpointFluidProperties DPProps)
        {
            // Output
            double tcFlow = 0.0;
            // Five feed flows (c to g), their gas (h to l) and liquid shares, and liquid
            // conversions (q to v). Every one starts at zero.
            double tdFlow = 0.0;
            double teFlow = 0.0;
            double tfFlow = 0.0;
            double tgFlow = 0.0;
            double thFlow = 0.0;
            double tiFlow = 0.0;
            double tjFlow = 0.0;
            double tkFlow = 0.0;
            double tlFlow = 0.0;
            double tmFlow = 0.0;
            double tnFlow = 0.0;
            double toFlow = 0.0;
            double tpFlow = 0.0;
            double tqFlow = 0.0;
            double trFlow = 0.0;
            double tsFlow = 0.0;
            double ttFlow = 0.0;
            double tuFlow = 0.0;
            double tvFlow = 0.0;

            // Removes the H2S and CO2 shares from the per-train flow, for example 100 with
            // fractions 0.02 and 0.0001 leaves 97.99.
            double GasInPlierTrain_MMScfd = GasFlowInPerTrain_MMScfd - H2SIn * GasFlowInPerTrain_MMScfd - CO2In * GasFlowInPerTrain_MMScfd;

            // For now, assume C1 product flow is 96.3 perc, 1.6 perc C2, 1.4 perc C3, 0.6 perc C4 and 0.1 perc C5,
            // at a total C5+ MW of 60.

            double[,] pFlowFactor = new double[5, 3];
            // Three molecular-weight anchors for the three table columns, ordered MW1 < MW3 < MW2:
            // 17, 20 and 29 without oil and 19, 30 and 45 with oil.
            double MW1;
            double MW2;
            double MW3;

            // Each column of the table below sums to one, within 0.001.
            if (OilCase == false)
            {
                MW3 = 20.0;
                MW1 = 17.0;
                MW2 = 29.0;

                pFlowFactor[0, 0] = 0.963;
                pFlowFactor[1, 0] = 0.016;
                pFlowFactor[2, 0] = 0.014;
                pFlowFactor[3, 0] = 0.006;
                pFlowFactor[4, 0] = 0.001;

                // And assume C1 product flow is 89.5 perc, 4.1 perc C2, 2.5 perc C3, 1 perc C4 and 3 perc C5, at MW
                // 30 to 40.
                pFlowFactor[0, 1] = 0.895;
                pFlowFactor[1, 1] = 0.041;
                pFlowFactor[2, 1] = 0.025;
                pFlowFactor[3, 1] = 0.01;
                pFlowFactor[4, 1] = 0.03;

                // And 72.7 perc C1, 5 perc C2, 7.5 perc C3, 5.5 perc C4 and 9.3 perc at C60.
                pFlowFactor[0, 2] = 0.727;
                pFlowFactor[1, 2] = 0.05;
                pFlowFactor[2, 2] = 0.075;
                pFlowFactor[3, 2] = 0.055;
                pFlowFactor[4, 2] = 0.093;
            }
            else
            {
                // The oil case shifts the anchors upward and uses heavier composition splits.
                MW3 = 30.0;
                MW1 = 19.0;
                MW2 = 45.0;

                pFlowFactor[0, 0] = 0.887;
                pFlowFactor[1, 0] = 0.063;
                pFlowFactor[2, 0] = 0.030;
                pFlowFactor[3, 0] = 0.010;
                pFlowFactor[4, 0] = 0.010;

                pFlowFactor[0, 1] = 0.504;
                pFlowFactor[1, 1] = 0.275;
                pFlowFactor[2, 1] = 0.125;
                pFlowFactor[3, 1] = 0.035;
                pFlowFactor[4, 1] = 0.061;

                pFlowFactor[0, 2] = 0.140;
                pFlowFactor[1, 2] = 0.395;
                pFlowFactor[2, 2] = 0.203;
                pFlowFactor[3, 2] = 0.102;
                pFlowFactor[4, 2] = 0.160;
            }

            // Weights below MW1 are raised to it, so the next test also catches them and they use
            // the first column unchanged.
            if (GasMW < MW1)
            {
                GasMW = MW1;
            }

            // The branches interpolate column 0 to 1 over MW1..MW3 and column 1 to 2 over
            // MW3..MW2, and use column 2 above MW2. Example without oil at 18.5: the fraction is
            // 0.5, so the C1 share is (0.895 + 0.963)/2 = 0.929.
            if (GasMW <= MW1)
            {
                tcFlow = GasInPlierTrain_MMScfd * pFlowFactor[0, 0];
                tdFlow = GasInPlierTrain_MMScfd * pFlowFactor[1, 0];
                teFlow = GasInPlierTrain_MMScfd * pFlowFactor[2, 0];
                tfFlow = GasInPlierTrain_MMScfd * pFlowFactor[3, 0];
                tgFlow = GasInPlierTrain_MMScfd * pFlowFactor[4, 0];
            }
            else

                if (GasMW <= MW3)
                {
                    // Interpolate
                    double pOpworkNGLMW = (GasMW - MW1) / (MW3 - MW1);

                    tcFlow = GasInPlierTrain_MMScfd * (pFlowFactor[0, 1] * (pOpworkNGLMW) + pFlowFactor[0, 0] * (1.0 -
                        pOpworkNGLMW));
                    tdFlow = GasInPlierTrain_MMScfd * (pFlowFactor[1, 1] * (pOpworkNGLMW) + pFlowFactor[1, 0] * (1.0 -
                        pOpworkNGLMW));
                    teFlow = GasInPlierTrain_MMScfd * (pFlowFactor[2, 1] * (pOpworkNGLMW) + pFlowFactor[2, 0] * (1.0 -
                        pOpworkNGLMW));
                    tfFlow = GasInPlierTrain_MMScfd * (pFlowFactor[3, 1] * (pOpworkNGLMW) + pFlowFactor[3, 0] * (1.0 -
                        pOpworkNGLMW));
                    tgFlow = GasInPlierTrain_MMScfd * (pFlowFactor[4, 1] * (pOpworkNGLMW) + pFlowFactor[4, 0] * (1.0 -
                        pOpworkNGLMW));
                }
                else
                    if (GasMW <= MW2)
                    {
                    // Interpolate
                    double pOpworkNGLMW = (GasMW - MW3) / (MW2 - MW3);

                        tcFlow = GasInPlierTrain_MMScfd * (pFlowFactor[0, 2] * (pOpworkNGLMW) + pFlowFactor[0, 1] * (1.0 -
                            pOpworkNGLMW));
                        tdFlow = GasInPlierTrain_MMScfd * (pFlowFactor[1, 2] * (pOpworkNGLMW) + pFlowFactor[1, 1] * (1.0 -
                            pOpworkNGLMW));
                        teFlow = GasInPlierTrain_MMScfd * (pFlowFactor[2, 2] * (pOpworkNGLMW) + pFlowFactor[2, 1] * (1.0 -
                            pOpworkNGLMW));
                        tfFlow = GasInPlierTrain_MMScfd * (pFlowFactor[3, 2] * (pOpworkNGLMW) + pFlowFactor[3, 1] * (1.0 -
                            pOpworkNGLMW));
                        tgFlow = GasInPlierTrain_MMScfd * (pFlowFactor[4, 2] * (pOpworkNGLMW) + pFlowFactor[4, 1] * (1.0 -
                            pOpworkNGLMW));
                    }
                    else
                    {
                        tcFlow = GasInPlierTrain_MMScfd * pFlowFactor[0, 2];
                        tdFlow = GasInPlierTrain_MMScfd * pFlowFactor[1, 2];
                        teFlow = GasInPlierTrain_MMScfd * pFlowFactor[2, 2];
                        tfFlow = GasInPlierTrain_MMScfd * pFlowFactor[3, 2];
                        tgFlow = GasInPlierTrain_MMScfd * pFlowFactor[4, 2];
                    }

            // Each group is split by its recovery fraction: the share (1 − C) stays in the gas and
            // the share C becomes liquid. tlFlow is the fifth group's gas, and tlLiquidFlow the
            // first group's liquid.
            thFlow = tcFlow * (1.0 - C1);
            double tlLiquidFlow = tcFlow * C1;
            tiFlow = tdFlow * (1.0 - C2);
            tmFlow = tdFlow * C2;
            tjFlow = teFlow * (1.0 - C3);
            tnFlow = teFlow * C3;
            tkFlow = tfFlow * (1.0 - C4);
            toFlow = tfFlow * C4;
            tlFlow = tgFlow * (1.0 - C5);
            tpFlow = tgFlow * C5;

           // Gas out adds the CO2 and H2S back in. If it sums to zero, the molecular weight below
           // is 0/0.
           DPProps.TotalGas = (thFlow + tiFlow + tjFlow + tkFlow + tlFlow + CO2In * GasFlowInPerTrain_MMScfd + H2SIn * GasFlowInPerTrain_MMScfd);
           // Mole-weighted average of the gas groups and acid gases over the total.
           DPProps.GasOutMW = (
               thFlow * 16.043 +
               tiFlow * 30.070 +
               tjFlow * 44.097 +
               tkFlow * 58.123 +
               tlFlow * 100.000 +
               CO2In * GasFlowInPerTrain_MMScfd * 44.100 +
               H2SIn * 34 * GasFlowInPerTrain_MMScfd
               ) / DPProps.TotalGas;

            // Each liquid share is scaled by its molecular weight over a paired divisor; the same
            // divisors over 1000 weight the SG below.
            tqFlow = tlLiquidFlow * 16.0 / 300.0;
            trFlow = tmFlow * 30.0 / 356.0;
            tsFlow = tnFlow * 44.0 / 507.0;
            ttFlow = toFlow * 58.0 / 573.0;
            tuFlow = tpFlow * 100.0 / 680.0;
            tvFlow = tqFlow + trFlow + tsFlow + ttFlow + tuFlow;

            // Total liquid is the converted sum times fixed factors; GetStreamData divides it by
            // 3600.
            DPProps.TotalLiquid = tvFlow * 1.0E6 * 6.29 / 836.3565;

            // Weighted SG of the converted liquids. It is 0/0 when every liquid share is zero.
            DPProps.LiquidSG = (tqFlow * 0.300 + trFlow * 0.356 + tsFlow * 0.507 + ttFlow * 0.573 + tuFlow * 0.680) /
            tvFlow;

            // The per-group liquid figures are kept in the struct and summed into TotalLiquidFlow
            // with the common factor volf.
            DPProps.LC1 = tqFlow;
            DPProps.LC2 = trFlow;
            DPProps.LC3 = tsFlow;
            DPProps.LC4 = ttFlow;
            DPProps.LC5 = tuFlow;

            // The same factor multiplies each group. GetStreamData converts the total to per-hour
            // units, and Calculate converts it back.
            double volf = 7520.716345242728;
            DPProps.TotalLiquidFlow = DPProps.LC1 * volf;
            DPProps.TotalLiquidFlow += DPProps.LC2 * volf;
            DPProps.TotalLiquidFlow += DPProps.LC3 * volf;
            DPProps.TotalLiquidFlow += DPProps.LC4 * volf;
            DPProps.TotalLiquidFlow += DPProps.LC5 * volf;
        }
   
        #endregion

        #region Private Type Definitions

        /// <summary>
        /// Selects the condenser temperature in GetRefrigeratorWeight; Calculate uses only Air.
        /// </summary>
        private enum CoolerType
        {
            Air,
            Once,
            Circulating
        }

        /// <summary>
        /// Result holder filled by GetNGL. Being a struct, it reaches GetStreamData's local only
        /// because it is passed by ref.
        /// </summary>
        private struct DewpointFluidProperties
        {
            public double TotalGas;
            public double GasOutMW;
            public double TotalLiquid;
            public double LiquidSG;
            public double LC1;
            public double LC2;
            public double LC3;
            public double LC4;
            public double LC5;
            public double TotalLiquidFlow;
        }
        #endregion
    }
}
