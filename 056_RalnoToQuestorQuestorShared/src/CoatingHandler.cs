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
                dataTable: (DataItem) 311701,
                value: nominalDiameterIn,
                lookupColumnKey: 300102,
                lookupQUnitId: (QUnitID) QUnitID.Length_Inches,
                returnColumnKey: 301102,
                returnQUnitId: (QUnitID) QUnitID.Area_Square_metre);
            var coatingCostSheetUnitRate = CoreUnitDatabase.Convert(
                (CoreUnitCategoryID) CoreUnitCategoryID.Area,
                coatingCostSheetQuantityUnitId,
                (QUnitID) QUnitID.Area_Square_metre,
                coatingModelUnitRate);

            return coatingCostSheetUnitRate;
        }

        public static double CalculateOnshoreCoatingUnitRate(
            DBReader onshoreCostDatabase,
            double lineDiameterIn,
            QUnitID coatingCostSheetQuantityUnitId)
        {
            return onshoreCostDatabase.GetItemFromTable(
                dataTable: (DataItem) 7100401,
                value: lineDiameterIn,
                lookupColumnKey: 7100401,
                lookupQUnitId: (QUnitID) QUnitID.Length_Inches,
                returnColumnKey: 7100431,
                returnQUnitId: coatingCostSheetQuantityUnitId);
        }

    }
}
