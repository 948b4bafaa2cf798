namespace RalnoTo.Questor.DataAccess
{
    // Ids of the semi-submersible mooring conversion table that ConversionCalc looks up:
    // the existing mooring of each semi generation. Written from the callers, with running numbers
    // above the DataItem range like TableIds.cs.
    public static class Master
    {
        public const DataItem _CT_SEMI_CONVERSION_LOOKUP = (DataItem)109011;
    }

    /// <summary>
    /// Columns of the semi conversion table: the generation type key, and the number of lines,
    /// chain length, wire length and largest chain size of the existing mooring.
    /// </summary>
    public static class QMA_OE_MOORING
    {
        public const int MOORING_TYPE = 109012;
        public const int NUM_OF_LINES = 109013;
        public const int CHAIN_LENGTH = 109014;
        public const int WIRE_LENGTH = 109015;
        public const int MAX_CHAIN_SIZE = 109016;
    }
}
