using System;
using System.Xml.Serialization;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical.Calculations
{
    public static class QFinancial
    {
        /// <summary>
        /// Diminishing Balance Depreciation
        /// </summary>
        /// <param name="cost">Initial asset cost excluding salvage value.</param>
        /// <param name="salvage">Salvage value at end of life.</param>
        /// <param name="life">Estimated life of asset.</param>
        /// <param name="period">Period for which depreciation charge is calculated.</param>
        /// <returns>Depreciation value</returns>
        /// <remarks>
        /// Ported from Microsoft Excel VBA documentation
        /// https://support.office.com/en-us/article/DB-function-354e7d6e-36ce-4f29-ac03-30c48d6a6276?CorrelationId=c9f900ca-68f1-49a5-8912-93041579eff3&ui=en-US&rs=en-US&ad=US
        /// </remarks>
        public static double DB(double cost, double salvage, int life, int period)
        {
            // Non-positive cost or life returns 0 before the rate divides by either.
            if (cost <= 0)
            {
                return 0;
            }

            if (life <= 0)
            {
                return 0;
            }

            // The rate is rounded to 3 places. Cost 1000, salvage 100 and life 2 give a rate of
            // 0.684, so the first period charges 684 and the second about 216.
            var rate = Math.Round(1 - Math.Pow(salvage/cost, 1.0/life), 3);
            double remainder = cost;
            double depreciation;
            int i = 1;
            // The do-while always runs at least once, so a period of 1 or less returns the first
            // period's charge.
            do
            {
                depreciation = remainder*rate;
                remainder = remainder - depreciation;
                i = i + 1;
            }
            while (i <= period);

            return depreciation;
        }
    }
}
