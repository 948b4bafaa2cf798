/*
 * Reads field-level reservoir and production design values by key from a shared property
 * collection and converts them to fixed units for fluid temperature calculations. Subclasses pass
 * the collection through the protected constructor and supply the ambient temperature, reservoir
 * temperature and JT-coefficient pressure. The MainProduct flag decides which design-rate keys the
 * liquid and gas flow properties read. Values are read on each access, not cached.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    public abstract class FluidTemperatureAdapter : IFluidTemperatureAdapter
    {
        /// <summary>
        /// Backs every getter and is visible to subclasses; it is set once by the constructor.
        /// </summary>
        protected QProperties _fieldLevelProperties;

        public double ReservoirDepthM
        {
            get { return _fieldLevelProperties["ResDepthTop"].ToDouble(QUnitID.Length_Metres); }
        }

        public double ReservoirPressureBara
        {
            get { return _fieldLevelProperties["ResPressure"].ToDouble(QUnitID.Pressure_Bars_absolute); }
        }

        public abstract double AverageEnvironmentTempDegC();

        public abstract double PressureForJtCoefficientMpa { get; }

        public double GasMolecularWeight
        {
            get { return _fieldLevelProperties["GasMW"].ToDouble(); }
        }

        public double LiquidFlowRateBblPerDay
        {
            get
            {
                // When MainProduct is true the oil design rate is used, otherwise the associated
                // liquid rate.
                return IsOilCase ?
                   _fieldLevelProperties["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) :
                    _fieldLevelProperties["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
        }

        public double GasFlowrateScfPerDay
        {
            get
            {
                // For example, 1 m3/s becomes about 3,051,187 scf/day.
                double gasFlowrate;
                if (IsOilCase)
                    gasFlowrate = _fieldLevelProperties["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);
                else
                    gasFlowrate = _fieldLevelProperties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second);

                // The design rate is read in base volume (m3) per second and converted to
                // standard cubic feet per day (35.3146667 ft3 per m3, 86400 seconds per day).
                return gasFlowrate * 35.3146667 * 86400;
            }
        }

        public double NumberOfProductionWells
        {
            get { return _fieldLevelProperties["NumberProducingWells"].ToDouble(); }
        }

        public double InitialWaterCutFactor
        {
            // The stored value is divided by 100, so 25 gives 0.25.
            get { return (_fieldLevelProperties["InitialWaterCut"].ToDouble()) / 100; }
        }

        public bool IsOilCase
        {
            get { return _fieldLevelProperties["MainProduct"].ToBoolean(); }
        }

        public double OilDensity(QUnitID densityUnit)
        {
            return _fieldLevelProperties["OilDensity"].ToDouble(densityUnit);
        }

        protected FluidTemperatureAdapter(QProperties fieldLevelProperties)
        {
            // The reference is stored unchecked, so a null collection fails only at the first
            // property read.
            _fieldLevelProperties = fieldLevelProperties;
        }

        public abstract double ReservoirTemperature(QUnitID returnTempUnitId);
    }
}
