/*
 * Works out cost-breakdown quantities for man-hours. CalculateManHoursPerUnit reads a
 * man-time-per-unit figure from the cost database. For area, weight, volume and length bases, it
 * then converts that rate from its base SI unit into the caller's quantity unit. Dimensionless
 * rates are returned as read. CalculateUnitRate multiplies the man-hours per unit on a QCostValue
 * by its rate per man-hour.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared
{
    public static class ManHoursCostBreakdownCommon
    {
        /// <summary>
        /// Selects which physical quantity the man-hour rate is measured against.
        /// </summary>
        public enum ManHoursPerUnitType
        {
            Area = 1001,
            Weight = 2001,
            Volume = 3001,
            Length = 4001,
            Dimensionless = 5001
        }

        /// <summary>
        /// The caller's qunid is the target unit for conversion, and it must belong to the same
        /// unit category that the chosen type uses.
        /// </summary>
        public static double CalculateManHoursPerUnit(DBReader CostDatabase, QCostValue CostValue, DataItem TimePerUnit, QUnitID qunid, ManHoursPerUnitType manHoursPerUnitType)
        {
            // Starting values for the area case; the switch below sets them again for every case.
            QUnitID targetUnitId = QUnitID.Man_time_per_area_Man_time_per_square_metre;
            QUnitID ManHourseUnitId = QUnitID.Area_Square_metre;
            QUnitCategoryID ManHoursUnitCatergoryId = QUnitCategoryID.AreaMedium;

            switch (manHoursPerUnitType)
            {
                case ManHoursPerUnitType.Area:
                    targetUnitId = QUnitID.Man_time_per_area_Man_time_per_square_metre;
                    ManHourseUnitId = QUnitID.Area_Square_metre;
                    ManHoursUnitCatergoryId = QUnitCategoryID.AreaMedium;
                    break;

                case ManHoursPerUnitType.Weight:
                    targetUnitId = QUnitID.Man_time_per_mass_Man_hours_per_tonne;
                    ManHourseUnitId = QUnitID.Mass_Tonnes;
                    ManHoursUnitCatergoryId = QUnitCategoryID.MassLarge;
                    break;

                case ManHoursPerUnitType.Volume:
                    targetUnitId = QUnitID.Man_time_per_volume_Man_time_per_cubic_metre;
                    ManHourseUnitId = QUnitID.Liquid_volume_Cubic_metre;
                    ManHoursUnitCatergoryId = QUnitCategoryID.LiquidVolume;
                    break;

                case ManHoursPerUnitType.Length:
                    targetUnitId = QUnitID.Man_time_per_length_Man_hours_per_metre;
                    ManHourseUnitId = QUnitID.Length_Metres;
                    ManHoursUnitCatergoryId = QUnitCategoryID.LengthMedium;
                    break;

                // Only the target unit is set here; the conversion step below is skipped for this
                // case.
                case ManHoursPerUnitType.Dimensionless:                    
                    targetUnitId = QUnitID.Man_time_Man_hours;                    
                    break;
                    
                default: 
                    throw new ArgumentOutOfRangeException("ManHoursPerUnitType", "Unknown parameter passed to ManHoursCostBreakdownOnshoreCommon.CalculateManHoursPerUnit");
            }

            // Reads the rate from the database in the target unit picked above, for example
            // man-hours per tonne.
            double ManHoursPerCostValueQuantityUnit = CostDatabase.GetItem(TimePerUnit, targetUnitId);

            double manHourValue = 0;
            if (manHoursPerUnitType == ManHoursPerUnitType.Dimensionless)
            {
                manHourValue = ManHoursPerCostValueQuantityUnit;
            }
            else
            {
                // Converts a rate given per base unit into a rate per qunid; for example, 10
                // man-hours per square metre becomes about 0.93 per square foot.
                manHourValue = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(ManHoursUnitCatergoryId).ConvertUnitRate(ManHourseUnitId, qunid, ManHoursPerCostValueQuantityUnit);
            }

            return manHourValue;
        }

        /// <summary>
        /// Gives the cost per quantity unit; for example, 2.5 man-hours at 80 per man-hour gives
        /// 200.
        /// </summary>
        public static double CalculateUnitRate(QCostValue CostValue)
        {
            double quantity = CostValue.ManHoursPerUnit;
            double manHourlyCost = CostValue.UnitRatePerManHour;

            return quantity * manHourlyCost;
        }
    }
}
