/*
 * Estimates onshore pipeline construction figures from values held in the TechnicalOnshore data
 * store: how many crossings of one kind a route of a given length meets, how long laying the pipe
 * takes, the total time spent on crossings, and spread mobilisation/demobilisation time. Every
 * method is static and keeps no state, so the methods can be called in any order. Each maps its
 * enum inputs (crossing type, terrain, material, construction type) to DataItem ids, reads the
 * matching values through JetDBReader.TechnicalOnshore, and combines them with plain arithmetic.
 * The public duration and mob/demob methods dispatch on pipe material to private helpers that pick
 * the data for steel, GRP or HDPE.
 */
using System;

using RalnoTo.Questor.Core;
using QCore = RalnoTo.Questor.Core;

using RalnoTo.Questor.DataAccess;
using QData = RalnoTo.Questor.DataAccess;

using RalnoTo.Questor.Domain;
using QDom = RalnoTo.Questor.Domain;


namespace RalnoTo.Questor.Onshore
{

    /// <summary>
    /// Static helpers with no fields; every result comes from the TechnicalOnshore reader at call
    /// time, so changing the stored data changes results without code changes.
    /// </summary>
    public static class CrossingConstruction
    {

        /// <summary>
        /// Returns how many crossings of type tct a route of the given length is expected to meet
        /// in terrain tt, by dividing the length by a stored typical spacing between such crossings
        /// and rounding down.
        /// </summary>
        public static int CalculateNumberOfTerrainCrossings(QValue length, TerrainType tt, TerrainCrossingType tct)
        {
            // Starts at the same id as the Estuary/Grassland case, so any crossing type or terrain
            // value not matched below silently falls back to that pair's interval instead of
            // failing.
            DataItem item = (DataItem)25109301;

            // The outer switch picks the crossing type and each inner switch picks the terrain;
            // the seven crossing types times seven terrains give 49 distinct data items, one
            // interval per pair.
            switch (tct)
            {
                case TerrainCrossingType.Estuary:
                    switch (tt)
                    {
                        case TerrainType.Grassland:
                            item = (DataItem)25109301;
                            break;
                        case TerrainType.Desert:
                            item = (DataItem)25109401;
                            break;
                        case TerrainType.Swamp:
                            item = (DataItem)25109501;
                            break;
                        case TerrainType.Jungle:
                            item = (DataItem)25109601;
                            break;
                        case TerrainType.Mountainous:
                            item = (DataItem)25109701;
                            break;
                        case TerrainType.ArcticTundra:
                            item = (DataItem)25109801;
                            break;
                        case TerrainType.Urban:
                            item = (DataItem)25109901;
                            break;
                    }
                    break;
                case TerrainCrossingType.MajorRiver:
                    switch (tt)
                    {
                        case TerrainType.Grassland:
                            item = (DataItem)25110001;
                            break;
                        case TerrainType.Desert:
                            item = (DataItem)25110101;
                            break;
                        case TerrainType.Swamp:
                            item = (DataItem)25110201;
                            break;
                        case TerrainType.Jungle:
                            item = (DataItem)25110301;
                            break;
                        case TerrainType.Mountainous:
                            item = (DataItem)25110401;
                            break;
                        case TerrainType.ArcticTundra:
                            item = (DataItem)25110501;
                            break;
                        case TerrainType.Urban:
                            item = (DataItem)25110601;
                            break;
                    }
                    break;
                case TerrainCrossingType.MinorRiver:
                    switch (tt)
                    {
                        case TerrainType.Grassland:
                            item = (DataItem)25110701;
                            break;
                        case TerrainType.Desert:
                            item = (DataItem)25110801;
                            break;
                        case TerrainType.Swamp:
                            item = (DataItem)25110901;
                            break;
                        case TerrainType.Jungle:
                            item = (DataItem)25111001;
                            break;
                        case TerrainType.Mountainous:
                            item = (DataItem)25111101;
                            break;
                        case TerrainType.ArcticTundra:
                            item = (DataItem)25111201;
                            break;
                        case TerrainType.Urban:
                            item = (DataItem)25111301;
                            break;
                    }
                    break;
                case TerrainCrossingType.MajorRoad:
                    switch (tt)
                    {
                        case TerrainType.Grassland:
                            item = (DataItem)25111401;
                            break;
                        case TerrainType.Desert:
                            item = (DataItem)25111501;
                            break;
                        case TerrainType.Swamp:
                            item = (DataItem)25111601;
                            break;
                        case TerrainType.Jungle:
                            item = (DataItem)25111701;
                            break;
                        case TerrainType.Mountainous:
                            item = (DataItem)25111801;
                            break;
                        case TerrainType.ArcticTundra:
                            item = (DataItem)25111901;
                            break;
                        case TerrainType.Urban:
                            item = (DataItem)25112001;
                            break;
                    }
                    break;
                case TerrainCrossingType.MinorRoad:
                    switch (tt)
                    {
                        case TerrainType.Grassland:
                            item = (DataItem)25112101;
                            break;
                        case TerrainType.Desert:
                            item = (DataItem)25112201;
                            break;
                        case TerrainType.Swamp:
                            item = (DataItem)25112301;
                            break;
                        case TerrainType.Jungle:
                            item = (DataItem)25112401;
                            break;
                        case TerrainType.Mountainous:
                            item = (DataItem)25112501;
                            break;
                        case TerrainType.ArcticTundra:
                            item = (DataItem)25112601;
                            break;
                        case TerrainType.Urban:
                            item = (DataItem)25112701;
                            break;
                    }
                    break;
                case TerrainCrossingType.Railway:
                    switch (tt)
                    {
                        case TerrainType.Grassland:
                            item = (DataItem)25112801;
                            break;
                        case TerrainType.Desert:
                            item = (DataItem)25112901;
                            break;
                        case TerrainType.Swamp:
                            item = (DataItem)25113001;
                            break;
                        case TerrainType.Jungle:
                            item = (DataItem)25113101;
                            break;
                        case TerrainType.Mountainous:
                            item = (DataItem)25113201;
                            break;
                        case TerrainType.ArcticTundra:
                            item = (DataItem)25113301;
                            break;
                        case TerrainType.Urban:
                            item = (DataItem)25113401;
                            break;
                    }
                    break;
                // Pipeline ids follow a different step from the other crossing types, so a new
                // entry cannot be derived by adding a fixed offset; copy the id from the data
                // store.
                case TerrainCrossingType.Pipeline:
                    switch (tt)
                    {
                        case TerrainType.Grassland:
                            item = (DataItem)25113411;
                            break;
                        case TerrainType.Desert:
                            item = (DataItem)25113421;
                            break;
                        case TerrainType.Swamp:
                            item = (DataItem)25113431;
                            break;
                        case TerrainType.Jungle:
                            item = (DataItem)25113441;
                            break;
                        case TerrainType.Mountainous:
                            item = (DataItem)25113451;
                            break;
                        case TerrainType.ArcticTundra:
                            item = (DataItem)25113461;
                            break;
                        case TerrainType.Urban:
                            item = (DataItem)25113471;
                            break;
                    }
                    break;
            }

            // The interval is requested in the length's own unit, so the division below compares
            // like with like whatever unit the caller used for the length.
            double interval = JetDBReader.TechnicalOnshore.GetItem(item, length.QUnit.ID);
            // Reads the length as a plain number in its current unit, matching the unit of the
            // interval above.
            double pLength = length.ToDouble(length.QUnit.ID);

            double num = 0;
            // A zero or negative length leaves the count at 0 without touching the interval.
            if (pLength > 0)
            {
                // Example: a length of 12.5 with an interval of 4 in the same unit gives 3.125
                // crossings before rounding.
                num = pLength / interval;
            }
            // Only whole crossings are counted, so the fraction is rounded down before converting:
            // 3.125 becomes 3, and any length shorter than one interval gives 0.
            return (System.Convert.ToInt32(Core.Maths.RoundDown(num, 0)));
        }

