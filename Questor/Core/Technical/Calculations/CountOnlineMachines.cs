/*
 * Works out how many machines must be online from each machine's duty percentage, as 100 /
 * dutyPercent rounded by Maths.RoundUp; a zero or negative duty gives 0.
 */
namespace RalnoTo.Questor.Core.Technical.Calculations
{
    public static class CountOnlineMachines
    {
        public static int Calculate(double dutyPercent)
        {
            int countOnlineMachines;

            if (dutyPercent <= 0.0)
            {
                return 0;
            }

            // 100 / 33.3333 is about 3.00003, just over 3, so this band returns 3 directly.
            if ((dutyPercent >= 33.0) && (dutyPercent < 33.3335))
            {
                // Special case to allow for rounding.

                countOnlineMachines = 3;
            }
            else
            {
                countOnlineMachines = Maths.RoundUp(100.0/dutyPercent);
            }

            return countOnlineMachines;

        }
    }
}
