/*
 * Computes terrain-adjusted man-hour figures for onshore construction costing by reading factors
 * and rates from a DBReader. Each public method maps a TerrainType to a DataItem through one of
 * three private switch helpers, reads that item's value, writes the chosen factor back onto the
 * QCostValue passed in, and returns a number built from it. The class holds no state of its own.
 * The only shared state is the QCostValue argument, which callers get back changed, so its
 * ProductivityTerrainFactor or ManHourCostTerrainFactor holds the factor from the last call made
 * with it.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Stateless helpers: every method reads from the DBReader it is given, so results depend only
    /// on the arguments and the database contents.
    /// </summary>
    public static class ManHoursCostBreakdownOnshore
    {
        /*
         * Function for calculating the productivity factor
         * Productivity Factor and Manhour (Productivity) Cost are on TAB 1
         * Currently the productivity terrain factor is 
         * independent from the bend factor
         */
        public static double CalculateProductivityTerrainFactor
            (DBReader CostOnshoreDatabase, QCostValue ConstructionCostValue,
             TerrainType Terrain, bool sitePreparation)
        {
            // The flag picks which table supplies the factor: true reads the site preparation
            // productivity items, false the construction man-hour items, both keyed by the same
            // terrain.
            if (sitePreparation)
            {
                // Get corresponding site preparation manhour factor for selected terrain
                ConstructionCostValue.ProductivityTerrainFactor =
                    GetSitePreparationManhourFactor(CostOnshoreDatabase, Terrain);
            }
            else
            {
                // Both branches store the factor in the same field, so a later call with the other
                // flag overwrites the earlier factor.
                ConstructionCostValue.ProductivityTerrainFactor =
                    GetConstructionManhourFactor(CostOnshoreDatabase, Terrain);
            }
            // Returns the value just stored, so callers may use either the return value or the
            // field. A null ConstructionCostValue throws on the assignment before this point.
            return ConstructionCostValue.ProductivityTerrainFactor;
        }

        /*
         * Function for calculating Unit Rate per Man-Hours
         * This is NOT for calculation of the Civil Cost (Pump Stations & Compressor Stations)
         */
        public static double CalculateUnitRatePerManHour
            (DBReader CostOnshoreDatabase, TerrainType Terrain, 
             QCostValue ConstructionCostValue, DataItem CivilCost)
        {
            double ManHourRate;
            double ConstructionLabourFactor;

            // Base rate for the given civil-cost item, read in man-hours. The terrain factor below
            // only scales it.
            ManHourRate = CostOnshoreDatabase.GetItem(CivilCost, QUnitID.Man_time_Man_hours);
            // get constructFactor for the exact terrain
            ConstructionCostValue.ManHourCostTerrainFactor =
                GetConstructionLabourFactor(CostOnshoreDatabase, Terrain);
            // The factor is stored on the cost value before use, so the cost value keeps the
            // factor that produced the returned rate.
            ConstructionLabourFactor = ConstructionCostValue.ManHourCostTerrainFactor;

            // Example: a rate of 50 with a labour factor of 1.2 gives 60.
            return ManHourRate * ConstructionLabourFactor;
        }

        /*
         * Function for calculating Civil Cost (Pump Stations & Compressor Stations Only)
         */
        public static double CalculateCivilsUnitRatePerManHour(
            DBReader CostOnshoreDatabase, TerrainType Terrain,
            QCostValue ConstructionGeneralQCostValue, DataItem CivilCost,
            QValue FoundationArea, QValue BuildingArea, QValue RoadArea)
        {
            // Stays 0 when the quantity is not positive, so the result is then 0 whatever the
            // terrain factor.
            double ManHourRate = 0;

            double Diameter = ConstructionGeneralQCostValue.Quantity;
            // The areas are converted into this unit so they can be subtracted from the quantity
            // like for like.
            QUnitID Unit = ConstructionGeneralQCostValue.QuantityUnit.ID;

            // Guards the division below: zero or negative quantities skip the area split entirely.
            if (Diameter > 0)
            {
                // The same man-hours rate lookup as in CalculateUnitRatePerManHour, applied to
                // every area share.
                double BuildingRate =
                    CostOnshoreDatabase.GetItem(CivilCost, QUnitID.Man_time_Man_hours);
                double Foundation = FoundationArea.ToDouble(Unit);
                double Road = RoadArea.ToDouble(Unit);
                double Building = BuildingArea.ToDouble(Unit);
                // Part of the quantity not taken by foundation, road and building. It is negative
                // if those areas add up to more than the quantity.
                double OtherArea = Diameter - (Foundation + Road + Building);
                // Equals Foundation + Road + Building, since it subtracts the remainder from the
                // same quantity.
                double RenovationSpace = Diameter - OtherArea;

                // The first term is always zero, and OtherArea + RenovationSpace equals Diameter,
                // so up to floating-point rounding the quotient is BuildingRate. Example: quantity
                // 100 with areas 20, 10 and 30 gives OtherArea 40 and RenovationSpace 60, so (40 +
                // 60) × rate / 100 = rate.
                ManHourRate = ((0 * BuildingRate) 
                               + (OtherArea * BuildingRate) 
                               + (RenovationSpace * BuildingRate)) 
                              / Diameter;
            }

            // get constructFactor for the exact terrain
            ConstructionGeneralQCostValue.ManHourCostTerrainFactor =
                GetConstructionLabourFactor(CostOnshoreDatabase, Terrain);
            // The labour factor is read and stored on the cost value even when the quantity check
            // failed, so that field is updated on every call.
            var ConstructionLabourFactor =
                ConstructionGeneralQCostValue.ManHourCostTerrainFactor;
            ManHourRate *= ConstructionLabourFactor;

            // Rate times terrain labour factor, or 0 for a non-positive quantity.
            return ManHourRate;
        }

        /* 
         * *******************************************************
         * HELPER FUNCTIONS
         * *******************************************************
         */

        /*
         * Returns man-hour (labour) factor relating to a given terrain.
         */
        private static double GetConstructionLabourFactor
            (DBReader CostOnshoreDatabase, TerrainType Terrain)
        {
            // Urban is the starting value, so a TerrainType that no case below matches reads the
            // Urban labour factor.
            var itemId = DataItem.LabourCostFactor_Urban;
            switch (Terrain)
            {
                case TerrainType.Desert:
                    itemId = DataItem.LabourCostFactor_Desert;
                    break;
                case TerrainType.Mountainous:
                    itemId = DataItem.LabourCostFactor_Mountains;
                    break;
                case TerrainType.Swamp:
                    itemId = DataItem.LabourCostFactor_Swamp;
                    break;
                case TerrainType.Jungle:
                    itemId = DataItem.LabourCostFactor_Jungle;
                    break;
                case TerrainType.Grassland:
                    itemId = DataItem.LabourCostFactor_Grassland;
                    break;
                case TerrainType.ArcticTundra:
                    itemId = DataItem.LabourCostFactor_ArcticTundra;
                    break;
                case TerrainType.Urban:
                    itemId = DataItem.LabourCostFactor_Urban;
                    break;
                // Leaves the Urban item chosen above in place.
                default:
                    break;
            }
            // One database read: the switch only chooses which item to read.
            return CostOnshoreDatabase.GetItem(itemId);
        }

        /*
         * Returns man-hour (productivity) factor relating to a given terrain (for site prep).
         */
        private static double GetSitePreparationManhourFactor
            (DBReader CostOnshoreDatabase, TerrainType Terrain)
        {
            // The Urban productivity factor is the fallback for any terrain that no case matches.
            var itemId = DataItem.SteelConstruction_ProductivityFactorsUrban;
            switch (Terrain)
            {
                case TerrainType.Desert:
                    itemId = DataItem.SteelConstruction_ProductivityFactorsDesert;
                    break;
                case TerrainType.Mountainous:
                    itemId = DataItem.SteelConstruction_ProductivityFactorsMountains;
                    break;
                case TerrainType.Swamp:
                    itemId = DataItem.SteelConstruction_ProductivityFactorsSwamp;
                    break;
                case TerrainType.Jungle:
                    itemId = DataItem.SteelConstruction_ProductivityFactorsJungle;
                    break;
                case TerrainType.Grassland:
                    itemId = DataItem.SteelConstruction_ProductivityFactorsGrassland;
                    break;
                case TerrainType.ArcticTundra:
                    itemId = DataItem.SteelConstruction_ProductivityFactorsArcticTundra;
                    break;
                case TerrainType.Urban:
                    itemId = DataItem.SteelConstruction_ProductivityFactorsUrban;
                    break;
                default:
                    break;
            }
            // Reads the chosen site preparation item.
            return CostOnshoreDatabase.GetItem(itemId);
        }

        /*
         * Returns man-hour (productivity) factor relating to a given terrain (construction).
         */
        private static double GetConstructionManhourFactor
            (DBReader CostOnshoreDatabase, TerrainType Terrain)
        {
            // Same fallback pattern: terrains that no case matches use the Urban man-hour factor
            // item.
            var itemId = DataItem.SteelConstruction_ManHourFactorsUrban_S;
            switch (Terrain)
            {
                case TerrainType.Desert:
                    itemId = DataItem.SteelConstruction_ManHourFactorsDesert_S;
                    break;
                case TerrainType.Mountainous:
                    itemId = DataItem.SteelConstruction_ManHourFactorsMountains_S;
                    break;
                case TerrainType.Swamp:
                    itemId = DataItem.SteelConstruction_ManHourFactorsSwamp_S;
                    break;
                case TerrainType.Jungle:
                    itemId = DataItem.SteelConstruction_ManHourFactorsJungle_S;
                    break;
                case TerrainType.Grassland:
                    itemId = DataItem.SteelConstruction_ManHourFactorsGrassland_S;
                    break;
                case TerrainType.ArcticTundra:
                    itemId = DataItem.SteelConstruction_ManHourFactorsArcticTundra_S;
                    break;
                case TerrainType.Urban:
                    itemId = DataItem.SteelConstruction_ManHourFactorsUrban_S;
                    break;
                default:
                    break;
            }
            // Reads the chosen construction man-hour item.
            return CostOnshoreDatabase.GetItem(itemId);
        }
    }
}
