/*
 * Gathers the inputs the onshore utilities calculation needs from a liquefaction component's
 * subcomponents. These are turbine power, marine arm and metering weights, LNG storage volume,
 * control and communications weights, and whether power is generated on site. The turbine, marine
 * and storage getters return 0 when their subcomponent is missing. All getters read stored
 * properties at call time, so results are only as current as the subcomponents' last calculation.
 */
using Core = RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    using QUnitID = Core.QUnitID;

    class LngLiquefactionOnshoreUtilitiesAdapter : ILngLiquefactionOnshoreUtilitiesAdapter
    {
        private LngLiquefactionOnshore _LiquefactionOnshore;
        private IQTechnicalEngine _LiquefactionOnshore_TE;

        public LngLiquefactionOnshoreUtilitiesAdapter(LngLiquefactionOnshore Component)
        {
            _LiquefactionOnshore = Component;
            _LiquefactionOnshore_TE = Component;
        }

        /// <summary>
        /// Always 0; no throughput is taken from the component.
        /// </summary>
        public double GasThroughputMMscfd
        {
            get
            {
                return 0;
            }
        }

        public double PowerGenerationTurbinePower_MW
        {
            get
            {
                double power_kW = 0;
                var eg = _LiquefactionOnshore.Power;
                if (eg != null)
                {
                    var p = (eg.PowerGenerationAndDistribution as IQTechnicalEngine).Properties;
                    // Only turbine drivers count: driver power in megawatts times the
                    // CapacityTraining count times CapacitySparing as a percentage. For example,
                    // 10 MW, 3 and 150 give 10 × 3 × 1.5 = 45. Other driver types and a missing
                    // power component give 0.
                    if (p["DriverType"].ToInt() == (int)QuestorShared.PowerDriverType.Turbine)
                    {
                            power_kW = p["DriverPower"].ToDouble(QUnitID.Mechanical_power_Megawatts) * p["CapacityTraining"].ToInt() *
                            (p["CapacitySparing"].ToDouble() / 100);
                    }
                }

                return power_kW;
            }
        }

        public double MarineInfrastructureLoadingArmsWt_Te
        {
            get
            {
                double loadingArmsWt_te = 0;
                var mi = _LiquefactionOnshore.MarineInfrastructure;
                if (mi != null)
                    loadingArmsWt_te = mi.LoadingArmsWeightTe;

                return loadingArmsWt_te;
            }
        }

        public double MarineInfrastructureVapourReturnArmsWt_Te
        {
            get
            {
                double vapourReturnArmsWt_te = 0;
                var mi = _LiquefactionOnshore.MarineInfrastructure;
                if (mi != null)
                    vapourReturnArmsWt_te = mi.VapourReturnArmsWeightTe;

                return vapourReturnArmsWt_te;
            }
        }

        public double LngMeteringWt_Te
        {
            get
            {
                double lngMeteringWt_te = 0;
                // Metering weight is read from the marine infrastructure's properties, not from a
                // separate metering component.
                var mi = _LiquefactionOnshore.MarineInfrastructure;
                if (mi != null)
                    lngMeteringWt_te = (mi as IQTechnicalEngine).Properties["MeteringWeight"].ToDouble(QUnitID.Mass_Tonnes);

                return lngMeteringWt_te;
            }
        }

        public double LngStorageVol_m3
        {
            get
            {
                double lngStorage_m3 = 0;
                var ls = _LiquefactionOnshore.LngStorage;
                if (ls != null)
                {
                    var lngStorageCapacity = (ls as IQTechnicalEngine).Properties["StorageCapacity"];
                    // Capacity in thousand cubic metres times 1000 gives cubic metres, so 160
                    // returns 160,000.
                    lngStorage_m3 = 1000 * lngStorageCapacity.ToDouble(QUnitID.Liquid_volume_Thousands_of_cubic_metres);
                }
         

                return lngStorage_m3;
            }
        }

        public double ControlAndCommunicationsWt_te
        {
            get
            {
                // Unlike the other getters there is no missing-component fallback here, so
                // ControlAndCommunications must be present.
                var cc = _LiquefactionOnshore.ControlAndCommunications.ControlWeightTe;
                var co = _LiquefactionOnshore.ControlAndCommunications.CommunicationsWeightTe;


                return cc + co;
            }
        }

        public ILngLiquefactionOnshorePowerAdapter LngLiquefactionOnshorePowerAdapter
        {
            get
            {
                // Builds a new power adapter over the same component on every access, so it
                // reflects the component's state at that moment.
                return new LngLiquefactionOnshorePowerAdapter(_LiquefactionOnshore);
            }
        }

        public bool HasPowerGeneration
        {
            get
            {
                // True only when the component reports GenerationAndDistribution; any other power
                // generation type gives false.
                var pwrGenType = (_LiquefactionOnshore as IComponentPowerGenAndDist).PowerGenerationAndDistribution();
                bool pwrGenPackage = false;
                if (pwrGenType == PowerGenerationType.GenerationAndDistribution)
                {
                    pwrGenPackage = true;
                }

                return pwrGenPackage;

            }
        }

        public double TotalEquipmentWt_Te
        {
            get 
            {
                // Sums loading arm, vapour return arm, metering and control and communications
                // weights; storage volume and turbine power are not included. Without marine
                // infrastructure the first three are 0, so the total is just the control and
                // communications weight.
                double equipmentTotalWt_te = 0;

                equipmentTotalWt_te += MarineInfrastructureLoadingArmsWt_Te;
                equipmentTotalWt_te += MarineInfrastructureVapourReturnArmsWt_Te;
                equipmentTotalWt_te += LngMeteringWt_Te;
                
                equipmentTotalWt_te += ControlAndCommunicationsWt_te;
                

                return equipmentTotalWt_te;
            }
        }

        public SpecificType SpecificComponentType
        {
            get { return _LiquefactionOnshore.SpecificType; }
        }
    }    
}
