using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared
{
    public static class ManHoursCostBreakdownCommon
    {
        public enum ManHoursPerUnitType
        {
            Area = 1001,
            Weight = 2001,
            Volume = 3001,
            Length = 4001,
            Dimensionless = 5001
        }

        /// <summary>
        /// Reads the man-hours per unit from the database in a metric target unit, then converts
        /// the rate to the quantity unit qunid. Dimensionless values are returned unconverted, and
        /// qunid is ignored for them.
        /// </summary>
        public static double CalculateManHoursPerUnit(DBReader CostDatabase, QCostValue CostValue, DataItem TimePerUnit, QUnitID qunid, ManHoursPerUnitType manHoursPerUnitType)
        {
            // These defaults are always overwritten by the switch, or the switch throws.
            QUnitID targetUnitId = QUnitID.man_hour_per_square_meter;
            QUnitID ManHourseUnitId = QUnitID.square_meter;
            QUnitCategoryID ManHoursUnitCatergoryId = QUnitCategoryID.Area;

            switch (manHoursPerUnitType)
            {
                case ManHoursPerUnitType.Area:
                    targetUnitId = QUnitID.man_hour_per_square_meter;
                    ManHourseUnitId = QUnitID.square_meter;
                    ManHoursUnitCatergoryId = QUnitCategoryID.Area;
                    break;

                case ManHoursPerUnitType.Weight:
                    targetUnitId = QUnitID.man_hour_per_tonne;
                    ManHourseUnitId = QUnitID.meter_tonne;
                    ManHoursUnitCatergoryId = QUnitCategoryID.Mass;
                    break;

                case ManHoursPerUnitType.Volume:
                    targetUnitId = QUnitID.man_hour_per_cubic_meter;
                    ManHourseUnitId = QUnitID.cubic_meter;
                    ManHoursUnitCatergoryId = QUnitCategoryID.Volume;
                    break;

                case ManHoursPerUnitType.Length:
                    targetUnitId = QUnitID.man_hour_per_meter;
                    ManHourseUnitId = QUnitID.meter;
                    ManHoursUnitCatergoryId = QUnitCategoryID.Length;
                    break;

                // Only the target unit is set here, and the category stays Area. That is harmless
                // because no conversion happens on this path.
                case ManHoursPerUnitType.Dimensionless:                    
                    targetUnitId = QUnitID.man_hour;                    
                    break;
                    
                default: 
                    throw new ArgumentOutOfRangeException("ManHoursPerUnitType", "Unknown parameter passed to ManHoursCostBreakdownOnshoreCommon.CalculateManHoursPerUnit");
            }

            double ManHoursPerCostValueQuantityUnit = CostDatabase.GetItem(TimePerUnit, targetUnitId);

            double manHourValue = 0;
            if (manHoursPerUnitType == ManHoursPerUnitType.Dimensionless)
            {
                manHourValue = ManHoursPerCostValueQuantityUnit;
            }
            else
            {
                // qunid must belong to the same category as the chosen type; otherwise the
                // conversion cannot map it.
                manHourValue = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(ManHoursUnitCatergoryId).ConvertUnitRate(ManHourseUnitId, qunid, ManHoursPerCostValueQuantityUnit);
            }

            return manHourValue;
        }

        /// <summary>
        /// Unit rate equals man-hours per unit times cost per man-hour, so 2.5 h at 40 per hour
        /// gives 100.
        /// </summary>
        public static double CalculateUnitRate(QCostValue CostValue)
        {
            double quantity = CostValue.ManHoursPerUnit;
            double manHourlyCost = CostValue.UnitRatePerManHour;

            return quantity * manHourlyCost;
        }
    }
}