        /// <summary>
        /// Returns the pipe-laying duration for one material; the diameter is passed through
        /// unchanged, and the chosen helper decides its unit when it looks the diameter up in the
        /// terrain table.
        /// </summary>
        public static double CalculatePipelineConstructionDurationDays(QDom.Component.PipeSize.Material material, double diameterInStandardUnit, QValue lengthQValue, TerrainType terrainType, TerrainConstructionType constructionType)
        {
            // Each listed steel, duplex, CRA and clad grade shares the steel data; GRP and HDPE
            // have their own tables.
            switch (material)
            {
                case QDom.Component.PipeSize.Material.CarbonSteelX52:
                case QDom.Component.PipeSize.Material.CarbonSteelX60:
                case QDom.Component.PipeSize.Material.CarbonSteelX65:
                case QDom.Component.PipeSize.Material.CarbonSteelX70:
                case QDom.Component.PipeSize.Material.CarbonSteelX80:
                case QDom.Component.PipeSize.Material.Duplex:
                case QDom.Component.PipeSize.Material.CRA:
                case QDom.Component.PipeSize.Material.Clad316Stainless:
                case QDom.Component.PipeSize.Material.Clad825Alloy:
                    // The steel helper reads the diameter as inches, so for these materials the
                    // caller must pass the diameter in inches.
                    return CalculateSteelPipelineConstructionDays(diameterInStandardUnit, lengthQValue, terrainType, constructionType);
                case QDom.Component.PipeSize.Material.GRP:
                    // The GRP helper reads the diameter as millimetres.
                    return CalculateGrpPipelineConstructionDays(diameterInStandardUnit, lengthQValue, terrainType, constructionType);
                case QDom.Component.PipeSize.Material.HDPE:
                    // The HDPE helper also reads the diameter as millimetres.
                    return CalculateHdpePipelineConstructionDays(diameterInStandardUnit, lengthQValue, terrainType, constructionType);
            }

            // Any material not named in the switch reaches this line, and the material's name is
            // used as the exception's parameter name.
            throw new ArgumentOutOfRangeException(material.ToString(),
            "Unhandled material in CrossingConstruction.CalculatePipelineConstructionDays");
        }

