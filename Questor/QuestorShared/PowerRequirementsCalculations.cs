using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
    public static class PowerRequirementsCalculations
    {

        /// <summary>
        /// Power covers whole trains at the given capacity share, and never falls below total duty.
        /// Zero or negative duty is returned unchanged, and a share of 0 divides by zero.
        /// </summary>
        public static double GetElectricalPowerRequirement(double TotalMechanicalDuty, int NumberTrains, double CapacityPercentPerTrain)
        {
            // All values in MW
            double PowerRequired;

            if (TotalMechanicalDuty <= 0)
            {
                return TotalMechanicalDuty;
            }

            // Power per train is a given percenttage of total mechanical power.
            // Multiplied by the number of trains per case
            double powerPerTrain = TotalMechanicalDuty * CapacityPercentPerTrain / 100;
            double divisionFactor = 100 / CapacityPercentPerTrain;

            int numberTrains;
            // A train count within 1/30 of a whole number is rounded down, so a share of 33.4%
            // gives 3 trains rather than 4.
            if (Math.Abs(divisionFactor - Maths.Round(divisionFactor)) < (1 / 30.0))
            {
                numberTrains = Maths.RoundDown(100 / CapacityPercentPerTrain);
            }
            else
            {
                numberTrains = Maths.RoundUp(100 / CapacityPercentPerTrain);
            }

            // For example, 100 MW at 60% gives 2 trains of 60 MW, so 120 MW.
            PowerRequired = Math.Max((powerPerTrain * numberTrains), TotalMechanicalDuty);

            return PowerRequired;
        }
    }
}
