/*
 * Reports, for each of six export products, the pumping and metering equipment weight, a unit
 * rate, the pumping and metering plot areas and the electrical demand. Methods that take a QUnitID
 * return their value in the unit the caller asks for, while the properties are fixed to the unit
 * in their names, square metres or megawatts.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The pumping and metering of an onshore facility's product export, per product: weights, areas, unit rates and power.
    /// </summary>
    public interface IProductExport
    {
        /// <summary>
        /// Pumping and metering weights are separate members per product, so a total needs both.
        /// </summary>
        double OilPumpingWeight(QUnitID qUnitId);
        double OilAndWaterPumpingWeight(QUnitID qUnitId);
        double LpgPumpingWeight(QUnitID qUnitId);
        double NglPumpingWeight(QUnitID qUnitId);
        double GasolinePumpingWeight(QUnitID qUnitId);
        double WaterPumpingWeight(QUnitID qUnitId);
        double OilMeteringWeight(QUnitID qUnitId);
        double OilAndWaterMeteringWeight(QUnitID qUnitId);
        double LpgMeteringWeight(QUnitID qUnitId);
        double NglMeteringWeight(QUnitID qUnitId);
        double GasolineMeteringWeight(QUnitID qUnitId);
        double WaterMeteringWeight(QUnitID qUnitId);
        /// <summary>
        /// Unit rates also take a target unit, like the weights.
        /// </summary>
        double OilUnitRate(QUnitID qUnitId);
        double OilAndWaterUnitRate(QUnitID qUnitId);
        double LpgUnitRate(QUnitID qUnitId);
        double NglUnitRate(QUnitID qUnitId);
        double GasolineUnitRate(QUnitID qUnitId);
        double WaterUnitRate(QUnitID qUnitId);
        double OilPumpingArea_m2 { get; }
        double OilAndWaterPumpingArea_m2 { get; }
        double LpgPumpingArea_m2 { get; }
        double NglPumpingArea_m2 { get; }
        double GasolinePumpingArea_m2 { get; }
        double WaterPumpingArea_m2 { get; }
        double OilMeteringArea_m2 { get; }
        double OilAndWaterMeteringArea_m2 { get; }
        double LpgMeteringArea_m2 { get; }
        double NglMeteringArea_m2 { get; }
        double GasolineMeteringArea_m2 { get; }
        double WaterMeteringArea_m2 { get; }
        /// <summary>
        /// Oil and water together has its own power figure, separate from oil and from water.
        /// </summary>
        double OilElectricalRequirement_MW { get; }
        double OilAndWaterElectricalRequirement_MW { get; }
        double LpgElectricalRequirement_MW { get; }
        double NglElectricalRequirement_MW { get; }
        double GasolineElectricalRequirement_MW { get; }
        double WaterElectricalRequirement_MW { get; }
    }
}
