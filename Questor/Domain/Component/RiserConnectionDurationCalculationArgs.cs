/*
 * Immutable bundle of riser and support-vessel inputs for a connection-duration calculation; the
 * constructor copies each argument into a get-only property, converting and checking nothing.
 */
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Each property has only a getter and is set once in the constructor, so an instance cannot
    /// change after it is built and can be passed around as a fixed set of inputs.
    /// </summary>
    internal class RiserConnectionDurationCalculationArgs
    {
        /// <summary>
        /// Units live only in the names (metres here, kilometres for length, metres per second for
        /// the speeds); values are stored exactly as passed.
        /// </summary>
        internal double RiserWaterDepthM { get; }
        internal double RiserLengthKm { get; }
        internal int NumberOfRiserSystems { get; }
        internal int NumberOfDistributedBuoyancyModules { get; }
        internal int NumberOfRisingFlowlines { get; }
        internal int NumberOfPletsAtRiserBase { get; }
        internal int NumberOfSpoolPiecesAtRiserBase { get; }
        internal bool IsDiverlessConnection { get; }
        /// <summary>
        /// The three crane and lowering speeds differ by load state and item type, so each is kept
        /// separately rather than derived from one another.
        /// </summary>
        internal double SupportVesselSpeedOfLoweringSubseaItemOntoSeabedMPerS { get; }
        internal double SupportVesselSpeedOfCraneRetrievalFromSeabedLoadedMPerS { get; }
        internal double SupportVesselSpeedOfCraneRetrievalFromSeabedEmptyMPerS { get; }
        internal double SupportVesselSpeedOfLoweringSpoolPieceToSeabedMPerS { get; }
        internal double SupportVesselProductivityFactor { get; }
        internal double DpaToSpaTransitionM { get; }
        internal double RemoteOperatedVehicleUptimeFactor { get; }

        /// <summary>
        /// The constructor's parameter order differs from the property order, so positional callers
        /// must follow this signature; numberOfDistributedBuoyancyModules comes last and defaults
        /// to 0.
        /// </summary>
        internal RiserConnectionDurationCalculationArgs(double riserWaterDepth_m, double riserLength_km, int numberOfRiserSystems, int numberOfRisingFlowlines, int numberOfPletsAtRiserBase, int numberOfSpoolPiecesAtRiserBase, bool isDiverlessConnection, double supportVesselSpeedOfLoweringSubseaItemOntoSeabedMPerS, double supportVesselSpeedOfCraneRetrievalFromSeabedLoadedMPerS, double supportVesselSpeedOfCraneRetrievalFromSeabedEmptyMPerS, double supportVesselSpeedOfLoweringSpoolPieceToSeabedMPerS, double supportVesselProductivityFactor, double dpaToSpaTransitionM, double remoteOperatedVehicleUptimeFactor, int numberOfDistributedBuoyancyModules = 0)
        {
            this.RiserWaterDepthM = riserWaterDepth_m;
            this.RiserLengthKm = riserLength_km;
            this.NumberOfRiserSystems = numberOfRiserSystems;
            this.NumberOfRisingFlowlines = numberOfRisingFlowlines;
            this.NumberOfPletsAtRiserBase = numberOfPletsAtRiserBase;
            this.NumberOfSpoolPiecesAtRiserBase = numberOfSpoolPiecesAtRiserBase;
            this.IsDiverlessConnection = isDiverlessConnection;
            this.SupportVesselSpeedOfLoweringSubseaItemOntoSeabedMPerS = supportVesselSpeedOfLoweringSubseaItemOntoSeabedMPerS;
            this.SupportVesselSpeedOfCraneRetrievalFromSeabedLoadedMPerS = supportVesselSpeedOfCraneRetrievalFromSeabedLoadedMPerS;
            this.SupportVesselSpeedOfCraneRetrievalFromSeabedEmptyMPerS = supportVesselSpeedOfCraneRetrievalFromSeabedEmptyMPerS;
            this.SupportVesselSpeedOfLoweringSpoolPieceToSeabedMPerS = supportVesselSpeedOfLoweringSpoolPieceToSeabedMPerS;
            this.SupportVesselProductivityFactor = supportVesselProductivityFactor;
            this.DpaToSpaTransitionM = dpaToSpaTransitionM;
            this.RemoteOperatedVehicleUptimeFactor = remoteOperatedVehicleUptimeFactor;
            // A caller that omits the optional last argument gets zero buoyancy modules here, not
            // an error.
            this.NumberOfDistributedBuoyancyModules = numberOfDistributedBuoyancyModules;
        }
    }
}
