/*
 * Calculates a component's reservoir temperature as a production-weighted average over its inbound
 * drilling links. The weights are oil rates when the field's MainProduct flag is true and gas
 * rates otherwise. When the component is null, or its drillings produce nothing in total, it falls
 * back to the field-level ResTemperature. The result is computed in °C and converted to the
 * requested unit at the end.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using System.Linq;

namespace RalnoTo.Questor.Domain.Factory
{
    internal static class ReservoirTemperatures
    {
        public static double Calculate(QFieldDevComponent component, QProperties fieldLevelProperties, QUnitID returnTempUnitId)
        {
            double reservoirtemperature_degC = fieldLevelProperties["ResTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            if (component != null)
            {
                double weightedSumReservoirTemperature = 0;
                double totalProductionRate = 0;

                // Oil and gas rates are in different units, so only one kind of rate is ever
                // summed per call.
                bool productIsOil = fieldLevelProperties["MainProduct"].ToBoolean();
                foreach (IComponentDrilling drilling in component.InboundLinks.OfType<IComponentDrilling>())
                {
                    double oilOrGasProduced; //bbl/day or mmscf/day
                    if (productIsOil)
                        oilOrGasProduced = drilling.OilFlowBblPerDay();
                    else
                        oilOrGasProduced = drilling.GasProductionMMscfd();

                    weightedSumReservoirTemperature += oilOrGasProduced * drilling.ReservoirTemperatureDegC();
                    totalProductionRate += oilOrGasProduced;
                }

                // Guards against dividing by zero. For example, drillings producing 1000 bbl/day
                // at 80 °C and 3000 bbl/day at 100 °C give (80000 + 300000) / 4000 = 95 °C.
                if (totalProductionRate != 0)
                    reservoirtemperature_degC = weightedSumReservoirTemperature / totalProductionRate;
            }

            return CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, returnTempUnitId, reservoirtemperature_degC);
        }
    }
}
