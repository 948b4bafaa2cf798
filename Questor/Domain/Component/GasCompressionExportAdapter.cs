/*
 * Presents a GasCompression to export-gas compression code through the
 * IExportGasCompressionAdapter interface, reading each value on every get. The adapter keeps no
 * values of its own. Most members forward to the same-named member of the compression's Adapter.
 * The derating factor, derating temperature, driver rating, cooler-required flag and line diameter
 * come instead from the compression's technical-engine Properties, looked up by string key. A
 * value read twice can therefore differ if the underlying component changes between the reads.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// this class implements the IExportGasCompressionAdapter for GasCompression.
    /// </summary>
    internal class GasCompressionExportAdapter : IExportGasCompressionAdapter
    {
        /// <summary>
        /// The wrapped component that every getter reads through. The constructor stores it without
        /// checking, so it must be non-null before any property is read.
        /// </summary>
        private GasCompression _gasCompression;
        #region Constructor(s)
        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="gasCompression"></param>
        public GasCompressionExportAdapter(GasCompression gasCompression)
        {
            _gasCompression = gasCompression;
        }

        #endregion
        #region Properties and Indexers
        /// <summary>
        /// Interface members are implemented explicitly. They can be reached only through an
        /// IExportGasCompressionAdapter reference, not through a variable typed as this class.
        /// </summary>
        QValue IExportGasCompressionAdapter.OPStg1Pressure
        {
            get
            {
                return _gasCompression.Adapter.OPStg1Pressure;
            }
        }
        QValue IExportGasCompressionAdapter.Stg1Temp
        {
            get
            {
                return _gasCompression.Adapter.Stg1Temp;
            }
        }
        QValue IExportGasCompressionAdapter.dPipeline_input_pressure
        {
            get
            {
                return _gasCompression.Adapter.dPipeline_input_pressure;
            }
        }
        QValue IExportGasCompressionAdapter.Gas_lift_capacity
        {
            get
            {
                return _gasCompression.Adapter.Gas_lift_capacity;
            }
        }
        QValue IExportGasCompressionAdapter.Gas_inj_capacity
        {
            get
            {
                return _gasCompression.Adapter.Gas_inj_capacity;
            }
        }
        QValue IExportGasCompressionAdapter.AmbiantTemperature
        {
            get
            {
                return _gasCompression.Adapter.AmbiantTemperature;
            }
        }
        QValue IExportGasCompressionAdapter.Elevation
        {
            get
            {
                return _gasCompression.Adapter.Elevation;
            }
        }
        bool IExportGasCompressionAdapter.gas_dewpointing
        {
            get
            {
                return _gasCompression.Adapter.gas_dewpointing;
            }
        }
        QValue IExportGasCompressionAdapter.GPOutletPressure
        {
            get
            {
                return _gasCompression.Adapter.GPOutletPressure;
            }
        }
        QValue IExportGasCompressionAdapter.ExportGasSuctionPressure
        {
            get
            {
                return _gasCompression.Adapter.ExportGasSuctionPressure;
            }
        }
        QValue IExportGasCompressionAdapter.gas_metering
        {
            get
            {
                return _gasCompression.Adapter.gas_metering;
            }
        }
        QValue IExportGasCompressionAdapter.ResevoirPressure
        {
            get
            {
                return _gasCompression.Adapter.ResevoirPressure;
            }
        }
        QValue IExportGasCompressionAdapter.Gas_pipeline_capacity
        {
            get
            {
                return _gasCompression.Adapter.Gas_pipeline_capacity;
            }
        }

        QValue IExportGasCompressionAdapter.DeratingFactor
        {
            get
            {
                // Read from the engine's Properties by key rather than from the Adapter. The cast
                // requires GasCompression to implement IQTechnicalEngine, and the key must match
                // the name the property is stored under.
                return ((IQTechnicalEngine)_gasCompression).Properties["DeratingFactor"];
            }
        }
        QValue IExportGasCompressionAdapter.DeratingTemp
        {
            get
            {
                // The key is "DeratingFactorTemp", not the member name DeratingTemp. Renaming the
                // member must leave this string unchanged.
                return ((IQTechnicalEngine)_gasCompression).Properties["DeratingFactorTemp"];
            }
        }
        QValue IExportGasCompressionAdapter.GasMW
        {
            get
            {
                return _gasCompression.Adapter.GasMW;
            }
        }
        QValue IExportGasCompressionAdapter.ExportGasDriverRating
        {
            get
            {
                // The driver rating key is specific to export service. The flash, injection and
                // lift adapters each read their own rating key from the same Properties
                // collection.
                return ((IQTechnicalEngine)_gasCompression).Properties["ExportGasDriverRating"];
            }
        }
        bool IExportGasCompressionAdapter.AirCooler
        {
            get
            {
                return _gasCompression.Adapter.AirCooler;
            }
        }

        double IExportGasCompressionAdapter.CoolantInletTemperature_C
        {
            get
            {
                return _gasCompression.Adapter.CoolantInletTemperature_C;
            }
        }

        bool IExportGasCompressionAdapter.CoolerRequired
        {
            get
            {
                // The stored property is a QValue, so it is turned into a bool with ToBoolean
                // rather than read as a flag from the Adapter.
                return ((IQTechnicalEngine)_gasCompression).Properties["CoolerRequired"].ToBoolean();
            }
        }

        bool IExportGasCompressionAdapter.HasExportGasPipeline
        {
            get
            {
                // True when the Adapter holds any export pipeline object, whatever that object
                // contains. False only when it is null.
                return _gasCompression.Adapter.ExportGasPipeline != null;
            }
        }

        QValue IExportGasCompressionAdapter.GasExportLineDiameter
        {
            get
            {
                // The line diameter is exposed under a different name from its
                // "Pipeline_NominalDiameter" key. The two names must be kept in step by hand.
                return ((IQTechnicalEngine)_gasCompression).Properties["Pipeline_NominalDiameter"];
            }
        }
        bool IExportGasCompressionAdapter.PreferElectricDriver
        {
            get
            {
                return _gasCompression.Adapter.PreferElectricDriver;
            }
        }
        #endregion
    }
}
