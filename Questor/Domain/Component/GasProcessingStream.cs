/*
 * Represents one numbered stream of the gas processing scheme as a set of properties (flow,
 * temperature, pressure, molecular weight, H2S, CO2, density, compressibility) and turns them into
 * an output QStream. Calculate first copies the adapter's input stream into the properties and
 * keeps a snapshot of key input values. It then rebuilds the output from the properties: when they
 * match the snapshot, the input is cloned; when only flow differs, the clone's molar flow is
 * scaled; otherwise a new stream is built from the property values. Liquid and gas streams differ
 * in flow units and in which values are compared. Downstream components read the result through
 * OutputStream, which is null until a calculation finds an input stream.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A process stream within the Gas Processing process
    /// </summary>
    public class GasProcessingStream : QFieldDevSubComponent, IQTechnicalEngine
    {
        #region Static Strings

        /// <summary>
        /// Keys used to create and look up entries in the property set; other components read a
        /// stream's values with them too.
        /// </summary>
        public static class PropertyName
        {
            public const string Flow = "Flow";
            public const string Temperature = "Temperature";
            public const string Pressure = "Pressure";
            public const string SG = "SG";
            public const string MolWeight = "MolWeight";
            public const string H2S = "H2S";
            public const string CO2 = "CO2";
            public const string H20Fraction = "H20Fraction";
            public const string Compressibility = "Compressibility";
            public const string Density = "Density";
            public const string GasDensity = "GasDensity";
        }

        #endregion Static Strings

        #region Private data members

        /// <summary>
        /// Supplies the input stream and context; the constructor registers this stream as the
        /// adapter's child.
        /// </summary>
        private readonly IGasProcessingStreamAdapter _adapter;
        /// <summary>
        /// Result of the last Calculate; kept unchanged when the input stream is null.
        /// </summary>
        private QStream _outputStream;
        private readonly bool _isLiquid;
        private readonly bool _isAcidGas;
        /// <summary>
        /// Snapshot written by ReadAdapterProperties and compared in SetUpOutputStream. For liquid
        /// streams it holds the flow parsed as cubic metres per day; for gas streams it holds
        /// standard m3/s.
        /// </summary>
        private double _inputVolumeFlowStM3perS;
        private double _inputGasMW;
        /// <summary>
        /// Taken from the stream's H2Sppm and CO2Percentage, and compared with the ppm and percent
        /// properties only for gas streams.
        /// </summary>
        private double _inputH2S;
        private double _inputCO2;
        #endregion Private data members

        #region Constructors

        /// <summary>
        /// Create a new Gas Processing Stream, which is allied to a given adapter and can be either a liquid or gas stream
        /// </summary>
        /// <param name="Name">The name of the stream</param>
        /// <param name="adap">The adapter</param>
        /// <param name="IsLiquid">True if the stream is a liquid stream</param>
        /// <param name="isAcidGas">True if the stream is the acid gas stream on the AGR</param>
        public GasProcessingStream(string Name, IGasProcessingStreamAdapter adap, bool IsLiquid, bool isAcidGas)
            : base(Name, adap)
        {
            _adapter = adap;
            // Registers first, because the adapter's InputStream looks up this stream's name and
            // links through the child it holds.
            _adapter.ChildComponent = this;
            _isLiquid = IsLiquid;
            _isAcidGas = isAcidGas;
            // Properties must exist before validators are attached to them.
            ResetProperties();
            InitialiseCustomValidators();
        }

        #endregion Constructors

        #region Initialisation

        private void ResetProperties()
        {
            // One Flow key holds either a liquid volume flow or a standard gas flow, fixed by the
            // liquid flag at construction.
            if (_isLiquid)
            {
                _qPropTE.CreateProperty(PropertyName.Flow, QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
            }
            else
            {
                _qPropTE.CreateProperty(PropertyName.Flow, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            }
            _qPropTE.CreateProperty(PropertyName.Temperature, QValueType.Real, QUnitCategoryID.Temperature);
            _qPropTE.CreateProperty(PropertyName.Pressure, QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty(PropertyName.MolWeight, QValueType.Real);
            _qPropTE.CreateProperty(PropertyName.H2S, QValueType.Real, QUnitCategoryID.GasConcentrationH2S);
            _qPropTE.CreateProperty(PropertyName.CO2, QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            _qPropTE.CreateProperty(PropertyName.SG, QValueType.Real, QUnitCategoryID.DensityLiquid);
            _qPropTE.CreateProperty(PropertyName.Compressibility, QValueType.Real);
            if (_isLiquid)
            {
                // Starting values (0.1 flow, 70 °C, 40 bara, MW 21, no H2S or CO2, 600 kg/m3, Z
                // 0.8) until a calculation overwrites them from the input stream.
                _qPropTE[PropertyName.Flow].Parse(0.1, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            }
            else
            {
                _qPropTE[PropertyName.Flow].Parse(0.1, QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);
            }
            _qPropTE[PropertyName.Temperature].Parse(70, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.Pressure].Parse(40, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.MolWeight].Parse(21, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[PropertyName.H2S].Parse(0.0, QUnitID.Gas_concentration_Parts_per_million);
            _qPropTE[PropertyName.CO2].Parse(0.0, QUnitID.Gas_concentration_Percentage);
            _qPropTE[PropertyName.SG].Parse(600, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _qPropTE[PropertyName.Compressibility].Parse(0.8, QUnitID.Dimensionless_Dimensionless);
        }

        private void InitialiseCustomValidators()
        {
            // Validators receive the adapter, and some also the stream name, to check entered
            // values.
            _qPropTE[PropertyName.Flow].Validator = new StreamFlowQValueValidator(Name, _adapter);
            _qPropTE[PropertyName.Temperature].Validator = new StreamTemperatureQValueValidator(_adapter);
            _qPropTE[PropertyName.Pressure].Validator = new StreamPressureQValueValidator(Name, _adapter);
            _qPropTE[PropertyName.H2S].Validator = new StreamH2SQValueValidator(_adapter);
            _qPropTE[PropertyName.CO2].Validator = new StreamCO2QValueValidator(_adapter);

            // The listed names get a liquid density check on SG; every other stream gets a
            // molecular weight check instead, never both.
            if ((Name == "Stream 6") ||
                (Name == "Stream 7") ||
                (Name == "Stream 8") ||
                (Name == "Stream 9") ||
                (Name == "Stream 12"))
            {
                _qPropTE[PropertyName.SG].Validator = new StreamLiquidDensityQValueValidator(_adapter);
            }
            else
            {
                _qPropTE[PropertyName.MolWeight].Validator = new StreamMolecularWeightQValueValidator(Name, _adapter);
            }
        }

        #endregion Initialisation

        #region Input Calculations

        /// <summary>
        /// This function's job is to retrieve the QField and apps (unit ops) object property values
        /// and to format, convert and place them in the technical calculations area so that they are ready for use
        /// when the calculations are done.
        /// </summary>
        private void ReadAdapterProperties()
        {
            // Without an adapter the properties keep their current values.
            if (_adapter == null)
            {
                return;
            }

            QStream stream = _adapter.InputStream;
            // No input zeroes every property and the flow and MW snapshots; the H2S and CO2
            // snapshots keep their previous values.
            if (stream == null)
            {
                if (_isLiquid)
                {
                    _qPropTE[PropertyName.Flow].Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                }
                else
                {
                    _qPropTE[PropertyName.Flow].Parse(0, QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);
                }
                _qPropTE[PropertyName.Temperature].Parse(0, QUnitID.Temperature_Degrees_Centigrade);
                _qPropTE[PropertyName.Pressure].Parse(0, QUnitID.Pressure_Bars_absolute);
                _qPropTE[PropertyName.MolWeight].Parse(0, QUnitID.Dimensionless_Dimensionless);
                _qPropTE[PropertyName.H2S].Parse(0.0, QUnitID.Gas_concentration_Parts_per_million);
                _qPropTE[PropertyName.CO2].Parse(0.0, QUnitID.Gas_concentration_Percentage);
                _qPropTE[PropertyName.SG].Parse(0, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                _qPropTE[PropertyName.Compressibility].Parse(0, QUnitID.Dimensionless_Dimensionless);
                _inputGasMW = 0.0;
                _inputVolumeFlowStM3perS = 0.0;
                return;
            }

            double volumeFlow;
            if (_isLiquid)
            {
                _qPropTE[PropertyName.Flow].Parse(stream.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                volumeFlow = stream.LiquidVolumeFlow;
                // Liquid mole fractions become ppm and percent, e.g. 0.002 gives 2000 ppm H2S and
                // 0.05 gives 5 % CO2.
                _qPropTE[PropertyName.H2S].Parse(stream.ChemicalLiquidMolFraction(ChemicalComponents.H2S) * 1.0e6, QUnitID.Gas_concentration_Parts_per_million);
                _qPropTE[PropertyName.CO2].Parse(stream.ChemicalLiquidMolFraction(ChemicalComponents.CO2) * 100.0, QUnitID.Gas_concentration_Percentage);
            }
            else
            {
                // Gas flow is stored in MMscfd, then the snapshot is converted to standard m3/s,
                // the unit SetUpOutputStream reads back, so the two are compared in the same unit.
                volumeFlow = stream.GasEquivalentFlowMMScfperDay;
                _qPropTE[PropertyName.Flow].Parse(volumeFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                volumeFlow = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second, volumeFlow); // MMScfD -> SI
                _qPropTE[PropertyName.H2S].Parse(stream.ChemicalGasMolFraction(ChemicalComponents.H2S) * 1.0e6, QUnitID.Gas_concentration_Parts_per_million);  // mol fractions -> ppmH2S
                _qPropTE[PropertyName.CO2].Parse(stream.ChemicalGasMolFraction(ChemicalComponents.CO2) * 100.0, QUnitID.Gas_concentration_Percentage);  // mol fractions -> mol%CO2
            }
            // Temperature, pressure, MW, density and compressibility are copied the same way for
            // liquid and gas.
            _qPropTE[PropertyName.Temperature].Parse(stream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.Pressure].Parse(stream.Pressure, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.MolWeight].Parse(stream.TotalMW, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[PropertyName.SG].Parse(stream.LiquidDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _qPropTE[PropertyName.Compressibility].Parse(stream.GasCompressibility, QUnitID.Dimensionless_Dimensionless);
            _inputGasMW = stream.TotalMW;
            _inputVolumeFlowStM3perS = volumeFlow;
            _inputCO2 = stream.CO2Percentage;
            _inputH2S = stream.H2Sppm;
        }

        private void WriteDebugInfo()
        {
        }

        private void WriteDebugInfoLine(QValue qval, double internalValue)
        {
            System.Diagnostics.Trace.WriteLine(qval.Name + ": \t" + qval.ToString(new QPrecision(QPrecisionType.SignificantFigures, 5)) + "\t: \t" + internalValue);
        }

        #endregion Input Calculations

        #region Calculation Methods

        /// <summary>
        /// Write new stream details to output QValues, in the input unit selection.
        /// These output values are then displayed in the spreadsheet
        /// </summary>
        private void SetUpOutputStream()
        {
            // With no adapter or no input, the previous output stream is left as it was.
            if (_adapter == null)
            {
                return;
            }
            if (_adapter.InputStream == null)
            {
                return;
            }

            double volumeFlow;
            // Flow is read back in the snapshot's unit so the comparisons below match like for
            // like.
            if (_isLiquid)
            {
                volumeFlow = _qPropTE[PropertyName.Flow].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            }
            else
            {
                volumeFlow = _qPropTE[PropertyName.Flow].ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);
            }

            double t = _qPropTE[PropertyName.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            double p = _qPropTE[PropertyName.Pressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            double mw = _qPropTE[PropertyName.MolWeight].ToDouble(QUnitID.Dimensionless_Dimensionless);
            double h2S = _qPropTE[PropertyName.H2S].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
            double cO2 = _qPropTE[PropertyName.CO2].ToDouble(QUnitID.Gas_concentration_Percentage);

            if (_isLiquid)
            {
                // Unchanged flow and MW: the output is a clone of the input and keeps its full
                // composition.
                if ((volumeFlow == _inputVolumeFlowStM3perS) && (mw == _inputGasMW) && (_adapter != null))
                {
                    if (_adapter.InputStream == null)
                    {
                        return;
                    }
                    _outputStream = _adapter.InputStream.Clone();
                }
                else if ((mw == _inputGasMW) && (_inputVolumeFlowStM3perS != 0.0) && (_adapter != null))
                {
                    // Only the flow differs: the input is cloned and its molar flow scaled, e.g.
                    // 100 m3/d in and 150 requested scales molar flow by 1.5.
                    _outputStream = _adapter.InputStream.Clone();
                    double flowScaling = volumeFlow / _inputVolumeFlowStM3perS;
                    _outputStream.TotalMolarFlow = _outputStream.TotalMolarFlow * flowScaling;
                }
                else
                {
                    // Composition differs: a new liquid stream is built from density, H2S, CO2 and
                    // volume flow, except that zero flow falls back to a clone of the input.
                    double sg = _qPropTE[PropertyName.SG].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                    double h2SPC = _qPropTE[PropertyName.H2S].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
                    double cO2Pc = _qPropTE[PropertyName.CO2].ToDouble(QUnitID.Gas_concentration_Percentage);
                    if (volumeFlow == 0.0)
                    {
                        _outputStream = _adapter.InputStream.Clone();
                    }
                    else
                    {
                        _outputStream = new QStream(t, p, sg, 0, h2SPC, cO2Pc, 0, 0, volumeFlow, 0, _adapter.OilField);
                    }
                    // If the requested flow equals the snapshot, molar flow is corrected so the
                    // built stream's volume matches it, e.g. 110 reported for 100 requested
                    // divides molar flow by 1.1.
                    if ((volumeFlow == _inputVolumeFlowStM3perS) && (volumeFlow != 0.0) && (_adapter != null))
                    {
                        double flowScaling = _outputStream.LiquidVolumeFlow / volumeFlow;
                        _outputStream.TotalMolarFlow = _outputStream.TotalMolarFlow / flowScaling;
                    }
                }
            }
            else
            {
                // For gas, MW, H2S and CO2 must all match the snapshot for the input to be reused;
                // any difference among them builds a new stream.
                if ((volumeFlow == _inputVolumeFlowStM3perS) && (mw == _inputGasMW) && (h2S == _inputH2S) && (cO2 == _inputCO2) && (_adapter != null))
                {
                    if (_adapter.InputStream == null)
                    {
                        return;
                    }
                    _outputStream = _adapter.InputStream.Clone();
                }
                else if ((mw == _inputGasMW) && (h2S == _inputH2S) && (cO2 == _inputCO2) && (_inputVolumeFlowStM3perS != 0.0) && (_adapter != null))
                {
                    _outputStream = _adapter.InputStream.Clone();
                    double flowScaling = volumeFlow / _inputVolumeFlowStM3perS;
                    _outputStream.TotalMolarFlow = _outputStream.TotalMolarFlow * flowScaling;
                }
                else
                {
                    double gpH2SPpmMol = _qPropTE[PropertyName.H2S].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
                    double gpCO2PpmMol = _qPropTE[PropertyName.CO2].ToDouble(QUnitID.Gas_concentration_Percentage);
                    double z = _qPropTE[PropertyName.Compressibility].ToDouble(QUnitID.Dimensionless_Dimensionless);
                    // A non-positive compressibility is recalculated from MW, temperature and
                    // pressure and written back; if that throws GasCompressibilityException, the
                    // old value stays and is used for the density.
                    if (z <= 0.0)
                    {
                        try
                        {
                            z = GasHCCompressibility.Calculate(mw, t, p, CompressibilityCalculationType.Default);
                            _qPropTE[PropertyName.Compressibility].Parse(z, QUnitID.Dimensionless_Dimensionless);
                        }
                        catch (GasCompressibilityException)
                        {
                        }
                    }
                    // Standard flow becomes actual flow at t and p; zero or negative pressure
                    // skips the conversion and gives zero flow.
                    if (p <= 0.0)
                    {
                        volumeFlow = 0.0;
                    }
                    else
                    {
                        volumeFlow = GasVolumetricFlow.ConvertStandardToActual(volumeFlow, t, p, mw, CompressibilityCalculationType.Default);
                    }
                    double gasDensity = GasDensity.Calculate(mw, t, p, z);
                    // Molar flow is actual volume flow times density divided by MW, e.g. 2 × 30 /
                    // 20 = 3.
                    double molarFlow = volumeFlow * gasDensity / mw;
                    _outputStream = new QStream(t, p, molarFlow, mw, gpH2SPpmMol, gpCO2PpmMol, 0, _adapter.OilField);
                    // When the converted flow equals the snapshot, molar flow is divided by the
                    // built stream's standard-to-actual volume ratio, e.g. 10 standard over 2
                    // actual divides it by 5.
                    if ((volumeFlow == _inputVolumeFlowStM3perS) && (_adapter != null))
                    {
                        double flowScaling = GasVolumetricFlow.ConvertActualToStandard(_outputStream.GasVolumeFlow, _outputStream.Temperature, _outputStream.Pressure, _outputStream.LiquidMW, CompressibilityCalculationType.Default) / _outputStream.GasVolumeFlow;
                        _outputStream.TotalMolarFlow = _outputStream.TotalMolarFlow / flowScaling;
                    }
                }
            }
            // Pressure and temperature from the properties are applied last, over whatever the
            // clone or constructor set.
            _outputStream.Pressure = p;
            _outputStream.Temperature = t;
            WriteDebugInfo();
        }

        /// <summary>
        /// Return the output QStream for this stream
        /// </summary>
        /// <returns>The stream</returns>
        public QStream OutputStream()
        {
            return _outputStream;
        }

        public bool Liquid
        {
            get { return _isLiquid; }
        }

        #endregion Calculation Methods

        #region QTechnicalEngine Members

        /// <summary>
        /// After the base applies edits, the container rebuilds its configuration through the
        /// adapter.
        /// </summary>
        public override void ApplyChanges()
        {
            base.ApplyChanges();
            _adapter.UpdateConfiguration();
        }

        public bool IsLiquid
        {
            get { return _isLiquid; }
        }

        public bool IsAcidGas
        {
            get { return _isAcidGas; }
        }
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// ReadAdapterProperties must run first, since SetUpOutputStream builds the output from the
        /// property values and snapshots it leaves.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            ReadAdapterProperties();
            SetUpOutputStream();
        }

        #endregion QTechnicalEngine Members
    }
}