        /// <summary>
        /// Duration equals length times a lay rate from a terrain table, divided by a construction
        /// factor; the three material helpers differ only in their args type and the unit of the
        /// diameter.
        /// </summary>
        private static double CalculateSteelPipelineConstructionDays(double diameter_in, QValue lengthQValue, TerrainType terrainType, TerrainConstructionType constructionType)
        {
            // The args object turns the construction type and terrain into the table item, the
            // diameter column, the lay-rate column and the construction factor item to read.
            SteelConstructionTerrainFactorArgs args = new SteelConstructionTerrainFactorArgs(constructionType, terrainType);

            // Looks up the row for this diameter in the terrain table, with the diameter taken as
            // inches, and returns the lay rate in days per kilometre.
            double terrainFactor = JetDBReader.TechnicalOnshore.GetItemFromTable(args.TerrainTableDataItem, diameter_in, args.TerrainSizeEnum, QUnitID.Length_Inches, args.TerrainFactorEnum, QUnitID.Lay_rate_Days_per_kilometre);
            // The construction factor is a plain stored number that divides the lay time below.
            double constructionFactor = JetDBReader.TechnicalOnshore.GetItem(args.ConstructionFactorDataItem);

            // The length is converted with the Length_Metres unit id before use.
            double length_km = lengthQValue.ToDouble(QUnitID.Length_Metres);

            // Example: a converted length of 2, a terrain factor of 1.5 and a construction factor
            // of 0.75 give 2 × 1.5 / 0.75 = 4.
            double val = length_km * terrainFactor / constructionFactor;

            return val;
        }

