namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// Column ids of the subsea umbilical tube material tables (<see cref="TabSSUmbilical"/>): per
    /// material, the inner diameter the rows are looked up by and the unit costs of umbilical and
    /// riser tube. Written from the callers (TubeMaterialCost), which pass them as int column
    /// ids; the numbers follow on from those of TableIds.cs.
    /// </summary>
    public static class QCol
    {
        public const int CarbonSteelInnerDiameter = 102320;
        public const int CarbonSteelUmbilicalUnitCost = 102321;
        public const int CarbonSteelRiserUnitCost = 102322;
        public const int DuplexInnerDiameter = 102323;
        public const int DuplexUmbilicalUnitCost = 102324;
        public const int DuplexRiserUnitCost = 102325;
        public const int SuperDuplexInnerDiameter = 102326;
        public const int SuperDuplexUmbilicalUnitCost = 102327;
        public const int SuperDuplexRiserUnitCost = 102328;
        public const int SmoothBoreBraidedThermoplasticPipeInnerDiameter = 102329;
        public const int SmoothBoreBraidedThermoplasticPipeUmbilicalUnitCost = 102330;
        public const int SmoothBoreBraidedThermoplasticPipeRiserUnitCost = 102331;
    }
}
