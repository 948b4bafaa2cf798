/*
 * Exposes a GasCompression to gas-injection compression code through
 * IInjectionGasCompressionAdapter. Most values pass straight through from the compression's
 * Adapter. The derating and driver rating values come from its engine Properties by key. The one
 * derived value is the export gas suction pressure. When the compression has an export-gas stage,
 * that stage's discharge pressure is returned; otherwise the Adapter's stored export suction
 * pressure is used. Injection suction therefore follows the export stage whenever one exists.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// this classs implements IInjectionGasCompressionAdapter for GasCompression
    /// </summary>
    class GasCompressionInjectionAdapter :IInjectionGasCompressionAdapter
    {
        /// <summary>
        /// The wrapped component that every getter reads through. It is set once in the constructor
        /// and not checked for null.
        /// </summary>
        private GasCompression _gasCompression;
        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="gasCompression"></param>
        public GasCompressionInjectionAdapter(GasCompression gasCompression)
        {
            _gasCompression = gasCompression;
        }

        #region properties and Indexers
        QValue IInjectionGasCompressionAdapter.OPStg1Pressure
        {
            get
            {
                return _gasCompression.Adapter.OPStg1Pressure;
            }
        }
        QValue IInjectionGasCompressionAdapter.Stg1Temp
        {
            get
            {
                return _gasCompression.Adapter.Stg1Temp;
            }
        }
        QValue IInjectionGasCompressionAdapter.Gas_export_method
        {
            get
            {
                return _gasCompression.Adapter.Gas_export_method;
            }
        }
        QValue IInjectionGasCompressionAdapter.Gas_Inj_capacity
        {
            get
            {
                // The interface member Gas_Inj_capacity maps to the Adapter's Gas_inj_capacity.
                // The casing differs between the two names.
                return _gasCompression.Adapter.Gas_inj_capacity;
            }
        }
        QValue IInjectionGasCompressionAdapter.AmbiantTemperature
        {
            get
            {
                return _gasCompression.Adapter.AmbiantTemperature;
            }
        }
        QValue IInjectionGasCompressionAdapter.Elevation
        {
            get
            {
                return _gasCompression.Adapter.Elevation;
            }
        }
        QValue IInjectionGasCompressionAdapter.WellHead
        {
            get
            {
                return _gasCompression.Adapter.WellHead;
            }
        }
        bool IInjectionGasCompressionAdapter.gas_dewpointing
        {
            get
            {
                return _gasCompression.Adapter.gas_dewpointing;
            }
        }
        QValue IInjectionGasCompressionAdapter.GPOutletPressure
        {
            get
            {
                return _gasCompression.Adapter.GPOutletPressure;
            }
        }

        QValue IInjectionGasCompressionAdapter.ExportGasSuctionPressure
        {
            get
            {
                // If ExportGas() returns null, the cast yields null and the fallback below is
                // taken. If it returns an object of another type, the cast throws
                // InvalidCastException.
                GasCompExport egc = (GasCompExport)_gasCompression.ExportGas();
                if (egc != null)
                {
                    // Example: with an export stage present, its "DischargePressure" property is
                    // returned. The Adapter's ExportGasSuctionPressure is not consulted at all.
                    return ((IQTechnicalEngine)egc).Properties["DischargePressure"];

                }

                // Reached only when the compression has no export-gas stage.
                return _gasCompression.Adapter.ExportGasSuctionPressure;
            }
        }

        QValue IInjectionGasCompressionAdapter.ResevoirPressure
        {
            get
            {
                return _gasCompression.Adapter.ResevoirPressure;
            }
        }
        QValue IInjectionGasCompressionAdapter.PreviousPressureOut
        {
            get
            {
                // Passed through unchanged. This adapter does not compare it with the other
                // pressures it exposes.
                return _gasCompression.Adapter.PreviousPressureOut;
            }
        }
        QValue IInjectionGasCompressionAdapter.ManifoldingOPPressureGasInjection
        {
            get
            {
                return _gasCompression.Adapter.ManifoldingOPPressureGasInjection;
            }
        }
        QValue IInjectionGasCompressionAdapter.GasInjectionPressure
        {
            get
            {
                return _gasCompression.Adapter.GasInjectionPressure;
            }
        }
        QValue IInjectionGasCompressionAdapter.DeratingFactor
        {
            get
            {
                // Same keys as the export and flash adapters, so all three report the same
                // derating values.
                return ((IQTechnicalEngine)_gasCompression).Properties["DeratingFactor"];
            }
        }
        QValue IInjectionGasCompressionAdapter.DeratingTemp
        {
            get
            {
                return ((IQTechnicalEngine)_gasCompression).Properties["DeratingFactorTemp"];
            }
        }
        QValue IInjectionGasCompressionAdapter.GasMW
        {
            get
            {
                return _gasCompression.Adapter.GasMW;
            }
        }
        QValue IInjectionGasCompressionAdapter.GasInjectionDriverRating
        {
            get
            {
                // The driver rating key specific to injection service.
                return ((IQTechnicalEngine)_gasCompression).Properties["GasInjectionDriverRating"];
            }
        }
        bool IInjectionGasCompressionAdapter.AirCooler
        {
            get
            {
                return _gasCompression.Adapter.AirCooler;
            }
        }

        double IInjectionGasCompressionAdapter.CoolantInletTemperature_C
        {
            get
            {
                return _gasCompression.Adapter.CoolantInletTemperature_C;
            }
        }

        bool IInjectionGasCompressionAdapter.PreferElectricDriver
        {
            get
            {
                return _gasCompression.Adapter.PreferElectricDriver;
            }
        }
        #endregion
    }
}