        /// <summary>
        /// Same formula as the steel helper, but it uses the GRP args type and takes the diameter
        /// as millimetres.
        /// </summary>
        private static double CalculateGrpPipelineConstructionDays(double diameter_mm, QValue lengthQValue, TerrainType terrainType, TerrainConstructionType constructionType)
        {
            GrpConstructionTerrainFactorArgs args = new GrpConstructionTerrainFactorArgs(constructionType, terrainType);

            // The diameter is matched against the GRP terrain table in millimetres, and the lay
            // rate is returned in days per kilometre.
            double terrainFactor = JetDBReader.TechnicalOnshore.GetItemFromTable(args.TerrainTableDataItem, diameter_mm, args.TerrainSizeEnum, QUnitID.Length_Millimetres, args.TerrainFactorEnum, QUnitID.Lay_rate_Days_per_kilometre);
            double constructionFactor = JetDBReader.TechnicalOnshore.GetItem(args.ConstructionFactorDataItem);

            // As in the steel helper, the length is converted with the Length_Metres unit id.
            double length_km = lengthQValue.ToDouble(QUnitID.Length_Metres);

            double val = length_km * terrainFactor / constructionFactor;

            return val;
        }

        /// <summary>
        /// Same formula again, with the HDPE args type and the diameter in millimetres.
        /// </summary>
        private static double CalculateHdpePipelineConstructionDays(double diameter_mm, QValue lengthQValue, TerrainType terrainType, TerrainConstructionType constructionType)
        {
            HdpeConstructionTerrainFactorArgs args = new HdpeConstructionTerrainFactorArgs(constructionType, terrainType);

            // The diameter is matched against the HDPE terrain table in millimetres.
            double terrainFactor = JetDBReader.TechnicalOnshore.GetItemFromTable(args.TerrainTableDataItem, diameter_mm, args.TerrainSizeEnum, QUnitID.Length_Millimetres, args.TerrainFactorEnum, QUnitID.Lay_rate_Days_per_kilometre);
            double constructionFactor = JetDBReader.TechnicalOnshore.GetItem(args.ConstructionFactorDataItem);

            double length_km = lengthQValue.ToDouble(QUnitID.Length_Metres);

            double val = length_km * terrainFactor / constructionFactor;

            return val;
        }



