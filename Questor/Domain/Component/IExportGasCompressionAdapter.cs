using RalnoTo.Questor.Core;
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This interface extends ICompAdapter
    /// </summary>
    public interface IExportGasCompressionAdapter : ICompAdapter
    {
        /// <summary>
        /// returns OPStg1 Pressure
        /// </summary>
        QValue OPStg1Pressure
        {
            // Members mirror the export adapter; some are read from the component's adapter and
            // some from engine properties.
            get;
        }
        /// <summary>
        /// returns Stg1 temp
        /// </summary>
        QValue Stg1Temp
        {
            get;
        }
        /// <summary>
        /// returns dpipeline input pressure
        /// </summary>
        QValue dPipeline_input_pressure
        {
            get;
        }
        /// <summary>
        /// returns Gas_lift_capacity
        /// </summary>
        QValue Gas_lift_capacity
        {
            get;
        }
        /// <summary>
        /// returns Gas_inj_capacity
        /// </summary>
        QValue Gas_inj_capacity
        {
            get;
        }
        /// <summary>
        /// returns ambient temperature
        /// </summary>
        QValue AmbiantTemperature
        {
            get;
        }
        /// <summary>
        /// returns Elevation
        /// </summary>
        QValue Elevation
        {
            get;
        }
        /// <summary>
        /// returns gas_dewpointing
        /// </summary>
        bool gas_dewpointing
        {
            get;
        }
        /// <summary>
        /// returns GPOutletPressure
        /// </summary>
        QValue GPOutletPressure
        {
            get;
        }
        /// <summary>
        /// returns ExportGasSuctionPressure
        /// </summary>
        QValue ExportGasSuctionPressure
        {
            get;
        }
        /// <summary>
        /// returns gas_metering
        /// </summary>
        QValue gas_metering
        {
            get;
        }
        /// <summary>
        /// returns ResevoirPressure
        /// </summary>
        QValue ResevoirPressure
        {
            get;
        }
        /// <summary>
        /// returns Gas_pipeline_capacity
        /// </summary>
        QValue Gas_pipeline_capacity
        {
            get;
        }
        /// <summary>
        /// returns derating factor 
        /// </summary>
        QValue DeratingFactor
        {
            get;
        }
        /// <summary>
        /// returns derating factor temp
        /// </summary>
        QValue DeratingTemp
        {
            get;
        }
        /// <summary>
        /// returns gasMW
        /// </summary>
        QValue GasMW
        {
            get;
        }
        /// <summary>
        /// returns ExportGasDriverRating
        /// </summary>
        QValue ExportGasDriverRating
        {
            get;
        }
        /// <summary>
        /// returns Cooler Required
        /// </summary>
        bool CoolerRequired
        {
            // Backed by a stored property, so it can be false even when AirCooler is true.
            get;
        }
        /// <summary>
        ///  returns Air cooler
        /// </summary>
        bool AirCooler
        {
            get;
        }
        /// <summary>
        /// returns Coolant Inlet Temperature _C
        /// </summary>
        double CoolantInletTemperature_C
        {
            // A plain number in degC rather than a QValue, so callers must not convert it.
            get;
        }
        /// <summary>
        /// returns Has ExportGasPipeline
        /// </summary>
        bool HasExportGasPipeline
        {
            // Reports only whether a pipeline is attached; GasExportLineDiameter is still read
            // from the compression component either way.
            get;
        }
        /// <summary>
        /// returns GasExportLineDiameter
        /// </summary>
        QValue GasExportLineDiameter
        {
            get;
        }
        /// <summary>
        /// returns Prefer ElectricDriver
        /// </summary>
        bool PreferElectricDriver
        {
            get;
        }

    }

}
