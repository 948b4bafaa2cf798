/*
 * Presents a CO2 membrane's compressor feed as the lift-gas compression inputs read through
 * ILiftGasCompressionAdapter. The constructor only creates one QValue per quantity, and nothing is
 * read from the streams until a getter runs. Each getter loads the current stream or
 * membrane-adapter value into its own field and returns that same instance, so a later read of the
 * property reuses the object an earlier caller holds. Discharge pressure comes from the membrane's
 * own inlet pressure. The power factor combines suction pressure, discharge pressure and CO2
 * content through a private lookup table.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    internal class CO2MembraneGasCompressionAdapter : ILiftGasCompressionAdapter, ICompAdapter
    {
        private readonly QValue _temperature; // deg_C
        private readonly QValue _gasFlow; // MMscfd_60F;
        private readonly QValue _ambientTemperature; //degC
        private readonly QValue _suctionPressure; //bar
        private readonly QValue _dischargePressure; //bar
        private readonly QValue _deratingFactor;
        private readonly QValue _gasMW;
        private readonly CO2Membrane _membrane;
        private readonly QStream _inputStream;

        public CO2MembraneGasCompressionAdapter(CO2Membrane membrane, QStream compressorInput)
        {
            _membrane = membrane;
            _inputStream = compressorInput;
            // The property set is a local used only to create the typed values with their unit
            // categories; the adapter keeps the values, not the set.
            QProperties _properties = new QProperties();
            _temperature = _properties.CreateProperty("Temperature", QValueType.Real,
                QUnitCategoryID.Temperature);
            _gasFlow = _properties.CreateProperty("GasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _ambientTemperature = _properties.CreateProperty("AmbientTemperature", QValueType.Real,
                QUnitCategoryID.Temperature);
            _suctionPressure = _properties.CreateProperty("SuctionPressure", QValueType.Real,
                QUnitCategoryID.Pressure);
            _dischargePressure = _properties.CreateProperty("DischargePressure", QValueType.Real,
                QUnitCategoryID.Pressure);
            _deratingFactor = _properties.CreateProperty("DeratingFactor", QValueType.Real, QUnitCategoryID.Dimensionless);
            _gasMW = _properties.CreateProperty("GasMW", QValueType.Real, QUnitCategoryID.Dimensionless);
        }

        #region ILiftGasCompressionAdapter Members

        QValue ILiftGasCompressionAdapter.Temperature
        {
            get
            {
                _temperature.Parse(_inputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
                return _temperature;
            }
        }

        QValue ILiftGasCompressionAdapter.GasFlow
        {
            get
            {
                _gasFlow.Parse(_inputStream.GasEquivalentFlowMMScfperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                return _gasFlow;
            }
        }

        QValue ILiftGasCompressionAdapter.AmbientTemperature
        {
            get
            {
                var ambientTemerature_degC = _membrane.Adapter.AmbientTemperature_degC;
                _ambientTemperature.Parse(ambientTemerature_degC, QUnitID.Temperature_Degrees_Centigrade);
                return _ambientTemperature;
            }
        }

        bool ILiftGasCompressionAdapter.gas_dewpointing
        {
            // Gas dewpointing is reported as false on every read.
            get { return false; }
        }

        QValue ILiftGasCompressionAdapter.SuctionPressure
        {
            get
            {
                _suctionPressure.Parse(_inputStream.Pressure, QUnitID.Pressure_Bars_absolute);
                return _suctionPressure;
            }
        }

        QValue ILiftGasCompressionAdapter.DischargePressure
        {
            get
            {
                var strimInPressure_bara = _membrane.Adapter.InputStream.Pressure;
                // Discharge is set 2 bar above the membrane adapter's inlet stream pressure, not
                // the compressor input pressure; a membrane inlet at 30 bara gives 32 bara.
                const double strimOutPressureDiffPast_bar = 2;

                _dischargePressure.Parse(strimInPressure_bara + strimOutPressureDiffPast_bar, QUnitID.Pressure_Bars_absolute);
                return _dischargePressure;
            }
        }

        QValue ILiftGasCompressionAdapter.DeratingFactor
        {
            get
            {
                // A fixed factor of 1 is loaded on every read.
                _deratingFactor.Parse(1, QUnitID.Dimensionless_Dimensionless);
                return _deratingFactor;
            }
        }

        QValue ILiftGasCompressionAdapter.GasMW
        {
            get
            {
                _gasMW.Parse(_inputStream.GasMW, QUnitID.Dimensionless_Dimensionless);
                return _gasMW;
            }
        }

        QValue ILiftGasCompressionAdapter.GasLiftDriverRating
        {
            // No driver rating is supplied, so callers get null.
            get { return null; }
        }

        /// <summary>
        /// True only when the membrane's two-stage compression cooler type is FinFan; any other
        /// type gives false.
        /// </summary>
        bool ILiftGasCompressionAdapter.AirCooler => _membrane.Adapter.TwoStageCompressionCoolerType == HeatExchanger.HeatExchangerType.FinFan;

        double ILiftGasCompressionAdapter.CoolantInletTemperature_C => _membrane.Adapter.CoolantInletTemperature_degC;

        double ILiftGasCompressionAdapter.CompressionPowerFactor
        {
            get
            {
                // Both pressures are read again through the interface getters, so the ratio
                // reflects the streams at call time; 2 bara suction and 32 bara discharge give 16.
                var compressionFactorMax = PressureOut_bara / PressureIn_bara;

                // CO2 percentage comes from the compressor input stream; a ratio of 16 falls
                // between the table's 15 and 20 entries.
                var compressionFactor = PowerCorrectionFactor.LookupPowerCorrectionFactor(_inputStream.CO2Percentage, compressionFactorMax);
                return compressionFactor;
            }
        }

        double ILiftGasCompressionAdapter.GasLiftDischargePressure(QUnitID unit)
        {
            // Goes through the discharge getter, so the result includes the 2 bar offset,
            // converted to the requested unit.
            return (this as ILiftGasCompressionAdapter).DischargePressure.ToDouble(unit);
        }

        /// <summary>
        /// The cast is needed to reach the explicit interface implementations; each call reloads
        /// the cached QValue from the stream.
        /// </summary>
        private double PressureIn_bara => (this as ILiftGasCompressionAdapter).SuctionPressure.ToDouble(QUnitID.Pressure_Bars_absolute);


        private double PressureOut_bara => (this as ILiftGasCompressionAdapter).DischargePressure.ToDouble(QUnitID.Pressure_Bars_absolute);


        bool ILiftGasCompressionAdapter.PreferElectricDriver => _membrane.Adapter.PreferElectricDriver;

        #endregion

        /// <summary>
        /// CompressionFactors has one row for each of the 7 CompressionRatios entries and one
        /// column for each of the 11 CO2Content_pct entries, so the three arrays must be changed
        /// together.
        /// </summary>
        private static class PowerCorrectionFactor
        {
            private static readonly double[] CompressionRatios =
                {
                    10, 15, 20, 25, 30, 35, 40
                };

            private static readonly double[] CO2Content_pct =
                {
                    0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 99
                };

            private static readonly double[][] CompressionFactors =
                {
                    new double[]{1.11,1.12 ,1.14 ,1.15 ,1.16 ,1.18 ,1.19 ,1.21 ,1.22 ,1.24 ,1.26 },
                    new double[]{1.09,1.1  ,1.12 ,1.15 ,1.17 ,1.18 ,1.2  ,1.22 ,1.24 ,1.28 ,1.3  },
                    new double[]{1.08,1.11 ,1.13 ,1.15 ,1.18 ,1.21 ,1.24 ,1.27 ,1.37 ,1.4  ,1.43 },
                    new double[]{1.09,1.11 ,1.14 ,1.18 ,1.21 ,1.28 ,1.32 ,1.34 ,1.37 ,1.4  ,1.43 },
                    new double[]{1.09,1.15 ,1.2  ,1.24 ,1.26 ,1.3  ,1.33 ,1.35 ,1.39 ,1.43 ,1.56 },
                    new double[]{1.07,1.13 ,1.18 ,1.22 ,1.26 ,1.29 ,1.32 ,1.36 ,1.48 ,1.52 ,1.55 },
                    new double[]{1.06,1.11 ,1.17 ,1.22 ,1.26 ,1.3  ,1.42 ,1.45 ,1.48 ,1.52 ,1.55 }
                };

            public static double LookupPowerCorrectionFactor(double co2Content_pct, double compressionRatio)
            {
                // The arguments are value and axis pairs: CO2 content against the column axis,
                // then compression ratio against the row axis, with the factor grid last.
                return Core.Technical.Interpolation.TwoDimensional(co2Content_pct,
                    CO2Content_pct, compressionRatio, CompressionRatios, CompressionFactors);
            }
        }
    }
}