        /// <summary>
        /// Sums, over the seven crossing kinds, the crossing count times the stored time per
        /// crossing for the given terrain; the counts can come from
        /// CalculateNumberOfTerrainCrossings.
        /// </summary>
        public static double CalculateTerrainCrossingsConstructionDays(
            int estuaryCrossings,
            int majorRiverCrossings,
            int minorRiverCrossings,
            int majorRoadCrossings,
            int minorRoadCrossings,
            int railCrossings,
            int pipelineCrossings,
            TerrainType TT)
        {
            // One reader reference is reused for the seven lookups in the chosen branch.
            DBReader db = JetDBReader.TechnicalOnshore;

            // Stays 0 when TT matches none of the cases, so an unlisted terrain adds no crossing
            // time rather than failing.
            double val = 0;
            // Each branch reads only its own terrain's seven per-crossing times, so lookups are
            // made just for the terrain in use.
            switch (TT)
            {
                case TerrainType.ArcticTundra:
                    // Every per-crossing time is read in hours, so the accumulated value is in
                    // hours of crossing work.
                    double WiEsTi = db.GetItem((DataItem)25_105_601, QUnitID.Time_Hours);
                    double WiMrTi = db.GetItem((DataItem)25_106_301, QUnitID.Time_Hours);
                    double WiMiTi = db.GetItem((DataItem)25_107_001, QUnitID.Time_Hours);
                    double WiMoTi = db.GetItem((DataItem)25_107_701, QUnitID.Time_Hours);
                    double WiMiRTi = db.GetItem((DataItem)25_108_401, QUnitID.Time_Hours);
                    double WiTrTi = db.GetItem((DataItem)25_109_101, QUnitID.Time_Hours);
                    double WiPiTi = db.GetItem((DataItem)25_109_261, QUnitID.Time_Hours);
                    // Example: 2 major river crossings at 12 hours plus 3 minor road crossings at
                    // 4 hours, with all other counts 0, give 24 + 12 = 36.
                    val += estuaryCrossings * WiEsTi;
                    val += majorRiverCrossings * WiMrTi;
                    val += minorRiverCrossings * WiMiTi;
                    val += majorRoadCrossings * WiMoTi;
                    val += minorRoadCrossings * WiMiRTi;
                    val += railCrossings * WiTrTi;
                    val += pipelineCrossings * WiPiTi;
                    break;
                // Each remaining terrain repeats the same seven multiply-and-add steps with its
                // own data items; the order of the additions does not affect the sum.
                case TerrainType.Desert:
                    double DeEsTi = db.GetItem((DataItem)25_105_201, QUnitID.Time_Hours);
                    double DeMrTi = db.GetItem((DataItem)25_105_901, QUnitID.Time_Hours);
                    double DeMiTi = db.GetItem((DataItem)25_106_601, QUnitID.Time_Hours);
                    double DeMoTi = db.GetItem((DataItem)25_107_301, QUnitID.Time_Hours);
                    double DeMiRTi = db.GetItem((DataItem)25_108_001, QUnitID.Time_Hours);
                    double DeTrTi = db.GetItem((DataItem)25_108_701, QUnitID.Time_Hours);
                    double DePiTi = db.GetItem((DataItem)25_109_221, QUnitID.Time_Hours);
                    val += estuaryCrossings * DeEsTi;
                    val += majorRiverCrossings * DeMrTi;
                    val += minorRiverCrossings * DeMiTi;
                    val += majorRoadCrossings * DeMoTi;
                    val += minorRoadCrossings * DeMiRTi;
                    val += railCrossings * DeTrTi;
                    val += pipelineCrossings * DePiTi;
                    break;
                case TerrainType.Grassland:
                    double GrEsTi = db.GetItem((DataItem)25_105_101, QUnitID.Time_Hours);
                    double GrMrTi = db.GetItem((DataItem)25_105_801, QUnitID.Time_Hours);
                    double GrMiTi = db.GetItem((DataItem)25_106_501, QUnitID.Time_Hours);
                    double GrMoTi = db.GetItem((DataItem)25_107_201, QUnitID.Time_Hours);
                    double GrMiRTi = db.GetItem((DataItem)25_107_901, QUnitID.Time_Hours);
                    double GrTrTi = db.GetItem((DataItem)25_108_601, QUnitID.Time_Hours);
                    double GrPiTi = db.GetItem((DataItem)25_109_211, QUnitID.Time_Hours);
                    val += estuaryCrossings * GrEsTi;
                    val += majorRiverCrossings * GrMrTi;
                    val += minorRiverCrossings * GrMiTi;
                    val += majorRoadCrossings * GrMoTi;
                    val += minorRoadCrossings * GrMiRTi;
                    val += railCrossings * GrTrTi;
                    val += pipelineCrossings * GrPiTi;
                    break;
                case TerrainType.Jungle:
                    double JuEsTi = db.GetItem((DataItem)25_105_401, QUnitID.Time_Hours);
                    double JuMrTi = db.GetItem((DataItem)25_106_101, QUnitID.Time_Hours);
                    double JuMiTi = db.GetItem((DataItem)25_106_801, QUnitID.Time_Hours);
                    double JuMoTi = db.GetItem((DataItem)25_107_501, QUnitID.Time_Hours);
                    double JuMiRTi = db.GetItem((DataItem)25_108_201, QUnitID.Time_Hours);
                    double JuTrTi = db.GetItem((DataItem)25_108_901, QUnitID.Time_Hours);
                    double JuPiTi = db.GetItem((DataItem)25_109_241, QUnitID.Time_Hours);
                    val += estuaryCrossings * JuEsTi;
                    val += majorRiverCrossings * JuMrTi;
                    val += minorRiverCrossings * JuMiTi;
                    val += majorRoadCrossings * JuMoTi;
                    val += minorRoadCrossings * JuMiRTi;
                    val += railCrossings * JuTrTi;
                    val += pipelineCrossings * JuPiTi;
                    break;
                case TerrainType.Mountainous:
                    double MoEsTi = db.GetItem((DataItem)25_105_501, QUnitID.Time_Hours);
                    double MoMrTi = db.GetItem((DataItem)25_106_201, QUnitID.Time_Hours);
                    double MoMiTi = db.GetItem((DataItem)25_106_901, QUnitID.Time_Hours);
                    double MoMoTi = db.GetItem((DataItem)25_107_601, QUnitID.Time_Hours);
                    double MoMiRTi = db.GetItem((DataItem)25_108_301, QUnitID.Time_Hours);
                    double MoTrTi = db.GetItem((DataItem)25_109_001, QUnitID.Time_Hours);
                    double MoPiTi = db.GetItem((DataItem)25_109_251, QUnitID.Time_Hours);
                    val += estuaryCrossings * MoEsTi;
                    val += majorRiverCrossings * MoMrTi;
                    val += minorRiverCrossings * MoMiTi;
                    val += majorRoadCrossings * MoMoTi;
                    val += minorRoadCrossings * MoMiRTi;
                    val += railCrossings * MoTrTi;
                    val += pipelineCrossings * MoPiTi;
                    break;
                case TerrainType.Swamp:
                    double SwEsTi = db.GetItem((DataItem)25_105_301, QUnitID.Time_Hours);
                    double SwMrTi = db.GetItem((DataItem)25_106_001, QUnitID.Time_Hours);
                    double SwMiTi = db.GetItem((DataItem)25_106_701, QUnitID.Time_Hours);
                    double SwMoTi = db.GetItem((DataItem)25_107_401, QUnitID.Time_Hours);
                    double SwMiRTi = db.GetItem((DataItem)25_108_101, QUnitID.Time_Hours);
                    double SwTrTi = db.GetItem((DataItem)25_108_801, QUnitID.Time_Hours);
                    double SwPiTi = db.GetItem((DataItem)25_109_231, QUnitID.Time_Hours);
                    val += estuaryCrossings * SwEsTi;
                    val += majorRiverCrossings * SwMrTi;
                    val += minorRiverCrossings * SwMiTi;
                    val += majorRoadCrossings * SwMoTi;
                    val += minorRoadCrossings * SwMiRTi;
                    val += railCrossings * SwTrTi;
                    val += pipelineCrossings * SwPiTi;
                    break;
                case TerrainType.Urban:
                    double UrEsTi = db.GetItem((DataItem)25_105_701, QUnitID.Time_Hours);
                    double UrMrTi = db.GetItem((DataItem)25_106_401, QUnitID.Time_Hours);
                    double UrMiTi = db.GetItem((DataItem)25_107_101, QUnitID.Time_Hours);
                    double UrMoTi = db.GetItem((DataItem)25_107_801, QUnitID.Time_Hours);
                    double UrMiRTi = db.GetItem((DataItem)25_108_501, QUnitID.Time_Hours);
                    double UrTrTi = db.GetItem((DataItem)25_109_201, QUnitID.Time_Hours);
                    double UrPiTi = db.GetItem((DataItem)25_109_271, QUnitID.Time_Hours);
                    val += estuaryCrossings * UrEsTi;
                    val += majorRiverCrossings * UrMrTi;
                    val += minorRiverCrossings * UrMiTi;
                    val += majorRoadCrossings * UrMoTi;
                    val += minorRoadCrossings * UrMiRTi;
                    val += railCrossings * UrTrTi;
                    val += pipelineCrossings * UrPiTi;
                    break;
            }

            // Negative counts are not rejected and would reduce the total.
            return val;
        }

