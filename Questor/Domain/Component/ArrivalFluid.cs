/*
 * Holds an incoming fluid's oil flow, gas flow and arrival temperature, fixed at construction and
 * readable by outside code.
 */
namespace RalnoTo.Questor.Domain.Component
{
    internal class ArrivalFluid
    {
        public ArrivalFluid(double oilFlow_bbl_per_day, double gasFlow_MMscf_per_day, double fluidArrivalTemperature_degC)
        {
            OilFlowBblPerDay = oilFlow_bbl_per_day;
            GasFlowMMScfPerDay = gasFlow_MMscf_per_day;
            FluidArrivalTemperatureDegC = fluidArrivalTemperature_degC;
        }

        /// <summary>
        /// Private setters are assigned only in the constructor, so values never change after
        /// creation.
        /// </summary>
        public double OilFlowBblPerDay { get; private set; }
        public double GasFlowMMScfPerDay { get; private set; }
        public double FluidArrivalTemperatureDegC { get; private set; }
    }
}
