/*
 * Estimates how long a pipeline takes to lay with a given lay vessel. Calculate picks the vessel's
 * lay-rate table and the two water-depth columns that bracket the depth. It reads both rates at
 * the nominal diameter from the global technical database and interpolates linearly between them.
 * That rate is multiplied by material, insulation and wall-thickness factors, divided by a
 * regional divisor and multiplied by the pipe length. Reel-ship laying then adds time per reel
 * load, and buckle arrestors scale the whole total. When the depth exceeds the vessel's warning
 * limit, WarningMessage builds the text carried by the out warning.
 */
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
        /// <summary>
        /// Regional technical data: supplies the material factors used for RockwoolR laying and the
        /// lay-rate divisor read on every call.
        /// </summary>
        private readonly DBReader _technicalRegionalDatabase;
        /// <summary>
        /// Global technical data: supplies each vessel's lay-rate table and the wall-thickness
        /// factor table, both read on every call for a listed vessel.
        /// </summary>
        private readonly DBReader _technicalGlobalDatabase;

        /// <summary>
        /// Both readers are stored as given with no null check, so a missing reader fails only at
        /// the first read inside Calculate.
        /// </summary>
        internal Duration(DBReader technicalRegionalDatabase, DBReader technicalGlobalDatabase) {
            this._technicalRegionalDatabase = technicalRegionalDatabase;
            this._technicalGlobalDatabase = technicalGlobalDatabase;
        }

        /// <summary>
        /// The warning is always set: a no-warning message by default, replaced only when the water
        /// depth exceeds the vessel's maximum.
        /// </summary>
        internal double Calculate(LinePipeLayVessel layVessel, double nominalDiameterInch, double outerDiameterInch, double wallThicknessInch, double claddingThicknessInch, double pipelengthKm, double waterDepthM, PipeSize.Material material, bool buckleArrestors, bool fbeCoat, bool weightCoat, InsulationSpecificType insulationSpecificType, out OffshoreInstallation.OffshoreInstallMessage warning) {
            // These stay 0 unless a vessel case sets them, which happens only for
            // LinePipeLayVessel.None or a value the switch doesn't list.
            int diameterColumn = 0, lowerDepthColumn = 0, upperDepthColumn = 0;
            double lowerDepthM = 0.0, upperDepthM = 0.0;
            warning = new OffshoreInstallation.OffshoreInstallMessage();
            // Depth above which the water-depth warning replaces the default message; it stays 0
            // for a vessel the switch doesn't list.
            double maxWaterDepthM = 0.0;
            // Left at its default for LinePipeLayVessel.None, where no lay-rate lookup is made and
            // both rates stay 0.
            DataItem dataItem = (DataItem)300100;
            // Each vessel picks its own table, diameter column and a pair of depth columns
            // bracketing the water depth in 500 m bands.
            switch (layVessel) {
                // Bands are half-open on the upper side. A depth of exactly 500 m falls in the
                // 500–1000 band with a fraction of 0, so its rate is read straight from the WD500
                // column.
                case LinePipeLayVessel.ReelShipSteel:
                    diameterColumn = (int)TabPLReelLayRates.PL_ReelLayDiameter;
                    // A negative depth also lands in this first band, which gives a negative
                    // fraction and extrapolates below the WD0 rate.
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD0;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD500;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD500;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD1000;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD1000;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD1500;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD1500;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD2000;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD2000;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD2500;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD2500;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD3000;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD3000;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD3500;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD3500;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        // Depths of 4000 m or more reuse the 3500–4000 band, so the interpolation
                        // fraction passes 1 and the rate follows that band's slope. For example,
                        // 4500 m gives (4500 − 3500) / 500 = 2.
                        lowerDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD3500;
                        upperDepthColumn = (int)TabPLReelLayRates.PL_ReelLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    // This repeats the default set before the switch. Each vessel reads its own
                    // lay-rate table item from the global database.
                    dataItem = (DataItem)300100;
                    // The warning limit is set separately from the table bands; for this vessel
                    // the table reaches 4000 m but the warning starts above 3000 m.
                    maxWaterDepthM = 3000.0;
                    break;
                // S-lay uses the same half-open 500 m bands and the same clamping above 4000 m as
                // the reel case, against its own table and columns.
                case LinePipeLayVessel.SLay:
                    diameterColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayDiameter;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD0;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD500;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD500;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD1000;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD1000;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD1500;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD1500;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD2000;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD2000;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD2500;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD2500;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD3000;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD3000;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD3500;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD3500;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD3500;
                        upperDepthColumn = (int)TabPLSLayVesselLayRates.PL_SLayLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300300;
                    // Above 1000 m this vessel still gets a rate from its deeper columns, but the
                    // depth warning is set as well.
                    maxWaterDepthM = 1000.0;
                    break;
                // The dynamically positioned S-lay vessel follows the same banding against its own
                // table.
                case LinePipeLayVessel.SLayDP:
                    diameterColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayDiameter;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD0;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD500;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD500;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD1000;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD1000;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD1500;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD1500;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD2000;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD2000;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD2500;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD2500;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD3000;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD3000;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD3500;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD3500;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD3500;
                        upperDepthColumn = (int)TabPLSLayDPVesselLayRates.PL_SLayDPLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300200;
                    // The warning for this vessel starts above 2000 m, although its table columns
                    // go on to 4000 m.
                    maxWaterDepthM = 2000.0;
                    break;
                // J-lay uses the same banding against its own table.
                case LinePipeLayVessel.JLay:
                    diameterColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayDiameter;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD0;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD500;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD500;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD1000;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD1000;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD1500;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD1500;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD2000;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD2000;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD2500;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD2500;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD3000;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD3000;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD3500;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD3500;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD3500;
                        upperDepthColumn = (int)TabPLJLayVesselLayRates.PL_JLayLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300400;
                    // The limit equals the top table column, so the warning begins exactly where
                    // the rate starts to be extrapolated past 4000 m.
                    maxWaterDepthM = 4000.0;
                    break;
                // Solitaire uses the same banding against its own table.
                case LinePipeLayVessel.Solitaire:
                    diameterColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayDiameter;
                    if (waterDepthM < 500.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD0;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD500;
                        lowerDepthM = 0.0;
                        upperDepthM = 500.0;
                    }
                    else if (waterDepthM < 1000.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD500;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD1000;
                        lowerDepthM = 500.0;
                        upperDepthM = 1000.0;
                    }
                    else if (waterDepthM < 1500.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD1000;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD1500;
                        lowerDepthM = 1000.0;
                        upperDepthM = 1500.0;
                    }
                    else if (waterDepthM < 2000.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD1500;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD2000;
                        lowerDepthM = 1500.0;
                        upperDepthM = 2000.0;
                    }
                    else if (waterDepthM < 2500.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD2000;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD2500;
                        lowerDepthM = 2000.0;
                        upperDepthM = 2500.0;
                    }
                    else if (waterDepthM < 3000.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD2500;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD3000;
                        lowerDepthM = 2500.0;
                        upperDepthM = 3000.0;
                    }
                    else if (waterDepthM < 3500.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD3000;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD3500;
                        lowerDepthM = 3000.0;
                        upperDepthM = 3500.0;
                    }
                    else if (waterDepthM < 4000.0) {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD3500;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    else {
                        lowerDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD3500;
                        upperDepthColumn = (int)TabPLSolitaireVesselLayRates.PL_SolitaireLayWD4000;
                        lowerDepthM = 3500.0;
                        upperDepthM = 4000.0;
                    }
                    dataItem = (DataItem)300500;
                    // As with J-lay, the warning limit matches the deepest column of the table.
                    maxWaterDepthM = 4000.0;
                    break;
            }
            double lowerDepthLayRate = 0.0;
            double upperDepthLayRate = 0.0;
            // For None the depth bounds stay 0, so the interpolation below divides 0 by 0 and the
            // duration is NaN.
            if (layVessel != LinePipeLayVessel.None) {
                // The row is matched by nominal diameter, not outer diameter, with the input given
                // in inches. The rate comes back in days per kilometre from the lower-depth column
                // of the band.
                lowerDepthLayRate = this._technicalGlobalDatabase.GetItemFromTable(dataItem, nominalDiameterInch, diameterColumn, QUnitID.Length_Inches, lowerDepthColumn, QUnitID.Lay_rate_Days_per_kilometre);
                // Same diameter row and table, read from the band's upper-depth column.
                upperDepthLayRate = this._technicalGlobalDatabase.GetItemFromTable(dataItem, nominalDiameterInch, diameterColumn, QUnitID.Length_Inches, upperDepthColumn, QUnitID.Lay_rate_Days_per_kilometre);
            }
            // Strictly greater than, so a depth equal to the maximum raises no warning; the
            // duration is still calculated either way.
            if (waterDepthM > maxWaterDepthM) {
                // This replaces the no-warning message created at the start of the method. The
                // limit is passed to WarningMessage in metres.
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
                    // ReducedYield and X65ExtraThick keep 1.0 with no database read. Each other
                    // listed grade reads its own dimensionless factor.
                    case PipeSize.Material.ReducedYield:
                        materialFactor = 1.0;
                        break;
                    case PipeSize.Material.CarbonSteelX70:
                        // Material factors come from the regional database, not from the global
                        // one used for the lay-rate tables.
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
            // This is read without a unit argument, unlike the other lookups. The whole rate is
            // divided by it, so a value of 0 gives an infinite duration.
            double layRateDivisor = this._technicalRegionalDatabase.GetItem((DataItem)30009);
            // The insulation factor applies to every vessel, reel laying included, and depends on
            // both the material and the insulation type.
            double insulationFactor = InsulationHandler.LayRateFactor(material, insulationSpecificType);
            // The wall-thickness factor is looked up by wall thickness in inches in a global table
            // and applies to every vessel.
            double wallThicknessFactor = this._technicalGlobalDatabase.GetItemFromTable((DataItem)30104700, wallThicknessInch, (int)TabPLLayRateWallThicknessFactor.WallThickness, QUnitID.Length_Inches, (int)TabPLLayRateWallThicknessFactor.LayRateFactor, QUnitID.Dimensionless_Dimensionless);
            // E.g. rate 2.5 with all factors 1.0, divisor 10 and 40 km gives 2.5 / 10 * 40 = 10.
            double duration = layRate * materialFactor * insulationFactor * wallThicknessFactor / layRateDivisor * pipelengthKm;
            // Only reel laying adds load-handling time. It is added after the length-based
            // product, so the material, insulation and wall-thickness factors never scale it.
            if (layVessel == LinePipeLayVessel.ReelShipSteel) {
                // Weight of the full pipe length, including cladding and buckle arrestors. It sets
                // how many reel loads the reel count below works out.
                double pipeWeight = PipeSize.Weight.Calculate(outerDiameterInch, wallThicknessInch, claddingThicknessInch, pipelengthKm, buckleArrestors, material);
                double reelCapacity;
                // A bare RockwoolR pipe gets the larger reel capacity; any coating or other
                // insulation uses the smaller one.
                if (!fbeCoat && !weightCoat && (insulationSpecificType == InsulationSpecificType.RockwoolR)) {
                    // With this capacity a weight of 3,200,000 gives 1.6 + 0.5 = 2.1, still 2
                    // loads, while 2,900,000 gives 1.45 + 0.5 = 1.95, which truncates to 1.
                    reelCapacity = 2000000.0;
                }
                else {
                    // For the same 2,900,000 weight this smaller capacity gives 1.93 + 0.5 = 2.43,
                    // which is 2 loads.
                    reelCapacity = 1500000.0;
                }
                // Rounds to the nearest whole load, e.g. 3,200,000 / 1,500,000 = 2.13 gives 2
                // loads; under half a load gives 0.
                int reelLoads = (int)(pipeWeight / reelCapacity + 0.5);
                // Each reel load adds a fixed 5 to the duration.
                duration += 5 * reelLoads;
            }
            // This multiplier covers the whole duration. For example, 10 + 5 × 2 = 20 becomes 22
            // with buckle arrestors and stays 20 without them.
            double buckleArrestorFactor = 1.0;
            if (buckleArrestors) {
                buckleArrestorFactor = 1.1;
            }
            // Applied last, so the 10% for buckle arrestors also scales the reel-load time.
            duration *= buckleArrestorFactor;
            // The result is returned with no unit conversion, in whatever units the lay rate,
            // factors, divisor and added reel time combine to.
            return duration;
        }

        /// <summary>
        /// Only the water-depth warning is supported; any other type throws.
        /// </summary>
        private static string WarningMessage(OffshoreInstallation.OffshoreInstallMessage.OffshoreInstallWarningType warningType, LinePipeLayVessel layVessel, double waterDepthM, double highWaterM) {
            // Within this class the only caller passes the water-depth warning type, so this guard
            // stops other types before any text is built.
            if (warningType != OffshoreInstallation.OffshoreInstallMessage.OffshoreInstallWarningType.OffshoreInstallWaterDepthExceededWarning) {
                throw new ArgumentOutOfRangeException("warningType", warningType, "Warning type must be WaterDepthExceeded.");
            }
            // The limit is shown in the default unit of the medium-length category, and the
            // printed abbreviation comes from that same unit, so the value and its label always
            // match.
            QUnit defaultQUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).DefaultQUnit;
            QUnitID iD = defaultQUnit.ID;
            string abbr = defaultQUnit.Abbr;
            // The limit is converted from the unit the caller passes, 1000, to the default unit of
            // category 2000, so the message follows the user's unit setting.
            double value = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, iD, highWaterM);
            // The vessel name comes from OffshoreInstallation.LayVesselTypeStringEn and is placed
            // into the sentence as returned.
            string str = OffshoreInstallation.LayVesselTypeStringEn(layVessel);
            string text = "Water too deep for vessel " + str;
            // Rounded to three significant figures for display.
            text = text + ". Maximum for this vessel is " + Maths.RoundSigFig(value, 3).ToString() + " " + abbr + ".";
            // For example, a converted limit of 3280.84 prints as 3280 followed by the unit
            // abbreviation.
            return text;
        }
    }
}
