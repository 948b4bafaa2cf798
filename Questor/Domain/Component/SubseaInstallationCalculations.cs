using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Duration formulas the subsea installation and its vessels share.
    /// </summary>
    internal static class SubseaInstallationCalculations
    {
        private const double SecondsPerDay = 86400.0;

        /// <summary>
        /// Every link flowline of every fluid that has at least one line.
        /// </summary>
        internal static IEnumerable<SubseaInstallationFlowlineData> GetAllLinkFlowlines(ISubseaInstallationVesselAdapter adapter)
        {
            return adapter.LinkProductionFlowlines
                .Concat(adapter.LinkWaterInjectionFlowlines)
                .Concat(adapter.LinkGasInjectionFlowlines)
                .Concat(adapter.LinkTestServiceFlowlines)
                .Concat(adapter.LinkGasLiftFlowlines)
                .Concat(adapter.LinkChemicalInjectionFlowlines)
                .Where(flowline => flowline.Count > 0);
        }

        /// <summary>
        /// The flowlines of each link, one array per link with an entry per fluid.
        /// </summary>
        internal static IEnumerable<SubseaInstallationFlowlineData[]> GetLinkFlowlineGroups(ISubseaInstallationVesselAdapter adapter)
        {
            var fluids = new[]
            {
                adapter.LinkProductionFlowlines, adapter.LinkWaterInjectionFlowlines, adapter.LinkGasInjectionFlowlines,
                adapter.LinkTestServiceFlowlines, adapter.LinkGasLiftFlowlines, adapter.LinkChemicalInjectionFlowlines
            };
            return Enumerable.Range(0, adapter.NumberOfSubseaLinks).Select(index => fluids.Select(fluid => fluid[index]).ToArray()).ToList();
        }

        /// <summary>
        /// Weather downtime is the given percentage of the working time, e.g. 20 days at 15 %
        /// gives 3 days.
        /// </summary>
        internal static double CalculateVesselWeatherDowntimeDays(double workingTime_days, double downtimePercentage)
        {
            return workingTime_days * downtimePercentage / 100.0;
        }

        /// <summary>
        /// Time to run a load down through the water column and bring the empty hook back, in
        /// days, slowed by the productivity factor. E.g. 500 m at 0.1 m/s down and 0.25 m/s up is
        /// 7000 s, 0.081 days, or 0.101 days at a productivity of 0.8.
        /// </summary>
        internal static double CalculateLiftDays(double waterDepth_m, double loweringSpeed_m_per_s, double retrievalSpeed_m_per_s, double productivityFactor)
        {
            if (waterDepth_m <= 0)
            {
                return 0;
            }
            var seconds = waterDepth_m / loweringSpeed_m_per_s + waterDepth_m / retrievalSpeed_m_per_s;
            return seconds / SecondsPerDay / productivityFactor;
        }

        /// <summary>
        /// Testing and commissioning days of one line, interpolated in diameter between the plain
        /// tie-in and the tie-in-with-PLET durations, then in length between 20 km and 100 km.
        /// </summary>
        internal static double CalculateLineTestAndCommissioningDays(DBReader technicalDatabase, double nominalDiameter_in, double length_km)
        {
            var minDiameter_in = technicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselDiameterMin, QUnitID.Length_Inches);
            var deltaDiameter_in = technicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselDiameterMax, QUnitID.Length_Inches) - minDiameter_in;

            var minDays = technicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInMin, QUnitID.Time_Days);
            var maxDays = technicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInMax, QUnitID.Time_Days);
            var minIncPletDays = technicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMin, QUnitID.Time_Days);
            var maxIncPletDays = technicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMax, QUnitID.Time_Days);

            var diameterFraction = (nominalDiameter_in - minDiameter_in) / deltaDiameter_in;
            var shortLineDays = minDays + diameterFraction * (minIncPletDays - minDays);
            var longLineDays = maxDays + diameterFraction * (maxIncPletDays - maxDays);

            var days = Maths.Round(shortLineDays + (length_km - 20.0) * (longLineDays - shortLineDays) / (100.0 - 20.0), 3);
            return Math.Max(0, days);
        }
    }
}