        /// <summary>
        /// This function calculates mob/demob durations for different terrain types.
        /// </summary>
        /// <param name="material">The pipe material, selecting the steel, GRP or HDPE data.</param>
        /// <param name="terrainType">The terrain the spread works in.</param>
        public static double CalculateSpreadMobDemobDurationDays(QDom.Component.PipeSize.Material material, TerrainType terrainType)
        {
            // The material picks the family of data items and the terrain picks the item within
            // it.
            DataItem item = GetMobDemobDataItem(material, terrainType);
            // The stored duration is returned in hours.
            return JetDBReader.TechnicalOnshore.GetItem(item, QUnitID.Time_Hours);
        }

        /// <summary>
        /// GRP and HDPE are checked explicitly, and every other material, including any not listed
        /// in the steel case above, falls through to the steel items.
        /// </summary>
        private static DataItem GetMobDemobDataItem(QDom.Component.PipeSize.Material material, TerrainType terrainType)
        {
            // The material checks run before any terrain check, so a GRP or HDPE spread never
            // reads a steel value.
            if (material == QDom.Component.PipeSize.Material.GRP)
                return GetGrpMobDemobDataItem(terrainType);
            if (material == QDom.Component.PipeSize.Material.HDPE)
                return GetHdpeMobDemobDataItem(terrainType);
            // Steel is the fallback, so a new material added without its own branch gets steel
            // mob/demob times without any error.
            return GetSteelMobDemobDataItem(terrainType);
        }

