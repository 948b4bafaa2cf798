/*
 * Feeds the onshore power calculation from a live liquefaction component. Loads come from the
 * control and communications and utilities subcomponents, storage volume from LNG storage, and
 * elevation and air temperature from the component itself. Each getter reads stored properties at
 * the moment it is called. The subcomponent getters return 0 when their subcomponent is absent.
 */
using Core = RalnoTo.Questor.Core;
using Dbr = RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    using QUnitID = Core.QUnitID;

    class LngLiquefactionOnshorePowerAdapter : ILngLiquefactionOnshorePowerAdapter
    {
        private LngLiquefactionOnshore _LiquefactionOnshore;
        private IQTechnicalEngine _LiquefactionOnshore_TE;

        public LngLiquefactionOnshorePowerAdapter(LngLiquefactionOnshore Component)
        {
            _LiquefactionOnshore = Component;
            _LiquefactionOnshore_TE = Component;
        }

        public SpecificType SpecificComponentType
        {
            get { return _LiquefactionOnshore.SpecificType; }
        }       
        
        public double RequirementControlAndComms_kW
        {
            get
            {
                var sc = _LiquefactionOnshore.ControlAndCommunications;
                if (sc != null)
                    return (sc as IQTechnicalEngine).Properties["PowerDemand"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                return 0;
            }
        }  

        public double RequirementUtilities_kW
        {
            get
            {
                // The utilities adapter in turn hands out one of these power adapters, so the
                // utilities and power calculations read each other's stored results.
                var sc = _LiquefactionOnshore.Utilities;
                if (sc != null)
                    return (sc as IQTechnicalEngine).Properties["TotalPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                return 0;
            }
        }        

        public double Elevation_m
        {
            get { return _LiquefactionOnshore.Elevation_m; }
        }        

        public double AmbientTemperature_degC
        {
            // Reads TemperatureAir from the parent component's own property set in degrees
            // Centigrade.
            get { return _LiquefactionOnshore_TE.Properties.Items("TemperatureAir").ToDouble(QUnitID.Temperature_Degrees_Centigrade); }
        }

        public PowerGenerationType GenerationAndDistribution
        {
            get { return PowerGenerationType.GenerationAndDistribution; }
        }

        public double TotalLngStorage_m3
        {
            get
            {
                // Requested in cubic metres here, while the utilities adapter requests thousands
                // and multiplies by 1000; both end in cubic metres.
                double lngStorage_m3 = 0;

                IQTechnicalEngine ls = _LiquefactionOnshore.LngStorage;
                if (ls != null)
                    lngStorage_m3 = ls.Properties["StorageCapacity"].ToDouble(QUnitID.Liquid_volume_Cubic_metre);

                return lngStorage_m3;
            }
        }
    }
}
