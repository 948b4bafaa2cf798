using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class GasInjectionPressure
    {
        public static double DefaultPressureBara(bool oilCase, double reservoirPressureBara, double reservoirDepthm, double GasMW, double TubingLossBara, double PerforationLossBara)
        {
            //Default gas injection pressure used in previous questor.
            double temp = 65.555; // General Guideline
            double rho2 = GasHCDensity.Calculate(GasMW, temp, reservoirPressureBara, CompressibilityCalculationType.Inpro);
            // Initial guess for the gas column head in bar: density (kg/m3) times depth (m)
            // divided by 9810, which treats 1 bar as 100000 Pa and uses g = 9.81. For example, 200
            // kg/m3 over 1000 m gives about 20.4 bar.
            double pint = rho2 * reservoirDepthm / 9810.0;//Initial guess column pressure

            double pold = 0.00, p2;
            do
            {
                // Pressure at the top of the column is the reservoir pressure plus the tubing and
                // perforation losses, less the current head estimate.
                double pressureCol = reservoirPressureBara + TubingLossBara + PerforationLossBara - pint;

                //Get gas density at center pressure to calculate final pressure.
                p2 = (GasHCDensity.Calculate(GasMW, temp, pressureCol, CompressibilityCalculationType.Inpro) + rho2) / 2 * reservoirDepthm / 9810.0;
                // The loop stops when successive head estimates differ by less than 0.1 percent. A
                // head of zero (zero depth) makes the ratio NaN, and since NaN > 0.001 is false,
                // the loop then stops after one pass.
                pold = pint;
                pint = p2;
            } while (Math.Abs(pold / p2 - 1) > 0.001);

            // Uses the converged head p2. The oilCase argument is not read here.
            return reservoirPressureBara + TubingLossBara + PerforationLossBara - p2;
        }
    }
}
