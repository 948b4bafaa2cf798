namespace RalnoTo.Questor.DataAccess
{
    // Ids of the production facility control and communications tables that
    // ProductionFacilityControlAndCommunications reads: the power demand table (the same
    // global table that the LNG liquefaction control and communications reads), the control mass table
    // of each control type for manifolds and production stations, and the communication unit masses.
    // Written from the callers, with running numbers above the DataItem range like TableIds.cs.
    public static class PFControlAndCommunicationsTables
    {
        public const DataItem PowerDemand = (DataItem)622420;
        public const DataItem ManifoldMassBLC = (DataItem)102760;
        public const DataItem ManifoldMassCCS = (DataItem)102761;
        public const DataItem ManifoldMassDCS = (DataItem)102762;
        public const DataItem ProdStationMassBLC = (DataItem)102763;
        public const DataItem ProdStationMassCCS = (DataItem)102764;
        public const DataItem ProdStationMassDCS = (DataItem)102765;
    }

    /// <summary>
    /// Weight of each communication unit, in kg.
    /// </summary>
    public static class TablPFCommunicationMass
    {
        public const DataItem MicrowaveAndCommunications_kg = (DataItem)102766;
        public const DataItem CCSAndOTEL_kg = (DataItem)102767;
        public const DataItem MicrowaveUnitWithoutAntennaAndDish_kg = (DataItem)102768;
        public const DataItem MicrowaveUnit_kg = (DataItem)102769;
        public const DataItem AntennaAndDish_kg = (DataItem)102770;
        public const DataItem SatelliteUnit_kg = (DataItem)102771;
    }
}
