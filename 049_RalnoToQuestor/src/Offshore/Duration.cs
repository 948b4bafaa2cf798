using RalnoTo.Questor.DataAccess;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using System;
using PipeSize = RalnoTo.Questor.Domain.Component.PipeSize;
namespace RalnoTo.Questor.Offshore {

    /// <summary>
    /// Works out pipe-laying duration from a lay rate interpolated by water depth, scaled by
    /// material, insulation, wall thickness, reel loads and buckle arrestors.
    /// </summary>
    internal class Duration {
        private readonly DBReader _technicalRegionalDatabase;
        private readonly DBReader _technicalGlobalDatabase;

        internal Duration(DBReader technicalRegionalDatabase, DBReader technicalGlobalDatabase) {
            this._technicalRegionalDatabase = technicalRegionalDatabase;
            this._technicalGlobalDatabase = technicalGlobalDatabase;
        }

        /// <summary>
        /// The warning is always set: a no-warning message by default, replaced only when the water
        /// depth exceeds the vessel's maximum.
        /// </summary>
        internal double Calculate(LinePipeLayVessel layVessel, double nominalDiameterInch, double outerDiameterInch, double wallThicknessInch, double claddingThicknessInch, double pipelengthKm, double waterDepthM, PipeSize.Material material, bool buckleArrestors, bool fbeCoat, bool weightCoat, InsulationSpecificType insulationSpecificType, out OffshoreInstallation.OffshoreInstallMessage warning) {
            int diameterColumn = 0, lowerDepthColumn = 0, upperDepthColumn = 0;
            double lowerDepthM = 0.0, upperDepthM = 0.0;
            warning = new OffshoreInstallation.OffshoreInstallMessage();
            double maxWaterDepthM = 0.0;
            // Left at its default for LinePipeLayVessel.None, where no lay-rate lookup is made and
            // both rates stay 0.
            DataItem dataItem = (DataItem)300100;
            // Each vessel picks its own table, diameter column and a pair of depth columns
            // bracketing the water depth in 500 m bands.
            switch (layVessel) {
                case LinePipeLayVessel.ReelShipSteel:
                    diameterColumn = 5030101;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = 5030111;
                        upperDepthColumn = 5030121;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = 5030121;
                        upperDepthColumn = 5030131;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = 5030131;
                        upperDepthColumn = 5030141;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = 5030141;
                        upperDepthColumn = 5030151;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = 5030151;
                        upperDepthColumn = 5030161;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = 5030161;
                        upperDepthColumn = 5030171;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = 5030171;
                        upperDepthColumn = 5030181;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = 5030181;
                        upperDepthColumn = 5030191;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = 5030181;
                        upperDepthColumn = 5030191;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300100;
                    // The warning limit is set separately from the table bands; for this vessel
                    // the table reaches 4000 m but the warning starts above 3000 m.
                    maxWaterDepthM = 3000.0;
                    break;
                case LinePipeLayVessel.SLay:
                    diameterColumn = 5030136;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = 5030146;
                        upperDepthColumn = 5030156;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = 5030156;
                        upperDepthColumn = 5030166;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = 5030166;
                        upperDepthColumn = 5030176;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = 5030176;
                        upperDepthColumn = 5030186;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = 5030186;
                        upperDepthColumn = 5030196;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = 5030196;
                        upperDepthColumn = 5030206;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = 5030206;
                        upperDepthColumn = 5030216;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = 5030216;
                        upperDepthColumn = 5030226;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = 5030216;
                        upperDepthColumn = 5030226;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300300;
                    maxWaterDepthM = 1000.0;
                    break;
                case LinePipeLayVessel.SLayDP:
                    diameterColumn = 5030115;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = 5030125;
                        upperDepthColumn = 5030135;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = 5030135;
                        upperDepthColumn = 5030145;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = 5030145;
                        upperDepthColumn = 5030155;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = 5030155;
                        upperDepthColumn = 5030165;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = 5030165;
                        upperDepthColumn = 5030175;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = 5030175;
                        upperDepthColumn = 5030185;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = 5030185;
                        upperDepthColumn = 5030195;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = 5030195;
                        upperDepthColumn = 5030205;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = 5030195;
                        upperDepthColumn = 5030205;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300200;
                    maxWaterDepthM = 2000.0;
                    break;
                case LinePipeLayVessel.JLay:
                    diameterColumn = 5030110;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = 5030120;
                        upperDepthColumn = 5030130;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = 5030130;
                        upperDepthColumn = 5030140;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = 5030140;
                        upperDepthColumn = 5030150;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = 5030150;
                        upperDepthColumn = 5030160;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = 5030160;
                        upperDepthColumn = 5030170;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = 5030170;
                        upperDepthColumn = 5030180;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = 5030180;
                        upperDepthColumn = 5030190;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = 5030190;
                        upperDepthColumn = 5030200;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = 5030190;
                        upperDepthColumn = 5030200;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300400;
                    maxWaterDepthM = 4000.0;
                    break;
                case LinePipeLayVessel.Solitaire:
                    diameterColumn = 5030217;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = 5030227;
                        upperDepthColumn = 5030237;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = 5030237;
                        upperDepthColumn = 5030247;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = 5030247;
                        upperDepthColumn = 5030257;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = 5030257;
                        upperDepthColumn = 5030267;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = 5030267;
                        upperDepthColumn = 5030277;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = 5030277;
                        upperDepthColumn = 5030287;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = 5030287;
                        upperDepthColumn = 5030297;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = 5030297;
                        upperDepthColumn = 5030307;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = 5030297;
                        upperDepthColumn = 5030307;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300500;
                    maxWaterDepthM = 4000.0;
                    break;
            }
            double lowerDepthLayRate = 0.0;
            double upperDepthLayRate = 0.0;
            // For None the depth bounds stay 0, so the interpolation below divides 0 by 0 and the
            // duration is NaN.
            if (layVessel != LinePipeLayVessel.None) {
                lowerDepthLayRate = this._technicalGlobalDatabase.GetItemFromTable(dataItem, nominalDiameterInch, diameterColumn, QUnitID.Length_Inches, lowerDepthColumn, QUnitID.Lay_rate_Days_per_kilometre);
                upperDepthLayRate = this._technicalGlobalDatabase.GetItemFromTable(dataItem, nominalDiameterInch, diameterColumn, QUnitID.Length_Inches, upperDepthColumn, QUnitID.Lay_rate_Days_per_kilometre);
            }
            // Strictly greater than, so a depth equal to the maximum raises no warning; the
            // duration is still calculated either way.
            if (waterDepthM > maxWaterDepthM) {
                warning = new OffshoreInstallation.OffshoreInstallMessage(OffshoreInstallation.OffshoreInstallMessage.OffshoreInstallWarningType.OffshoreInstallWaterDepthExceededWarning, WarningMessage(OffshoreInstallation.OffshoreInstallMessage.OffshoreInstallWarningType.OffshoreInstallWaterDepthExceededWarning, layVessel, waterDepthM, maxWaterDepthM));
            }
            // Linear interpolation between the band edges, e.g. 750 m with rates 2.0 at 500 m and
            // 3.0 at 1000 m gives 0.5 * 1.0 + 2.0 = 2.5.
            double layRate = (waterDepthM - lowerDepthM) / (upperDepthM - lowerDepthM) * (upperDepthLayRate - lowerDepthLayRate) + lowerDepthLayRate;
            double materialFactor = 1.0;
            // The material factor applies only to non-reel vessels with RockwoolR insulation;
            // every other combination keeps 1.0.
            if ((layVessel != LinePipeLayVessel.ReelShipSteel) && (insulationSpecificType == InsulationSpecificType.RockwoolR)) {
                switch (material) {
                    case PipeSize.Material.ReducedYield:
                        materialFactor = 1.0;
                        break;
                    case PipeSize.Material.CarbonSteelX70:
                        materialFactor = this._technicalRegionalDatabase.GetItem((DataItem)30367, QUnitID.Dimensionless_Dimensionless);
                        break;
                    case PipeSize.Material.CarbonSteelX80:
                        materialFactor = this._technicalRegionalDatabase.GetItem((DataItem)30407, QUnitID.Dimensionless_Dimensionless);
                        break;
                    case PipeSize.Material.X90:
                        materialFactor = this._technicalRegionalDatabase.GetItem((DataItem)30447, QUnitID.Dimensionless_Dimensionless);
                        break;
                    case PipeSize.Material.X42:
                        materialFactor = this._technicalRegionalDatabase.GetItem((DataItem)30101, QUnitID.Dimensionless_Dimensionless);
                        break;
                    case PipeSize.Material.CarbonSteelX60:
                        materialFactor = this._technicalRegionalDatabase.GetItem((DataItem)30111, QUnitID.Dimensionless_Dimensionless);
                        break;
                    case PipeSize.Material.X65ExtraThick:
                        materialFactor = 1.0;
                        break;
                    case PipeSize.Material.CarbonSteelX65:
                        materialFactor = this._technicalRegionalDatabase.GetItem((DataItem)30137, QUnitID.Dimensionless_Dimensionless);
                        break;
                    case PipeSize.Material.CarbonSteelX52:
                        materialFactor = this._technicalRegionalDatabase.GetItem((DataItem)30327, QUnitID.Dimensionless_Dimensionless);
                        break;
                    default:
                        // Reached only inside the RockwoolR branch, so an unlisted material throws
                        // only for that insulation type.
                        throw new ArgumentOutOfRangeException("Material", material, "Pipeline material unknown in layspread calculation.");
                }
            }
            double layRateDivisor = this._technicalRegionalDatabase.GetItem((DataItem)30009);
            double insulationFactor = InsulationHandler.LayRateFactor(material, insulationSpecificType);
            double wallThicknessFactor = this._technicalGlobalDatabase.GetItemFromTable((DataItem)30104700, wallThicknessInch, 30104701, QUnitID.Length_Inches, 30104711, QUnitID.Dimensionless_Dimensionless);
            // E.g. rate 2.5 with all factors 1.0, divisor 10 and 40 km gives 2.5 / 10 * 40 = 10.
            double duration = layRate * materialFactor * insulationFactor * wallThicknessFactor / layRateDivisor * pipelengthKm;
            if (layVessel == LinePipeLayVessel.ReelShipSteel) {
                double pipeWeight = PipeSize.Weight.Calculate(outerDiameterInch, wallThicknessInch, claddingThicknessInch, pipelengthKm, buckleArrestors, material);
                double reelCapacity;
                // A bare RockwoolR pipe gets the larger reel capacity; any coating or other
                // insulation uses the smaller one.
                if (!fbeCoat && !weightCoat && (insulationSpecificType == InsulationSpecificType.RockwoolR)) {
                    reelCapacity = 2000000.0;
                }
                else {
                    reelCapacity = 1500000.0;
                }
                // Rounds to the nearest whole load, e.g. 3,200,000 / 1,500,000 = 2.13 gives 2
                // loads; under half a load gives 0.
                int reelLoads = (int)(pipeWeight / reelCapacity + 0.5);
                // Each reel load adds a fixed 5 to the duration.
                duration += 5 * reelLoads;
            }
            double buckleArrestorFactor = 1.0;
            if (buckleArrestors) {
                buckleArrestorFactor = 1.1;
            }
            // Applied last, so the 10% for buckle arrestors also scales the reel-load time.
            duration *= buckleArrestorFactor;
            return duration;
        }

        /// <summary>
        /// Only the water-depth warning is supported; any other type throws.
        /// </summary>
        private static string WarningMessage(OffshoreInstallation.OffshoreInstallMessage.OffshoreInstallWarningType warningType, LinePipeLayVessel layVessel, double waterDepthM, double highWaterM) {
            if (warningType != OffshoreInstallation.OffshoreInstallMessage.OffshoreInstallWarningType.OffshoreInstallWaterDepthExceededWarning) {
                throw new ArgumentOutOfRangeException("warningType", warningType, "Warning type must be WaterDepthExceeded.");
            }
            QUnit defaultQUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).DefaultQUnit;
            QUnitID iD = defaultQUnit.ID;
            string abbr = defaultQUnit.Abbr;
            // The limit is converted from the unit the caller passes, 1000, to the default unit of
            // category 2000, so the message follows the user's unit setting.
            double value = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, iD, highWaterM);
            string str = OffshoreInstallation.LayVesselTypeStringEn(layVessel);
            string text = "Water too deep for vessel " + str;
            // Rounded to three significant figures for display.
            text = text + ". Maximum for this vessel is " + Maths.RoundSigFig(value, 3).ToString() + " " + abbr + ".";
            return text;
        }
    }
}
