/*
 * Looks up pipeline coating unit rates from cost tables that are keyed by line diameter in inches.
 * The offshore path reads an area-based rate and converts it to the cost sheet's quantity unit.
 * For pipe-in-pipe insulation it uses the carrier pipe diameter in place of the line diameter. The
 * onshore path asks the table for the cost sheet unit directly.
 */
namespace RalnoTo.Questor.QuestorShared
{
    using DataAccess;
    using Core;

    public class CoatingHandler
    {
        public static double CalculateOffshoreCoatingUnitRate(
            DBReader offshoreCostDatabase,
            InsulationSpecificType insulationSpecificType,
            InsulationHandler.CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions,
            double lineDiameterIn,
            QUnitID coatingCostSheetQuantityUnitId)
        {
            double nominalDiameterIn = lineDiameterIn;

            // Use insulation carrier pipe diameter instead of actual line diameter for pipe in pipe insulation
            if (InsulationHandler.IsPipeInPipeInsulation(insulationSpecificType))
            {
                nominalDiameterIn = carrierPipeAndPackingDimensions.NominalDiameterIn;
            }

            // Calculate and convert coating unit rate, e.g.: 30
            double coatingModelUnitRate = offshoreCostDatabase.GetItemFromTable(
                (DataItem) 311701,
                nominalDiameterIn,
                (int)TabPL3LPP.PL_3LPPDiam,
                QUnitID.Length_Inches,
                (int)TabPL3LPP.PL_3LPPCost,
                QUnitID.Area_Square_metre);
            // Converts between the square-metre basis of the table read and the cost sheet's
            // quantity unit, so that unit has to belong to the area category.
            var coatingCostSheetUnitRate = CoreUnitDatabase.Convert(
                CoreUnitCategoryID.Area,
                coatingCostSheetQuantityUnitId,
                QUnitID.Area_Square_metre,
                coatingModelUnitRate);

            return coatingCostSheetUnitRate;
        }

        public static double CalculateOnshoreCoatingUnitRate(
            DBReader onshoreCostDatabase,
            double lineDiameterIn,
            QUnitID coatingCostSheetQuantityUnitId)
        {
            // There is no pipe-in-pipe switch here: the line diameter is used as given, and the
            // table read handles the unit conversion itself.
            return onshoreCostDatabase.GetItemFromTable(
                (DataItem) 7100401,
                lineDiameterIn,
                (int)tblOnLPCoat.LinePipeDiam,
                QUnitID.Length_Inches,
                (int)tblOnLPCoat.LinePipeCoatWrap,
                coatingCostSheetQuantityUnitId);
        }

    }
}
