/*
 * Sizes power generation equipment. Counts of turbine, microturbine and gas engine drivers come
 * from dividing the required power by the largest unit power, either stored in turbine data or
 * taken as the table maximum from the cost database. Emergency diesel sets are counted the same
 * way against a technical table. That count is then used to split the load evenly and look up the
 * plot area or mass of each set. The wellpad methods read area, mass or cost from a power-indexed
 * cost table.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared
{
    public class PowerGenerationCommon
    {
        /// <summary>
        /// Controls the rounding in NumberOfDrivers: continuous duty allows an extra margin, and
        /// emergency duty does not.
        /// </summary>
        private enum Usage
        {
            Continuous = 1,
            Emergency = 2
        }

        private const double DieselEngineSwitchPower_MW = 2.0;

        /// <summary>
        /// Chooses a turbine only when the demand is strictly above 2.0 MW; exactly 2.0 MW returns
        /// false.
        /// </summary>
        public static bool UseTurbine(double PowerRequiredMW)
        {
            double maxDieselPowerMW = 2.0;
            bool useTurbine = false;

            if (PowerRequiredMW > maxDieselPowerMW)
            {
                useTurbine = true;
            }

            return useTurbine;
        }

        /// <summary>
        /// The largest unit power comes from the turbine data in megawatts, so it has the same unit
        /// as PowerRequiredMW.
        /// </summary>
        public static int NumberOfTurbineDrivers(double PowerRequiredMW, TurbineGeneratorDriveData turbineData)
        {
            double maxPowerMW = turbineData.GetMaximumPower(QUnitID.Mechanical_power_Megawatts);

            return NumberOfDrivers(PowerRequiredMW, maxPowerMW, Usage.Continuous);
        }

        public static int NumberOfMicroturbineDrivers(double powerRequiredMW, bool offshore, DBReader costDatabase)
        {
            double maxPowerMW = 0.0;
            if (offshore)
            {
                // For offshore, the largest unit power is the maximum of the power column in the
                // offshore microturbine table.
                maxPowerMW = costDatabase.GetMaxFromTable(QuestorCostData.Cost.D_Microturbines_offshore_Power_generation, QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power, QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power, QUnitID.Mechanical_power_Megawatts);
            }
            else
            {
                maxPowerMW = costDatabase.GetMaxFromTable(QuestorCostData.Cost.D_Power_generation_record_of_cost_estimates_from_previous_projects, QuestorCostData.Cost.D_Power_generation_rate_per_k_power, QuestorCostData.Cost.D_Power_generation_rate_per_k_power, QUnitID.Mechanical_power_Megawatts);
            }

            return NumberOfDrivers(powerRequiredMW, maxPowerMW, Usage.Continuous);
        }

        /// <summary>
        /// The offshore and onshore cases read different tables; onshore uses the table that the
        /// wellpad methods below also use.
        /// </summary>
        public static int NumberOfGasEngineDrivers(double powerRequiredMW, bool offshore, DBReader costDatabase)
        {
            double maxPowerMW = 0.0;

            if (offshore)
            {
                maxPowerMW = costDatabase.GetMaxFromTable(QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation, QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power, QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power, QUnitID.Mechanical_power_Megawatts);
            }
            else
            {
                maxPowerMW = costDatabase.GetMaxFromTable((DataItem)QuestorCostData.Cost.D_Power_generation_rate_per_l_power, QuestorCostData.Cost.D_Power_generation_rate_per_l_power, QuestorCostData.Cost.D_Power_generation_rate_per_l_power, QUnitID.Mechanical_power_Megawatts);
            }

            return NumberOfDrivers(powerRequiredMW, maxPowerMW, Usage.Continuous);
        }

        private static int NumberOfEmergencyDieselDrivers(double PowerRequiredMW, DBReader techGlobal)
        {
            // The table maximum is read in watts and divided by 1,000,000 to get megawatts.
            double maxPowerMW = techGlobal.GetMaxFromTable(QuestorCostData.Tech.W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets, QuestorCostData.Tech.W_Emer_power_area_size_power_power, QuestorCostData.Tech.W_Emer_power_area_size_power_power, QUnitID.Mechanical_power_Watts) / 1000000.0;

            return NumberOfDrivers(PowerRequiredMW, maxPowerMW, Usage.Emergency);
        }

        /// <summary>
        /// The ratio is the required power divided by the largest unit power; the two branches
        /// differ only in what is added before Maths.RoundUp is applied.
        /// </summary>
        private static int NumberOfDrivers(double PowerRequiredMW, double maxPowerMW, Usage usage)
        {
            int numberOfDrivers = 0;
            if (usage == Usage.Continuous)
            {
                // Continuous duty adds just under one before rounding up; with ceiling rounding, 3
                // MW on 2 MW units gives 1.5 + 0.9999… and so 3 drivers, compared with 2 for
                // emergency duty.
                numberOfDrivers = Maths.RoundUp((PowerRequiredMW / maxPowerMW) + 0.9999999999999);
            }
            else
            {
                numberOfDrivers = Maths.RoundUp(PowerRequiredMW / maxPowerMW);
            }

            return numberOfDrivers;
        }

        /// <summary>
        /// Total plot area is the number of emergency sets times the area of one set, with each set
        /// sized at an equal share of the load.
        /// </summary>
        public static double EmergencyPowerAreaM2(double emergencyPowerMW, DBReader techGlobal)
        {
            double areaM2 = 0;
            // Zero demand returns 0 without reading any table or dividing by the number of
            // drivers.
            if (emergencyPowerMW != 0)
            {
                int NumberOfDrivers = NumberOfEmergencyDieselDrivers(emergencyPowerMW, techGlobal);
                // The percentage share and the /100 cancel out, so each set gets emergencyPowerMW
                // / drivers; for example, 3 MW with 2 sets gives 1.5e6 W.
                double PowerFraction = (100.0 / NumberOfDrivers);

                double powerPerGenerator = emergencyPowerMW * (PowerFraction / 100) * 1000000.0;

                // Looks up the row for the per-set power in watts and reads its plot-plan area in
                // square metres.
                double areaPerGenerator = techGlobal.GetItemFromTable(QuestorCostData.Tech.W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets, powerPerGenerator, QuestorCostData.Tech.W_Emer_power_area_size_power_power, QUnitID.Mechanical_power_Watts, QuestorCostData.Tech.W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2, QUnitID.Area_Square_metre);

                areaM2 = NumberOfDrivers * areaPerGenerator;
            }

            return areaM2;
        }

        /// <summary>
        /// Same steps as EmergencyPowerAreaM2, except the table lookup returns the weight column in
        /// tonnes.
        /// </summary>
        public static double EmergencyPowerMassTe(double emergencyPowerMW, DBReader techGlobal)
        {
            double massTe = 0;
            if (emergencyPowerMW != 0)
            {
                int NumberOfDrivers = NumberOfEmergencyDieselDrivers(emergencyPowerMW, techGlobal);
                double PowerFraction = (100.0 / NumberOfDrivers);

                double powerPerGenerator = emergencyPowerMW * (PowerFraction / 100) * 1000000.0;

                double massPerGeneratorTe = techGlobal.GetItemFromTable(QuestorCostData.Tech.W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets, powerPerGenerator, QuestorCostData.Tech.W_Emer_power_area_size_power_power, QUnitID.Mechanical_power_Watts, QuestorCostData.Tech.W_Emer_power_area_size_Weight_te_Weight_te, QUnitID.Mass_Tonnes);

                massTe = NumberOfDrivers * massPerGeneratorTe;
            }

            return massTe;
        }

        /// <summary>
        /// The wellpad methods index one onshore power table by MW and read area, mass or cost from
        /// it.
        /// </summary>
        public static double WellpadPowerGenAreaM2(double PowerMW, DBReader CostDatabase)
        {
            double power_MW = PowerMW;
            double areaM2 = CostDatabase.GetItemFromTable((DataItem)QuestorCostData.Cost.D_Power_generation_rate_per_l_power, power_MW, QuestorCostData.Cost.D_Power_generation_rate_per_l_power, QUnitID.Mechanical_power_Megawatts, QuestorCostData.Cost.D_Power_generation_rate_per_l_area, QUnitID.Area_Square_metre);
            return areaM2;
        }

        public static double WellpadPowerGenMassTe(double PowerMW, DBReader CostDatabase)
        {
            double power_MW = PowerMW;
            double massTe = CostDatabase.GetItemFromTable((DataItem)QuestorCostData.Cost.D_Power_generation_rate_per_l_power, power_MW, QuestorCostData.Cost.D_Power_generation_rate_per_l_power, QUnitID.Mechanical_power_Megawatts, QuestorCostData.Cost.D_Power_generation_rate_per_l_weight, QUnitID.Mass_Tonnes);
            return massTe;
        }

        public static double WellpadPowerGenCost(double PowerMW, DBReader CostDatabase)
        {
            double power_MW = PowerMW;
            // The cost is read as a dimensionless number, so no unit conversion is applied.
            double cost = CostDatabase.GetItemFromTable((DataItem)QuestorCostData.Cost.D_Power_generation_rate_per_l_power, power_MW, QuestorCostData.Cost.D_Power_generation_rate_per_l_power, QUnitID.Mechanical_power_Megawatts, QuestorCostData.Cost.D_Power_generation_rate_per_l_costs, QUnitID.Dimensionless_Dimensionless);
            return cost;
        }
    }
}
