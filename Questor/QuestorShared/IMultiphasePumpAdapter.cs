/*
 * Supplies pump sizing inputs: phase flows, discharge pressure, suction temperature, fluid
 * properties, CO2 and H2S content, and a power cap.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IMultiphasePumpAdapter : ICompAdapter
    {
        double OilFlowrate_Mbbld { get; }
        double WaterFlowrate_Mbbld { get; }
        double GasFlowrate_MMscfd { get; }
        double DischargePressure_bara { get; }
        double SuctionTemperature_degC { get; }
        double OilDensity_API { get; }
        double GasMolecularWeight { get; }
        double Co2Content_pct { get; }
        double H2sContent_pct { get; }
        /// <summary>
        /// Returns pump efficiency for a gas volume fraction given in percent.
        /// </summary>
        double GetPumpEfficiency(double gvf_pct);

        double MaxPumpPower_MW { get; }
    }
}
