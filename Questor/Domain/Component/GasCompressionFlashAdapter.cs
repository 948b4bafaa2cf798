/*
 * Exposes a GasCompression to flash-gas compression code through IFlashGasCompressionAdapter. It
 * passes through per-stage pressure, flow and temperature values for stages 1 to 3, the stage
 * count and site conditions. Most getters forward to the compression's Adapter. The derating
 * factor, derating temperature and flash driver rating are read from the technical-engine
 * Properties by key. Nothing is stored beyond the wrapped component, so each read reflects the
 * component's current state.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// this class implements the IFlashGasCompressionAdapter for GasCompression.
    /// </summary>
    internal class GasCompressionFlashAdapter : IFlashGasCompressionAdapter
    {
        /// <summary>
        /// Single source for every getter in this adapter. It is set once in the constructor and
        /// never checked for null.
        /// </summary>
        private GasCompression _gasCompression;

        #region Constructors
        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="gasCompression"></param>
        public GasCompressionFlashAdapter(GasCompression gasCompression)
        {
            _gasCompression = gasCompression;
        }
        #endregion
        #region Properties and Indexers
        /// <summary>
        /// Explicit implementation: these members are visible only through an
        /// IFlashGasCompressionAdapter reference.
        /// </summary>
        QValue IFlashGasCompressionAdapter.OPStg1Pressure
        {
            get
            {
                return _gasCompression.Adapter.OPStg1Pressure;
            }
        }
        QValue IFlashGasCompressionAdapter.Stg1Q
        {
            get
            {
                return _gasCompression.Adapter.Stg1Q;
            }
        }
        QValue IFlashGasCompressionAdapter.Stg1Temp
        {
            get
            {
                return _gasCompression.Adapter.Stg1Temp;
            }
        }
        /// <summary>
        /// The interface has Mwt members only for stages 2 and 3. This adapter exposes no stage 1
        /// counterpart.
        /// </summary>
        QValue IFlashGasCompressionAdapter.Stg2Mwt
        {
            get
            {
                return _gasCompression.Adapter.Stg2Mwt;
            }
        }
        QValue IFlashGasCompressionAdapter.OPStg2Pressure
        {
            get
            {
                return _gasCompression.Adapter.OPStg2Pressure;
            }
        }
        QValue IFlashGasCompressionAdapter.Stg2Q
        {
            get
            {
                return _gasCompression.Adapter.Stg2Q;
            }
        }
        QValue IFlashGasCompressionAdapter.Stg2Temp
        {
            get
            {
                return _gasCompression.Adapter.Stg2Temp;
            }
        }
        QValue IFlashGasCompressionAdapter.Stg3Mwt
        {
            get
            {
                return _gasCompression.Adapter.Stg3Mwt;
            }
        }
        QValue IFlashGasCompressionAdapter.OPStg3Pressure
        {
            get
            {
                return _gasCompression.Adapter.OPStg3Pressure;
            }
        }
        QValue IFlashGasCompressionAdapter.Stg3Q
        {
            get
            {
                return _gasCompression.Adapter.Stg3Q;
            }
        }
        QValue IFlashGasCompressionAdapter.Stg3Temp
        {
            get
            {
                return _gasCompression.Adapter.Stg3Temp;
            }
        }
        int IFlashGasCompressionAdapter.No_stg_sep
        {
            get
            {
                // The stage count is passed through unchanged as an int. This adapter does not use
                // it to hide the stage 2 and 3 values, which are returned whatever the count is.
                return _gasCompression.Adapter.No_stg_sep;
            }
        }
        QValue IFlashGasCompressionAdapter.AmbiantTemperature
        {
            get
            {
                return _gasCompression.Adapter.AmbiantTemperature;
            }
        }
        QValue IFlashGasCompressionAdapter.Elevation
        {
            get
            {
                return _gasCompression.Adapter.Elevation;
            }
        }
        QValue IFlashGasCompressionAdapter.DeratingFactor
        {
            get
            {
                // Uses the same keys as the export and injection adapters. All three therefore
                // report the same derating values for one compression.
                return ((IQTechnicalEngine)_gasCompression).Properties["DeratingFactor"];
            }
        }
        QValue IFlashGasCompressionAdapter.DeratingTemp
        {
            get
            {
                return ((IQTechnicalEngine)_gasCompression).Properties["DeratingFactorTemp"];
            }
        }
        QValue IFlashGasCompressionAdapter.FlashGasDriverRating
        {
            get
            {
                // The driver rating key is the flash-service one. Each service adapter reads its
                // own rating key.
                return ((IQTechnicalEngine)_gasCompression).Properties["FlashGasDriverRating"];
            }
        }

        QValue IFlashGasCompressionAdapter.GasMW
        {
            get
            {
                return _gasCompression.Adapter.GasMW;
            }
        }

        bool IFlashGasCompressionAdapter.AirCooler
        {
            get
            {
                return _gasCompression.Adapter.AirCooler;
            }
        }

        double IFlashGasCompressionAdapter.CoolantInletTemperature_C
        {
            get
            {
                // A plain double, unlike most members, so no unit travels with it. The caller must
                // know the unit the Adapter uses.
                return _gasCompression.Adapter.CoolantInletTemperature_C;
            }
        }

        bool IFlashGasCompressionAdapter.PreferElectricDriver
        {
            get
            {
                return _gasCompression.Adapter.PreferElectricDriver;
            }
        }
        #endregion
    }
}
