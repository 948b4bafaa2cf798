/*
 * Exposes a GasCompression to gas-lift compression code through ILiftGasCompressionAdapter,
 * renaming several values on the way. Temperature comes from the stage 1 temperature, gas flow
 * from the gas-lift capacity, and discharge pressure from the gas-lift manifolding pressure.
 * Suction pressure uses the same rule as the injection adapter: the export stage's discharge
 * pressure when that stage exists, otherwise the Adapter's export suction pressure. The
 * compression power factor is a fixed constant rather than a read value.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// this class implements ILiftGasCompressionAdapter for GasCompression
    /// </summary>
    class GasCompressionLiftAdapter : ILiftGasCompressionAdapter
    {
        private GasCompression _gasCompression;

        #region Constructor

        /// <summary>
        /// parameterized Constructor
        /// </summary>
        /// <param name="gasCompression"></param>
        public GasCompressionLiftAdapter(GasCompression gasCompression)
        {
            _gasCompression = gasCompression;
        }

        #endregion Constructor

        /// <summary>
        /// Temperature reads the Adapter's Stg1Temp; the interface name differs from its source.
        /// </summary>
        QValue ILiftGasCompressionAdapter.Temperature
        {
            get
            {
                return _gasCompression.Adapter.Stg1Temp;
            }
        }
        QValue ILiftGasCompressionAdapter.GasFlow
        {
            get
            {
                // GasFlow is the Adapter's gas-lift capacity.
                return _gasCompression.Adapter.Gas_lift_capacity;
            }
        }
        QValue ILiftGasCompressionAdapter.AmbientTemperature
        {
            get
            {
                return _gasCompression.Adapter.AmbiantTemperature;
            }
        }
        bool ILiftGasCompressionAdapter.gas_dewpointing
        {
            get
            {
                return _gasCompression.Adapter.gas_dewpointing;
            }
        }
        QValue ILiftGasCompressionAdapter.SuctionPressure
        {
            get
            {
                // A null result from ExportGas() passes through the cast and falls back to the
                // Adapter value. A result of another type makes the cast throw.
                GasCompExport egc = (GasCompExport)_gasCompression.ExportGas();
                if (egc != null)
                    return ((IQTechnicalEngine)egc).Properties["DischargePressure"];

                return _gasCompression.Adapter.ExportGasSuctionPressure;
            }
        }
        QValue ILiftGasCompressionAdapter.DischargePressure
        {
            get
            {
                // DischargePressure reads ManifoldingOPPressureGasLift. The unit-taking
                // GasLiftDischargePressure method below calls a separate Adapter member, so the
                // two can differ.
                return _gasCompression.Adapter.ManifoldingOPPressureGasLift;
            }
        }
        QValue ILiftGasCompressionAdapter.DeratingFactor
        {
            get
            {
                // Unlike the other service adapters, this one exposes only the derating factor;
                // there is no derating temperature member.
                return ((IQTechnicalEngine)_gasCompression).Properties["DeratingFactor"];
            }
        }
        QValue ILiftGasCompressionAdapter.GasMW
        {
            get
            {
                return _gasCompression.Adapter.GasMW;
            }
        }
        QValue ILiftGasCompressionAdapter.GasLiftDriverRating
        {
            get
            {
                return ((IQTechnicalEngine)_gasCompression).Properties["GasLiftDriverRating"];
            }
        }
        bool ILiftGasCompressionAdapter.AirCooler
        {
            get
            {
                return _gasCompression.Adapter.AirCooler;
            }
        }

        double ILiftGasCompressionAdapter.CoolantInletTemperature_C
        {
            get
            {
                return _gasCompression.Adapter.CoolantInletTemperature_C;
            }
        }

        double ILiftGasCompressionAdapter.CompressionPowerFactor
        {
            get
            {
                // Constant 1 for every component; no input affects it.
                return 1;
            }
        }
        double ILiftGasCompressionAdapter.GasLiftDischargePressure(QUnitID unit)
        {
            // Returns a plain double in the unit the caller passes. The QValue members instead
            // carry their own unit.
            return _gasCompression.Adapter.GasLiftDischargePressure(unit);
        }

        bool ILiftGasCompressionAdapter.PreferElectricDriver
        {
            get
            {
                return _gasCompression.Adapter.PreferElectricDriver;
            }
        }
    }
}
