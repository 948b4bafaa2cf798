/*
 * Prices HDPE line pipe per kilometre. The flow type and the temperature each give a factor, and
 * these combine with the maximum operating pressure into an SDR value. Lookup.NextSmallest maps
 * that value to one of nine tabulated SDR rows, and the cost table is then read at that row and
 * the outer diameter. Every method is static and shares only the fixed SDR arrays.
 */
#region

using System;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using QUnitID = RalnoTo.Questor.Core.QUnitID;

#endregion

namespace RalnoTo.Questor.Domain.Component
{
    internal static class HdpeLinePipeUnitRate
    {
        private static class Sdr
        {
            /// <summary>
            /// Parallel to SdrRows: the value at each index belongs to the row at the same index,
            /// so both arrays must keep the same length and ascending order.
            /// </summary>
            private static readonly double[] SdrValues =
            {
                6.7, 7.3, 9.0, 11.0, 13.6, 17.6, 21.0, 26.0, 33.0
            };

            private static readonly tblLinePipeHdpe[] SdrRows =
            {
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_6_7,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_7_3,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_9,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_11,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_13_6,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_17_6,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_21,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_26,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR_33
            };

            public static tblLinePipeHdpe GetSdrRow(double sdrValue) =>
                Lookup.NextSmallest(SdrValues, SdrRows, sdrValue);
        }

        private static double GetFluidFactor(FlowType flowType)
        {
            switch (flowType)
            {
                case FlowType.WaterWag:
                case FlowType.WaterWig:
                case FlowType.WaterWisAcid:
                    return 2.0;
                case FlowType.FwKo:
                case FlowType.LwKo:
                case FlowType.PoreLwKo:
                    return 1.5;
                case FlowType.OilInterCompressor:
                case FlowType.OilInterCoolerSuction:
                    return 1.25;
                case FlowType.OilExport:
                case FlowType.OilInterCooler:
                case FlowType.OilTransfer:
                    return 1.75;
                default:
                    // Any flow type not listed throws, so the whole unit-rate calculation fails
                    // for it.
                    throw new ArgumentOutOfRangeException(nameof(flowType), flowType,
                        "Unknown flow in HDPE GetFluidFactor");
            }
        }

        private static double GetTemperatureFactor(double temperatureC)
        {
            // Bands are below 0 gives 0.6, 0 up to under 20 gives 1, 20 to 30 inclusive gives 1.1,
            // and above 30 gives 1.25; the final return is reached only for NaN, where every
            // comparison is false.
            if (temperatureC < 0)
                return 0.6;
            if (temperatureC >= 0 && temperatureC < 20)
                return 1;
            if (temperatureC >= 20 && temperatureC <= 30)
                return 1.1;
            if (temperatureC > 30)
                return 1.25;
            return 1;
        }

        public static double CalculateHdpeLinepipeUnitRatePerKm(double outerDiameter_mm, FlowType flowType,
            double temperatureC, double maxOperatingPressure_bara, DBReader costDbReader)
        {
            double fluidTypeFactor = GetFluidFactor(flowType);
            double temperatureFactor = GetTemperatureFactor(temperatureC);

            tblLinePipeHdpe sdr = Sdr.GetSdrRow(CalculateSdrValue(maxOperatingPressure_bara, fluidTypeFactor,
                temperatureFactor));

            // The cost is read at the outer diameter and the chosen SDR row, in the
            // QUnitID.US_PER_LENGTH unit.
            return costDbReader.GetItemFromTable(DataItem.JONLINEPIPEHDPE_OD, outerDiameter_mm,
                tblLinePipeHdpe.JONLINEPIPEHDPE_SDR, QUnitID.Dimensionless, sdr, QUnitID.US_PER_LENGTH);
        }

        private static double CalculateSdrValue(double maxOperatingPressure_bara, double fluidTypeFactor,
            double temperatureFactor)
        {
            // Negative pressure is clamped to zero; zero then makes the divisor zero and the SDR
            // positive infinity.
            if (maxOperatingPressure_bara < 0)
                maxOperatingPressure_bara = 0;

            double totalFactor = fluidTypeFactor * temperatureFactor;
            // Dividing by 10 converts bar to MPa. For example, 10 bara with OilExport (1.75) at 25
            // °C (1.1) gives 1.25 MPa, so the SDR is 20 / (1.25 × 1.925) + 1 ≈ 9.31.
            double designPressureMpa = maxOperatingPressure_bara * 1.25 / 10.0;
            double sdr = 20.0 / (designPressureMpa * totalFactor) + 1.0;
            return sdr;
        }
    }
}