        /// <summary>
        /// Four terrains have their own steel item, and every other terrain shares the final one.
        /// </summary>
        private static DataItem GetSteelMobDemobDataItem(TerrainType terrainType)
        {
            // The terrain tests are independent equality checks, so their order does not change
            // the result.
            if (terrainType == TerrainType.Swamp)
                return (DataItem)25113601;
            if (terrainType == TerrainType.Jungle)
                return (DataItem)25113701;
            if (terrainType == TerrainType.Mountainous)
                return (DataItem)25113801;
            if (terrainType == TerrainType.ArcticTundra)
                return (DataItem)25113901;
            // Grassland, Desert, Urban and any other terrain value not tested above all use this
            // shared item.
            return (DataItem)25113501;
        }

        /// <summary>
        /// Follows the same terrain pattern as the steel version, but with GRP data items.
        /// </summary>
        private static DataItem GetGrpMobDemobDataItem(TerrainType terrainType)
        {
            if (terrainType == TerrainType.Swamp)
                return (DataItem)25113907;
            if (terrainType == TerrainType.Jungle)
                return (DataItem)25113910;
            if (terrainType == TerrainType.Mountainous)
                return (DataItem)25113913;
            if (terrainType == TerrainType.ArcticTundra)
                return (DataItem)25113916;
            // The GRP default item covers Grassland, Desert, Urban and any other untested terrain.
            return (DataItem)25113904;
        }

        /// <summary>
        /// Follows the same terrain pattern again, with HDPE data items.
        /// </summary>
        private static DataItem GetHdpeMobDemobDataItem(TerrainType terrainType)
        {
            if (terrainType == TerrainType.Swamp)
                return (DataItem)25113484;
            if (terrainType == TerrainType.Jungle)
                return (DataItem)25113485;
            if (terrainType == TerrainType.Mountainous)
                return (DataItem)25113486;
            if (terrainType == TerrainType.ArcticTundra)
                return (DataItem)25113487;
            // The HDPE default item covers every terrain except Swamp, Jungle, Mountainous and
            // ArcticTundra.
            return (DataItem)25113483;
        }

    }
}
